/*
 * Drives the main window through xUnit facts. Each fact starts the form with Harness.Run, creates
 * .wav files in its own folder and drops them on the form, then works the two SourceGrid grids,
 * buttons and menu items and checks both grid cells and rows in movie_db_main. Controls are looked
 * up by their field names on the form, so renaming such a field breaks these facts. The static
 * helpers Main, Series, Click and Id are shared with QueueTests. Row 0 of each grid is its header,
 * so RowsCount is one more than the number of listed files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SourceGrid;
using Xunit;

/// <summary>Registering, listing, searching, marks, completion, series and the selection.</summary>
public class ListTests
{
    /// <summary>
    /// xUnit builds a new instance for each fact, so every fact gets a fresh folder for its files.
    /// </summary>
    private readonly string folder = Harness.NewFolder();

    /// <summary>
    /// Calls Harness.Reset before every fact, since xUnit runs the constructor once per test.
    /// </summary>
    public ListTests()
    {
        Harness.Reset();
    }

    /// <summary>
    /// Grid of files: column 0 holds the row's id, 3 the series, 4 the title, 8 the mark and 9 the
    /// completion, as the facts below use them.
    /// </summary>
    internal static Grid Main(MainForm form)
    {
        return Harness.Get<Grid>(form, "sourceGrid1");
    }

    /// <summary>
    /// Grid of series; pressing a cell of a row makes that series the active list.
    /// </summary>
    internal static Grid Series(MainForm form)
    {
        return Harness.Get<Grid>(form, "sourceGrid2");
    }

    /// <summary>
    /// Reads the non-public instance field by name and clicks it. A name with no such field makes
    /// GetField return null, so the call throws NullReferenceException; a field that is neither
    /// Button nor ToolStripMenuItem throws InvalidCastException. Exceptions from the click handler
    /// reach the caller, which MarkCellClicksAndTheMenuChangeTheMark relies on with ThrowsAny.
    /// </summary>
    internal static void Click(MainForm form, string name)
    {
        object control = form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        if (control is Button)
        {
            ((Button)control).PerformClick();
        }
        else
        {
            ((ToolStripMenuItem)control).PerformClick();
        }
    }

    /// <summary>
    /// Id as text from column 0; data rows start at 1 because row 0 is the header.
    /// </summary>
    internal static string Id(Grid grid, int row)
    {
        return grid[row, 0].Value.ToString();
    }

    /// <summary>
    /// Creates one file per name in this fact's folder, passing its 1-based position, then drops
    /// them all in one batch in the given order.
    /// </summary>
    private void DropMovies(MainForm form, params string[] names)
    {
        string[] paths = new string[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            paths[i] = Harness.MakeMovie(this.folder, names[i], i + 1);
        }
        Harness.Drop(form, paths);
    }

    [Fact]
    public void DroppedFilesAreReadByTagLibAndRegisteredIntoTheActiveSeries()
    {
        Harness.Run(form =>
        {
            // An empty tag is made the active series before the drop: pressing row 1 of the series
            // grid selects it, so the dropped files are registered into Drama, as column 3 shows.
            MovieDatabase.AssignTag("Drama", new long[0]);
            Harness.Call(form, "ReloadSeriesList");
            Harness.Press(Series(form), 1, 0, MouseButtons.Left);
            this.DropMovies(form, "First.wav", "Second.wav");

            // The first file of a series with no complete file left is a favourite (0 of 0 complete).
            Grid main = Main(form);
            // Two rows are the header plus Second: First was made a favourite (status 9) and so is
            // not in the list shown.
            Assert.Equal(2, main.RowsCount);
            Assert.Equal("Second", main[1, 4].Value);
            Assert.Equal("Drama", main[1, 3].Value);
            Assert.Equal("0" + ResourceStrings.DecodeString(-261878392) + "0", main[1, 12].Value);
            // Column 3 of the series row counts its files: 2 after this drop.
            Assert.Equal(2, Series(form)[1, 3].Value);
            Assert.Equal(9L, Harness.Scalar("SELECT status FROM movie_db_main WHERE title = 'First'"));

            // A number too long for an int, such as a timestamp, is still the episode number.
            this.DropMovies(form, "20261213201822.wav");
            // 20261213201822 has 14 digits, above int's 2147483647, and is still found as the text
            // in the episode column.
            Assert.Equal(1L, Harness.Scalar("SELECT COUNT(*) FROM movie_db_main WHERE episode = '20261213201822'"));
        });
    }

    [Fact]
    public void EachModeButtonListsItsMark()
    {
        Harness.Run(form =>
        {
            this.DropMovies(form, "A.wav", "B.wav", "C.wav");
            Grid main = Main(form);
            // Pressing a title cell selects the row: menu item 1 gives A one mark, and menu item 2
            // gives the file in row 2 the other.
            Harness.Press(main, 1, 4, MouseButtons.Left);
            Click(form, "toolStripMenuItem1");
            Harness.Press(main, 2, 4, MouseButtons.Left);
            Click(form, "toolStripMenuItem2");
            Assert.Equal(3, main.RowsCount);

            // Each mode button lists one group: button4 the unmarked C (header plus one row),
            // button5 A, button6 B, and button7 every file, four rows with the header.
            Click(form, "button4");
            Assert.Equal("C", main[1, 4].Value);
            Assert.Equal(2, main.RowsCount);
            Click(form, "button5");
            Assert.Equal("A", main[1, 4].Value);
            Click(form, "button6");
            Assert.Equal("B", main[1, 4].Value);
            Click(form, "button7");
            Assert.Equal(4, main.RowsCount);
        });
    }

    [Fact]
    public void SearchListsMigemoMatchesAndIsLogged()
    {
        Harness.Run(form =>
        {
            this.DropMovies(form, "さくら.wav", "もみじ.wav");
            TextBox text = Harness.Get<TextBox>(form, "textBox1");
            // Migemo turns the romaji query into a pattern matching the kana title, so only さくら is
            // listed.
            text.Text = "sakura";
            Click(form, "button3");
            Assert.Equal(2, Main(form).RowsCount);
            Assert.Equal("さくら", Main(form)[1, 4].Value);
            // The search is logged in interview2: one row after this one search.
            Assert.Equal(1L, Harness.Scalar("SELECT COUNT(*) FROM interview2"));

            // The text is a bound parameter, so a quote is only a character to look for.
            text.Text = "it's";
            Click(form, "button3");
            // Only the header row is left, since no title contains the text.
            Assert.Equal(1, Main(form).RowsCount);

            // An empty query lists every file again: the header plus two.
            text.Text = string.Empty;
            Click(form, "button3");
            Assert.Equal(3, Main(form).RowsCount);
        });
    }

    [Fact]
    public void MarkCellClicksAndTheMenuChangeTheMark()
    {
        // Set before Harness.Run so trash moves go under this fact's folder, into Trash/files as
        // the freedesktop trash layout places them.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", this.folder);
        Harness.Run(form =>
        {
            this.DropMovies(form, "A.wav", "B.wav", "C.wav");
            Grid main = Main(form);
            string a = Id(main, 1);
            // A left click on the mark cell toggles the favourite: first status 9 and the FAVORITE
            // tag, then a second click sets status 2.
            Harness.Press(main, 1, 8, MouseButtons.Left);
            Assert.Equal(AppState.ItemMark.FAVORITE, main[1, 8].Tag);
            Assert.Equal(9L, Harness.Scalar("SELECT status FROM movie_db_main WHERE id = " + a));
            Harness.Press(main, 1, 8, MouseButtons.Left);
            Assert.Equal(2L, Harness.Scalar("SELECT status FROM movie_db_main WHERE id = " + a));

            // A right click sets B's status to 0 and takes B out of the list, from four rows to
            // three.
            Harness.Press(main, 2, 8, MouseButtons.Right);
            Assert.Equal(0L, Harness.Scalar("SELECT status FROM movie_db_main WHERE title = 'B'"));
            Assert.Equal(3, main.RowsCount);

            // Row 2 is now C because B has left; menu item 4 moves it into the trash and removes
            // its row.
            Harness.Press(main, 2, 4, MouseButtons.Left);
            Click(form, "toolStripMenuItem4");
            Assert.False(File.Exists(Path.Combine(this.folder, "C.wav")));
            Assert.True(File.Exists(Path.Combine(this.folder, "Trash", "files", "C.wav")));
            Assert.Equal(2, main.RowsCount);

            // A file the trash cannot take is rolled back, so a later mark is kept at the next start.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(this.folder, "A.wav"));
            // XDG_DATA_HOME now names a file, so no Trash folder can be made under it and menu
            // item 4 throws IOException; A, still selected, then gets status 9 from menu item 1.
            Harness.Press(main, 1, 4, MouseButtons.Left);
            Assert.ThrowsAny<IOException>(() => Click(form, "toolStripMenuItem4"));
            Click(form, "toolStripMenuItem1");
        });
        // Starting the form a second time reads the database again, showing that the mark set
        // after the failed trash move was kept.
        Harness.Run(form => Assert.Equal(9L, Harness.Scalar("SELECT status FROM movie_db_main WHERE title = 'A'")));
    }

    [Fact]
    public void CompletionCellAndMenuStoreTheCompletion()
    {
        Harness.Run(form =>
        {
            this.DropMovies(form, "A.wav");
            Grid main = Main(form);
            // The query needs no WHERE because this fact registers a single file.
            Harness.Press(main, 1, 9, MouseButtons.Left);
            Assert.Equal(AppState.CompletionState.COMPLETE, main[1, 9].Tag);
            Assert.Equal(1L, Harness.Scalar("SELECT completion FROM movie_db_main"));

            // Menu item 6 sets completion back to 0 and the cell tag to UNCOMPLETE.
            Click(form, "toolStripMenuItem6");
            Assert.Equal(0L, Harness.Scalar("SELECT completion FROM movie_db_main"));
            Assert.Equal(AppState.CompletionState.UNCOMPLETE, main[1, 9].Tag);
        });
    }

    [Fact]
    public void ASeriesListsItsFilesAndTakesMarksAndCompletionWhole()
    {
        Harness.Run(form =>
        {
            this.DropMovies(form, "A.wav", "B.wav", "C.wav");
            Grid main = Main(form);
            // The ids in rows 1 and 2 (A and B) become members of Show, and C stays outside; the
            // series grid is reloaded so that Show appears in row 1.
            MovieDatabase.AssignTag("Show", new long[] { long.Parse(Id(main, 1)), long.Parse(Id(main, 2)) });
            Harness.Call(form, "ReloadSeriesList");
            Grid series = Series(form);
            Assert.Equal("Show", series[1, 0].Value);

            // Pressing the series row sets listType to "2" and lists its two members: three rows
            // with the header.
            Harness.Press(series, 1, 1, MouseButtons.Left);
            Assert.Equal("2", AppState.listType);
            Assert.Equal(3, main.RowsCount);

            // Menu item 10 marks every member of the selected series: two rows get status 9, and C
            // does not.
            Click(form, "toolStripMenuItem10");
            Assert.Equal(2L, Harness.Scalar("SELECT COUNT(*) FROM movie_db_main WHERE status = 9"));
            // The series row is pressed again before menu item 12, which then sets completion 1 on
            // both members, and the series cell in column 5 shows COMPLETE.
            Harness.Press(series, 1, 1, MouseButtons.Left);
            Click(form, "toolStripMenuItem12");
            Assert.Equal(2L, Harness.Scalar("SELECT COUNT(*) FROM movie_db_main WHERE completion = 1"));
            Assert.Equal(AppState.CompletionState.COMPLETE, series[1, 5].Tag);
        });
    }

    [Fact]
    public void ALeftClickShowsTheFile()
    {
        Harness.Run(form =>
        {
            this.DropMovies(form, "A.wav");
            // A left click on a title cell shows the file's full path in label4.
            Harness.Press(Main(form), 1, 4, MouseButtons.Left);
            Assert.Contains(Path.Combine(this.folder, "A.wav"), Harness.Get<Label>(form, "label4").Text);
        });
    }

    [Fact]
    public void MarksInTheirOwnListGoBackToNormal()
    {
        Harness.Run(form =>
        {
            this.DropMovies(form, "A.wav", "B.wav");
            Grid main = Main(form);
            Harness.Press(main, 1, 4, MouseButtons.Left);
            Click(form, "toolStripMenuItem1");
            Harness.Press(main, 2, 4, MouseButtons.Left);
            Click(form, "toolStripMenuItem2");

            // Inside button5's list, which holds A only, giving A the same mark again takes it
            // out, leaving just the header; the same holds for B in button6's list.
            Click(form, "button5");
            Harness.Press(main, 1, 4, MouseButtons.Left);
            Click(form, "toolStripMenuItem1");
            Assert.Equal(1, main.RowsCount);
            Click(form, "button6");
            Harness.Press(main, 1, 4, MouseButtons.Left);
            Click(form, "toolStripMenuItem2");
            Assert.Equal(1, main.RowsCount);

            // Both files are back in the normal list: the header plus A and B.
            Click(form, "button4");
            Assert.Equal(3, main.RowsCount);
        });
    }

    [Fact]
    public void AFileDroppedTwiceInOneBatchTakesItsRowOutAgain()
    {
        Harness.Run(form =>
        {
            string path = Harness.MakeMovie(this.folder, "A.wav", 1);
            // The same path twice in one drop leaves no row at all in movie_db_main.
            Harness.Drop(form, path, path);
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM movie_db_main"));
        });
    }
}
