/*
 * The main window restores saved settings into its controls, connects the movie database and
 * builds two grid controllers that it registers in AppState. Every other method reaches the grids
 * only through AppState, so both grids must be registered before anything triggers a list reload.
 * The search text, list type, active-row flag and current mark also live in AppState and are set
 * before UpdateGrid runs. Menu handlers change marks or completion through MovieDatabase, then
 * reload one or both lists. PlayItems launches the configured player as a separate process with
 * the files and display options as arguments.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using GALROTIA.Commons.Database;
using GALROTIA.Movselec.Info;
using GALROTIA.Movselec.Setting;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Shows the settings, connects the database and fills both lists.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
        MainSetting setting = AppState.GetMainSetting();
        this.PlayerPathTextBox.Text = setting.MpchcPath;
        // Each attached screen gets one 1-based entry, so two screens give "1" and "2", and index
        // 0 stands for screen 1.
        for (int i = 0; i < Screen.AllScreens.Length; i++)
        {
            this.MonitorComboBox.Items.Add((i + 1).ToString());
        }
        // A monitor saved in an earlier session may no longer be attached.
        if (setting.ScreenNo < this.MonitorComboBox.Items.Count)
        {
            this.MonitorComboBox.SelectedIndex = setting.ScreenNo;
        }
        this.FullscreenCheckBox.Checked = setting.Fullscreen;
        this.LimitCountBox.Value = setting.LimitCount;
        // The stored MovListMode number is cast straight to ItemMark to restore which mark the
        // list shows.
        AppState.SetCurrentMode((AppState.ItemMark) setting.MovListMode);
        this.VersionLabel.Text = AppState.GetVersion();

        // The database is connected before the grids are filled and before ReloadSeriesList
        // queries SQLiteManager.
        MovieDatabase.ConnectDatabase(setting.SelectDatabase);

        // The controllers are stored in AppState before any reload, because UpdateGrid, ShowList,
        // RefreshSelectionInfo and ReloadSeriesList look them up there.
        ItemGridController mainGrid = new ItemGridController(this.sourceGrid1);
        AppState.SetMainGrid(mainGrid);
        mainGrid.initialGrid();
        ItemGridController2 subGrid = new ItemGridController2(this.sourceGrid2);
        AppState.SetSubGrid(subGrid);
        subGrid.initialGrid();

        // This placeholder always sits at index 0 with an empty Value. QueryBuilder adds a date
        // condition only for a non-empty Value, so this entry filters nothing.
        ConditionItemInfo noCondition = new ConditionItemInfo();
        noCondition.DisplayValue = "(no condition)";
        noCondition.Value = string.Empty;
        this.comboBox1.Items.Add(noCondition);
        // The saved condition array may be null when nothing has been saved, which leaves only the
        // placeholder.
        Data data = new Bootstrapper().LoadData();
        if (data.ConditionItemInfo != null)
        {
            this.comboBox1.Items.AddRange(data.ConditionItemInfo);
        }
        // Selecting the first entry lists the files through comboBox1_SelectedIndexChanged.
        this.comboBox1.SelectedIndex = 0;
        this.ReloadSeriesList();
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        ErrorReporter.Shutdown();
    }

    /// <summary>
    /// Shows the title and path of the focused file.
    /// </summary>
    public void RefreshSelectionInfo()
    {
        // The text joins column 4 and column 2 of the active row with " - ".
        int row = AppState.GetMainGrid().getActiveRowNo();
        this.label4.Text = AppState.GetMainGrid().getValue(row, 4) + " - " + AppState.GetMainGrid().getValue(row, 2);
    }

    /// <summary>
    /// Starts the player with the given files.
    /// </summary>
    /// <param name="items">ids and paths of the files</param>
    public void PlayItems(Dictionary<long, string> items)
    {
        if (string.IsNullOrEmpty(this.PlayerPathTextBox.Text))
        {
            MessageBox.Show(this, "Set the player path first.", this.Text);
            return;
        }
        // Each path is quoted and followed by a space so that paths containing spaces stay single
        // arguments. For example, files a.mp4 and "b c.mp4" with fullscreen on and monitor index 1
        // give "a.mp4" "b c.mp4" /fullscreen /monitor 2. The ids in the dictionary keys are not
        // used.
        string arguments = string.Empty;
        foreach (string path in items.Values)
        {
            arguments += "\"" + path + "\" ";
        }
        if (this.FullscreenCheckBox.Checked)
        {
            arguments += "/fullscreen ";
        }
        // With no monitor selected SelectedIndex is -1, so this yields "/monitor 0".
        arguments += "/monitor " + (this.MonitorComboBox.SelectedIndex + 1);

        ProcessStartInfo startInfo = new ProcessStartInfo(this.PlayerPathTextBox.Text, arguments);
        // The executable is started directly rather than through the shell. The new process
        // replaces any earlier one held in this.process.
        startInfo.UseShellExecute = false;
        this.process = Process.Start(startInfo);
    }

    /// <summary>
    /// Reloads the main list with the search text and the chosen condition.
    /// </summary>
    /// <param name="hasActiveRow">true when a series was clicked</param>
    public void UpdateGrid(bool hasActiveRow)
    {
        // The flag is stored before the reload. RegisterFiles passes the current value back so
        // that a clicked series stays in effect.
        AppState.hasActiveRow = hasActiveRow;
        string whereSentence = string.Empty;
        // Only non-empty search text adds the SelectMigemoCondition fragment. Every comboBox1 item
        // is a ConditionItemInfo, so the cast below holds.
        if (!string.IsNullOrEmpty(AppState.query))
        {
            whereSentence = SqlQueries.SelectMigemoCondition();
        }
        MovieDatabase.ReloadGrid(whereSentence, (ConditionItemInfo) this.comboBox1.SelectedItem);
        this.ShowList();
    }

    /// <summary>
    /// Shows the number of listed files.
    /// </summary>
    public void ShowList()
    {
        // One grid row is left out of the count, so RowsCount 11 shows "10 files".
        this.label5.Text = (AppState.GetMainGrid().Grid.RowsCount - 1) + " files";
    }

    /// <summary>
    /// Lists the series in sourceGrid2.
    /// </summary>
    private void ReloadSeriesList()
    {
        // The grid is cleared first so that a repeated reload does not append duplicate rows.
        AppState.GetSubGrid().clearGrid();
        // Result columns are read by position: 0 id, 1 name (also the tooltip), 2 location, 3
        // size, 4 progress, 5 mark, 6 completion. The order of SelectSeriesList must match.
        object[][] results = SQLiteManager.Instance.executeQueryNormal(SqlQueries.SelectSeriesList());
        foreach (object[] row in results)
        {
            ListItem item = new ListItem();
            item.Id(Convert.ToInt64(row[0]));
            item.Name(row[1].ToString());
            item.Location(row[2].ToString());
            item.FileSize(Convert.ToInt64(row[3]));
            item.Progress(Convert.ToInt32(row[4]));
            item.MarkState(Convert.ToInt32(row[5]));
            item.CompletionState(Convert.ToInt32(row[6]));
            item.Tooltip(row[1].ToString());
            AppState.GetSubGrid().addItem(item);
        }
    }

    /// <summary>
    /// Registers the files as one batch and reloads both lists.
    /// </summary>
    private void RegisterFiles(string[] paths)
    {
        // A single keys list is shared by every RegisterFile call, which is what makes the paths
        // one batch.
        List<object> keys = new List<object>();
        foreach (string path in paths)
        {
            MovieDatabase.RegisterFile(path, keys);
        }
        // The main list is reloaded first, while a clicked series is still the active row.
        this.UpdateGrid(AppState.hasActiveRow);
        this.ReloadSeriesList();
    }

    private void MainForm_DragEnter(object sender, DragEventArgs e)
    {
        // Only file drops get the Copy effect. Any other data keeps the default effect, so it
        // cannot be dropped.
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effect = DragDropEffects.Copy;
        }
    }

    private void MainForm_DragDrop(object sender, DragEventArgs e)
    {
        this.RegisterFiles((string[]) e.Data.GetData(DataFormats.FileDrop));
    }

    private void button2_Click(object sender, EventArgs e)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            // Several files can be picked and registered together.
            dialog.Multiselect = true;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.RegisterFiles(dialog.FileNames);
            }
        }
    }

    /// <summary>
    /// Lists the files of the given mark.
    /// </summary>
    private void ShowMode(AppState.ItemMark mode)
    {
        AppState.SetCurrentMode(mode);
        // List type "1" matters because QueryBuilder.BuildSelectSql adds the series condition only
        // for list type 2. Mode buttons therefore list without the series filter, and passing
        // false clears the active-row flag.
        AppState.listType = "1";
        this.UpdateGrid(false);
    }

    private void button4_Click(object sender, EventArgs e)
    {
        this.ShowMode(AppState.ItemMark.NORMAL);
    }

    private void button5_Click(object sender, EventArgs e)
    {
        this.ShowMode(AppState.ItemMark.FAVORITE);
    }

    private void button6_Click(object sender, EventArgs e)
    {
        this.ShowMode(AppState.ItemMark.EXCLUSION);
    }

    private void button7_Click(object sender, EventArgs e)
    {
        this.ShowMode(AppState.ItemMark.OVER);
    }

    private void button3_Click(object sender, EventArgs e)
    {
        // The search text is saved in AppState before the reload. Empty text clears the search and
        // is not logged.
        AppState.query = this.textBox1.Text;
        if (!string.IsNullOrEmpty(AppState.query))
        {
            MovieDatabase.AddLogEntry(AppState.query);
        }
        AppState.listType = "1";
        this.UpdateGrid(false);
    }

    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.UpdateGrid(false);
    }

    // Favourite
    private void toolStripMenuItem1_Click(object sender, EventArgs e)
    {
        MovieDatabase.RemoveSelectedRows(AppState.ItemMark.FAVORITE, false);
    }

    // Exclude
    private void toolStripMenuItem2_Click(object sender, EventArgs e)
    {
        MovieDatabase.RemoveSelectedRows(AppState.ItemMark.EXCLUSION, false);
    }

    // Back to normal
    private void toolStripMenuItem3_Click(object sender, EventArgs e)
    {
        MovieDatabase.RemoveSelectedRows(AppState.ItemMark.NORMAL, false);
    }

    // Move to the recycle bin
    private void toolStripMenuItem4_Click(object sender, EventArgs e)
    {
        // This is the only caller that passes true as the second argument.
        MovieDatabase.RemoveSelectedRows(AppState.ItemMark.NONE, true);
    }

    // Complete
    private void toolStripMenuItem5_Click(object sender, EventArgs e)
    {
        // Unlike the mark handlers above, the completion handlers reload the main list themselves.
        MovieDatabase.UpdateWatchStatusInMain(AppState.CompletionState.COMPLETE);
        this.UpdateGrid(false);
    }

    // Uncomplete
    private void toolStripMenuItem6_Click(object sender, EventArgs e)
    {
        MovieDatabase.UpdateWatchStatusInMain(AppState.CompletionState.UNCOMPLETE);
        this.UpdateGrid(false);
    }

    // Add to the queue
    private void toolStripMenuItem7_Click(object sender, EventArgs e)
    {
        ItemGridController grid = AppState.GetMainGrid();
        // Each selected row becomes a queue entry built from columns 4, 3, 6, 0 and 2, in that
        // order. Column 4 becomes the item text.
        foreach (SourceGrid.RowInfo row in grid.getSelectRowsInfo())
        {
            ListViewItem item = new ListViewItem(grid.getValue(row.Index, 4));
            item.SubItems.Add(grid.getValue(row.Index, 3));
            item.SubItems.Add(grid.getValue(row.Index, 6));
            item.SubItems.Add(grid.getValue(row.Index, 0));
            item.SubItems.Add(grid.getValue(row.Index, 2));
            this.QueueListView.Items.Add(item);
        }
    }

    // Import tags
    private void toolStripMenuItem8_Click(object sender, EventArgs e)
    {
        new ImportForm().ShowDialog(this);
        this.ReloadSeriesList();
    }

    // Date filter
    private void toolStripMenuItem9_Click(object sender, EventArgs e)
    {
        DateFilterForm form = new DateFilterForm();
        ConditionItemInfo condition = null;
        if (form.ShowDialog(this) == DialogResult.OK)
        {
            // Cancelling, or a dialog that returns no condition, leaves the combo box and the
            // saved data unchanged.
            condition = form.GetCondition();
        }
        if (condition == null)
        {
            return;
        }
        this.comboBox1.Items.Add(condition);

        // Every entry but the first "no condition" one is saved.
        List<ConditionItemInfo> conditions = new List<ConditionItemInfo>();
        for (int i = 1; i < this.comboBox1.Items.Count; i++)
        {
            conditions.Add((ConditionItemInfo) this.comboBox1.Items[i]);
        }
        // The full condition list is rewritten on each save. The saved Data holds only the
        // conditions.
        new Bootstrapper().SaveData(new Data { ConditionItemInfo = conditions.ToArray() });

        // Selecting the new entry lists the files with it.
        this.comboBox1.SelectedIndex = this.comboBox1.Items.Count - 1;
    }

    // Series: favourite
    private void toolStripMenuItem10_Click(object sender, EventArgs e)
    {
        // Series changes can affect file statuses, so the series list and the main list are both
        // reloaded.
        MovieDatabase.ChangeSelectedRowsStatus(AppState.ItemMark.FAVORITE);
        this.ReloadSeriesList();
        this.UpdateGrid(false);
    }

    // Series: exclude
    private void toolStripMenuItem11_Click(object sender, EventArgs e)
    {
        MovieDatabase.ChangeSelectedRowsStatus(AppState.ItemMark.EXCLUSION);
        this.ReloadSeriesList();
        this.UpdateGrid(false);
    }

    // Series: complete
    private void toolStripMenuItem12_Click(object sender, EventArgs e)
    {
        MovieDatabase.UpdateWatchStatus(AppState.CompletionState.COMPLETE);
        this.ReloadSeriesList();
        this.UpdateGrid(false);
    }

    // Series: uncomplete
    private void toolStripMenuItem13_Click(object sender, EventArgs e)
    {
        MovieDatabase.UpdateWatchStatus(AppState.CompletionState.UNCOMPLETE);
        this.ReloadSeriesList();
        this.UpdateGrid(false);
    }

    // Queue: remove the selected entries
    private void toolStripMenuItem14_Click(object sender, EventArgs e)
    {
        // Index 0 is removed repeatedly because each removal shrinks SelectedItems. A foreach loop
        // would modify the collection while enumerating it.
        while (this.QueueListView.SelectedItems.Count > 0)
        {
            this.QueueListView.Items.Remove(this.QueueListView.SelectedItems[0]);
        }
    }
}
