/*
 * Connects to a SQLite database, registers video files by reading their file data and media
 * metadata, loads query results into the main grid, and changes status, completion and tags for
 * rows selected in either grid. ConnectDatabase opens the connection that every other method
 * reaches through SQLiteManager.Instance, so it runs first. State is shared through AppState: the
 * current mode steers both the SELECT built in ReloadGrid and the status chosen in registDb, and
 * the main grid holds item ids in column 0 while the sub grid holds series ids in each row's
 * column 0 Tag. Methods that change several rows wrap their statements in one transaction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using SourceGrid;

using GALROTIA.Commons.Utils;
using GALROTIA.Commons.Grid;
using GALROTIA.Commons.Database;

using GALROTIA.Movselec.Database;
using GALROTIA.Movselec.Info;
using GALROTIA.Movselec.Properties;

using System.Data.Common;
using System.Data.SQLite;

/// <summary>
/// データベース関連の共通メソッドを定義するクラスです。<br />
/// </summary>
public static class MovieDatabase {
    /// <summary>
    /// データベース一覧をグリッドに表示します。<br />
    /// </summary>
    /// <param name="whereSentence">WHERE句に付加するsql文</param>
    /// <param name="data">検索条件で入力された値</param>
    public static void ReloadGrid(String whereSentence, ConditionItemInfo data) {

        // 一覧をクリア
        AppState.GetMainGrid().clearGrid();

        // データベースを検索し一覧を表示
        String sql = QueryBuilder.BuildSelectSql(SqlQueries.SelectItemList(),
                                                 AppState.GetCurrentMode(),
                                                 whereSentence,
                                                 AppState.listType,
                                                 data);

        // A non-numeric listType makes Int32.Parse throw a FormatException before any query runs.
        if (Int32.Parse(AppState.listType) != 2) {
            AppState.lastQuery = sql;
        }

        // Every matching row is loaded into memory at once before any of them is added to the
        // grid. The search text reaches the query only as this parameter.
        Object[][] results = SQLiteManager.Instance.executeQueryNormal(sql, new SQLiteParameter(ResourceStrings.DecodeString(-261881654), AppState.query));

        DateTime dtNow = DateTime.Now;

        foreach (object[] info in results) {
            DownloadItem bean = MovieDatabase.CreateItemFromRow(info);
            // setDataGrid adds the item to the main grid; the time it returns becomes the argument
            // of the next call.
            dtNow = setDataGrid(bean, dtNow);
        }
        results = null;
    }

    /// <summary>
    /// データグリッドにデータベースの情報を設定します。<br />
    /// </summary>
    /// <param name="info">グリッド表示用データベース情報</param>
    /// <param name="dt">前回の日時</param>
    /// <returns>新しい日時</returns>
    private static DateTime setDataGrid(DownloadItem info, DateTime dt) {
        DateTime retDt = DateTime.Now;

        AppState.GetMainGrid().addItem(info);

        return retDt;
    }

    /// <summary>
    /// データべースの情報を格納したリストからグリッド表示用のデータベース情報を作成して返します。<br />
    /// </summary>
    /// <param name="info">データベースの情報</param>
    /// <returns>グリッド表示用データベース情報</returns>
    public static DownloadItem CreateItemFromRow(IList<Object> info) {

        // Columns are read by fixed position, so each row needs at least 21 values; columns 1, 8
        // and 13 are not read. A non-integer column 0 makes Int32.Parse throw.
        DownloadItem bean = new DownloadItem();
        bean.ItemId(Int32.Parse(info[0].ToString()));
        bean.FilePath(info[2].ToString());
        bean.Title(info[4].ToString());
        bean.Episode(info[5].ToString());
        bean.Series(info[3].ToString());
        if (String.IsNullOrEmpty(bean.Series())) {
            // The fallback uses the name of the file's parent folder: for a FilePath of
            // C:\a\b\x.mp4, GetDirectoryName gives C:\a\b and GetFileName of that gives b, which
            // is then wrapped in the two resource strings.
            bean.Series(ResourceStrings.DecodeString(-261874641) + Path.GetFileName(Path.GetDirectoryName(bean.FilePath())) + ResourceStrings.DecodeString(-261874634));
        }
        bean.Duration( info[6].ToString());
        bean.Description( info[7].ToString());
        int status;
        // Status, play count and rating are set only when the column text parses as an int;
        // otherwise the item keeps whatever value it had.
        if (int.TryParse(info[10].ToString(), out status)) {
            bean.Status( status );
        }
        bean.Resolution( info[12].ToString());
        int playCount;
        if (int.TryParse(info[14].ToString(), out playCount)) {
            bean.PlayCount( playCount );
        }
        // Only the first ten characters are kept; a value shorter than ten characters makes
        // Substring throw ArgumentOutOfRangeException.
        bean.FileDate( info[11].ToString().Substring(0, 10));
        int rating;
        if (int.TryParse(info[15].ToString(), out rating)) {
            bean.Rating( rating );
        }
        bean.Memo( info[16].ToString());
        bean.PlayedAt( info[17].ToString());
        bean.RegistStamp( info[18].ToString());
        bean.TagId( info[19].ToString());
        if (!info[9].Equals(DBNull.Value)) {
            // A non-null column 9 must be a boxed long, because it is unboxed to long before the
            // cast to int; any other boxed type throws InvalidCastException.
            bean.Completion( (int) (long) info[9]);
        }
        int seriesId;
        // A missing or non-numeric column 20 is stored as -1 so that callers can tell it apart
        // from a real id of 0.
        if (int.TryParse(info[20].ToString(), out seriesId)) {
            bean.SeriesId( seriesId );
        } else {
            bean.SeriesId( -1L );
        }

        return bean;
    }

    /// <summary>
    /// データベースファイルの関連付けを行います。<br />
    /// </summary>
    /// <param name="dbName">データベースファイル名</param>
    public static void ConnectDatabase(String dbName) {

        // DBを接続する
        String path = AppState.GetDatabaseFolder() + dbName + ResourceStrings.DecodeString(-261881855);
        // Existence is checked before connecting, so the schema script runs only for a file that
        // was absent at that moment.
        bool isNew = !File.Exists(path);
        SQLiteManager.Instance.connectDatabase(path);
        // A new database file gets the whole schema.
        if (isNew) {
            SQLiteManager.Instance.executeNonQuery(Resources.CreateDatabase);
        }

        // SQL関数を登録する
        SQLiteManager.Instance.registFunction(typeof(CollationSqlFunction));
        // The functions are registered on every connect, for new and existing files alike.
        SQLiteManager.Instance.registFunction(typeof(GetFileSizeFunction));
        SQLiteManager.Instance.registFunction(typeof(IsMatchMigemoSQLiteFunction));
    }

    /// <summary>
    /// 登録対象のファイルをデータベースに登録を行います。<br />
    /// </summary>
    /// <param name="selectedPath">登録するファイルのパス</param>
    /// <param name="registeredKeys">登録済みのキー一覧</param>
    public static void RegisterFile(String selectedPath, List<Object> registeredKeys) {

        // registeredKeys belongs to the caller and grows here, so repeated calls share it; the key
        // is file size, episode and duration joined with +, and a null episode adds nothing to it.
        List<DbParameter> param = new List<DbParameter>();

        DownloadItem info = CreateItemFromFile(selectedPath, null);

        // The path parameter comes first because both branches use it: the insert below and the id
        // lookup by path in the else branch.
        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261881654), selectedPath));

        if (!registeredKeys.Contains(info.FileSize() + info.Episode() + info.Duration())) {
            param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261874627), null));
            param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261880828), info.FileSize()));
            param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261879962), info.Episode()));
            param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261879955), info.Duration()));

            // The item is built again before registration, which opens the file and reads its
            // metadata a second time.
            info = CreateItemFromFile(selectedPath, null);

            // CreateItemFromFile puts a resource string in Duration when the metadata cannot be
            // read; only items whose Duration differs from this value are titled, inserted and
            // added to the keys, and otherwise nothing is written.
            if (!ResourceStrings.DecodeString(-261874616).Equals(info.Duration())) {
                ResolveTitle(info);
                info = registDb(info, param);
                // Adding the key after the insert sends a second file with the same key, in the
                // same run, to the else branch.
                registeredKeys.Add(info.FileSize() + info.Episode() + info.Duration());
                return;
            }
        } else {
            object[][] result = SQLiteManager.Instance.executeQueryNormal(SqlQueries.SelectIdByPath(), param);

            // result[0] needs at least one row with this path; an empty result throws
            // IndexOutOfRangeException.
            object[] data = result[0];
            param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261880990), data[0]));
            // The delete receives the path and the found id together in one parameter list.
            SQLiteManager.Instance.executeNonQuery(SqlQueries.DeleteById(), param);
        }
    }

    /// <summary>
    /// 名前に一致する登録済みのタイトルを検索し、データベース情報に設定します。<br />
    /// </summary>
    /// <param name="item">データベース情報</param>
    public static void ResolveTitle(DownloadItem item) {
        // The normalized title is split on spaces and each non-empty word is appended to a growing
        // phrase with a resource separator, so for words A, B, C the candidates are A, then A and
        // B joined, then all three. They are looked up shortest first and the first match ends the
        // search, so a tag matching A wins over a longer one.
        bool found = false;
        List<DbParameter> param = new List<DbParameter>();
        string title = NormalizeTitle(item.Title());
        string[] words = title.Split(' ');
        List<string> candidates = new List<string>();
        string phrase = string.Empty;
        IList<object> record;

        foreach (string word in words) {
            if (!string.IsNullOrEmpty(word)) {
                phrase = phrase + word + ResourceStrings.DecodeString(-261881011);
                if (!word.Equals(phrase)) {
                    candidates.Add(phrase.TrimEnd());
                } else {
                    candidates.Add(word);
                }
            }
        }

        foreach (string candidate in candidates) {
            param.Clear();
            // The lookup uses the lowercased candidate, but the Replace below uses the candidate
            // as it stands, and String.Replace with strings compares ordinally, case included.
            param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261877887), candidate.ToLower()));
            record = SQLiteManager.Instance.executeQueryOneRecord(SqlQueries.SelectTagByName(), param);
            // Only a row whose column 0 is a long counts as a match; an empty record moves on to
            // the next candidate.
            if (record.Count > 0 && record[0] is long) {
                // Series receives the tag's id as text; registDb later passes it as the id
                // parameter of the insert.
                item.Series(record[0].ToString());
                // The matched text in the title is replaced with the tag's stored name from
                // column 1.
                item.Title(item.Title().Replace(candidate, record[1].ToString()));
                param.Clear();
                param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261881361), record[0]));
                // The matched tag's date is set to now, in the SQLite date format from
                // FormatUtils.
                param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261874608), DateTime.Now.ToString(FormatUtils.FORMAT_SQLITE_DATETIME)));
                SQLiteManager.Instance.executeNonQuery(SqlQueries.UpdateTagDate(), param);
                found = true;
                break;
            }
        }

        if (!found) {
            // With no match Series becomes null, which registDb treats as having no series unless
            // the sub grid supplies one.
            item.Series(null);
        }
    }

    /// <summary>
    /// ファイルからデータベース情報を作成し返却します。<br />
    /// </summary>
    /// <param name="selectedPath">ファイルのパス</param>
    /// <returns>データベース情報</returns>
    public static DownloadItem CreateItemFromFile(String selectedPath, String srcDragAndDropPath) {
        DownloadItem info = new DownloadItem();

        // データベース用フィールドを作成
        info.ItemId(0L);
        // The full path is kept in FilePath; CreateItemFromRow later builds its fallback from it.
        info.FilePath(selectedPath);
        // The stored title is the normalized file name without extension, which ResolveTitle later
        // normalizes again and may edit.
        info.Title(NormalizeTitle(Path.GetFileNameWithoutExtension(selectedPath)));
        info.Episode(ExtractEpisodeNumber(Path.GetFileNameWithoutExtension(selectedPath)));
        info.FileSize(FileUtils.getFileSize(selectedPath));
        info.Memo(string.Empty);
        info.FileDate(FileUtils.getUpdateDateTime(selectedPath));
        // The registration time is formatted with a resource format string, not
        // FormatUtils.FORMAT_SQLITE_DATETIME.
        info.RegistStamp(DateTime.Now.ToString(ResourceStrings.DecodeString(-261874585)));
        // Status 1 is the value registDb keeps for modes that have no case in its switch.
        info.Status(1);
        info.PlayCount(0);
        info.Completion(0);
        info.Rating(0);

        // メタデータの情報から再生時間と解像度を取得する
        TagLib.File meta;
        // The bare catch takes every exception from opening or reading the file, so any file
        // TagLib cannot handle still yields an item with fallback values.
        try {
            meta = TagLib.File.Create(info.FilePath());

            // TimeSpan.Hours is the hour component, so 1h05m takes the first format and 59 minutes
            // the second; the span is added to DateTime(0) so that a DateTime format string can
            // print it.
            if (meta.Properties.Duration.Hours > 0) {
                info.Duration(new DateTime(0).Add(meta.Properties.Duration).ToString(ResourceStrings.DecodeString(-261878671)));
            }
            else {
                info.Duration(new DateTime(0).Add(meta.Properties.Duration).ToString(ResourceStrings.DecodeString(-261878397)));
            }
            // Width and height are joined by a resource separator string.
            info.Resolution(meta.Properties.VideoWidth.ToString() + ResourceStrings.DecodeString(-261878392) + meta.Properties.VideoHeight);
            info.Description(meta.Properties.Description);
        }
        catch {
            info.Duration(ResourceStrings.DecodeString(-261874563));
            info.Resolution(string.Empty);
            info.Description(string.Empty);
        }

        return info;
    }

    /// <summary>
    /// データベースにデータを登録を行います。<br />
    /// </summary>
    /// <param name="info">データベースに登録するデータ</param>
    /// <returns>登録したデータベース情報</returns>
    private static DownloadItem registDb(DownloadItem info, List<DbParameter> param) {

        // The current list mode sets the status; a mode with no case here keeps the default of
        // 1.
        AppState.ItemMark mode = AppState.GetCurrentMode();
        switch (mode) {
            case AppState.ItemMark.NORMAL:
                if (AppState.hasActiveRow && AppState.GetSubGrid().getActiveRowNo() != -1) {
                    // An active sub grid row overrides any series that ResolveTitle found, using
                    // the Tag of that row's column 0.
                    info.Series(AppState.GetSubGrid().Grid[AppState.GetSubGrid().getActiveRowNo(), 0].Tag.ToString());
                }

                if (info.Series() != null) {

                    // The id parameter added here is what the scan below finds, so it is not added
                    // a second time.
                    param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261881361), info.Series()));
                    object seriesCount = SQLiteManager.Instance.executeQueryOnlyOne(SqlQueries.SelectSeriesCount(), param);
                    long seriesCountValue = 0;

                    if (seriesCount != null) {
                        // The count results are unboxed to long, so each must be a boxed long when
                        // not null.
                        seriesCountValue = (long) seriesCount;
                    }

                    object completedCount = SQLiteManager.Instance.executeQueryOnlyOne(SqlQueries.SelectSeriesCompletedCount(), param);
                    long completedCountValue = 0;

                    if (completedCount != null) {
                        completedCountValue = (long) completedCount;
                    }

                    // When the series count equals the completed count, the item gets status 9;
                    // two null counts both read as 0 and also match.
                    if (seriesCountValue == completedCountValue) {
                        info.Status(9);
                    }
                }
                break;
            case AppState.ItemMark.FAVORITE:
                info.Status(9);
                break;
            case AppState.ItemMark.EXCLUSION:
                info.Status(0);
                break;
        }

        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261879974), info.Title()));

        // Only NORMAL mode with a series adds the id parameter before this point; every other path
        // adds it here, with a Series that may be null.
        bool hasIdParameter = false;
        foreach (DbParameter parameter in param) {
            if (parameter.ParameterName == ResourceStrings.DecodeString(-261881361)) {
                hasIdParameter = true;
                break;
            }
        }
        if (!hasIdParameter) {
            param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261881361), info.Series()));
        }

        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261878384), info.Description()));
        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261874290), info.Status()));
        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261880684), info.Resolution()));
        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261874279), info.PlayCount()));
        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261880689), info.FileDate()));
        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261874263), info.Rating()));
        // Two parameters are given DBNull, so the new row starts with no value in those columns.
        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261874246), System.DBNull.Value));
        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261874240), info.RegistStamp()));
        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261874222), System.DBNull.Value));
        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261878638), info.Completion()));

        SQLiteManager.Instance.executeNonQuery(SqlQueries.InsertItem(), param);

        // 最後に登録したidを取得
        long id = (long) SQLiteManager.Instance.executeQueryOnlyOne(SqlQueries.SelectLastInsertRowId());
        info.ItemId(id);

        return info;
    }

    /// <summary>
    /// 選択した行の状態を変更し、必要に応じて一覧とファイルから削除します。<br />
    /// </summary>
    /// <param name="movListMode">対象の一覧モード</param>
    /// <param name="moveFileToRecycleBin">物理ファイルを削除する場合trueを指定</param>
    public static void RemoveSelectedRows(AppState.ItemMark movListMode, bool moveFileToRecycleBin) {

        // All status changes for the selection are made in one transaction, so any error undoes
        // all of them.
        SQLiteTransaction tran = null;

        try {
            tran = SQLiteManager.Instance.beginTransaction();
            RowInfo[] rows = AppState.GetMainGrid().getSelectRowsInfo();

            int id;
            foreach (RowInfo row in rows) {
                // Column 0 of the main grid holds the item id as text; a non-integer throws, and
                // the catch then rolls back every update already made.
                id = int.Parse(AppState.GetMainGrid().getValue(row.Index, 0));

                switch (movListMode) {
                    case AppState.ItemMark.NORMAL:
                        // From the normal list the item is marked excluded but its row stays in
                        // the grid.
                        SQLiteManager.Instance.executeNonQuery(QueryBuilder.BuildStatusUpdateSql(id, AppState.RowStatus.EXCLUSION));
                        break;
                    case AppState.ItemMark.EXCLUSION:
                        // In the exclusion list the rows are set to EXCLUSION again; asked from
                        // any other list they are set back to NORMAL. In both cases the row leaves
                        // the grid.
                        if (AppState.GetCurrentMode() == movListMode) {
                            SQLiteManager.Instance.executeNonQuery(QueryBuilder.BuildStatusUpdateSql(id, AppState.RowStatus.EXCLUSION));
                        }
                        else {
                            SQLiteManager.Instance.executeNonQuery(QueryBuilder.BuildStatusUpdateSql(id, AppState.RowStatus.NORMAL));
                        }
                        AppState.GetMainGrid().Grid.Rows.Remove(row.Index);
                        break;
                    case AppState.ItemMark.FAVORITE:
                        if (AppState.GetCurrentMode() == movListMode) {
                            SQLiteManager.Instance.executeNonQuery(QueryBuilder.BuildStatusUpdateSql(id, AppState.RowStatus.EXCLUSION));
                            AppState.GetMainGrid().Grid.Rows.Remove(row.Index);
                        }
                        else {
                            SQLiteManager.Instance.executeNonQuery(QueryBuilder.BuildStatusUpdateSql(id, AppState.RowStatus.FAVORITE));
                        }

                        break;
                    default:
                        // The default branch, reached for NONE and OVER, uses the three-argument
                        // BuildStatusUpdateSql overload with ItemMark.NORMAL.
                        SQLiteManager.Instance.executeNonQuery(QueryBuilder.BuildStatusUpdateSql(AppState.ItemMark.NORMAL, id, false));

                        if (moveFileToRecycleBin) {
                            // ごみ箱へ移動
                            string filePath = AppState.GetMainGrid().getValue(row.Index, 2);
                            // A file that no longer exists is skipped with no error, and its row
                            // is still removed.
                            if (File.Exists(filePath)) {
                                FileUtils.moveRecycleBin(filePath);
                            }
                        }
                        AppState.GetMainGrid().Grid.Rows.Remove(row.Index);
                        break;
                }
            }

            // The commit runs only after every selected row has been handled.
            tran.Commit();
        }
        catch (Exception ex) {
            // Any failure, a file the recycle bin cannot take among them, rolls back the whole
            // selection.
            tran?.Rollback();    // ロールバック
            throw ex;
        }
    }

    /// <summary>
    /// 選択した行と同じ連番のすべての状態を変更します。<br />
    /// </summary>
    /// <param name="movListMode">対象の一覧モード</param>
    public static void ChangeSelectedRowsStatus(AppState.ItemMark movListMode) {

        SQLiteTransaction tran = null;

        try {
            tran = SQLiteManager.Instance.beginTransaction();
            RowInfo[] rows = AppState.GetSubGrid().getSelectRowsInfo();

            long seriesId;
            foreach (RowInfo row in rows) {
                // Each sub grid row stands for a series; its Tag must be a boxed long holding the
                // series id.
                seriesId = (long) AppState.GetSubGrid().Grid[row.Index, 0].Tag;

                // 連番のすべてのidを取得
                object[][] result = SQLiteManager.Instance.executeQueryNormal(SqlQueries.SelectSeriesItemIds(), new SQLiteParameter(ResourceStrings.DecodeString(-261881361), seriesId));
                // All ids of the series are collected first, and the chosen status is then written
                // to each of them.
                List<long> itemIds = new List<long>();
                foreach (object[] info in result) {
                    itemIds.Add((long) info[0]);
                }

                switch (movListMode) {
                    case AppState.ItemMark.NORMAL:
                        foreach (long itemId in itemIds) {
                            SQLiteManager.Instance.executeNonQuery(QueryBuilder.BuildStatusUpdateSql(itemId, AppState.RowStatus.EXCLUSION));
                        }
                        break;
                    case AppState.ItemMark.EXCLUSION:
                        if (AppState.GetCurrentMode() == movListMode) {
                            foreach (long itemId in itemIds) {
                                SQLiteManager.Instance.executeNonQuery(QueryBuilder.BuildStatusUpdateSql(itemId, AppState.RowStatus.EXCLUSION));
                            }
                        }
                        else {
                            foreach (long itemId in itemIds) {
                                SQLiteManager.Instance.executeNonQuery(QueryBuilder.BuildStatusUpdateSql(itemId, AppState.RowStatus.NORMAL));
                            }
                        }
                        // Removing the sub grid row happens once per series, after all of its
                        // items are updated.
                        AppState.GetSubGrid().Grid.Rows.Remove(row.Index);
                        break;
                    case AppState.ItemMark.FAVORITE:
                        if (AppState.GetCurrentMode() == movListMode) {
                            foreach (long itemId in itemIds) {
                                SQLiteManager.Instance.executeNonQuery(QueryBuilder.BuildStatusUpdateSql(itemId, AppState.RowStatus.EXCLUSION));
                            }
                            AppState.GetSubGrid().Grid.Rows.Remove(row.Index);
                        }
                        else {
                            foreach (long itemId in itemIds) {
                                SQLiteManager.Instance.executeNonQuery(QueryBuilder.BuildStatusUpdateSql(itemId, AppState.RowStatus.FAVORITE));
                            }
                        }

                        break;
                    default:
                        // 連番のすべてを「通常に」
                        foreach (long itemId in itemIds) {
                            SQLiteManager.Instance.executeNonQuery(QueryBuilder.BuildStatusUpdateSql(AppState.ItemMark.NORMAL, itemId, false));
                        }
                        AppState.GetSubGrid().Grid.Rows.Remove(row.Index);
                        break;
                }
            }

            tran.Commit();
        }
        catch (SQLiteException ex) {
            // Only SQLiteException is caught here; other exceptions, such as an invalid cast of a
            // Tag, leave the method without this Rollback.
            tran?.Rollback();    // ロールバック
            throw ex;
        }
    }

    /// <summary>
    /// ファイル名から連番を取得し返却します。<br />
    /// </summary>
    /// <param name="targetStr">ファイル名</param>
    /// <returns>連番。見つからない場合はnull</returns>
    public static string ExtractEpisodeNumber(string targetStr) {
        
        string filter = string.Empty;
        string number = string.Empty;

        // Full-width brackets are turned into ASCII ones, so the regular expressions below need to
        // match only the ASCII forms.
        targetStr = targetStr.Replace(ResourceStrings.DecodeString(-261874201), string.Empty);
        targetStr = targetStr.Replace('（', '(').Replace('）', ')');
        targetStr = targetStr.Replace('［', '[').Replace('］', ']');
        
        targetStr = Regex.Replace( targetStr, ResourceStrings.DecodeString(-261874196), string.Empty);
        targetStr = Regex.Replace( targetStr, ResourceStrings.DecodeString(-261874178), string.Empty);
        // The result of this replace is split on commas, so the replacement text decides where the
        // pieces start and end.
        filter = Regex.Replace(targetStr, ResourceStrings.DecodeString(-261874424), ResourceStrings.DecodeString(-261874412));

        // カンマ区切りの後ろから数値を探す
        String[] fileNameSplitArray = filter.Split(',');
        // Reversing makes the last numeric piece win: for the pieces 12, x and 3, the result is 3.
        Array.Reverse(fileNameSplitArray);

        foreach (String content in fileNameSplitArray) {
            if (StringUtils.isNumeric(content)) {
                number = content;
                break;
            }
        }

        if (!string.IsNullOrEmpty(number)) {
            // Leading zeros are dropped, so "05" becomes "5" and "00" becomes "0", at any length.
            return number.TrimStart('0').PadLeft(1, '0');
        }

        // Null comes back when no piece is numeric; in RegisterFile a null episode adds nothing to
        // the key text.
        return null;
    }

    /// <summary>
    /// フィルター用文字列を作成し返却します。<br />
    /// </summary>
    /// <param name="name">動画・ディレクトリ名の文字列</param>
    /// <returns>フィルター処理した文字列</returns>
    public static string NormalizeTitle(String name) {

        // Full-width space and brackets become their ASCII forms before a resource string and a
        // regex match are removed and the ends trimmed; a null name throws NullReferenceException.
        String fileName = name.Replace('　', ' ')
            .Replace('（', '(')
            .Replace('）', ')')
            .Replace('［', '[')
            .Replace('］', ']')
            .Replace(ResourceStrings.DecodeString(-261874404), String.Empty);
        fileName = Regex.Replace(fileName, ResourceStrings.DecodeString(-261874396), String.Empty).Trim();

        return fileName;
    }

    /// <summary>
    /// タグを登録し、指定したデータに関連付けます。<br />
    /// </summary>
    /// <param name="tagName">タグ名</param>
    /// <param name="ids">関連付けるデータのid</param>
    public static void AssignTag(string tagName, IList<long> ids) {
        // The transaction begins before the try, so a failure to begin it is not handled here.
        SQLiteTransaction tran = SQLiteManager.Instance.beginTransaction();
        try {
            List<DbParameter> param = new List<DbParameter>();
            param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261881576), tagName.ToLower()));
            // Tags are looked up by lowercased name, so names differing only in case share one
            // tag; a new tag keeps the name as given plus its lowercased form.
            object tagId = SQLiteManager.Instance.executeQueryOnlyOne(SqlQueries.SelectTagIdByName(), param);
            if (tagId == null) {
                param.Clear();
                param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261881576), tagName));
                param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261877887), tagName.ToLower()));
                param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261874608), DateTime.Now.ToString(FormatUtils.FORMAT_SQLITE_DATETIME)));
                SQLiteManager.Instance.executeNonQuery(SqlQueries.InsertTag(), param);
                // The new tag's id is read as the last insert rowid, so tagId is never null past
                // this point.
                tagId = (long) SQLiteManager.Instance.executeQueryOnlyOne(SqlQueries.SelectLastInsertRowId());
            }
            if (tagId != null) {
                // For each id, a link row is inserted and the tag's date is set to now again; with
                // an empty id list only the tag insert, if any, is committed.
                foreach (long id in ids) {
                    param.Clear();
                    param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261880990), id));
                    param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261881361), tagId));
                    SQLiteManager.Instance.executeNonQuery(SqlQueries.InsertItemTag(), param);
                    param.Clear();
                    param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261881361), tagId));
                    param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261874608), DateTime.Now.ToString(FormatUtils.FORMAT_SQLITE_DATETIME)));
                    SQLiteManager.Instance.executeNonQuery(SqlQueries.UpdateTagDate(), param);
                }
            }
            tran.Commit();
        }
        catch (SQLiteException ex) {
            tran.Rollback();    // ロールバック
            throw ex;
        }
    }

    /// <summary>
    /// 検索履歴を格納を行います。<br />
    /// </summary>
    /// <param name="query">検索時に指定した文字列</param>
    public static void AddLogEntry(String query) {

        List<DbParameter> param = new List<DbParameter>();
        // The search text is stored with the same resource string added before and after it.
        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261881654), ResourceStrings.DecodeString(-261881637) + query + ResourceStrings.DecodeString(-261881637)));
        param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261874222), DateTime.Now.ToString(FormatUtils.FORMAT_SQLITE_DATETIME)));

        SQLiteManager.Instance.executeNonQuery(SqlQueries.InsertLog(), param);
    }

    /// <summary>
    /// 選択した行の視聴状態を設定します。<br />
    /// </summary>
    /// <param name="state">設定する状態</param>
    public static void UpdateWatchStatus(AppState.CompletionState state) {
        List<DbParameter> param = new List<DbParameter>();

        SQLiteTransaction tran = null;

        try {
            tran = SQLiteManager.Instance.beginTransaction();
            // Each selected sub grid row sets completion for its whole series in one statement;
            // the state is passed as its int value, 0 for UNCOMPLETE and 1 for COMPLETE.
            RowInfo[] rows = AppState.GetSubGrid().getSelectRowsInfo();

            long seriesId;
            foreach (RowInfo row in rows) {
                seriesId = (long) AppState.GetSubGrid().Grid[row.Index, 0].Tag;

                param.Clear();
                param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261881361), seriesId));
                param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261874376), (int) state));
                SQLiteManager.Instance.executeNonQuery(SqlQueries.UpdateCompletion(), param);
            }

            tran.Commit();
        }
        catch (SQLiteException ex) {
            tran?.Rollback();    // ロールバック
            throw ex;
        }
    }

    /// <summary>
    /// メイン一覧で選択した行の視聴状態を設定します。<br />
    /// </summary>
    /// <param name="state">設定する状態</param>
    public static void UpdateWatchStatusInMain(AppState.CompletionState state) {
        List<DbParameter> param = new List<DbParameter>();

        SQLiteTransaction tran = null;

        try {
            tran = SQLiteManager.Instance.beginTransaction();
            // Each selected main grid row sets completion for its own item, using the id text from
            // column 0.
            RowInfo[] rows = AppState.GetMainGrid().getSelectRowsInfo();

            int id;
            foreach (RowInfo row in rows) {
                id = int.Parse(AppState.GetMainGrid().getValue(row.Index, 0));

                param.Clear();
                param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261880990), id));
                param.Add(new SQLiteParameter(ResourceStrings.DecodeString(-261878638), (int) state));
                SQLiteManager.Instance.executeNonQuery(SqlQueries.UpdateCompletionInMain(), param);
            }

            tran.Commit();
        }
        catch (SQLiteException ex) {
            tran?.Rollback();    // ロールバック
            throw ex;
        }
    }
}
