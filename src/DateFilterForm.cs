using System;
using System.Windows.Forms;

using GALROTIA.Movselec.Info;

public sealed partial class DateFilterForm : Form
{
	private void DateFilterForm_Load(object sender, EventArgs e)
	{
		this.conditionComboBox.SelectedIndex = 0;
	}

	/// <summary>
	/// Returns the condition made in the form, or null when it is not enabled.
	/// </summary>
	public ConditionItemInfo GetCondition()
	{
		if (!this.enableCheckBox.Checked)
		{
			return null;
		}
		ConditionItemInfo condition = new ConditionItemInfo();
		condition.DisplayValue = this.filterTextBox.Text;
		// Index 0 is "Before", 1 is "After".
		condition.Value = (this.conditionComboBox.SelectedIndex == 1 ? ">" : "<") + this.dateTimePicker.Value.ToString("yyyyMMdd");
		return condition;
	}
}
