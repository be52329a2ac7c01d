using System;
using System.Collections.Generic;

using GALROTIA.Movselec.Info;

/// <summary>
/// Builds the list query and the status updates. Only numbers from typed arguments and fixed SQL
/// go into the text.
/// </summary>
public static class QueryBuilder
{
    /// <summary>
    /// Appends to SelectItemList the conditions of the mode, the caller's WHERE fragment, the series
    /// of the active series row (list type 2) and the date condition, then the order by title.
    /// </summary>
    public static string BuildSelectSql(string baseSql, AppState.ItemMark mode, string where, string listType, ConditionItemInfo data)
    {
        List<string> conditions = new List<string>();

        // Status values: 0 excluded, 1 and 2 normal, 9 favourite; OVER lists every file.
        switch (mode)
        {
            case AppState.ItemMark.NORMAL:
                conditions.Add("m.status IN (1, 2)");
                break;
            case AppState.ItemMark.FAVORITE:
                conditions.Add("m.status = 9");
                break;
            case AppState.ItemMark.EXCLUSION:
                conditions.Add("m.status = 0");
                break;
        }

        if (!string.IsNullOrEmpty(where))
        {
            conditions.Add("(" + where + ")");
        }

        if (Int32.Parse(listType) == 2)
        {
            int activeRow = AppState.GetSubGrid().getActiveRowNo();
            if (activeRow != -1)
            {
                long seriesId = (long) AppState.GetSubGrid().Grid[activeRow, 0].Tag;
                conditions.Add("m.id IN (SELECT movie_id FROM tag_member WHERE tag_id = " + seriesId + ")");
            }
        }

        // "<yyyyMMdd": registered before that day, ">yyyyMMdd": registered after it.
        if (data != null && !string.IsNullOrEmpty(data.Value))
        {
            string op = data.Value.StartsWith("<") ? " < " : " > ";
            long date = long.Parse(data.Value.Substring(1));
            conditions.Add("CAST(strftime('%Y%m%d', m.registered) AS INTEGER)" + op + date);
        }

        string sql = baseSql;
        if (conditions.Count > 0)
        {
            sql += " WHERE " + string.Join(" AND ", conditions);
        }
        return sql + " ORDER BY m.title COLLATE " + CollationSqlFunction.NAME + ", m.id";
    }

    /// <summary>
    /// Sets the file's status to the value of status.
    /// </summary>
    public static string BuildStatusUpdateSql(long id, AppState.RowStatus status)
    {
        return "UPDATE movie_db_main SET status = " + (int) status + " WHERE id = " + id;
    }

    /// <summary>
    /// Sets the file's status to the value of mark (normal for NORMAL and any other mark).
    /// flag is false at every caller and changes nothing.
    /// </summary>
    public static string BuildStatusUpdateSql(AppState.ItemMark mark, long id, bool flag)
    {
        int status;
        switch (mark)
        {
            case AppState.ItemMark.FAVORITE:
                status = 9;
                break;
            case AppState.ItemMark.EXCLUSION:
                status = 0;
                break;
            default:
                status = 1;
                break;
        }
        return "UPDATE movie_db_main SET status = " + status + " WHERE id = " + id;
    }
}
