/*
 * Declares the main window's controls and how it is disposed, plus a SQLite scalar function that
 * reports a file's size. The constructor only calls InitializeComponent, and Dispose releases the
 * components container. GETFILESIZE lets a query pass a stored path and get that file's length in
 * bytes, or 0 when no file exists at the path.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using GALROTIA.Commons.Utils;

public sealed partial class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Public and initialised to empty, so other code can read or append to it without a null
    /// check.
    /// </summary>
    public string OutputPath = string.Empty;
    private System.Diagnostics.Process process;
    private string currentPath = string.Empty;
    private double currentValue;
    /// <summary>
    /// Starts at -1, which is below any valid list index, so it matches no item until it is
    /// assigned.
    /// </summary>
    private int selectedIndex = -1;
    /// <summary>
    /// Holds the components that need disposal. Dispose releases it only when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Button button2;
    /// <summary>
    /// These four settings controls are public, unlike most fields here, so code outside the form
    /// can read or change them directly.
    /// </summary>
    public System.Windows.Forms.CheckBox FullscreenCheckBox;
    public System.Windows.Forms.ComboBox MonitorComboBox;
    public System.Windows.Forms.NumericUpDown LimitCountBox;
    public System.Windows.Forms.TextBox PlayerPathTextBox;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.ListView listView1;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Button button4;
    private GALROTIA.Commons.Grid.SourceGridEx sourceGrid1;
    public System.Windows.Forms.ContextMenuStrip GridContextMenu;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private GALROTIA.Commons.Grid.SourceGridEx sourceGrid2;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.Button button5;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.ColumnHeader columnHeader6;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
    private System.Windows.Forms.Button button6;
    private System.Windows.Forms.Button button7;
    /// <summary>
    /// Public, like GridContextMenu and VersionLabel, so other code can reach it.
    /// </summary>
    public System.Windows.Forms.ListView QueueListView;
    public System.Windows.Forms.Label VersionLabel;

    #region constructor
    /// <summary>
    /// The control fields have no initializers, so they stay null until something assigns them.
    /// This constructor does nothing but call InitializeComponent.
    /// </summary>
    public MainForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 使用しているリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
        // components can be null, and it is disposed only on the explicit path where disposing is
        // true, not from a finalizer.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        // Runs in both cases so that the base Form releases its own window and resources.
        base.Dispose(disposing);
    }
    #endregion
}

/// <summary>
/// The attribute names the SQL function GETFILESIZE, marks it as scalar (one value per row) and
/// fixes it at one argument.
/// </summary>
[SQLiteFunction(Name = "GETFILESIZE", FuncType = FunctionType.Scalar, Arguments = 1)]
sealed class GetFileSizeFunction : SQLiteFunction
{
    public GetFileSizeFunction()
    {
    }

    /// <summary>
    /// Turns the argument into a path with ToString and returns its length in bytes as a long. For
    /// example, a path to a 4,096-byte file yields 4096, while a missing file or a directory yields
    /// 0, because File.Exists is false for both.
    /// </summary>
    public override Object Invoke(Object[] arg)
    {
        // Because the default is 0, a missing file and an empty file give the same result, and the
        // query goes on instead of failing.
        long size = 0;
        if (File.Exists(arg[0].ToString()))
        {
            FileInfo file = new FileInfo(arg[0].ToString());
            size = file.Length;
        }

        return size;
    }
}
