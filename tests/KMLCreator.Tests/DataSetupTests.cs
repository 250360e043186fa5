/*
 * Tests of the main window's data setup: header lines, track sources, the track editor's refusals
 * and the data list's context menu. Each test holds the main window in a using block so that it is
 * disposed when the test ends, imports comma-separated lines and checks list rows, column titles
 * and the status label.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KMLCreator.Tests
{
    public class DataSetupTests
    {
        [Fact]
        public void HeaderLinesTakeTitlesFromThatRow()
        {
            using (frmMain main = Ui.Start())
            {
                // Before any header line is set, the first imported line counts as data, so the
                // track row's source cell shows that line's first field, 'Flight log'.
                Ui.Import(main, "Flight log,x,y", "Lat,,Alt", "1,2,3", "4,5,6");
                ListView lvTracks = Ui.Find<ListView>(main, "lvTracks");
                Ui.Select(lvTracks, 0);
                Ui.Answer(() => Ui.Raise(lvTracks, "OnItemActivate", EventArgs.Empty), Ui.Track(null, 0));
                Assert.Equal("Flight log", Ui.Row(lvTracks, 0)[1]);

                // One header line turns the first imported line into titles: its empty second
                // field becomes 'Column 2', two records remain, and the track row changes from
                // 'Flight log' to 'Lat'.
                Ui.Find<NumericUpDown>(main, "nudHeaderLines").Value = 1;

                ListView lvData = Ui.Find<ListView>(main, "lvData");
                Assert.Equal(new[] { "Split", "Row Number", "Lat", "Column 2", "Alt" }, lvData.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                // The first data row is numbered 0 and sits in split 1, ahead of its three
                // imported values.
                Assert.Equal(new[] { "1", "0", "1", "2", "3" }, Ui.Row(lvData, 0));
                Assert.Equal("2 records loaded.", Ui.Find<Label>(main, "lblStatistics").Text);
                Assert.Equal("Lat", Ui.Row(lvTracks, 0)[1]);
            }
        }

        [Fact]
        public void TracksAreSetAddedAndRemoved()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Import(main, "Lat,Long,Alt,Speed", "1,2,3,4");
                ListView lvTracks = Ui.Find<ListView>(main, "lvTracks");
                bool titleLocked = false;
                // Row 1 is the longitude track, and its editor is expected to have the title box
                // disabled.
                Ui.Select(lvTracks, 1);
                Ui.Answer(() => Ui.Raise(lvTracks, "OnItemActivate", EventArgs.Empty), f =>
                {
                    titleLocked = !Ui.Find<TextBox>(f, "txtTrackTitle").Enabled;
                    Ui.Track(null, 1)(f);
                });
                Assert.True(titleLocked);

                // Choosing metres gives the altitude track the title 'Altitude (m)', as the row
                // checks below confirm.
                Ui.Answer(() => Ui.Click(main, "butTrack_AddAltitude"), f =>
                {
                    Ui.Find<RadioButton>(f, "radAltitudeMetres").Checked = true;
                    Ui.Track(null, 2)(f);
                });
                string refusal = null;
                // A second altitude track is refused with this message.
                Ui.Answer(() => Ui.Click(main, "butTrack_AddAltitude"), f => refusal = Ui.Message(f));
                Assert.Equal("You cannot add multiple altitude tracks.", refusal);
                Ui.Answer(() => Ui.Click(main, "butTrack_Add"), Ui.Track("Ground speed", 3));

                Assert.Equal(new[] { "Longitude", "Long" }, Ui.Row(lvTracks, 1));
                Assert.Equal(new[] { "Altitude (m)", "Alt" }, Ui.Row(lvTracks, 2));
                Assert.Equal(new[] { "Ground speed", "Speed" }, Ui.Row(lvTracks, 3));

                // Row 0 is the latitude track and the final check shows it stays, so only the
                // second removal, of the altitude track at row 2, takes effect and the list goes
                // from four rows to three.
                Ui.Select(lvTracks, 0);
                Ui.Click(main, "butTrack_Remove");
                Ui.Select(lvTracks, 2);
                Ui.Click(main, "butTrack_Remove");
                Assert.Equal(3, lvTracks.VirtualListSize);
                Assert.Equal(new[] { "Latitude", "Longitude", "Ground speed" }, Enumerable.Range(0, 3).Select(i => Ui.Row(lvTracks, i)[0]));
            }
        }

        [Fact]
        public void TrackEditorRefusesUntilTitleAndColumnAreValid()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Import(main, "Lat,Long", "1,2");
                string[] messages = new string[4];
                // Each try is followed by the message it raises: a blank title, a reserved
                // position name, an altitude name, then column index -1; the last callback cancels
                // the editor.
                Ui.Answer(() => Ui.Click(main, "butTrack_Add"),
                    Ui.Track(" ", 0), f => messages[0] = Ui.Message(f),
                    Ui.Track("Longitude", 0), f => messages[1] = Ui.Message(f),
                    Ui.Track("Altitude (Ft)", 0), f => messages[2] = Ui.Message(f),
                    Ui.Track("Speed", -1), f => messages[3] = Ui.Message(f),
                    f => Ui.Click(f, "butCancel"));
                Assert.Equal(new[] {
                    "You need to enter a track name.",
                    "Latitude and Longitude are reserved names.\r\nPick a different name.",
                    "Altitudes are reserved names. Use the altitude button.",
                    "You need to select a data source column." }, messages);
                // Nothing was added, so only the two starting tracks remain.
                Assert.Equal(2, Ui.Find<ListView>(main, "lvTracks").VirtualListSize);
            }
        }

        [Fact]
        public void DataMenuChecksSplitsAndDeletesRows()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Import(main, "A", "r0", "r1", "r2", "r3");
                // Accepting the split editor unchanged adds 'Split 2' beside the starting split 1.
                Ui.Answer(() => Ui.Click(main, "butSplit_Add"), f => Ui.Click(f, "butOK"));
                ListView lvData = Ui.Find<ListView>(main, "lvData");
                ContextMenuStrip cmsData = lvData.ContextMenuStrip;

                Ui.Select(lvData, 0);
                // Select all reaches all four rows though only row 0 was selected.
                Ui.Menu(cmsData, "Select &all");
                Assert.Equal(4, lvData.SelectedIndices.Count);

                Ui.Menu(cmsData, "&Check all");
                Assert.True(lvData.Items[3].Checked);
                Ui.Menu(cmsData, "&Uncheck all");
                Assert.False(lvData.Items[3].Checked);
                lvData.Items[1].Checked = true;
                Assert.True(lvData.Items[1].Checked);

                Ui.Select(lvData, 2);
                // Splitting at row 2 moves rows 2 and 3 to 'Split 2'; splitting only the selected
                // row 0 then gives 2,1,2,2, so row 1 keeps split 1.
                Ui.Menu(cmsData, "S&plit this row and after", "Split 2");
                Ui.Select(lvData, 0);
                Ui.Menu(cmsData, "Sp&lit selected", "Split 2");
                Assert.Equal("2,1,2,2", string.Join(",", Enumerable.Range(0, 4).Select(i => Ui.Row(lvData, i)[0])));

                Ui.Select(lvData, 1, 2);
                // Deleting rows 1 and 2 leaves r0 and r3, the imported value being the third cell,
                // after split and row number.
                Ui.Menu(cmsData, "Delete row(s)");
                Assert.Equal("2 records loaded.", Ui.Find<Label>(main, "lblStatistics").Text);
                Assert.Equal(new[] { "r0", "r3" }, new[] { Ui.Row(lvData, 0)[2], Ui.Row(lvData, 1)[2] });
            }
        }
    }
}
