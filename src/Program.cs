/*
 * Starts the Windows Forms program and closes it down. Main first routes unhandled exceptions from
 * the UI thread and from other threads to ReportError. It then sets tracing, paths and the version
 * string, creates the main form and loads the main setting through a Bootstrapper. Next it
 * upgrades the database files to the stored version, and only then runs the message loop. Shutdown
 * closes the trace log before the bootstrapper's own shutdown.
 */
using GALROTIA.Commons.Database;
using GALROTIA.Commons.Utils;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Properties = GALROTIA.Movselec.Properties;

internal static partial class ErrorReporter
{

    /// <summary>
    /// Error trace source shared by Main's setup and Shutdown; its listeners are replaced in
    /// ConfigureTracing.
    /// </summary>
    private static TraceSource traceSource = new TraceSource("MovieSelector");
    /// <summary>
    /// アプリケーションのメイン エントリ ポイントです。
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Exceptions thrown on the UI thread arrive here, and exceptions on other threads arrive
        // through the AppDomain handler below.
        Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
        Thread.GetDomain().UnhandledException
            += new UnhandledExceptionEventHandler(OnUnhandledException);

        // Windows Forms requires both rendering settings to be made before any window is created,
        // so they must stay ahead of new MainForm().
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // Must run before the main form and Bootstrapper are made, because it fills in AppState's
        // paths and version.
        InitializeEnvironment();

        AppState.SetMainForm(new MainForm());

        Bootstrapper bootstrapper = new Bootstrapper();
        bootstrapper.CreateCommonDirectory();
        bootstrapper.LoadMainSetting();

        // Must follow LoadMainSetting, because the upgrade reads the stored version from the main
        // setting.
        UpgradeDatabases();
       
        Application.Run(AppState.GetMainForm());
	}

    /// <summary>
    /// Applies each schema step whose resource version string sorts above the stored version, so
    /// several steps can run in one start. The versions are compared as strings, not as numbers.
    /// </summary>
    private static void UpgradeDatabases()
    {
        // An empty stored version skips every step.
        if (AppState.GetMainSetting().Version == string.Empty)
        {
            return;
        }
        if (Properties.Resources.UpdateSqlVersion_1_8_1_0.CompareTo(AppState.GetMainSetting().Version) > 0)
        {
            // Lists the files in the config folder itself, without subfolders, whose extension is
            // the database extension.
            IList<string> filePath = FileUtils.getFilePathListWithExtFilter(new string[] { AppState.ConfigFilePath }, System.IO.SearchOption.TopDirectoryOnly, new string[] { DatabaseConfig.Instance.DatabaseExtention });
            foreach (string path in filePath)
            {
                // Closes the connection left by the previous file before the next one is opened.
                SQLiteManager.Instance.closeDatabase();
                SQLiteManager.Instance.connectDatabase(path);
                SQLiteTransaction tran = null;
                try
                {
                    tran = SQLiteManager.Instance.beginTransaction();
                    SQLiteManager.Instance.executeNonQuery(Properties.Resources.CreateSearchPreTable);
                    SQLiteManager.Instance.executeNonQuery(Properties.Resources.CreateSearchPostTable);
                    SQLiteManager.Instance.executeNonQuery(Properties.Resources.CreateSearchVideoTypeTable);
                    SQLiteManager.Instance.executeNonQuery(Properties.Resources.interview_to_interview2);
                    SQLiteManager.Instance.executeNonQuery(Properties.Resources.CreateFilterPresetTable);
                    // All five statements commit together, so a file gets all of them or none.
                    tran.Commit();
                }
                catch (SQLiteException) {
                    // An SQLiteException undoes this file's changes and the loop goes on to the
                    // next file. Other exception types leave Main and reach the handlers.
                    tran?.Rollback();
                }
            }
            // Closes the connection to the last file processed.
            SQLiteManager.Instance.closeDatabase();
        }
        if (Properties.Resources.UpdateSqlVersion_1_9_4_5.CompareTo(AppState.GetMainSetting().Version) > 0)
        {
            IList<string> filePath = FileUtils.getFilePathListWithExtFilter(new string[] { AppState.ConfigFilePath }, System.IO.SearchOption.TopDirectoryOnly, new string[] { DatabaseConfig.Instance.DatabaseExtention });
            foreach (string path in filePath)
            {
                SQLiteManager.Instance.closeDatabase();
                SQLiteManager.Instance.connectDatabase(path);
                SQLiteTransaction tran = null;
                try
                {
                    tran = SQLiteManager.Instance.beginTransaction();
                    // Same per-file pattern as the step above, with a single statement.
                    SQLiteManager.Instance.executeNonQuery(Properties.Resources.AlterSqlVersion_1_9_4_5);
                    tran.Commit();
                }
                catch (SQLiteException)
                {
                    tran?.Rollback();
                }
            }
            SQLiteManager.Instance.closeDatabase();
        }
        if (Properties.Resources.UpdateSqlVersion_1_9_5_0.CompareTo(AppState.GetMainSetting().Version) > 0)
        {
            IList<string> filePath = FileUtils.getFilePathListWithExtFilter(new string[] { AppState.ConfigFilePath }, System.IO.SearchOption.TopDirectoryOnly, new string[] { DatabaseConfig.Instance.DatabaseExtention });
            foreach (string path in filePath)
            {
                SQLiteManager.Instance.closeDatabase();
                SQLiteManager.Instance.connectDatabase(path);
                SQLiteTransaction tran = null;
                try
                {
                    tran = SQLiteManager.Instance.beginTransaction();
                    // The three statements for this step share one transaction in each file.
                    SQLiteManager.Instance.executeNonQuery(Properties.Resources.CreateAspectRatioPresetTable);
                    SQLiteManager.Instance.executeNonQuery(Properties.Resources.AspectRatioUpdateSqlVersion_1_9_5_0);
                    SQLiteManager.Instance.executeNonQuery(Properties.Resources.CreatePrivateFlagMovieDbMainTable);
                    tran.Commit();
                }
                catch (SQLiteException)
                {
                    tran?.Rollback();
                }
            }
            SQLiteManager.Instance.closeDatabase();
        }

    }
    private static void InitializeEnvironment()
    {

        ConfigureTracing();

        // Sets this process's PATH to the Library folder alone and drops the inherited value.
        Environment.SetEnvironmentVariable("PATH", Application.StartupPath + @"\Library;");
        AppState.ConfigFilePath = Application.StartupPath + @"\Config";
        AppState.DatabaseFilePath = Application.StartupPath + @"\DataBase";
        // The database files live in the config folder, where UpgradeDatabases looks for them.
        AppState.SetDatabaseFolder(AppState.ConfigFilePath + @"\");
        // When the config folder holds no database file, copies the text list to
        // CommonBangouList.txt.
        if (!FileUtils.isFilesExist(AppState.ConfigFilePath, DatabaseConfig.Instance.DatabaseExtention))
        {
            FileUtils.copy(Application.StartupPath + @"\物件番号一覧.txt", Application.StartupPath + @"\CommonBangouList.txt", false);
        }
        var fileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
        AppState.SetVersion("Ver：" + fileVersionInfo.FileMajorPart.ToString() + "."
                          + fileVersionInfo.FileMinorPart.ToString() + "."
                          + fileVersionInfo.FileBuildPart.ToString());

    }

    // ----------------Finalize----------------
    public static void Shutdown()
    {
        // Closing the source flushes and closes the log file listener.
        traceSource.Close();

        // Uses a new Bootstrapper instance, not the one Main created.
        Bootstrapper bootstrapper = new Bootstrapper();
        bootstrapper.Shutdown();

    }
    private static void ConfigureTracing()
    {
        // Only Error and Critical events pass the switch.
        traceSource.Switch.Level = SourceLevels.Error;
        // Removing the default listener sends output to the log file alone.
        traceSource.Listeners.Remove("Default");
        TextWriterTraceListener log = new TextWriterTraceListener((Application.StartupPath + @"\MovieSelectorLog.txt"), "MovieSelectorLog.txt");
        // Adds the time of each event to its log entry.
        log.TraceOutputOptions = TraceOptions.DateTime;
        traceSource.Listeners.Add(log);
    }

    // ----------------イベントハンドラ----------------
    /// <summary>
    /// ハンドルされていない例外(UIスレッド)のハンドラです。
    /// 未対応例外時、エラーをログ出力します
    /// </summary>
    /// <param name="sender">イベントオブジェクト</param>
    /// <param name="t">発生した例外</param>
    public static void OnThreadException(object sender, ThreadExceptionEventArgs t)
    {
        ReportError(t.Exception);
    }

    /// <summary>
    /// ハンドルされていない例外のハンドラです。
    /// 未対応例外時、エラーをログ出力します
    /// </summary>
    /// <param name="sender">イベントオブジェクト</param>
    /// <param name="t">発生した例外</param>
    public static void OnUnhandledException(object sender, UnhandledExceptionEventArgs t)
    {
        // An exception object that is not an Exception is ignored and not reported.
        Exception ex = t.ExceptionObject as Exception;
        if (ex != null)
        {
            ReportError(ex);
        }
    }
}
