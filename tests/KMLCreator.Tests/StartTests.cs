/*
 * Checks start-up and data loading through the real windows: declining or accepting the licence,
 * importing a CSV that is typed, browsed for or dropped, a missing file, and the Tools menu's
 * Reset and Quit. Most tests dispose the main window with a using block; ResetAndQuit closes it
 * through Quit instead.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace KMLCreator.Tests
{
    public class StartTests
    {
        [Fact]
        public void DisagreeEndsWithoutMainWindow()
        {
            // Program.Start is called directly here, after clearing the synchronization context as
            // Ui.Start does, so that the licence dialog can be answered with Disagree.
            SynchronizationContext.SetSynchronizationContext(null);
            string licence = null;
            frmMain main = null;
            Ui.Answer(() => main = Program.Start(), f =>
            {
                licence = Ui.Find<RichTextBox>(f, "rtbDisclaimer").Text;
                Ui.Click(f, "butDisagree");
            });
            Assert.Contains("does not guarantee the accuracy or functionality", licence);
            // Declining makes Program.Start return null and leaves no main window open.
            Assert.Null(main);
            Assert.Empty(Application.OpenForms.OfType<frmMain>());
        }

        [Fact]
        public void AgreeOpensMainWindow()
        {
            using (frmMain main = Ui.Start())
            {
                Assert.Equal("KML Creator v3.4.2", main.Text);
                string info = Ui.Find<Label>(main, "lblInfo").Text;
                Assert.Contains("Version 3.4.2", info);
                Assert.Contains(Constants.BRAVONO_DISCLAIMER, info);
            }
        }

        [Fact]
        public void ImportShowsRowsAndOpensTabs()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Import(main, "Lat,Long", "1,2", "3,4");
                ListView lvData = Ui.Find<ListView>(main, "lvData");
                // The imported columns follow two leading ones, Split and Row Number; the second
                // data row shows split 1, row number 1 and its values 3 and 4, so row numbers
                // start at 0.
                Assert.Equal(new[] { "Split", "Row Number", "Lat", "Long" }, lvData.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(new[] { "1", "1", "3", "4" }, Ui.Row(lvData, 1));
                Assert.Equal("2 records loaded.", Ui.Find<Label>(main, "lblStatistics").Text);
                Assert.True(Ui.Find<TabPage>(main, "tabDataAdjustment").Enabled && Ui.Find<TabPage>(main, "tabExport").Enabled);
                // A load enables the adjustment and export tabs and switches to the second tab.
                Assert.Equal(1, Ui.Find<TabControl>(main, "tbcTabs").SelectedIndex);
            }
        }

        [Fact]
        public void ImportOfMissingFileLoadsNothing()
        {
            using (frmMain main = Ui.Start())
            {
                string message = null;
                Ui.Find<TextBox>(main, "txtFilename").Text = "/no/such/flight.csv";
                Ui.Answer(() => Ui.Click(main, "butImport"), f => message = Ui.Message(f));
                Assert.Equal("The selected file does not exist.", message);
                Assert.Equal(0, Ui.Find<ListView>(main, "lvData").VirtualListSize);
                Assert.False(Ui.Find<TabPage>(main, "tabExport").Enabled);
            }
        }

        [Fact]
        public void BrowseAndDropImport()
        {
            using (frmMain main = Ui.Start())
            {
                // The first import only supplies a real CSV path, which the browse and drop steps
                // reuse after each Reset.
                string path = Ui.Import(main, "A,B", "1,2");
                Ui.Menu(main.MainMenuStrip, "&Tools", "Reset");
                Ui.Answer(() => Ui.Click(main, "butSelectFile"), f => Ui.File(f, path, "Open"));
                // The test polls because the import finishes after the file dialog closes; the
                // file holds one data row under its header.
                Ui.WaitFor(() => Ui.Find<ListView>(main, "lvData").VirtualListSize == 1);

                TextBox txtFilename = Ui.Find<TextBox>(main, "txtFilename");
                Ui.Menu(main.MainMenuStrip, "&Tools", "Reset");
                DataObject drop = new DataObject(DataFormats.FileDrop, new[] { path });
                // The drop is raised directly on the filename box; the test checks only that the
                // path is filled in, not that an import runs.
                Ui.Raise(txtFilename, "OnDragDrop", new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(path, txtFilename.Text);
            }
        }

        [Fact]
        public void ResetAndQuit()
        {
            frmMain main = Ui.Start();
            Ui.Import(main, "Lat,Long,Alt", "1,2,3");
            Ui.Menu(main.MainMenuStrip, "&Tools", "Reset");

            Assert.Equal(0, Ui.Find<ListView>(main, "lvData").VirtualListSize);
            Assert.Equal("0 records loaded.", Ui.Find<Label>(main, "lblStatistics").Text);
            Assert.Equal("", Ui.Find<TextBox>(main, "txtFilename").Text);
            ListView lvTracks = Ui.Find<ListView>(main, "lvTracks");
            // Reset restores the two default tracks with no source and a single split, and
            // disables the adjustment tab.
            Assert.Equal(new[] { "Latitude", "<No source set>" }, Ui.Row(lvTracks, 0));
            Assert.Equal(new[] { "Longitude", "<No source set>" }, Ui.Row(lvTracks, 1));
            Assert.Equal(2, lvTracks.VirtualListSize);
            Assert.Equal(1, Ui.Find<ListView>(main, "lvSplits").VirtualListSize);
            Assert.False(Ui.Find<TabPage>(main, "tabDataAdjustment").Enabled);

            // Quit disposes the window, which is why this test holds it without a using block.
            Ui.Menu(main.MainMenuStrip, "&Tools", "&Quit");
            Assert.True(main.IsDisposed);
        }
    }
}
