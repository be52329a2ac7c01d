using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SourceGrid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program through its own Main, runs a test body once the main window is up, and
/// closes the window, which saves the settings and closes the database.
/// </summary>
internal static class Harness
{
    public static readonly string StartupPath = UseOutputFolder();
    public static readonly string ConfigPath = Path.Combine(StartupPath, "Config");

    [DllImport("__Internal")]
    private static extern int mono_runtime_set_main_args(int argc, string[] argv);

    /// <summary>
    /// vstest starts the test host from the SDK's folder, and Mono's Application.StartupPath is the
    /// folder of the first command-line argument: it is pointed at this output folder, which holds
    /// the program and its files.
    /// </summary>
    private static string UseOutputFolder()
    {
        mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MovieSelector.exe") });
        return Application.StartupPath;
    }

    /// <summary>Removes what an earlier run left: databases, settings, data and log files.</summary>
    public static void Reset()
    {
        if (Directory.Exists(ConfigPath))
        {
            Directory.Delete(ConfigPath, true);
        }
        foreach (int id in new[] { -261875007, -261881108 })
        {
            File.Delete(StartupPath + ResourceStrings.DecodeString(id));
        }
        File.Delete(Path.Combine(StartupPath, "MovieSelectorLog.txt"));
        AppState.listType = "1";
        AppState.query = string.Empty;
        AppState.hasActiveRow = false;
        AppState.SetCurrentMode(AppState.ItemMark.NORMAL);
    }

    /// <summary>Runs the program's Main; body runs on the UI thread with the main window shown.</summary>
    public static void Run(Action<MainForm> body)
    {
        Exception failure = null;
        EventHandler idle = null;
        idle = (sender, e) =>
        {
            Application.Idle -= idle;
            try
            {
                body(AppState.GetMainForm());
            }
            catch (Exception ex)
            {
                failure = ex;
            }
            AppState.GetMainForm().Close();
        };
        Application.Idle += idle;
        typeof(ErrorReporter).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        if (failure != null)
        {
            throw new Exception("test body failed", failure);
        }
    }

    public static T Get<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
    }

    public static void Call(object owner, string method, params object[] args)
    {
        owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(owner, args);
    }

    /// <summary>A press on a grid cell, at a point computed from the grid's layout.</summary>
    public static void Press(Grid grid, int row, int col, MouseButtons button, int clicks = 1)
    {
        int x = 1;
        for (int c = 0; c < col; c++)
        {
            x += grid[0, c].Column.Width;
        }
        MouseEventArgs e = new MouseEventArgs(button, clicks, x, row * grid.DefaultHeight + 1, 0);
        Call(grid, "OnMouseDown", e);
        Call(grid, "OnMouseUp", e);
        if (clicks == 2)
        {
            Call(grid, "OnDoubleClick", EventArgs.Empty);
        }
    }

    /// <summary>Drops files on the main window.</summary>
    public static void Drop(MainForm form, params string[] paths)
    {
        Call(form, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
    }

    /// <summary>Runs act on the first open form of type T once it shows, e.g. a dialog opened next.</summary>
    public static void OnDialog<T>(Action<T> act) where T : Form
    {
        Timer timer = new Timer();
        timer.Interval = 100;
        timer.Tick += (sender, e) =>
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open is T && open.Visible && open != AppState.GetMainForm())
                {
                    timer.Stop();
                    act((T)open);
                    return;
                }
            }
        };
        timer.Start();
    }

    /// <summary>The first value of a query on the program's open database.</summary>
    public static long Scalar(string sql)
    {
        return Convert.ToInt64(GALROTIA.Commons.Database.SQLiteManager.Instance.executeQueryOnlyOne(sql));
    }

    /// <summary>A new folder for a test's movie files.</summary>
    public static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "movsel-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    /// <summary>A silent PCM wave file of the given length, which TagLib reads a duration from.</summary>
    public static string MakeMovie(string folder, string name, int seconds)
    {
        string path = Path.Combine(folder, name);
        int data = seconds * 8000 * 2;
        using (BinaryWriter w = new BinaryWriter(File.Create(path)))
        {
            w.Write(new[] { 'R', 'I', 'F', 'F' });
            w.Write(36 + data);
            w.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
            w.Write(16);
            w.Write((short)1);
            w.Write((short)1);
            w.Write(8000);
            w.Write(16000);
            w.Write((short)2);
            w.Write((short)16);
            w.Write(new[] { 'd', 'a', 't', 'a' });
            w.Write(data);
            w.Write(new byte[data]);
        }
        return path;
    }
}
