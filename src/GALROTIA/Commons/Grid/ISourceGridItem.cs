namespace GALROTIA.Commons.Grid
{
    /// <summary>
    /// SourceGrid 表示アイテム用のインターフェイス
    /// </summary>
    public interface ISourceGridItem
    {
    }
}
