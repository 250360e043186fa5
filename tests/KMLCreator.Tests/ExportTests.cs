/*
 * Tests of KML export from the main window: the source checks before export, a failed write, and
 * the styles, lines, track values and checked points written to the file. Export writes to a new
 * file in the temp folder, expects the export log to end with the saved path and 'Done.', and
 * loads the file as XML. SetSource activates a track's row in the track list with a column index
 * for its editor, and Lines splits a placemark's coordinates text into one entry per point.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace KMLCreator.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// KML 2.2 namespace; every KML element looked up in these tests is qualified with it.
        /// </summary>
        internal static readonly XNamespace Kml = "http://www.opengis.net/kml/2.2";

        /// <summary>
        /// Exports through the save dialog to a new file; gives the file's document.
        /// </summary>
        internal static XDocument Export(frmMain main)
        {
            // A fresh GUID as the file name keeps each export's output apart from any earlier
            // file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".kml");
            // Switches to the third tab before the export button is clicked.
            Ui.Find<TabControl>(main, "tbcTabs").SelectedIndex = 2;
            // Waits inside the answered call, so that an error message fails the test instead of hanging it.
            Ui.Answer(() =>
            {
                Ui.Click(main, "butExport");
                Ui.WaitFor(() => !Ui.Field<BackgroundWorker>(main, "bwExport").IsBusy);
                // Runs pending window messages so the worker's completion is handled before the
                // log is read.
                Application.DoEvents();
            }, f => Ui.File(f, path, "Save"));
            // Line breaks are made CRLF so the check holds whatever Environment.NewLine is.
            Assert.EndsWith("KML saved to " + path + "\r\n\r\nDone.\r\n", Ui.Find<TextBox>(main, "txtExport").Text.Replace(Environment.NewLine, "\r\n"));
            return XDocument.Load(path);
        }

        internal static void SetSource(frmMain main, int track, int column)
        {
            ListView lvTracks = Ui.Find<ListView>(main, "lvTracks");
            Ui.Select(lvTracks, track);
            Ui.Answer(() => Ui.Raise(lvTracks, "OnItemActivate", EventArgs.Empty), Ui.Track(null, column));
        }

        static string[] Lines(XElement placemark)
        {
            // Splitting on both CR and LF and dropping empty entries gives one entry per point
            // whichever line ending the file uses.
            return placemark.Descendants(Kml + "coordinates").Single().Value.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void ExportNeedsLatitudeAndLongitude()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Import(main, "Lat,Long", "1,2");
                Ui.Find<TabControl>(main, "tbcTabs").SelectedIndex = 2;
                // With no sources set, the log is expected to name both missing position tracks.
                Ui.Answer(() => Ui.Click(main, "butExport"));
                string log = Ui.Find<TextBox>(main, "txtExport").Text;
                Assert.Contains("You must select a source column for the Latitude data track.", log);
                Assert.Contains("You must select a source column for the Longitude data track.", log);
            }
        }

        [Fact]
        public void ExportFailureIsReported()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Import(main, "Lat,Long", "1,2");
                SetSource(main, 0, 0);
                SetSource(main, 1, 1);
                Ui.Find<TabControl>(main, "tbcTabs").SelectedIndex = 2;
                string message = null;
                Ui.Answer(() =>
                {
                    Ui.Click(main, "butExport");
                    Ui.WaitFor(() => message != null);
                }, f => Ui.File(f, "/proc/flight.kml", "Save"), f => message = Ui.Message(f));
                Assert.StartsWith("An error occurred while trying to export the file:", message);
                // A failed export must not report Done.
                Assert.DoesNotContain("Done.", Ui.Find<TextBox>(main, "txtExport").Text);
            }
        }

        [Fact]
        public void ExportWritesSplitsTracksAndCheckedPoints()
        {
            // The default culture is saved here and restored in finally, so later tests see it
            // unchanged.
            CultureInfo culture = CultureInfo.DefaultThreadCurrentCulture;
            // A locale with a decimal comma, as the export's worker thread sees it.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (frmMain main = Ui.Start())
                {
                    Ui.Import(main, "Flight log", "Lat,Long,Alt,Speed", "-35.1,149.1,1000.0,80", "-35.2,149.2,2000,90", "-35.3,149.3,3000,100");
                    Ui.Find<NumericUpDown>(main, "nudHeaderLines").Value = 1;
                    SetSource(main, 0, 0);
                    SetSource(main, 1, 1);
                    // The altitude track keeps its default unit, and the coordinates below show
                    // feet turned into metres: 1000 × 0.3048 = 304.8, 2000 gives 609.6.
                    Ui.Answer(() => Ui.Click(main, "butTrack_AddAltitude"), Ui.Track(null, 2));
                    Ui.Answer(() => Ui.Click(main, "butTrack_Add"), Ui.Track("Speed", 3));
                    Ui.Answer(() => Ui.Click(main, "butSplit_Add"), f =>
                    {
                        // The label has spaces and an ampersand; its style id below becomes
                        // fs_2_Leg12.
                        Ui.Find<TextBox>(f, "txtSplitLabel").Text = "Leg 1 & 2";
                        Ui.Click(f, "butOK");
                    });
                    ListView lvData = Ui.Find<ListView>(main, "lvData");
                    Ui.Select(lvData, 1);
                    Ui.Menu(lvData.ContextMenuStrip, "S&plit this row and after", "Leg 1 & 2");
                    lvData.Items[0].Checked = true;

                    XDocument kml = Export(main);

                    XElement[] styles = kml.Descendants(Kml + "Style").ToArray();
                    // One shared multitrack style, then one style per split whose id joins its
                    // number with its label stripped of spaces and '&'.
                    Assert.Equal(new[] { "multitrack", "fs_1_Split1", "fs_2_Leg12" }, styles.Select(s => (string)s.Attribute("id")));
                    // Colours are in KML's aabbggrr hex form, so FF0000FF is opaque red.
                    Assert.Equal(new[] { "FFFFFFFF", "FF0000FF" }, styles[2].Descendants(Kml + "color").Select(c => c.Value));
                    XElement lookAt = kml.Descendants(Kml + "LookAt").Single();
                    // LookAt targets the first row's position, and its numbers keep a decimal
                    // point despite the decimal-comma culture.
                    Assert.Equal(new[] { "149.1", "-35.1" }, new[] { lookAt.Element(Kml + "longitude").Value, lookAt.Element(Kml + "latitude").Value });

                    XElement[] lines = kml.Descendants(Kml + "LineString").Select(l => l.Parent).ToArray();
                    Assert.Equal(new[] { "Split 1", "Leg 1 & 2" }, lines.Select(l => l.Element(Kml + "name").Value));
                    // With an altitude track the line uses absolute altitudes; without one it
                    // clamps to the ground.
                    Assert.Equal("absolute", lines[0].Descendants(Kml + "altitudeMode").Single().Value);
                    // The first row of the next split ends this split's line and begins the next one.
                    Assert.Equal(new[] { "149.1,-35.1,304.8", "149.2,-35.2,609.6" }, Lines(lines[0]));
                    Assert.Equal(new[] { "149.2,-35.2,609.6", "149.3,-35.3,914.4" }, Lines(lines[1]));

                    XElement profile = kml.Descendants(Kml + "Folder").Single(f => f.Element(Kml + "name").Value == "Flight Profile");
                    XNamespace gx = "http://www.google.com/kml/ext/2.2";
                    // One gx:coord per used row, and each gx:value is the speed as imported.
                    Assert.Equal(3, profile.Descendants(gx + "coord").Count());
                    Assert.Equal(new[] { "80", "90", "100" }, profile.Descendants(gx + "value").Select(v => v.Value));

                    XElement points = kml.Descendants(Kml + "Folder").Single(f => f.Element(Kml + "name").Value == "Checked points");
                    // Only the checked row 0 becomes a point, with the same converted altitude.
                    Assert.Equal(new[] { "149.1,-35.1,304.8" }, points.Descendants(Kml + "coordinates").Select(c => c.Value));
                    Assert.Contains("3 rows used.", Ui.Find<TextBox>(main, "txtExport").Text);
                }
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = culture;
            }
        }

        [Fact]
        public void ShortRowsAreSkippedAndLinesWithoutAltitudeClampToGround()
        {
            using (frmMain main = Ui.Start())
            {
                // '3,4' has fewer fields than the header, so it is skipped and the line joins rows
                // 0 and 2, longitude first.
                Ui.Import(main, "Lat,Long,Note", "1,2,a", "3,4", "5,6,c");
                SetSource(main, 0, 0);
                SetSource(main, 1, 1);

                XDocument kml = Export(main);

                XElement line = kml.Descendants(Kml + "LineString").Single().Parent;
                Assert.Equal("clampToGround", line.Descendants(Kml + "altitudeMode").Single().Value);
                Assert.Equal(new[] { "2,1", "6,5" }, Lines(line));
                // No folders are written when there is no extra track and no checked row.
                Assert.Empty(kml.Descendants(Kml + "Folder"));
                string log = Ui.Find<TextBox>(main, "txtExport").Text;
                Assert.Contains("Result #2 is invalid. Skipping...", log);
                Assert.Contains("2 rows used.", log);
            }
        }

        [Fact]
        public void TrackAndPointsTakeOnlyTheRowsTheyHave()
        {
            using (frmMain main = Ui.Start())
            {
                // Row 1 has an empty latitude and row 2 lacks the Note column; both are left out
                // of the line.
                Ui.Import(main, "Lat,Long,Note", "1,2,a", ",9,b", "3,4", "5,6,c");
                SetSource(main, 0, 0);
                SetSource(main, 1, 1);
                Ui.Answer(() => Ui.Click(main, "butTrack_Add"), Ui.Track("Note", 2));
                // The checked row is the short one, without a Note value.
                Ui.Find<ListView>(main, "lvData").Items[2].Checked = true;

                XDocument kml = Export(main);

                // The track's points and values come from the rows used in the line, one each.
                XNamespace gx = "http://www.google.com/kml/ext/2.2";
                // gx:coord separates longitude and latitude with a space, unlike the commas in
                // coordinates.
                Assert.Equal(new[] { "2 1", "6 5" }, kml.Descendants(gx + "coord").Select(c => c.Value));
                Assert.Equal(new[] { "a", "c" }, kml.Descendants(gx + "value").Select(v => v.Value));
                // A checked row without the track's column shows the track with no value.
                Assert.Contains("<b>Note</b>: <br />", kml.Descendants(Kml + "description").Single().Value);
            }
        }
    }
}
