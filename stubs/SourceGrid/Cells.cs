// Stands in for SourceGrid's cells, views, controllers and editors (and DevAge.Drawing's alignment):
// only the members that the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevAge.Drawing
{
    public enum ContentAlignment
    {
        TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight
    }
}

namespace SourceGrid.Cells.Views
{
    public class Cell
    {
        public DevAge.Drawing.ContentAlignment TextAlignment { get; set; } = DevAge.Drawing.ContentAlignment.MiddleLeft;
        public Font Font { get; set; }
    }
}

namespace SourceGrid.Cells.Editors
{
    public class EditorBase
    {
    }
}

namespace SourceGrid.Cells.Controllers
{
    public class ControllerBase
    {
        public virtual void OnMouseDown(CellContext sender, MouseEventArgs e)
        {
        }

        public virtual void OnDoubleClick(CellContext sender, EventArgs e)
        {
        }
    }

    public class ToolTipText : ControllerBase
    {
        public bool IsBalloon { get; set; }
    }
}

namespace SourceGrid.Cells
{
    public class Cell
    {
        internal readonly List<Controllers.ControllerBase> controllers = new List<Controllers.ControllerBase>();

        public Cell()
        {
        }

        public Cell(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public string ToolTipText { get; set; }
        public Views.Cell View { get; set; }
        public Editors.EditorBase Editor { get; set; }
        public ColumnInfo Column { get; internal set; }

        public void AddController(Controllers.ControllerBase controller)
        {
            controllers.Add(controller);
        }
    }

    public class ColumnHeader : Cell
    {
        public ColumnHeader(string text) : base(text)
        {
        }
    }
}
