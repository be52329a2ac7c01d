using System.Data.SQLite;
using System.Globalization;

/// <summary>
/// The collation the lists sort titles by: the current culture's order, ignoring case, width and
/// kana type.
/// </summary>
[SQLiteFunction(Name = CollationSqlFunction.NAME, FuncType = FunctionType.Collation)]
public sealed class CollationSqlFunction : SQLiteFunction
{
    public const string NAME = "TITLEORDER";

    public override int Compare(string param1, string param2)
    {
        return CultureInfo.CurrentCulture.CompareInfo.Compare(param1, param2,
            CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType);
    }
}
