using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class ImportForm : Form
{
	private IContainer components;

	private TextBox inputTextBox;

	private ListView resultListView;

	private ColumnHeader firstColumnHeader;

	private ColumnHeader secondColumnHeader;

	private Button executeButton;

	private ColumnHeader thirdColumnHeader;

	private Dictionary<string, int> nameCounts;

	private Dictionary<string, List<long>> nameItemIds;

	private bool isProcessing;

	public ImportForm()
	{
		this.InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.inputTextBox = new System.Windows.Forms.TextBox();
		this.executeButton = new System.Windows.Forms.Button();
		this.resultListView = new System.Windows.Forms.ListView();
		this.firstColumnHeader = new System.Windows.Forms.ColumnHeader();
		this.secondColumnHeader = new System.Windows.Forms.ColumnHeader();
		this.thirdColumnHeader = new System.Windows.Forms.ColumnHeader();
		this.SuspendLayout();
		// 
		// inputTextBox
		// 
		this.inputTextBox.AcceptsReturn = true;
		this.inputTextBox.Location = new System.Drawing.Point(12, 12);
		this.inputTextBox.Multiline = true;
		this.inputTextBox.Name = "inputTextBox";
		this.inputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.inputTextBox.Size = new System.Drawing.Size(396, 120);
		this.inputTextBox.TabIndex = 0;
		// 
		// executeButton
		// 
		this.executeButton.Location = new System.Drawing.Point(333, 138);
		this.executeButton.Name = "executeButton";
		this.executeButton.Size = new System.Drawing.Size(75, 25);
		this.executeButton.TabIndex = 1;
		this.executeButton.Text = "Import";
		this.executeButton.UseVisualStyleBackColor = true;
		this.executeButton.Click += new System.EventHandler(this.executeButton_Click);
		// 
		// resultListView
		// 
		this.resultListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
		this.firstColumnHeader,
		this.secondColumnHeader,
		this.thirdColumnHeader});
		this.resultListView.FullRowSelect = true;
		this.resultListView.Location = new System.Drawing.Point(12, 169);
		this.resultListView.Name = "resultListView";
		this.resultListView.Size = new System.Drawing.Size(396, 180);
		this.resultListView.TabIndex = 2;
		this.resultListView.UseCompatibleStateImageBehavior = false;
		this.resultListView.View = System.Windows.Forms.View.Details;
		// 
		// firstColumnHeader
		// 
		this.firstColumnHeader.Text = "Name";
		this.firstColumnHeader.Width = 210;
		// 
		// secondColumnHeader
		// 
		this.secondColumnHeader.Text = "Count";
		this.secondColumnHeader.Width = 60;
		// 
		// thirdColumnHeader
		// 
		this.thirdColumnHeader.Text = "Result";
		this.thirdColumnHeader.Width = 100;
		// 
		// ImportForm
		// 
		this.AcceptButton = this.executeButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.ClientSize = new System.Drawing.Size(420, 361);
		this.Controls.Add(this.inputTextBox);
		this.Controls.Add(this.executeButton);
		this.Controls.Add(this.resultListView);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ImportForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Import tags";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
