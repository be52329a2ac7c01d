using System;
using System.IO;
using System.Windows.Forms;

using GALROTIA.Commons.Database;
using GALROTIA.Commons.Parser;

using GALROTIA.Movselec.Setting;

/// <summary>
/// This class saves and loads the settings and data files, which are kept in the application's
/// startup folder.
/// </summary>
internal sealed class Bootstrapper {

    public Bootstrapper() {
    }

    /// <summary>
    /// アプリケーション設定を保存します。<br />
    /// </summary>
    /// <returns>処理成功可否</returns>
    public bool SaveMainSetting() {

        // 保存用設定情報を作成
        // The settings object is rebuilt from the live form state each time, not taken from the
        // loaded one.
        MainSetting tmpSetting = createSaveSetting();

        // 保存用設定情報を保存
        XmlSerializer xml = new XmlSerializer();
        // The path must match the one LoadMainSetting reads, or saved settings are never reloaded.
        xml.save(tmpSetting, typeof(MainSetting), System.Windows.Forms.Application.StartupPath + ResourceStrings.DecodeString(-261875007));

        // This always returns true; a failed save surfaces as an exception instead.
        return true;
    }

    /// <summary>
    /// アプリケーションデータを保存します。<br />
    /// </summary>
    /// <param name="setting">保存内容</param>
    /// <returns>処理成功可否</returns>
    public bool SaveData(Data setting) {
        XmlSerializer xml = new XmlSerializer();
        xml.save(setting, typeof(Data), System.Windows.Forms.Application.StartupPath + ResourceStrings.DecodeString(-261881108));
        return true;
    }

    /// <summary>
    /// アプリケーションデータを読み込みます。<br />
    /// </summary>
    /// <returns>保存してあるデータ。ない場合は新しいデータ</returns>
    public Data LoadData() {
        if (File.Exists(System.Windows.Forms.Application.StartupPath + ResourceStrings.DecodeString(-261881108))) {
            return (Data)new XmlSerializer().load(typeof(Data), System.Windows.Forms.Application.StartupPath + ResourceStrings.DecodeString(-261881108));
        }
        return new Data();
    }

    /// <summary>
    /// 共通フォルダを作成します。<br />
    /// </summary>
    public void CreateCommonDirectory() {
        Directory.CreateDirectory(AppState.ConfigFilePath);
        Directory.CreateDirectory(AppState.DatabaseFilePath);
    }

    /// <summary>
    /// 設定を保存し、データベースを閉じます。<br />
    /// </summary>
    public void Shutdown() {
        SaveMainSetting();
        SQLiteManager.Instance.closeDatabase();
    }

    /// <summary>
    /// アプリケーション設定を読み込みます。<br />
    /// </summary>
    /// <returns>処理成功可否</returns>
    public bool LoadMainSetting() {
        // A missing file is not an error; defaults are used and the method still returns true.
        // 保存してある設定情報を読込
        // 設定情報が存在する場合
        if (File.Exists(System.Windows.Forms.Application.StartupPath + ResourceStrings.DecodeString(-261875007))) {

            // 設定保存用設定情報取得
            AppState.SetMainSetting((MainSetting)new XmlSerializer().load(typeof(MainSetting), System.Windows.Forms.Application.StartupPath + ResourceStrings.DecodeString(-261875007)));

        // 設定情報を新規作成
        } else {
            // Without this, GetMainSetting would stay null and createSaveSetting would throw
            // later.
            AppState.SetMainSetting(new MainSetting());
        }
        return true;
    }

    /// <summary>
    /// 保存用設定情報を作成し返却します。<br />
    /// </summary>
    /// <returns>保存用設定情報</returns>
    private MainSetting createSaveSetting() {

        MainSetting setting = new MainSetting();
        setting.Version = AppState.GetVersion();
        // Each setting is read from the form field that shows it.
        setting.MpchcPath = AppState.GetMainForm().PlayerPathTextBox.Text;
        setting.ScreenNo = AppState.GetMainForm().MonitorComboBox.SelectedIndex;
        setting.Fullscreen = AppState.GetMainForm().FullscreenCheckBox.Checked;
        setting.LimitCount = (int) AppState.GetMainForm().LimitCountBox.Value;
        // These values were never edited on the form, so they are copied from the loaded settings;
        // those must already be loaded.
        setting.Extension = AppState.GetMainSetting().Extension;             // 拡張子
        setting.MoveBaseDirectory = AppState.GetMainSetting().MoveBaseDirectory;
        setting.CopyBaseDirectory = AppState.GetMainSetting().CopyBaseDirectory;
        setting.PlayCountUpMinutes = AppState.GetMainSetting().PlayCountUpMinutes;
        setting.FormatTitle = AppState.GetMainSetting().FormatTitle;
        setting.SelectFilteringIndex = AppState.GetMainSetting().SelectFilteringIndex;
        // The mode is stored as an int, the value of the ItemMark enum.
        setting.MovListMode = (int) AppState.GetCurrentMode(); // 一覧モード

        return setting;
    }
}
