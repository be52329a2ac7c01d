#pragma warning disable 1635

namespace GALROTIA.Commons.Grid
{
    /// <summary>
    /// The grid control placed on the forms.
    /// </summary>
    public class SourceGridEx : SourceGrid.Grid
    {
    }
}
