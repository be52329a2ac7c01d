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
}
