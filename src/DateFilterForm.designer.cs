using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class DateFilterForm : Form
{
	private IContainer components;

	private DateTimePicker dateTimePicker;

	private TextBox filterTextBox;

	private Label valueLabel;

	private ComboBox conditionComboBox;

	private CheckBox enableCheckBox;

	private Label dateLabel;

	private Button okButton;

	public DateFilterForm()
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
		this.enableCheckBox = new System.Windows.Forms.CheckBox();
		this.dateLabel = new System.Windows.Forms.Label();
		this.conditionComboBox = new System.Windows.Forms.ComboBox();
		this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
		this.valueLabel = new System.Windows.Forms.Label();
		this.filterTextBox = new System.Windows.Forms.TextBox();
		this.okButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// enableCheckBox
		// 
		this.enableCheckBox.AutoSize = true;
		this.enableCheckBox.Checked = true;
		this.enableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
		this.enableCheckBox.Location = new System.Drawing.Point(12, 12);
		this.enableCheckBox.Name = "enableCheckBox";
		this.enableCheckBox.Size = new System.Drawing.Size(113, 17);
		this.enableCheckBox.TabIndex = 0;
		this.enableCheckBox.Text = "Use this condition";
		this.enableCheckBox.UseVisualStyleBackColor = true;
		// 
		// dateLabel
		// 
		this.dateLabel.AutoSize = true;
		this.dateLabel.Location = new System.Drawing.Point(12, 45);
		this.dateLabel.Name = "dateLabel";
		this.dateLabel.Size = new System.Drawing.Size(30, 13);
		this.dateLabel.TabIndex = 1;
		this.dateLabel.Text = "Date";
		// 
		// conditionComboBox
		// 
		this.conditionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.conditionComboBox.FormattingEnabled = true;
		this.conditionComboBox.Items.AddRange(new object[] {
		"Before",
		"After"});
		this.conditionComboBox.Location = new System.Drawing.Point(60, 42);
		this.conditionComboBox.Name = "conditionComboBox";
		this.conditionComboBox.Size = new System.Drawing.Size(80, 21);
		this.conditionComboBox.TabIndex = 2;
		// 
		// dateTimePicker
		// 
		this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dateTimePicker.Location = new System.Drawing.Point(146, 42);
		this.dateTimePicker.Name = "dateTimePicker";
		this.dateTimePicker.Size = new System.Drawing.Size(140, 20);
		this.dateTimePicker.TabIndex = 3;
		// 
		// valueLabel
		// 
		this.valueLabel.AutoSize = true;
		this.valueLabel.Location = new System.Drawing.Point(12, 77);
		this.valueLabel.Name = "valueLabel";
		this.valueLabel.Size = new System.Drawing.Size(35, 13);
		this.valueLabel.TabIndex = 4;
		this.valueLabel.Text = "Name";
		// 
		// filterTextBox
		// 
		this.filterTextBox.Location = new System.Drawing.Point(60, 74);
		this.filterTextBox.Name = "filterTextBox";
		this.filterTextBox.Size = new System.Drawing.Size(226, 20);
		this.filterTextBox.TabIndex = 5;
		// 
		// okButton
		// 
		this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.okButton.Location = new System.Drawing.Point(211, 108);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(75, 25);
		this.okButton.TabIndex = 6;
		this.okButton.Text = "OK";
		this.okButton.UseVisualStyleBackColor = true;
		// 
		// DateFilterForm
		// 
		this.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.ClientSize = new System.Drawing.Size(298, 145);
		this.Controls.Add(this.enableCheckBox);
		this.Controls.Add(this.dateLabel);
		this.Controls.Add(this.conditionComboBox);
		this.Controls.Add(this.dateTimePicker);
		this.Controls.Add(this.valueLabel);
		this.Controls.Add(this.filterTextBox);
		this.Controls.Add(this.okButton);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "DateFilterForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Date filter";
		this.Load += new System.EventHandler(this.DateFilterForm_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
