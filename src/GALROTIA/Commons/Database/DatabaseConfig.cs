#pragma warning disable 1635

namespace GALROTIA.Commons.Database
{
    /// <summary>
    /// Settings of the database files.
    /// </summary>
    public sealed class DatabaseConfig
    {
        private static readonly DatabaseConfig instance = new DatabaseConfig();

        private DatabaseConfig()
        {
        }

        public static DatabaseConfig Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The ending of a database file's name.
        /// </summary>
        public string DatabaseExtention
        {
            get { return ResourceStrings.DecodeString(-261881855); }
        }
    }
}
