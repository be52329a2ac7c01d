#pragma warning disable 1635

namespace GALROTIA.Commons.Utils
{
    /// <summary>
    /// Common formats.
    /// </summary>
    public static class FormatUtils
    {
        /// <summary>
        /// Date and time as SQLite stores them.
        /// </summary>
        public const string FORMAT_SQLITE_DATETIME = "yyyy-MM-dd HH:mm:ss";
    }
}
