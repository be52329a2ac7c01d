/*
 * Starts the application through Harness and checks what it leaves behind: the window's first
 * state, the settings file and database kept after close, the report of an unhandled exception and
 * the upgrade of older databases. The upgrade facts write a database and a settings file with an
 * older version before Harness.Run starts the form. They then read the result through
 * Harness.Scalar while the form runs, or through Query once it has closed. WriteSettings, Execute
 * and Query work on the files directly with System.Data.SQLite and the project's XmlSerializer, so
 * they need no running form.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GALROTIA.Commons.Database;
using GALROTIA.Commons.Parser;
using GALROTIA.Movselec.Properties;
using GALROTIA.Movselec.Setting;
using SourceGrid;
using Xunit;

/// <summary>Start, close, error report, settings and database upgrades.</summary>
public class ProgramTests
{
    /// <summary>A database as versions before 1.8.1 left it.</summary>
    private const string OldSchema = @"
CREATE TABLE movie_db_main (id INTEGER PRIMARY KEY, path TEXT NOT NULL, size INTEGER, episode TEXT,
  duration TEXT, title TEXT, tag_id INTEGER, description TEXT, status INTEGER, resolution TEXT,
  play_count INTEGER, file_date TEXT, rating INTEGER, memo TEXT, regist_stamp TEXT, played_at TEXT,
  completion INTEGER, registered TEXT NOT NULL DEFAULT (datetime('now', 'localtime')));
CREATE TABLE tag (id INTEGER PRIMARY KEY, name TEXT NOT NULL, lower_name TEXT NOT NULL, updated TEXT);
CREATE TABLE movie_tag (movie_id INTEGER NOT NULL, tag_id INTEGER NOT NULL, PRIMARY KEY (movie_id, tag_id));
CREATE VIEW tag_member AS SELECT tag_id, id AS movie_id FROM movie_db_main WHERE tag_id IS NOT NULL
  UNION SELECT tag_id, movie_id FROM movie_tag;
CREATE TABLE interview (id INTEGER PRIMARY KEY, query TEXT NOT NULL, searched TEXT NOT NULL);";

    /// <summary>
    /// Settings file under StartupPath; WriteSettings writes it before a start, and the close fact
    /// checks that it exists afterwards.
    /// </summary>
    private static readonly string SettingsPath = Harness.StartupPath + ResourceStrings.DecodeString(-261875007);

    public ProgramTests()
    {
        Harness.Reset();
    }

    [Fact]
    public void StartShowsTheMainWindowAndCloseSavesSettingsAndClosesTheDatabase()
    {
        Harness.Run(form =>
        {
            Assert.Equal("Ver：1.9.5", form.VersionLabel.Text);
            Grid main = Harness.Get<Grid>(form, "sourceGrid1");
            Grid series = Harness.Get<Grid>(form, "sourceGrid2");
            Assert.Equal(ResourceStrings.DecodeString(-261879974), main[0, 4].Value);
            Assert.Equal(ResourceStrings.DecodeString(-261879986), series[0, 0].Value);
            // Only the header row: a fresh start has no files registered.
            Assert.Equal(1, main.RowsCount);
        });
        // Checked after Run returns, so these show what closing did: the settings saved, the
        // database file present and the shared SQLiteManager no longer able to run a query.
        Assert.True(File.Exists(SettingsPath));
        Assert.True(File.Exists(Path.Combine(Harness.ConfigPath, ResourceStrings.DecodeString(-261881855))));
        Assert.ThrowsAny<Exception>(() => SQLiteManager.Instance.executeQueryOnlyOne("SELECT 1"));
    }

    [Fact]
    public void AnUnhandledExceptionIsLoggedAndShown()
    {
        string shown = null;
        Harness.Run(form =>
        {
            // The handler takes the next dialog form, keeps its title and closes it so the run can
            // go on.
            Harness.OnDialog<Form>(box =>
            {
                shown = box.Text;
                box.Close();
            });
            // Calls the handler directly, as a thread exception would reach it, with a message the
            // log can be searched for.
            ErrorReporter.OnThreadException(form, new ThreadExceptionEventArgs(new InvalidOperationException("broken handler")));
        });
        Assert.Equal(Resources.ERROR_SYSTEM, shown);
        Assert.Contains("broken handler", File.ReadAllText(Path.Combine(Harness.StartupPath, "MovieSelectorLog.txt")));
    }

    [Fact]
    public void SettingsAreWrittenOnCloseAndShownAtTheNextStart()
    {
        Harness.Run(form =>
        {
            form.PlayerPathTextBox.Text = "/opt/player/play";
            form.FullscreenCheckBox.Checked = true;
            form.LimitCountBox.Value = 7;
            // button5 switches the list to the favourite mode, which the close saves with the
            // other settings.
            Harness.Get<Button>(form, "button5").PerformClick();
        });
        // The mode is reset in memory between the runs, so the FAVORITE check below passes only if
        // the second start reads it back from the settings file.
        AppState.SetCurrentMode(AppState.ItemMark.NORMAL);
        Harness.Run(form =>
        {
            Assert.Equal("/opt/player/play", form.PlayerPathTextBox.Text);
            // The monitor box is not touched in the first run and shows index 0.
            Assert.Equal(0, form.MonitorComboBox.SelectedIndex);
            Assert.True(form.FullscreenCheckBox.Checked);
            Assert.Equal(7, form.LimitCountBox.Value);
            Assert.Equal(AppState.ItemMark.FAVORITE, AppState.GetCurrentMode());
        });
    }

    [Fact]
    public void AnOlderDatabaseGetsEveryNewerStepAtStart()
    {
        string db = Path.Combine(Harness.ConfigPath, ResourceStrings.DecodeString(-261881855));
        // One search row in the old interview table lets the fact see it carried into interview2.
        Execute(db, OldSchema + "INSERT INTO interview (query, searched) VALUES ('a', '2020-01-01');");
        WriteSettings("Ver：1.8.0");

        Harness.Run(form =>
        {
            Assert.Equal(1, Harness.Scalar("SELECT COUNT(*) FROM interview2"));
            // The steps add three aspect ratio presets and a private_flag column that is 0 on
            // every row, and leave user_version at 1945.
            Assert.Equal(3, Harness.Scalar("SELECT COUNT(*) FROM aspect_ratio_preset"));
            Assert.Equal(0, Harness.Scalar("SELECT COUNT(*) FROM movie_db_main WHERE private_flag <> 0"));
            Assert.Equal(1945, Harness.Scalar("PRAGMA user_version"));
        });
    }

    [Fact]
    public void AnUpgradeRunsOnlyTheNewerStepsAndAFailingFileIsLeftUnchanged()
    {
        // Scripts already applied for a 1.9.4 settings file, so files a and b start from that
        // state.
        string steps181 = Resources.CreateSearchPreTable + Resources.CreateSearchPostTable + Resources.CreateSearchVideoTypeTable
            + Resources.interview_to_interview2 + Resources.CreateFilterPresetTable + Resources.AlterSqlVersion_1_9_4_5;
        string good = Path.Combine(Harness.ConfigPath, "a" + ResourceStrings.DecodeString(-261881855));
        string failing = Path.Combine(Harness.ConfigPath, "b" + ResourceStrings.DecodeString(-261881855));
        Execute(good, OldSchema + steps181);
        // The last script of step 1.9.5 fails on this file, after the first two have run.
        Execute(failing, OldSchema + steps181 + Resources.CreatePrivateFlagMovieDbMainTable);
        // No transaction can begin on a file that is not a database: the upgrade passes it by.
        File.WriteAllText(Path.Combine(Harness.ConfigPath, "c" + ResourceStrings.DecodeString(-261881855)), "not a database");
        // With 1.9.4 recorded, only newer steps should run.
        WriteSettings("Ver：1.9.4");

        // Starting and closing the form is enough to run the upgrade.
        Harness.Run(form => { });

        // The good file got the newer step; the failing one has no aspect_ratio_preset, so what
        // ran before the failure was rolled back with it.
        Assert.Equal(3L, Query(good, "SELECT COUNT(*) FROM aspect_ratio_preset"));
        Assert.Equal(0L, Query(good, "SELECT COUNT(*) FROM movie_db_main WHERE private_flag <> 0"));
        Assert.Equal(0L, Query(failing, "SELECT COUNT(*) FROM sqlite_master WHERE name = 'aspect_ratio_preset'"));
    }

    /// <summary>
    /// Writes a settings file holding only the version, from which the start picks the upgrade
    /// steps.
    /// </summary>
    private static void WriteSettings(string version)
    {
        MainSetting setting = new MainSetting();
        setting.Version = version;
        new XmlSerializer().save(setting, typeof(MainSetting), SettingsPath);
    }

    /// <summary>
    /// Creates the folder first, since SQLite creates the file but not its directory.
    /// </summary>
    private static void Execute(string path, string sql)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        Query(path, sql);
    }

    /// <summary>
    /// Opens the file (SQLite creates it if missing) and runs the text, which may hold several
    /// statements. Returns the first column of the first row, or null when there is none; the
    /// connection is closed each time.
    /// </summary>
    private static object Query(string path, string sql)
    {
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
        {
            connection.Open();
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                return command.ExecuteScalar();
            }
        }
    }
}
