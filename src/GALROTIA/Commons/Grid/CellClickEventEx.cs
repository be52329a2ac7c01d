using SourceGrid.Cells.Controllers;

#pragma warning disable 1635

namespace GALROTIA.Commons.Grid
{
    /// <summary>
    /// Base of the controllers that handle clicks on a cell.
    /// </summary>
    public class CellClickEventEx : ControllerBase
    {
    }
}
