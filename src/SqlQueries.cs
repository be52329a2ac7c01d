/// <summary>
/// The program's SQL statements, one method each. Parameter names are the names the callers bind.
/// </summary>
public static class SqlQueries
{
    /// <summary>
    /// The files with their series (registered into it, or else the first linked tag). Columns:
    /// 0 id, 1 size, 2 path, 3 series name, 4 title, 5 episode, 6 duration, 7 description,
    /// 8 private flag, 9 completion, 10 status, 11 file date, 12 resolution, 13 registration date,
    /// 14 play count, 15 rating, 16 memo, 17 played date, 18 registration stamp,
    /// 19 series registered into, 20 series id. QueryBuilder appends WHERE and ORDER BY.
    /// </summary>
    public static string SelectItemList()
    {
        return "SELECT m.id, m.size, m.path, t.name, m.title, m.episode, m.duration, m.description,"
            + " m.private_flag, m.completion, m.status, m.file_date, m.resolution, m.registered,"
            + " m.play_count, m.rating, m.memo, m.played_at, m.regist_stamp, m.tag_id, t.id"
            + " FROM movie_db_main m"
            + " LEFT JOIN tag t ON t.id = COALESCE(m.tag_id,"
            + " (SELECT MIN(l.tag_id) FROM movie_tag l WHERE l.movie_id = m.id))";
    }

    /// <summary>
    /// One row per series: id, name, newest registration date, total size, file count,
    /// mark (0 normal, 1 all favourite, 2 all excluded), completion (1 when all files are complete).
    /// </summary>
    public static string SelectSeriesList()
    {
        return "SELECT t.id, t.name, COALESCE(substr(MAX(m.registered), 1, 10), ''),"
            + " COALESCE(SUM(m.size), 0), COUNT(m.id),"
            + " CASE WHEN MIN(m.status) = 9 THEN 1 WHEN MAX(m.status) = 0 THEN 2 ELSE 0 END,"
            + " CASE WHEN MIN(COALESCE(m.completion, 0)) = 1 THEN 1 ELSE 0 END"
            + " FROM tag t"
            + " LEFT JOIN tag_member s ON s.tag_id = t.id"
            + " LEFT JOIN movie_db_main m ON m.id = s.movie_id"
            + " GROUP BY t.id, t.name"
            + " ORDER BY t.name COLLATE " + CollationSqlFunction.NAME;
    }

    /// <summary>
    /// The search condition for SelectItemList's WHERE clause.
    /// </summary>
    public static string SelectMigemoCondition()
    {
        return "ISMATCHMIGEMO(" + Param(-261881654) + ", m.title)";
    }

    public static string SelectItemIdsByTitle()
    {
        return "SELECT id FROM movie_db_main WHERE instr(lower(title), lower(" + Param(-261881576) + ")) > 0";
    }

    public static string SelectIdByPath()
    {
        return "SELECT id FROM movie_db_main WHERE path = " + Param(-261881654);
    }

    /// <summary>
    /// Deletes the file and its tag links.
    /// </summary>
    public static string DeleteById()
    {
        return "DELETE FROM movie_tag WHERE movie_id = " + Param(-261880990) + ";"
            + " DELETE FROM movie_db_main WHERE id = " + Param(-261880990) + ";";
    }

    public static string SelectTagByName()
    {
        return "SELECT id, name FROM tag WHERE lower_name = " + Param(-261877887);
    }

    public static string SelectTagIdByName()
    {
        return "SELECT id FROM tag WHERE lower_name = " + Param(-261881576);
    }

    public static string InsertTag()
    {
        return "INSERT INTO tag (name, lower_name, updated) VALUES ("
            + Param(-261881576) + ", " + Param(-261877887) + ", " + Param(-261874608) + ")";
    }

    public static string UpdateTagDate()
    {
        return "UPDATE tag SET updated = " + Param(-261874608) + " WHERE id = " + Param(-261881361);
    }

    public static string InsertItemTag()
    {
        return "INSERT OR IGNORE INTO movie_tag (movie_id, tag_id) VALUES ("
            + Param(-261880990) + ", " + Param(-261881361) + ")";
    }

    public static string SelectSeriesItemIds()
    {
        return "SELECT movie_id FROM tag_member WHERE tag_id = " + SeriesId();
    }

    public static string SelectSeriesCount()
    {
        return "SELECT COUNT(*) FROM tag_member WHERE tag_id = " + SeriesId();
    }

    public static string SelectSeriesCompletedCount()
    {
        return "SELECT COUNT(*) FROM movie_db_main WHERE completion = 1"
            + " AND id IN (SELECT movie_id FROM tag_member WHERE tag_id = " + SeriesId() + ")";
    }

    public static string InsertItem()
    {
        return "INSERT INTO movie_db_main (path, size, episode, duration, title, tag_id, description,"
            + " status, resolution, play_count, file_date, rating, memo, regist_stamp, played_at, completion)"
            + " VALUES (" + Param(-261881654) + ", " + Param(-261880828) + ", " + Param(-261879962)
            + ", " + Param(-261879955) + ", " + Param(-261879974) + ", " + Param(-261881361)
            + ", " + Param(-261878384) + ", " + Param(-261874290) + ", " + Param(-261880684)
            + ", " + Param(-261874279) + ", " + Param(-261880689) + ", " + Param(-261874263)
            + ", " + Param(-261874246) + ", " + Param(-261874240) + ", " + Param(-261874222)
            + ", " + Param(-261878638) + ")";
    }

    public static string SelectLastInsertRowId()
    {
        return "SELECT last_insert_rowid()";
    }

    /// <summary>
    /// Records a search in the search log.
    /// </summary>
    public static string InsertLog()
    {
        return "INSERT INTO interview2 (query, searched) VALUES (" + Param(-261881654) + ", " + Param(-261874222) + ")";
    }

    /// <summary>
    /// Sets the completion of every file of the series.
    /// </summary>
    public static string UpdateCompletion()
    {
        return "UPDATE movie_db_main SET completion = " + Param(-261874376)
            + " WHERE id IN (SELECT movie_id FROM tag_member WHERE tag_id = " + SeriesId() + ")";
    }

    public static string UpdateCompletionInMain()
    {
        return "UPDATE movie_db_main SET completion = " + Param(-261878638) + " WHERE id = " + Param(-261880990);
    }

    private static string Param(int id)
    {
        return "@" + ResourceStrings.DecodeString(id);
    }

    /// <summary>
    /// The bound series id, which registDb binds as text.
    /// </summary>
    private static string SeriesId()
    {
        return "CAST(" + Param(-261881361) + " AS INTEGER)";
    }
}
