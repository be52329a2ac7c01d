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
}
