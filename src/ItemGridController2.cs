using DevAge.Drawing;
using GALROTIA.Commons.Grid;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Builds the six-column series grid and turns clicks on the mark and completion cells into state
/// changes that are published to MovieDatabase.
/// </summary>
public sealed class ItemGridController2 : SourceGridController
{
	/// <summary>
	/// These images are static, so every controller instance and the nested click controllers share
	/// them. initialGrid must run before addItem or any toggle, or the cells get null images.
	/// </summary>
	private static Bitmap favoriteImage;
	private static Bitmap normalImage;
	private static Bitmap completeImage;
	private static Bitmap uncompleteImage;
	public static string DefaultName = string.Empty;

	public ItemGridController2(Grid grid)
		: base(grid)
	{
	}

	protected override int[] getColumnHeaderWidths()
	{
		// Column widths in pixels, in the same order setHeader uses for columns 0 to 5. The array
		// must keep six entries, because setHeader indexes it up to 5.
		return new int[] { 320, 40, 70, 35, 20, 20 };
	}

	public override void initialGrid()
	{
		base.initialGrid();

		// The row height is one and a half times the height of a single full-width character in
		// the grid font, so rows grow with the font.
		base.Grid.DefaultHeight = (int)(TextRenderer.MeasureText("あ", base.Grid.Font).Height * 1.5);

		//マルチセレクションを無効にする
		base.Grid.Selection.EnableMultiSelection = false;

		// The shared bitmaps are loaded once, so a later grid or rebuild reuses them.
		if (favoriteImage == null)
		{
			favoriteImage = new Bitmap(AppState.GetImagePath() + "favorite.png");
			normalImage = new Bitmap(AppState.GetImagePath() + "silhouette.png");
			completeImage = new Bitmap(AppState.GetImagePath() + "star1.png");
			uncompleteImage = new Bitmap(AppState.GetImagePath() + "star2.png");
		}
	}

	public override void addItem(ISourceGridItem itemvalue)
	{
		// Each item is appended as a new last row, so rows appear in the order addItem is called.
		int currentRow = base.Grid.RowsCount;
		base.Grid.Rows.Insert(currentRow);
		// One view instance is shared by the size and count cells below, so changing its alignment
		// affects both columns.
		SourceGrid.Cells.Views.Cell rightAlignView = new SourceGrid.Cells.Views.Cell();
		rightAlignView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

		ListItem item = (ListItem)itemvalue;
		ItemClickController cellCustomMouseClick = new ItemClickController();

		FavoriteToggleController favoriteCustomMouseClick = new FavoriteToggleController();
		CompleteToggleController completeCustomMouseClick = new CompleteToggleController();

		ToolTipText toolTip = new ToolTipText();            //Sets a tooltip
		toolTip.IsBalloon = false;

		// Items with a negative id are shown under DefaultName instead of their own name.
		if (item.Id() < 0)
		{
			item.Name(ItemGridController2.DefaultName);
		}

		//id
		base.Grid[currentRow, 0] = new Cell(item.Name());
		base.Grid[currentRow, 0].AddController(cellCustomMouseClick);
		// The first cell's Tag carries the item id for the row.
		base.Grid[currentRow, 0].Tag = item.Id();
		base.Grid[currentRow, 0].ToolTipText = item.Tooltip();
		base.Grid[currentRow, 0].AddController(toolTip);

		//title
		base.Grid[currentRow, 1] = new Cell(item.Location());
		base.Grid[currentRow, 1].AddController(cellCustomMouseClick);

		//size
		base.Grid[currentRow, 2] = new Cell(GALROTIA.Commons.Utils.FileUtils.getFileSizeString(item.FileSize()));
		base.Grid[currentRow, 2].AddController(cellCustomMouseClick);
		base.Grid[currentRow, 2].View = rightAlignView;

		//times
		base.Grid[currentRow, 3] = new Cell(item.Progress());
		base.Grid[currentRow, 3].AddController(cellCustomMouseClick);
		base.Grid[currentRow, 3].View = rightAlignView;

		//favorite
		base.Grid[currentRow, 4] = new Cell();

		// The Tag holds the state that FavoriteToggleController compares against. A value other
		// than NORMAL, FAVORITE or EXCLUSION leaves the cell with neither image nor Tag, and
		// EXCLUSION sets only the Tag.
		switch ((AppState.ItemMark) item.MarkState())
		{
			case AppState.ItemMark.NORMAL:
				{
					base.Grid[currentRow, 4].Image = normalImage;
					base.Grid[currentRow, 4].Tag = AppState.ItemMark.NORMAL;
					break;
				}
			case AppState.ItemMark.FAVORITE:
				{
					base.Grid[currentRow, 4].Image = favoriteImage;
					base.Grid[currentRow, 4].Tag = AppState.ItemMark.FAVORITE;
					break;
				}
			case AppState.ItemMark.EXCLUSION:
				{
					base.Grid[currentRow, 4].Tag = AppState.ItemMark.EXCLUSION;
					break;
				}
		}

		base.Grid[currentRow, 4].AddController(favoriteCustomMouseClick);
		// With no editor, a click on this cell only toggles it through the controller.
		base.Grid[currentRow, 4].Editor = null;

		//complete
		base.Grid[currentRow, 5] = new Cell();
		// Only UNCOMPLETE and COMPLETE are mapped. Any other value leaves the completion cell
		// without an image or Tag.
		switch ((AppState.CompletionState) item.CompletionState())
		{
			case AppState.CompletionState.UNCOMPLETE:
				{
					base.Grid[currentRow, 5].Image = uncompleteImage;
					base.Grid[currentRow, 5].Tag = AppState.CompletionState.UNCOMPLETE;
					break;
				}
			case AppState.CompletionState.COMPLETE:
				{
					base.Grid[currentRow, 5].Image = completeImage;
					base.Grid[currentRow, 5].Tag = AppState.CompletionState.COMPLETE;
					break;
				}
		}

		base.Grid[currentRow, 5].AddController(completeCustomMouseClick);
		base.Grid[currentRow, 5].Editor = null;
	}

	protected override void setHeader()
	{
		// Each header width is looked up from getColumnHeaderWidths, so widths change in one
		// place.
		base.Grid[0, 0] = new SourceGrid.Cells.ColumnHeader(ResourceStrings.DecodeString(-261879986));
		base.Grid[0, 0].Column.Width = getColumnHeaderWidths()[0];
		base.Grid[0, 1] = new SourceGrid.Cells.ColumnHeader(ResourceStrings.DecodeString(-261880584));
		base.Grid[0, 1].Column.Width = getColumnHeaderWidths()[1];
		base.Grid[0, 2] = new SourceGrid.Cells.ColumnHeader(ResourceStrings.DecodeString(-261880828));
		base.Grid[0, 2].Column.Width = getColumnHeaderWidths()[2];
		base.Grid[0, 3] = new SourceGrid.Cells.ColumnHeader(ResourceStrings.DecodeString(-261880660));
		base.Grid[0, 3].Column.Width = getColumnHeaderWidths()[3];
		base.Grid[0, 4] = new SourceGrid.Cells.ColumnHeader(ResourceStrings.DecodeString(-261879944));
		base.Grid[0, 4].Column.Width = getColumnHeaderWidths()[4];
		base.Grid[0, 5] = new SourceGrid.Cells.ColumnHeader(ResourceStrings.DecodeString(-261880811));
		base.Grid[0, 5].Column.Width = getColumnHeaderWidths()[5];
	}

	#region 項目クリックイベント
	private sealed class ItemClickController : CellClickEventEx
	{
		public override void OnMouseDown(CellContext sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender, e);

			//左ボタン押下
			if (e.Button == MouseButtons.Left)
			{
				// The list mode is set before UpdateGrid and ShowList so that both already see
				// mode "2".
				AppState.listType = "2";
				AppState.GetMainForm().UpdateGrid(true);
				AppState.GetMainForm().ShowList();
			}
		}
	}
	#endregion
	#region コンプリートファイル切り替えイベント
	/// <summary>
	/// A left click flips the completion cell between complete and uncomplete and publishes the new
	/// state.
	/// </summary>
	private sealed class CompleteToggleController : ControllerBase
	{
		public override void OnMouseDown(CellContext sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender, e);

			Grid grid = (Grid)sender.Grid;

			//左ボタン押下
			if (e.Button == MouseButtons.Left)
			{
				// Any Tag other than UNCOMPLETE, including COMPLETE, switches the cell to
				// UNCOMPLETE.
				if (((Cell)sender.Cell).Tag.Equals(AppState.CompletionState.UNCOMPLETE))
				{
					grid[sender.Position.Row, sender.Position.Column].Image = completeImage;
					grid[sender.Position.Row, sender.Position.Column].Tag = AppState.CompletionState.COMPLETE;
					MovieDatabase.UpdateWatchStatus(AppState.CompletionState.COMPLETE);
				}
				else
				{
					grid[sender.Position.Row, sender.Position.Column].Image = uncompleteImage;
					grid[sender.Position.Row, sender.Position.Column].Tag = AppState.CompletionState.UNCOMPLETE;
					MovieDatabase.UpdateWatchStatus(AppState.CompletionState.UNCOMPLETE);
				}
			}
		}
	}
	#endregion

	#region お気に入り切り替えイベント
	/// <summary>
	/// A left click toggles favourite in the normal list, and a right click selects the row and, in
	/// the normal list, publishes exclusion.
	/// </summary>
	private sealed class FavoriteToggleController : ControllerBase
	{
		public override void OnMouseDown(CellContext sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender, e);

			Grid grid = (Grid)sender.Grid;

			//左ボタン押下
			if (e.Button == MouseButtons.Left)
			{
				// Only the normal list changes the cell. Other modes publish the current mode and
				// leave the image and Tag as they are.
				if (AppState.GetCurrentMode() == AppState.ItemMark.NORMAL)
				{
					if (((Cell)sender.Cell).Tag.Equals(AppState.ItemMark.NORMAL))
					{
						grid[sender.Position.Row, sender.Position.Column].Image = favoriteImage;
						grid[sender.Position.Row, sender.Position.Column].Tag = AppState.ItemMark.FAVORITE;
						MovieDatabase.ChangeSelectedRowsStatus(AppState.ItemMark.FAVORITE);
					}
					else
					{
						grid[sender.Position.Row, sender.Position.Column].Image = normalImage;
						grid[sender.Position.Row, sender.Position.Column].Tag = AppState.ItemMark.NORMAL;
						// Going back to normal publishes the current mode, which in this branch is
						// always NORMAL.
						MovieDatabase.ChangeSelectedRowsStatus(AppState.GetCurrentMode());
					}
				}
				else
				{
					MovieDatabase.ChangeSelectedRowsStatus(AppState.GetCurrentMode());
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				// A right click on an already selected row keeps the current selection. Otherwise
				// the selection is cleared first, so only this row ends up selected.
				if (!sender.Grid.Selection.IsSelectedRow(sender.Position.Row))
				{
					sender.Grid.Selection.ResetSelection(false);
				}
				sender.Grid.Selection.SelectRow(sender.Position.Row, true);

				if (AppState.GetCurrentMode() == AppState.ItemMark.NORMAL)
				{
					MovieDatabase.ChangeSelectedRowsStatus(AppState.ItemMark.EXCLUSION);
				}
			}

			// The grid is refreshed after every mouse press on this cell, whichever button was
			// used.
			AppState.GetMainForm().UpdateGrid(false);
		}
	}
	#endregion
}
