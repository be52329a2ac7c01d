/*
 * Provides the SQLite scalar function ISMATCHMIGEMO(pattern, text), which turns the first argument
 * into a Migemo regex and tests it against the second.
 */
using System.Data.SQLite;
using GALROTIA.Commons.Library.Migemo;
using System.Windows.Forms;

#pragma warning disable 1635

namespace GALROTIA.Movselec.Database
{
    [SQLiteFunction(Name = "ISMATCHMIGEMO", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class IsMatchMigemoSQLiteFunction : SQLiteFunction
    {
        private Migemo migemoObj;

        public IsMatchMigemoSQLiteFunction() : base()
        {
            // Each instance loads the dictionary file from the application's startup folder.
            migemoObj = new Migemo(Application.StartupPath + @"\dllstream.bin");
        }

        public override object Invoke(object[] args)
        {
            return migemoObj.GetRegex(args[0].ToString()).IsMatch(args[1].ToString());
        }
    }
}
