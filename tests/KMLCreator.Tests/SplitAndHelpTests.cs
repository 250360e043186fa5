/*
 * Exercises the split list and the Help menu through the running main window, using the Ui helpers
 * to click, answer modal dialogs in turn and read list rows, and ExportTests to export KML and
 * read back style colours. The help test changes PATH and the working directory and restores both
 * in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace KMLCreator.Tests
{
    public class SplitAndHelpTests
    {
        /// <summary>
        /// Imports two rows under Lat and Long headers, then passes index 0 with column 0 and index
        /// 1 with column 1 to ExportTests.SetSource before returning the window for the caller to
        /// dispose.
        /// </summary>
        static frmMain StartWithPath()
        {
            frmMain main = Ui.Start();
            Ui.Import(main, "Lat,Long", "1,2", "3,4");
            ExportTests.SetSource(main, 0, 0);
            ExportTests.SetSource(main, 1, 1);
            return main;
        }

        /// <summary>
        /// Finds the one Style element whose id matches and joins its color values in document
        /// order with commas; Single throws if no style, or more than one, has that id.
        /// </summary>
        static string Colours(XDocument kml, string style)
        {
            return string.Join(",", kml.Descendants(ExportTests.Kml + "Style").Single(s => (string)s.Attribute("id") == style).Descendants(ExportTests.Kml + "color").Select(c => c.Value));
        }

        [Fact]
        public void AddSplitWithItsColours()
        {
            using (frmMain main = StartWithPath())
            {
                ListView lvSplits = Ui.Find<ListView>(main, "lvSplits");
                Ui.Answer(() => Ui.Click(main, "butSplit_Add"), f => Ui.Click(f, "butCancel"));
                Assert.Equal(1, lvSplits.VirtualListSize);

                string[] shown = null;
                // Three answers for one Add: the split dialog opens the colour dialog, and when
                // that closes the split dialog is the top modal form again, which differs from the
                // last one answered, so Answer gives it the third action.
                Ui.Answer(() => Ui.Click(main, "butSplit_Add"), f =>
                {
                    shown = new[] { Ui.Find<TextBox>(f, "txtSplitLabel").Text, Ui.Find<Button>(f, "butPathColour").BackColor.ToArgb().ToString("X8"), Ui.Find<Button>(f, "butFillColour").BackColor.ToArgb().ToString("X8") };
                    Ui.Click(f, "butPathColour");
                }, f => Ui.Colour(f, Color.Blue), f =>
                {
                    Ui.Find<NumericUpDown>(f, "nudPathOpacity").Value = 50;
                    Ui.Click(f, "butOK");
                });
                Assert.Equal(new[] { "Split 2", "FFFFFFFF", "FFFF0000" }, shown);
                Assert.Equal(new[] { "2", "Split 2", "50%", "100%" }, Ui.Row(lvSplits, 1));
                Assert.Equal(Color.Blue.ToArgb(), lvSplits.Items[1].SubItems[2].BackColor.ToArgb());

                // KML colours are aabbggrr: a blue path at 50% gives 80FF0000 and a red fill at
                // full opacity gives FF0000FF; the style id joins the split number and the label
                // with its space dropped.
                Assert.Equal("80FF0000,FF0000FF", Colours(ExportTests.Export(main), "fs_2_Split2"));
            }
        }

        [Fact]
        public void EditSplit()
        {
            using (frmMain main = StartWithPath())
            {
                ListView lvSplits = Ui.Find<ListView>(main, "lvSplits");
                Ui.Select(lvSplits, 0);
                string label = null;
                Ui.Answer(() => Ui.Raise(lvSplits, "OnItemActivate", EventArgs.Empty), f =>
                {
                    label = Ui.Find<TextBox>(f, "txtSplitLabel").Text;
                    Ui.Find<TextBox>(f, "txtSplitLabel").Text = "Climb";
                    Ui.Find<NumericUpDown>(f, "nudFillOpacity").Value = 25;
                    Ui.Click(f, "butOK");
                });
                Assert.Equal("Split 1", label);
                Assert.Equal(new[] { "1", "Climb", "100%", "25%" }, Ui.Row(lvSplits, 0));
                // The default white path stays FFFFFFFF, and a 25% fill opacity puts alpha 0x40 on
                // red, giving 400000FF.
                Assert.Equal("FFFFFFFF,400000FF", Colours(ExportTests.Export(main), "fs_1_Climb"));
            }
        }

        [Fact]
        public void RemoveSplitRenumbersAndKeepsTheLast()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Import(main, "A", "r0", "r1", "r2", "r3");
                ListView lvSplits = Ui.Find<ListView>(main, "lvSplits"), lvData = Ui.Find<ListView>(main, "lvData");
                // Each pass adds Split n and moves row n-1 onward into it, leaving rows r0 to r3
                // in splits 1 to 4.
                for (int split = 2; split <= 4; split++)
                {
                    Ui.Answer(() => Ui.Click(main, "butSplit_Add"), f => Ui.Click(f, "butOK"));
                    Ui.Select(lvData, split - 1);
                    Ui.Menu(lvData.ContextMenuStrip, "S&plit this row and after", "Split " + split);
                }
                Func<string> rowSplits = () => string.Join(",", Enumerable.Range(0, 4).Select(i => Ui.Row(lvData, i)[0]));

                Ui.Select(lvSplits, 2);
                Ui.Click(main, "butSplit_Remove");
                Assert.Equal(new[] { "1 Split 1", "2 Split 2", "3 Split 4" }, Enumerable.Range(0, lvSplits.VirtualListSize).Select(i => string.Join(" ", Ui.Row(lvSplits, i).Take(2))));
                // The removed split's rows join the split before it; the later rows follow their split's new number.
                Assert.Equal("1,2,2,3", rowSplits());

                // Removing the first split moves row r0 into the following split, which becomes
                // number 1, so the rows read 1,1,1,2.
                Ui.Select(lvSplits, 0);
                Ui.Click(main, "butSplit_Remove");
                Assert.Equal("1,1,1,2", rowSplits());
                // The first of these removals drops Split 2; the second leaves the list unchanged,
                // because the last remaining split is kept.
                for (int i = 0; i < 2; i++)
                {
                    Ui.Select(lvSplits, 0);
                    Ui.Click(main, "butSplit_Remove");
                }
                Assert.Equal(new[] { "1", "Split 4" }, Ui.Row(lvSplits, 0).Take(2));
                Assert.Equal(1, lvSplits.VirtualListSize);
            }
        }

        [Fact]
        public void AboutShowsTitleAndCopyright()
        {
            using (frmMain main = Ui.Start())
            {
                string[] shown = null;
                Ui.Answer(() => Ui.Menu(main.MainMenuStrip, "&Help", "&About"), f =>
                {
                    shown = new[] { Ui.Find<Label>(f, "lblTitle").Text, Ui.Find<Label>(f, "lblCopyright").Text };
                    Ui.Click(f, "butOK");
                });
                Assert.Equal(new[] { "KML Creator v3.4.2", "Copyright © BRAVONO 2013" }, shown);
            }
        }

        [Fact]
        public void HelpOpensTheManualOrWarns()
        {
            // A private directory holds a shell script named xdg-open that writes its first
            // argument into the file opened; putting the directory first on PATH makes a launch
            // through xdg-open record its target instead of opening a viewer.
            string bin = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            string opened = Path.Combine(bin, "opened");
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH"), cwd = Environment.CurrentDirectory;
            try
            {
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                using (frmMain main = Ui.Start())
                {
                    // From the test binaries' directory the manual is found and its relative name
                    // reaches the launcher; the wait covers the separate process writing the file.
                    Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    Ui.Menu(main.MainMenuStrip, "&Help", "Help");
                    Ui.WaitFor(() => File.Exists(opened) && File.ReadAllText(opened) != "");
                    Assert.Equal("KMLCreator.pdf\n", File.ReadAllText(opened));

                    // This directory holds no manual, so the same menu item shows a warning box
                    // instead.
                    Environment.CurrentDirectory = bin;
                    string message = null;
                    Ui.Answer(() => Ui.Menu(main.MainMenuStrip, "&Help", "Help"), f => message = Ui.Message(f));
                    Assert.Equal("Could not find help file - try reinstalling.", message);
                }
            }
            finally
            {
                // PATH and the working directory are process-wide, so they are restored even when
                // an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
