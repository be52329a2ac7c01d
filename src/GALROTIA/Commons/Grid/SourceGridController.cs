using System.Collections.Generic;
using SourceGrid;
using SourceGrid.Cells;

#pragma warning disable 1635

namespace GALROTIA.Commons.Grid
{
    /// <summary>
    /// Base of the controllers that fill a SourceGrid: row 0 is the header, data rows follow.
    /// </summary>
    public abstract class SourceGridController
    {
        private SourceGrid.Grid grid;

        protected SourceGridController(SourceGrid.Grid grid)
        {
            this.grid = grid;
        }

        public SourceGrid.Grid Grid
        {
            get { return this.grid; }
        }

        /// <summary>
        /// Clears the grid and sets up its columns and header row.
        /// </summary>
        public virtual void initialGrid()
        {
            this.grid.Selection.ResetSelection(false);
            while (this.grid.RowsCount > 0)
            {
                this.grid.Rows.Remove(this.grid.RowsCount - 1);
            }
            this.grid.ColumnsCount = getColumnHeaderWidths().Length;
            this.grid.Rows.Insert(0);
            setHeader();
        }

        protected abstract int[] getColumnHeaderWidths();

        protected abstract void setHeader();

        public abstract void addItem(ISourceGridItem item);

        /// <summary>
        /// Removes the data rows and the selection; the header stays.
        /// </summary>
        public void clearGrid()
        {
            this.grid.Selection.ResetSelection(false);
            while (this.grid.RowsCount > 1)
            {
                this.grid.Rows.Remove(this.grid.RowsCount - 1);
            }
        }

        /// <summary>
        /// The selected data rows, top to bottom.
        /// </summary>
        public RowInfo[] getSelectRowsInfo()
        {
            List<RowInfo> rows = new List<RowInfo>();
            for (int row = 1; row < this.grid.RowsCount; row++)
            {
                if (this.grid.Selection.IsSelectedRow(row))
                {
                    rows.Add(this.grid.Rows[row]);
                }
            }
            return rows.ToArray();
        }

        /// <summary>
        /// The cell's value as text, or "" for an empty cell.
        /// </summary>
        public string getValue(int row, int col)
        {
            Cell cell = this.grid[row, col];
            if (cell == null || cell.Value == null)
            {
                return string.Empty;
            }
            return cell.Value.ToString();
        }

        /// <summary>
        /// The focused row, or -1.
        /// </summary>
        public int getActiveRowNo()
        {
            return this.grid.Selection.ActivePosition.Row;
        }
    }
}
