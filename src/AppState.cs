/*
 * Holds process-wide state in static fields: the main form, the loaded settings, the two grid
 * controllers, the list mode, the search text and several folder paths. Each setter stores its
 * value as given and each getter returns it unchanged, with no checks, so a getter yields null or
 * the field's default until its setter has run. MovieDatabase reads the grids, current mode, list
 * type, query and hasActiveRow from here, and Bootstrapper reads the settings and the form when
 * saving. ItemMark values are list modes and RowStatus values are the numbers stored per row, so
 * FAVORITE is 1 in one and 9 in the other.
 */
using System.Diagnostics;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using GALROTIA.Movselec.Setting;

using Timer = System.Threading.Timer;

/// <summary>
/// アプリケーション全体で使用するグローバル変数を定義したクラスです。<br />
/// </summary>
public static class AppState {

    private static MainForm mainForm;

    private static MainSetting mainSetting;

    private static string version;

    private static string databaseFolder;

    private static string libraryPath;

    private static string[] selectedFilters;

    /// <summary>
    /// Until SetCurrentMode runs, this holds the enum default 0, which is ItemMark.NORMAL, not
    /// NONE.
    /// </summary>
    private static ItemMark currentMode;

    private static ItemGridController mainGrid;

    private static ItemGridController2 subGrid;

    /// <summary>
    /// ReloadGrid passes this text to its query as the single SQL parameter.
    /// </summary>
    public static string query = string.Empty;

    /// <summary>
    /// Kept as text but parsed with Int32.Parse by ReloadGrid, so it must hold an integer; when it
    /// is 2, lastQuery keeps its previous value.
    /// </summary>
    public static string listType = "1";

    public static int activeIndex = -1;

    public static int selectedIndex = -1;

    public static bool isBusy = false;

    public static string lastQuery = string.Empty;

    /// <summary>
    /// registDb reads the sub grid's active row only while this is true and that row number is not
    /// -1.
    /// </summary>
    public static bool hasActiveRow = false;

    public static Stopwatch elapsedTimer = new Stopwatch();

    /// <summary>
    /// Bootstrapper.CreateCommonDirectory passes this and DatabaseFilePath to
    /// Directory.CreateDirectory.
    /// </summary>
    public static string ConfigFilePath;

    public static string DatabaseFilePath;

    /// <summary>
    /// The program folder with a trailing separator; the grid images of ItemGridController are here.
    /// </summary>
    public static string GetApplicationPath() {
        // The separator is appended so that a file or folder name can be concatenated directly, as
        // GetImagePath does.
        return Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// The folder of ItemGridController2's images, with a trailing separator.
    /// </summary>
    public static string GetImagePath() {
        return GetApplicationPath() + "Images" + System.IO.Path.DirectorySeparatorChar;
    }

    public static string GetVersion() {
        return version;
    }

    public static void SetVersion(string value) {
        version = value;
    }

    public static string GetDatabaseFolder() {
        return databaseFolder;
    }

    public static void SetDatabaseFolder(string value) {
        databaseFolder = value;
    }

    public static string GetLibraryPath() {
        return libraryPath;
    }

    public static void SetLibraryPath(string value) {
        libraryPath = value;
    }

    public static string[] GetSelectedFilters() {
        return selectedFilters;
    }

    public static void SetSelectedFilters(string[] value) {
        selectedFilters = value;
    }

    public static ItemMark GetCurrentMode() {
        return currentMode;
    }

    public static void SetCurrentMode(ItemMark value) {
        currentMode = value;
    }

    public static void SetMainGrid(ItemGridController value) {
        mainGrid = value;
    }

    public static ItemGridController GetMainGrid() {
        return mainGrid;
    }

    public static void SetSubGrid(ItemGridController2 value) {
        subGrid = value;
    }

    public static ItemGridController2 GetSubGrid() {
        return subGrid;
    }

    public static MainSetting GetMainSetting() {
        return mainSetting;
    }

    public static void SetMainSetting(MainSetting value) {
        mainSetting = value;
    }

    public static MainForm GetMainForm() {
        return mainForm;
    }

    public static void SetMainForm(MainForm value) {
        mainForm = value;
    }

    /// <summary>
    /// 完了・未完了リスト
    /// </summary>
    public enum CompletionState : int {

        /// <summary>未完了</summary>
        UNCOMPLETE = 0,

        /// <summary>完了</summary>
        COMPLETE = 1,
    }

    /// <summary>
    /// 一覧の状態リスト。
    /// </summary>
    public enum ItemMark : int

    {

        /// <summary>指定なし</summary>
        NONE = -1,

        /// <summary>通常</summary>
        NORMAL = 0,

        /// <summary>お気に入り</summary>
        FAVORITE = 1,

        /// <summary>除外</summary>
        EXCLUSION = 2,

        /// <summary>
        /// OVER, like NONE, has no case in RemoveSelectedRows or ChangeSelectedRowsStatus, so both
        /// take the default branch there.
        /// </summary>
        OVER =3
    }

    /// <summary>
    /// データベースに保存する行の状態リスト。
    /// </summary>
    public enum RowStatus : int {

        /// <summary>通常</summary>
        NORMAL = 0,

        /// <summary>除外</summary>
        EXCLUSION = 2,

        /// <summary>お気に入り</summary>
        FAVORITE = 9,
    }
}
