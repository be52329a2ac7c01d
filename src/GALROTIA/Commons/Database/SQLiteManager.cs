using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

#pragma warning disable 1635

namespace GALROTIA.Commons.Database
{
    /// <summary>
    /// Holds the one SQLite connection and runs SQL on it.
    /// </summary>
    public sealed class SQLiteManager
    {
        private static readonly SQLiteManager instance = new SQLiteManager();

        private SQLiteConnection connection;

        private SQLiteManager()
        {
        }

        public static SQLiteManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Opens the database file; SQLite creates a missing file.
        /// </summary>
        public void connectDatabase(string path)
        {
            closeDatabase();
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            // SQLite opens the file in native code, which sees no mapped backslash paths.
            builder.DataSource = path.Replace('\\', Path.DirectorySeparatorChar);
            this.connection = new SQLiteConnection(builder.ToString());
            this.connection.Open();
        }

        public void closeDatabase()
        {
            if (this.connection != null)
            {
                this.connection.Close();
                this.connection = null;
            }
        }

        /// <summary>
        /// Begins a transaction on the connection; the statements run until it ends join it.
        /// </summary>
        public SQLiteTransaction beginTransaction()
        {
            return this.connection.BeginTransaction();
        }

        public int executeNonQuery(string sql)
        {
            return executeNonQuery(sql, new DbParameter[0]);
        }

        public int executeNonQuery(string sql, IList<DbParameter> parameters)
        {
            using (SQLiteCommand command = createCommand(sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        public object[][] executeQueryNormal(string sql)
        {
            return executeQueryNormal(sql, new DbParameter[0]);
        }

        public object[][] executeQueryNormal(string sql, DbParameter parameter)
        {
            return executeQueryNormal(sql, new DbParameter[] { parameter });
        }

        /// <summary>
        /// Returns every row as an array of its values (DBNull for NULL).
        /// </summary>
        public object[][] executeQueryNormal(string sql, IList<DbParameter> parameters)
        {
            List<object[]> rows = new List<object[]>();
            using (SQLiteCommand command = createCommand(sql, parameters))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Returns the first row, or an empty array when there is none.
        /// </summary>
        public object[] executeQueryOneRecord(string sql, IList<DbParameter> parameters)
        {
            object[][] rows = executeQueryNormal(sql, parameters);
            return rows.Length > 0 ? rows[0] : new object[0];
        }

        public object executeQueryOnlyOne(string sql)
        {
            return executeQueryOnlyOne(sql, new DbParameter[0]);
        }

        /// <summary>
        /// Returns the first value, or null when there is no row or the value is NULL.
        /// </summary>
        public object executeQueryOnlyOne(string sql, IList<DbParameter> parameters)
        {
            using (SQLiteCommand command = createCommand(sql, parameters))
            {
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }

        /// <summary>
        /// Binds an instance of a SQLiteFunction type, named by its [SQLiteFunction] attribute, to the open connection.
        /// </summary>
        public void registFunction(Type type)
        {
            SQLiteFunctionAttribute attribute = (SQLiteFunctionAttribute) Attribute.GetCustomAttribute(type, typeof(SQLiteFunctionAttribute));
            this.connection.BindFunction(attribute, (SQLiteFunction) Activator.CreateInstance(type));
        }

        private SQLiteCommand createCommand(string sql, IList<DbParameter> parameters)
        {
            SQLiteCommand command = new SQLiteCommand(sql, this.connection);
            foreach (DbParameter parameter in parameters)
            {
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
