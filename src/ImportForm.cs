using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;

using GALROTIA.Commons.Database;

public sealed partial class ImportForm : Form
{
	/// <summary>
	/// Tags the files whose title contains each name typed, one a line, and lists the results.
	/// </summary>
	private void executeButton_Click(object sender, EventArgs e)
	{
		List<string> names = new List<string>();
		foreach (string line in this.inputTextBox.Lines)
		{
			if (line.Trim().Length > 0)
			{
				names.Add(line.Trim());
			}
		}
		if (names.Count == 0 || this.isProcessing)
		{
			return;
		}
		this.isProcessing = true;
		try
		{
			this.nameCounts = new Dictionary<string, int>();
			this.nameItemIds = new Dictionary<string, List<long>>();
			this.resultListView.Items.Clear();
			foreach (string name in names)
			{
				List<long> ids = new List<long>();
				object[][] results = SQLiteManager.Instance.executeQueryNormal(SqlQueries.SelectItemIdsByTitle(), new SQLiteParameter(ResourceStrings.DecodeString(-261881576), name));
				foreach (object[] row in results)
				{
					ids.Add((long) row[0]);
				}
				this.nameItemIds[name] = ids;
				this.nameCounts[name] = ids.Count;
				if (ids.Count > 0)
				{
					MovieDatabase.AssignTag(name, ids);
				}

				ListViewItem item = new ListViewItem(name);
				item.SubItems.Add(ids.Count.ToString());
				item.SubItems.Add(ids.Count > 0 ? "Tagged" : "No match");
				this.resultListView.Items.Add(item);
			}
		}
		finally
		{
			this.isProcessing = false;
		}
	}
}
