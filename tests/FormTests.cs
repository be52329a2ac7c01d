using System;
using System.Windows.Forms;
using GALROTIA.Commons.Database;
using SourceGrid;
using Xunit;

/// <summary>ImportForm and DateFilterForm, opened from the main window.</summary>
public class FormTests
{
    private readonly string folder = Harness.NewFolder();

    public FormTests()
    {
        Harness.Reset();
    }

    [Fact]
    public void ImportTagsTheFilesMatchingEachNameAsASeries()
    {
        string[] counts = new string[2];
        Harness.Run(form =>
        {
            Harness.Drop(form, Harness.MakeMovie(this.folder, "Space Trip 1.wav", 1), Harness.MakeMovie(this.folder, "Space Trip 2.wav", 2), Harness.MakeMovie(this.folder, "Other.wav", 3));
            Harness.OnDialog<ImportForm>(import =>
            {
                Harness.Get<TextBox>(import, "inputTextBox").Text = "space trip\nnothing";
                Harness.Get<Button>(import, "executeButton").PerformClick();
                ListView result = Harness.Get<ListView>(import, "resultListView");
                counts[0] = result.Items[0].SubItems[1].Text;
                counts[1] = result.Items[1].SubItems[1].Text;
                import.Close();
            });
            ListTests.Click(form, "toolStripMenuItem8");
            Grid series = ListTests.Series(form);
            Assert.Equal(2, series.RowsCount);
            Assert.Equal("space trip", series[1, 0].Value);
            Assert.Equal(2, series[1, 3].Value);
        });
        Assert.Equal(new[] { "2", "0" }, counts);
    }

    [Fact]
    public void ADateConditionNarrowsTheListAndIsKeptForTheNextStart()
    {
        Harness.Run(form =>
        {
            Harness.Drop(form, Harness.MakeMovie(this.folder, "Old.wav", 1), Harness.MakeMovie(this.folder, "New.wav", 2));
            SQLiteManager.Instance.executeNonQuery("UPDATE movie_db_main SET registered = '2000-01-01 00:00:00' WHERE title = 'Old'");
            Harness.OnDialog<DateFilterForm>(dialog =>
            {
                Harness.Get<CheckBox>(dialog, "enableCheckBox").Checked = true;
                Harness.Get<ComboBox>(dialog, "conditionComboBox").SelectedIndex = 1;
                Harness.Get<DateTimePicker>(dialog, "dateTimePicker").Value = new DateTime(2020, 1, 1);
                Harness.Get<TextBox>(dialog, "filterTextBox").Text = "recent";
                Harness.Get<Button>(dialog, "okButton").PerformClick();
            });
            ListTests.Click(form, "toolStripMenuItem9");
            Grid main = ListTests.Main(form);
            Assert.Equal(2, main.RowsCount);
            Assert.Equal("New", main[1, 4].Value);
        });
        Harness.Run(form =>
        {
            ComboBox conditions = Harness.Get<ComboBox>(form, "comboBox1");
            Assert.Equal(2, conditions.Items.Count);
            Assert.Equal("recent", conditions.Items[1].ToString());
        });
    }
}
