/*
 * Fills a SourceGrid with one row per download item and attaches mouse controllers to its cells.
 * initialGrid must run before addItem, because it builds the cell views, loads the shared status
 * images and creates the three controller instances that addItem attaches to each row. setHeader
 * and addItem address columns by fixed index, and the width array gives each index a width, where
 * zero hides columns that only carry data such as the id and path. The controllers read hidden
 * cells back, flip image and Tag pairs in the status columns, and pass the new state or selection
 * on to MovieDatabase and the main form.
 */
using GALROTIA.Commons.Grid;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cell = SourceGrid.Cells.Cell;
using ColumnHeader = SourceGrid.Cells.ColumnHeader;

public sealed partial class ItemGridController : SourceGridController
{
	/// <summary>
	/// These images are static, so all controller instances share them. The first call to
	/// initialGrid loads them from the application folder.
	/// </summary>
	private static Bitmap favoriteImage;

	private static Bitmap normalImage;

	private static Bitmap completeImage;

	private static Bitmap uncompleteImage;

	private SourceGrid.Cells.Views.Cell defaultView;

	private SourceGrid.Cells.Views.Cell rightAlignView;

	private SourceGrid.Cells.Views.Cell boldView;

	private SourceGrid.Cells.Views.Cell boldRightAlignView;

	private ItemGridController.RowSelectionController rowSelectionController;

	private ItemGridController.FavoriteToggleController favoriteToggleController;

	private ItemGridController.CompletionToggleController completionToggleController;

	public ItemGridController(Grid grid) : base(grid)
	{
	}

	/// <summary>
	/// Each array index is a column index, so the array has one entry for each of the 20 columns
	/// that setHeader creates. A width of 0 keeps a column in the grid but out of sight, as with
	/// columns 0, 2, 7 and 10.
	/// </summary>
	protected override int[] getColumnHeaderWidths()
	{
		return new int[]
		{
			0,
			20,
			0,
			140,
			210,
			40,
			55,
			0,
			20,
			20,
			0,
			90,
			80,
			20,
			30,
			0,
			0,
			0,
			0,
			0
		};
	}

	public override void initialGrid()
	{
		base.initialGrid();
		// Row height is one and a half times the measured text height, so a string measured at 14
		// pixels gives rows 21 pixels high.
		base.Grid.DefaultHeight = (int)(TextRenderer.MeasureText(ResourceStrings.DecodeString(-261879827), base.Grid.Font).Height * 1.5);
		// Only favoriteImage is tested, so all four bitmaps are created together on the first call
		// and later instances reuse them.
		if (ItemGridController.favoriteImage == null)
		{
			ItemGridController.favoriteImage = new Bitmap(AppState.GetApplicationPath() + ResourceStrings.DecodeString(-261879819));
			ItemGridController.normalImage = new Bitmap(AppState.GetApplicationPath() + ResourceStrings.DecodeString(-261880051));
			ItemGridController.completeImage = new Bitmap(AppState.GetApplicationPath() + ResourceStrings.DecodeString(-261880025));
			ItemGridController.uncompleteImage = new Bitmap(AppState.GetApplicationPath() + ResourceStrings.DecodeString(-261880005));
		}
		// These views are per instance. addItem assigns them to cells, so calling addItem before
		// initialGrid would leave those cells with a null view.
		this.defaultView = new SourceGrid.Cells.Views.Cell();
		this.rightAlignView = new SourceGrid.Cells.Views.Cell();
		this.boldView = new SourceGrid.Cells.Views.Cell();
		this.boldRightAlignView = new SourceGrid.Cells.Views.Cell();
		this.rightAlignView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
		this.boldView.Font = new Font(ResourceStrings.DecodeString(-261880297), 9f, FontStyle.Bold);
		this.boldRightAlignView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
		this.boldRightAlignView.Font = new Font(ResourceStrings.DecodeString(-261880297), 9f, FontStyle.Bold);
		// A single instance of each controller is shared by every cell that uses it, so
		// controllers must not keep per-cell state.
		this.rowSelectionController = new ItemGridController.RowSelectionController();
		this.favoriteToggleController = new ItemGridController.FavoriteToggleController();
		this.completionToggleController = new ItemGridController.CompletionToggleController();
	}

	public override void addItem(ISourceGridItem sourceItem)
	{
		// Inserting at RowsCount appends the new row below the header row and all existing rows.
		int row = base.Grid.RowsCount;
		base.Grid.Rows.Insert(row);
		DownloadItem item = (DownloadItem)sourceItem;
		// One tooltip controller serves the tooltip cells of this row, and each of those cells
		// sets its own ToolTipText.
		ToolTipText toolTip = new ToolTipText();
		toolTip.IsBalloon = false;
		// Column 0 holds the item id and column 2 the path. The double-click handler reads both
		// back by index and parses column 0 with long.Parse, so these positions must stay in step
		// with it.
		base.Grid[row, 0] = new Cell(item.ItemId());
		base.Grid[row, 0].AddController(this.rowSelectionController);
		base.Grid[row, 2] = new Cell(item.FilePath());
		base.Grid[row, 2].AddController(this.rowSelectionController);
		// Column 1 has no value. Hovering over it shows the file path as a tooltip.
		base.Grid[row, 1] = new Cell();
		base.Grid[row, 1].AddController(this.rowSelectionController);
		base.Grid[row, 1].ToolTipText = item.FilePath();
		base.Grid[row, 1].AddController(toolTip);
		base.Grid[row, 3] = new Cell(item.Series());
		base.Grid[row, 3].AddController(this.rowSelectionController);
		base.Grid[row, 3].ToolTipText = item.Series();
		base.Grid[row, 3].AddController(toolTip);
		// The series id goes into the Tag only when it is positive. A zero or negative id leaves
		// the Tag unset.
		if (item.SeriesId() > 0L)
		{
			base.Grid[row, 3].Tag = item.SeriesId();
		}
		base.Grid[row, 4] = new Cell(item.Title());
		base.Grid[row, 4].ToolTipText = item.Title();
		base.Grid[row, 4].AddController(this.rowSelectionController);
		base.Grid[row, 4].AddController(toolTip);
		int episodeNumber;
		// Episodes that parse as an int are stored as a number, so the column sorts numerically.
		// Anything else is kept as text.
		if (int.TryParse(item.Episode(), out episodeNumber))
		{
			base.Grid[row, 5] = new Cell(episodeNumber);
		}
		else
		{
			base.Grid[row, 5] = new Cell(item.Episode());
		}
		base.Grid[row, 5].AddController(this.rowSelectionController);
		base.Grid[row, 5].View = this.rightAlignView;
		base.Grid[row, 6] = new Cell(item.Duration());
		base.Grid[row, 6].View = this.rightAlignView;
		base.Grid[row, 6].AddController(this.rowSelectionController);
		base.Grid[row, 7] = new Cell(item.Description());
		base.Grid[row, 7].AddController(this.rowSelectionController);
		base.Grid[row, 8] = new Cell();
		int status = item.Status();
		// Statuses 1 and 2 both show as normal. Status 9 is a favourite. Status 0 is marked
		// as excluded and gets no image. Any other value leaves the cell without an image or a
		// Tag.
		switch (status)
		{
			case 1:
			case 2:
				base.Grid[row, 8].Image = ItemGridController.normalImage;
				base.Grid[row, 8].Tag = AppState.ItemMark.NORMAL;
				break;
			case 9:
				base.Grid[row, 8].Image = ItemGridController.favoriteImage;
				base.Grid[row, 8].Tag = AppState.ItemMark.FAVORITE;
				break;
			case 0:
				base.Grid[row, 8].Tag = AppState.ItemMark.EXCLUSION;
				break;
		}
		base.Grid[row, 8].AddController(this.favoriteToggleController);
		// Removing the editor keeps a click from opening an in-cell editor, so the favourite
		// controller alone handles clicks here.
		base.Grid[row, 8].Editor = null;
		base.Grid[row, 9] = new Cell();
		// Only COMPLETE and UNCOMPLETE get an image and a Tag. Any other completion value leaves
		// the cell blank.
		switch ((AppState.CompletionState) item.Completion())
		{
			case AppState.CompletionState.COMPLETE:
				base.Grid[row, 9].Image = ItemGridController.completeImage;
				base.Grid[row, 9].Tag = AppState.CompletionState.COMPLETE;
				break;
			case AppState.CompletionState.UNCOMPLETE:
				base.Grid[row, 9].Image = ItemGridController.uncompleteImage;
				base.Grid[row, 9].Tag = AppState.CompletionState.UNCOMPLETE;
				break;
		}
		base.Grid[row, 9].AddController(this.completionToggleController);
		base.Grid[row, 9].Editor = null;
		// Column 10 keeps the raw status alongside the image column. It has zero width in the
		// layout.
		base.Grid[row, 10] = new Cell(item.Status());
		base.Grid[row, 10].AddController(this.rowSelectionController);
		base.Grid[row, 12] = new Cell(item.Resolution());
		base.Grid[row, 12].AddController(this.rowSelectionController);
		// Takes at most the first character of the path and uppercases it, so a path starting with
		// "c" shows "C" and an empty path shows an empty string because Math.Min(1, 0) is 0.
		base.Grid[row, 13] = new Cell(item.FilePath().Substring(0, Math.Min(1, item.FilePath().Length)).ToUpper());
		base.Grid[row, 13].AddController(this.rowSelectionController);
		base.Grid[row, 14] = new Cell(item.PlayCount());
		base.Grid[row, 14].AddController(this.rowSelectionController);
		base.Grid[row, 14].View = this.rightAlignView;
		base.Grid[row, 11] = new Cell(item.FileDate());
		base.Grid[row, 11].AddController(this.rowSelectionController);
		base.Grid[row, 15] = new Cell(item.Rating());
		base.Grid[row, 15].AddController(this.rowSelectionController);
		base.Grid[row, 16] = new Cell(item.Memo());
		base.Grid[row, 16].AddController(this.rowSelectionController);
		base.Grid[row, 17] = new Cell(item.PlayedAt());
		base.Grid[row, 17].AddController(this.rowSelectionController);
	}

	protected override void setHeader()
	{
		// Row 0 is the header row. Columns with an empty caption match the zero-width entries, and
		// each width is read from a fresh array by the same index.
		base.Grid[0, 0] = new ColumnHeader(string.Empty);
		base.Grid[0, 0].Column.Width = this.getColumnHeaderWidths()[0];
		base.Grid[0, 1] = new ColumnHeader(string.Empty);
		base.Grid[0, 1].Column.Width = this.getColumnHeaderWidths()[1];
		base.Grid[0, 2] = new ColumnHeader(string.Empty);
		base.Grid[0, 2].Column.Width = this.getColumnHeaderWidths()[2];
		base.Grid[0, 3] = new ColumnHeader(ResourceStrings.DecodeString(-261879986));
		base.Grid[0, 3].Column.Width = this.getColumnHeaderWidths()[3];
		base.Grid[0, 4] = new ColumnHeader(ResourceStrings.DecodeString(-261879974));
		base.Grid[0, 4].Column.Width = this.getColumnHeaderWidths()[4];
		base.Grid[0, 5] = new ColumnHeader(ResourceStrings.DecodeString(-261879962));
		base.Grid[0, 5].Column.Width = this.getColumnHeaderWidths()[5];
		base.Grid[0, 6] = new ColumnHeader(ResourceStrings.DecodeString(-261879955));
		base.Grid[0, 6].Column.Width = this.getColumnHeaderWidths()[6];
		base.Grid[0, 7] = new ColumnHeader(string.Empty);
		base.Grid[0, 7].Column.Width = this.getColumnHeaderWidths()[7];
		base.Grid[0, 10] = new ColumnHeader(string.Empty);
		base.Grid[0, 10].Column.Width = this.getColumnHeaderWidths()[10];
		base.Grid[0, 8] = new ColumnHeader(ResourceStrings.DecodeString(-261879944));
		base.Grid[0, 8].Column.Width = this.getColumnHeaderWidths()[8];
		base.Grid[0, 9] = new ColumnHeader(ResourceStrings.DecodeString(-261880697));
		base.Grid[0, 9].Column.Width = this.getColumnHeaderWidths()[9];
		base.Grid[0, 11] = new ColumnHeader(ResourceStrings.DecodeString(-261880689));
		base.Grid[0, 11].Column.Width = this.getColumnHeaderWidths()[11];
		base.Grid[0, 12] = new ColumnHeader(ResourceStrings.DecodeString(-261880684));
		base.Grid[0, 12].Column.Width = this.getColumnHeaderWidths()[12];
		base.Grid[0, 13] = new ColumnHeader(ResourceStrings.DecodeString(-261880668));
		base.Grid[0, 13].Column.Width = this.getColumnHeaderWidths()[13];
		base.Grid[0, 14] = new ColumnHeader(ResourceStrings.DecodeString(-261880660));
		base.Grid[0, 14].Column.Width = this.getColumnHeaderWidths()[14];
		base.Grid[0, 15] = new ColumnHeader(string.Empty);
		base.Grid[0, 15].Column.Width = this.getColumnHeaderWidths()[15];
		base.Grid[0, 16] = new ColumnHeader(string.Empty);
		base.Grid[0, 16].Column.Width = this.getColumnHeaderWidths()[16];
		base.Grid[0, 17] = new ColumnHeader(string.Empty);
		base.Grid[0, 17].Column.Width = this.getColumnHeaderWidths()[17];
		base.Grid[0, 18] = new ColumnHeader(string.Empty);
		base.Grid[0, 18].Column.Width = this.getColumnHeaderWidths()[18];
		base.Grid[0, 19] = new ColumnHeader(string.Empty);
		base.Grid[0, 19].Column.Width = this.getColumnHeaderWidths()[19];
	}

	private sealed class RowSelectionController : ControllerBase
	{
		public override void OnMouseDown(CellContext sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender, e);
			// Sets the grid's context menu back to the main form's menu, which
			// FavoriteToggleController clears when its column is clicked.
			sender.Grid.ContextMenuStrip = AppState.GetMainForm().GridContextMenu;
			if (e.Button == MouseButtons.Right)
			{
				// Right-clicking a row that is already selected keeps the existing multi-row
				// selection. Otherwise the selection is cleared first so that only the clicked row
				// ends up selected.
				if (!sender.Grid.Selection.IsSelectedRow(sender.Position.Row))
				{
					sender.Grid.Selection.ResetSelection(false);
				}
				sender.Grid.Selection.SelectRow(sender.Position.Row, true);
				// Returning here means a right click never refreshes the selection info. Only a
				// left click does.
				return;
			}
			if (e.Button == MouseButtons.Left)
			{
				AppState.GetMainForm().RefreshSelectionInfo();
			}
		}

		public override void OnDoubleClick(CellContext sender, EventArgs e)
		{
			base.OnDoubleClick(sender, e);
			sender.Grid.Selection.FocusRow(sender.Position.Row);
			// Maps item id to path. Dictionary.Add throws on a duplicate key, so two selected rows
			// with the same id in column 0 would stop the double-click.
			Dictionary<long, string> items = new Dictionary<long, string>();
			foreach (RowInfo rowInfo in AppState.GetMainGrid().getSelectRowsInfo())
			{
				items.Add(long.Parse(AppState.GetMainGrid().getValue(rowInfo.Index, 0)), AppState.GetMainGrid().getValue(rowInfo.Index, 2));
			}
			foreach (ListViewItem listItem in AppState.GetMainForm().QueueListView.Items)
			{
				// The first queue entry is skipped only when IsFirstItemLocked returns true. Every
				// other entry is considered.
				if (listItem.Index != 0 || !IsFirstItemLocked())
				{
					// Queue entries whose id is already present are skipped, so each id is played
					// once. Queue sub-item 3 is read as the id and sub-item 4 as the path.
					if (!items.ContainsKey(long.Parse(listItem.SubItems[3].Text)))
					{
						items.Add(long.Parse(listItem.SubItems[3].Text), listItem.SubItems[4].Text);
					}
				}
			}
			// The dictionary holds the selected rows plus the queue entries that were not already
			// among them.
			AppState.GetMainForm().PlayItems(items);
		}
	}

	private sealed class CompletionToggleController : ControllerBase
	{
		public override void OnMouseDown(CellContext sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender, e);
			Grid grid = (Grid)sender.Grid;
			if (e.Button == MouseButtons.Left)
			{
				// The Tag decides the flip. UNCOMPLETE becomes COMPLETE, and any other Tag value
				// becomes UNCOMPLETE. Image and Tag are changed on the existing cell before the
				// new state is passed to MovieDatabase.
				if (((Cell)sender.Cell).Tag.Equals(AppState.CompletionState.UNCOMPLETE))
				{
					grid[sender.Position.Row, sender.Position.Column].Image = ItemGridController.completeImage;
					grid[sender.Position.Row, sender.Position.Column].Tag = AppState.CompletionState.COMPLETE;
					MovieDatabase.UpdateWatchStatusInMain(AppState.CompletionState.COMPLETE);
					return;
				}
				grid[sender.Position.Row, sender.Position.Column].Image = ItemGridController.uncompleteImage;
				grid[sender.Position.Row, sender.Position.Column].Tag = AppState.CompletionState.UNCOMPLETE;
				MovieDatabase.UpdateWatchStatusInMain(AppState.CompletionState.UNCOMPLETE);
			}
		}
	}

	private sealed class FavoriteToggleController : ControllerBase
	{
		public override void OnMouseDown(CellContext sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender, e);
			// Clearing the menu means no context menu appears for clicks in this column.
			// RowSelectionController restores it on the next click in another column.
			sender.Grid.ContextMenuStrip = null;
			Grid grid = (Grid)sender.Grid;
			if (e.Button == MouseButtons.Left)
			{
				// A left click toggles the mark only in NORMAL mode. In any other mode it calls
				// RemoveSelectedRows with the current mode and leaves the cell as it is.
				if (AppState.GetCurrentMode() == AppState.ItemMark.NORMAL)
				{
					FavoriteToggleController controller = new FavoriteToggleController();
					// The cell is replaced with a new one, which has no controllers. The toggle
					// controller is added again below, because without it the cell would stop
					// reacting to clicks.
					grid[sender.Position.Row, sender.Position.Column] = new Cell();
					// The branch is chosen by the Tag of the clicked cell taken from sender.Cell.
					// NORMAL turns into FAVORITE, and anything else turns into NORMAL.
					if (AppState.ItemMark.NORMAL.Equals(((Cell)sender.Cell).Tag))
					{
						grid[sender.Position.Row, sender.Position.Column].Image = ItemGridController.favoriteImage;
						grid[sender.Position.Row, sender.Position.Column].Tag = AppState.ItemMark.FAVORITE;
						MovieDatabase.RemoveSelectedRows(AppState.ItemMark.FAVORITE, false);
					}
					else
					{
						grid[sender.Position.Row, sender.Position.Column].Image = ItemGridController.normalImage;
						grid[sender.Position.Row, sender.Position.Column].Tag = AppState.ItemMark.NORMAL;
						// In this branch the current mode is NORMAL, so this call passes NORMAL.
						MovieDatabase.RemoveSelectedRows(AppState.GetCurrentMode(), false);
					}
					grid[sender.Position.Row, sender.Position.Column].AddController(controller);
					return;
				}
				MovieDatabase.RemoveSelectedRows(AppState.GetCurrentMode(), false);
				return;
			}
			if (e.Button == MouseButtons.Right)
			{
				// Selects rows the same way RowSelectionController does, so a right click on a row
				// that is already selected keeps the multi-row selection.
				if (!sender.Grid.Selection.IsSelectedRow(sender.Position.Row))
				{
					sender.Grid.Selection.ResetSelection(false);
				}
				sender.Grid.Selection.SelectRow(sender.Position.Row, true);
				// Only in NORMAL mode does a right click pass EXCLUSION to RemoveSelectedRows. In
				// other modes it only changes the selection.
				if (AppState.GetCurrentMode() == AppState.ItemMark.NORMAL)
				{
					MovieDatabase.RemoveSelectedRows(AppState.ItemMark.EXCLUSION, false);
				}
			}
		}
	}
}
