/*
 * Checks the play queue together with the external player: a stub player is copied in and made
 * executable, and after the form's player process exits the fact reads the player-args.txt that
 * the stub writes.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SourceGrid;
using Xunit;

/// <summary>The queue and the player.</summary>
public class QueueTests
{
    public QueueTests()
    {
        Harness.Reset();
    }

    [Fact]
    public void ADoubleClickPlaysTheSelectedFileAndTheQueue()
    {
        string folder = Harness.NewFolder();
        string player = Path.Combine(folder, "player");
        File.Copy(Path.Combine(Harness.StartupPath, "..", "..", "..", "..", "stubs", "player"), player);
        // chmod +x lets the form start the copied stub as a program; WaitForExit ensures the mode
        // is set before the run.
        Process.Start("/bin/chmod", "+x " + player).WaitForExit();
        string a = Harness.MakeMovie(folder, "A.wav", 1);
        string b = Harness.MakeMovie(folder, "B.wav", 2);
        Harness.Run(form =>
        {
            Harness.Drop(form, a, b);
            form.PlayerPathTextBox.Text = player;
            Grid main = ListTests.Main(form);
            Harness.Press(main, 1, 4, MouseButtons.Left);
            // Menu item 7 queues the selected A: subitem 3 holds its id and 4 its path.
            ListTests.Click(form, "toolStripMenuItem7");
            Assert.Equal(ListTests.Id(main, 1), form.QueueListView.Items[0].SubItems[3].Text);
            Assert.Equal(a, form.QueueListView.Items[0].SubItems[4].Text);

            Harness.Press(main, 2, 4, MouseButtons.Left, 2);
            Harness.Get<Process>(form, "process").WaitForExit();
            // The arguments list the double-clicked file first, then the queued file, then the
            // monitor option.
            Assert.Equal(new[] { b, a, "/monitor", "1" }, File.ReadAllLines(Path.Combine(folder, "player-args.txt")));

            form.QueueListView.Items[0].Selected = true;
            // Menu item 14 removes the selected queue entry, leaving the queue empty.
            ListTests.Click(form, "toolStripMenuItem14");
            Assert.Empty(form.QueueListView.Items);
        });
    }
}
