using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace KMLCreator
{
    public partial class frmMain : Form
    {
        const string CSVSeparator = ",";

        /// <summary>
        /// Parse out any characters that are not valid for XML IDs
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        string XMLise(string input)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < input.Length; i++)
            {
                if ((input[i] >= 'a' && input[i] <= 'z') ||
                    (input[i] >= 'A' && input[i] <= 'Z') ||
                    ((input[i] >= '0' && input[i] <= '9') && sb.Length > 0))
                {
                    sb.Append(input[i]);
                }
            }
            return sb.ToString();
        }
        string HTMLEntities(string input)
        {
            string output = input;

            // The ampersand has to be replaced first, or the entities added for < and > would have
            // their own ampersands escaped again.
            output = output.Replace("&", "&amp;");
            output = output.Replace("<", "&lt;");
            output = output.Replace(">", "&gt;");

            return output;
        }

        class ResultRow
        {
            internal bool Checked;
            internal int FlightSplitID;
            internal List<string> Text;

            internal string this[int i]
            {
                get { return Text[i]; }
                set { Text[i] = value; }
            }
            internal int Count
            {
                get { return Text.Count; }
            }

            static public implicit operator List<string>(ResultRow r)
            {
                return r.Text;
            }
            internal ResultRow(string[] parts)
            {
                Checked = false;
                FlightSplitID = 1;

                Text = new List<string>(parts);
            }
        }
        List<ResultRow> Results;
        class FlightSplit
        {
            internal int Number;
            internal string Title;
            internal Color LineColour;
            internal Color FillColour;

            internal FlightSplit(int number) : this(number, "")
            {
            }
            internal FlightSplit(int number, string title)
                : this(number, title, Color.White, Color.Red)
            {
            }
            internal FlightSplit(int number, string title, Color path, Color fill)
            {
                Number = number;
                if (title == null || title == "")
                    Title = "Split " + Number.ToString();
                else
                    Title = title;

                LineColour = path;
                FillColour = fill;
            }
        }
        List<FlightSplit> FlightSplits;
        class DataTrack
        {
            internal string Title;
            internal int DataIndex;

            internal DataTrack(string title = "", int dataindex = -1)
            {
                Title = title;
                DataIndex = dataindex;
            }
        }
        List<DataTrack> DataTracks;

        int MaxColumns;

        int ResultsRowOffset
        {
            get { return (int)nudHeaderLines.Value; }
            set { nudHeaderLines.Value = value; }
        }

        public frmMain()
        {
            Results = new List<ResultRow>();
            FlightSplits = new List<FlightSplit>();
            DataTracks = new List<DataTrack>();

            InitializeComponent();

            Text = Constants.MainFormTitle;
            lblInfo.Text = Constants.InfoPanelString;

            // ResetAll also clears the filename box, so it runs before any import is started.
            ResetAll();

            //If there was a file started with
            string[] args = Environment.GetCommandLineArgs();
            // The first argument after the executable path is treated as a file to load at
            // startup.
            if (args.Length > 1)
            {
                txtFilename.Text = args[1];
                butImport_Click(this, new EventArgs());
            }
        }

        //Main menu
        #region MainMenu

        private void mnuTools_Reset_Click(object sender, EventArgs e)
        {
            ResetAll();
        }
        private void mnuTools_Quit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuHelp_Help_Click(object sender, EventArgs e)
        {
            //Safeguard:
            //Support a few possible filenames of the manual
            string[] names = new string[] {
                "BRAVONO KML Creator Instructions 3.4.2.pdf",
                "KMLCreator.pdf",
                "KML Creator.pdf",
                "ATSBKMLCreator.pdf",
                "BRAVONO KMLCreator.pdf",
                "BRAVONO KML Creator.pdf",
                Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".pdf"
            };
            //Find any matches
            foreach (string path in names)
            {
                if(File.Exists(path))
                {
                    // Mono opens no document by itself; on Linux the desktop's viewer comes through xdg-open.
                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                        Process.Start("xdg-open", path);
                    else
                        Process.Start(path);
                    return;
                }
            }
            //If nothing is found, tell the user
            MessageBox.Show("Could not find help file - try reinstalling.", "Help file not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        private void mnuHelp_About_Click(object sender, EventArgs e)
        {
            frmAbout about = new frmAbout();
            about.ShowDialog();
        }

        #endregion

        //Utility FUNCSTIONS
        #region HelperFunctions

        //Calculate the index of a result, given the index of an item in the ListView
        //This is because the ListView is offset by the "header lines" amount set by the user
        int CalculateResultIndex(int ItemIndex)
        {
            // The +1 skips the row used for column titles, which sits at index ResultsRowOffset.
            return ItemIndex + ResultsRowOffset + 1;
        }
        string[] GetColumns()
        {
            string[] columnTitles = new string[MaxColumns];
            for (int i = 0; i < MaxColumns; i++)
            {
                // Column titles come from the row at ResultsRowOffset; missing or blank cells fall
                // back to "Column n", numbered from 1.
                if (i >= Results[ResultsRowOffset].Count || Results[ResultsRowOffset][i] == "")
                    columnTitles[i] = "Column " + (i + 1).ToString();
                else
                    columnTitles[i] = Results[ResultsRowOffset][i];
            }
            return columnTitles;
        }
        /// <summary>
        /// Adds a line to the textbox showing the progress of the export operation.
        /// This method will use Invoke to run on the GUI thread for cross-thread safety.
        /// </summary>
        /// <param name="line"></param>
        void AddExportLogLine(string line = "")
        {
            //If we're on the wrong thread, get the GUI thread to call the same method as where we are
            //lambda notation to specify an anonymous method
            if (txtExport.InvokeRequired)
            {
                // Re-enters on the UI thread because export runs on a background worker.
                txtExport.Invoke(new Action(() => AddExportLogLine(line)));
                return;
            }

            //Otherwise (if we ARE on the GUI thread) then do the actual write out
            txtExport.Text = txtExport.Text + line + Environment.NewLine;
            txtExport.Invalidate();
        }

        #endregion

        //Controls
        #region Control Methods

        void ResetAll()
        {
            // The virtual sizes are cleared before the lists are emptied so that no retrieve event
            // reads past the end.
            lvData.BeginUpdate();
            lvData.VirtualListSize = 0;
            lvSplits.VirtualListSize = 0;
            lvTracks.VirtualListSize = 0;

            lvData.SelectedIndices.Clear();
            lvSplits.SelectedIndices.Clear();
            lvTracks.SelectedIndices.Clear();

            Results.Clear();

            FlightSplits.Clear();
            // A reset always leaves one default split, numbered 1.
            FlightSplits.Add(new FlightSplit(FlightSplits.Count + 1));

            DataTracks.Clear();
            // Latitude and longitude always occupy the first two track slots.
            DataTracks.Add(new DataTrack("Latitude", -1));
            DataTracks.Add(new DataTrack("Longitude", -1));

            MaxColumns = 0;
            ResultsRowOffset = 0;

            txtFilename.Text = "";
            txtExport.Text = "";

            tbcTabs.SelectedIndex = 0;
            tabDataAdjustment.Enabled = false;
            tabExport.Enabled = false;

            lvData.EndUpdate();

            UpdateAll();
        }
        void UpdateResults()
        {
            lvData.SuspendLayout();
            lvData.BeginUpdate();

            lvData.Columns.Clear();

            //The first two columns in each row are flight split and row number
            lvData.Columns.Add("Split");
            lvData.Columns.Add("Row Number");

            //The rest come from the data itself.
            string[] columnTitles = GetColumns();
            foreach (string column in columnTitles)
                lvData.Columns.Add(column);

            //We are doing "virtual" rows, which means each row is only created as it needs to be displayed.
            //This causes the app to be way faster than a normal ListView

            //Note, we can't have a virtual list with negative items visible or it starts at the end
            int size = Results.Count - (ResultsRowOffset + 1);
            if (size < 0)
                size = 0;

            lvData.VirtualListSize = size;

            //Auto resize columns to not cut off their titles (Mono cannot lay out an empty virtual list)
            if (size > 0)
                foreach (ColumnHeader column in lvData.Columns)
                    column.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

            lvData.EndUpdate();
            lvData.ResumeLayout(true);

            //Need to refresh the control, or if it resizes down it may leave cruft around
            lvData.Refresh();
        }
        void UpdateDataTracks()
        {
            lvTracks.VirtualListSize = DataTracks.Count;
            lvTracks.Invalidate();
        }
        void UpdateSplits()
        {
            //Ends up with a bit of a hole in the #s, so fix that
            //Hopefully this condition won't be too common
            if (lvSplits.VirtualListSize > FlightSplits.Count)
            {
                for (int i = 0; i < FlightSplits.Count; i++)
                {
                    // The rows follow their split to its new number.
                    foreach (ResultRow rr in Results)
                        if (rr.FlightSplitID == FlightSplits[i].Number)
                            rr.FlightSplitID = i + 1;
                    FlightSplits[i].Number = i + 1;
                }
            }

            lvSplits.VirtualListSize = FlightSplits.Count;
            lvSplits.Invalidate();
        }
        void UpdateAll()
        {
            UpdateResults();
            UpdateDataTracks();
            UpdateSplits();

            // The highest header value still leaves one row for column titles.
            nudHeaderLines.Maximum = Math.Max(Results.Count - 1, 0);

            //Stats
            StringBuilder sb = new StringBuilder();
            sb.Append(lvData.VirtualListSize.ToString());
            sb.Append(" record");
            if (lvData.VirtualListSize != 1) sb.Append('s');
            sb.Append(" loaded.");
            lblStatistics.Text = sb.ToString();
            lblStatistics.Refresh();
        }

        #endregion

        //Data Source
        #region Data Source

        //These three methods allow the Filename textbox to accept drag and drop
        private void txtFilename_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text) || e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        private void txtFilename_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
                txtFilename.Text = (string)e.Data.GetData(DataFormats.Text);
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] s = (string[])e.Data.GetData(DataFormats.FileDrop);
                txtFilename.Text = s[0];
            }
        }

        private void butSelectFile_Click(object sender, EventArgs e)
        {
            DialogResult result = dlgImport.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtFilename.Text = dlgImport.FileName;
                //Have to simulate a mouse click
                txtFilename.Select(txtFilename.Text.Length, 0);
                txtFilename.ScrollToCaret();
                //automatically import it - don't need the Choose CSV button to be clicked.
                butImport_Click(sender, e);
            }
            //Otherwise do nothing.
        }
        private void butImport_Click(object sender, EventArgs e)
        {
            if (bwImport.IsBusy)
                return;
            string filename = txtFilename.Text;
            if (filename.Trim().Length == 0)
                return;
            else if (!File.Exists(filename))
            {
                MessageBox.Show("The selected file does not exist.", "File does not exist", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //prepare
            ResetAll();
            butImport.Enabled = false;
            butSelectFile.Enabled = false;

            txtFilename.ReadOnly = true;
            txtFilename.Text = filename;
            bwImport.RunWorkerAsync(filename);
        }

        private void bwImport_DoWork(object sender, DoWorkEventArgs e)
        {
            string filename = (string)e.Argument;
            StreamReader sr = new StreamReader(filename);

            //Count lines so we can give an accurate progress report
            ulong numLines = (ulong)File.ReadLines(filename).Count();

            double progressBarIncrement = 100.0 / numLines;

            //Doing this rather than properly looping ensures that file EOL issues don't cause the program to not load any rows at all...
            for (ulong currLine = 0; currLine < numLines; currLine++)
            {
                // Progress is reported every fifth line to limit cross-thread updates.
                if (currLine % 5 == 0)
                    bwImport.ReportProgress((int)(currLine * progressBarIncrement));

                string line = sr.ReadLine();
                //Split
                string[] parts = line.Split(new string[] { CSVSeparator }, StringSplitOptions.None);
                //Remove " marks if any
                for (int i = 0; i < parts.Length; i++)
                    parts[i] = parts[i].Trim('\"');
                
                // MaxColumns is written from the worker thread and read on the UI thread only
                // after completion.
                MaxColumns = Math.Max(MaxColumns, parts.Length);
                //Save
                Results.Add(new ResultRow(parts));
            }

            sr.Close();
            bwImport.ReportProgress(0); //Just in case rounding errors leave it at something not 0
        }
        private void bwImport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbProgress.Value = e.ProgressPercentage;
        }
        private void bwImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Finish up
            butImport.Enabled = true;
            butSelectFile.Enabled = true;

            txtFilename.ReadOnly = false;

            // The limit here is the full row count; UpdateAll sets it back to Count - 1.
            nudHeaderLines.Maximum = Results.Count; //This makes the first lines kind of useless, but at least it's flexible

            UpdateAll();

            if (e.Cancelled)
            {
                //Do nothing
                //This happens (I think) because of clearing data elsewhere, ie, page exit
            }
            else if (e.Error != null)
            {
                MessageBox.Show("An error occurred while trying to process the file:" + Environment.NewLine + e.Error.Message,
                    "Error occurred", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                pbProgress.Value = 0;

                tabDataAdjustment.Enabled = true;
                tabExport.Enabled = true;

                tbcTabs.SelectedIndex = 1;
            }
        }

        private void nudHeaderLines_ValueChanged(object sender, EventArgs e)
        {
            // An offset at or past the last row would leave no title row to read, so the refresh
            // is skipped.
            if (nudHeaderLines.Value >= Results.Count)
                return;
            UpdateAll();
        }
        #endregion

        //Tracks
        #region Data Tracks

        private void lvTracks_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewItem lvi = new ListViewItem();
            DataTrack track = DataTracks[e.ItemIndex];
            lvi.SubItems[0].Text = track.Title;
            if (track.DataIndex == -1)
                lvi.SubItems.Add("<No source set>");
            else
                lvi.SubItems.Add(GetColumns()[track.DataIndex]);
            e.Item = lvi;
        }
        private void lvTracks_ItemActivate(object sender, EventArgs e)
        {
            if (lvTracks.SelectedIndices.Count == 0)
                return;

            int item = lvTracks.SelectedIndices[0];
            if (item >= DataTracks.Count)
                return;

            DataTrack track = DataTracks[item];
            if (track == null)
                return;

            TrackEditor te = new TrackEditor(GetColumns(), track.Title, track.DataIndex);

            // The title of the latitude and longitude tracks is fixed because their position, not
            // their title, identifies them.
            if (item <= 1)
                te.TrackTitleEditable = false;

            DialogResult result = te.ShowDialog();
            if (result != DialogResult.OK)
                return;

            track.Title = te.TrackTitle;
            track.DataIndex = te.DataSourceIndex;

            UpdateDataTracks();
        }

        private void butTrack_AddAltitude_Click(object sender, EventArgs e)
        {
            //Ensure only one altitude track is created
            foreach (DataTrack dt in DataTracks)
            {
                // Altitude tracks are recognised only by these two exact titles; the title also
                // selects feet or metres on export.
                if (dt.Title == Constants.AltitudeFeet || dt.Title == Constants.AltitudeMetres)
                {
                    MessageBox.Show("You cannot add multiple altitude tracks.", "Cannot add track", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            string[] columns = GetColumns();
            TrackEditor te = new TrackEditor(columns);
            te.AltitudeMode = true;
            DataTrack track = new DataTrack("", -1);

            DialogResult result = te.ShowDialog();
            if (result != DialogResult.OK)
                return;

            track.Title = te.TrackTitle;
            track.DataIndex = te.DataSourceIndex;
            DataTracks.Add(track);

            UpdateDataTracks();
        }
        private void butTrack_Add_Click(object sender, EventArgs e)
        {
            string[] columns = GetColumns();
            TrackEditor te = new TrackEditor(columns);
            DataTrack track = new DataTrack("", -1);

            DialogResult result = te.ShowDialog();
            if (result != DialogResult.OK)
                return;

            if (te.TrackTitle == Constants.AltitudeFeet || te.TrackTitle == Constants.AltitudeMetres)
            {
                MessageBox.Show("You cannot add altitude tracks using this button.", "Cannot add track", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            track.Title = te.TrackTitle;
            track.DataIndex = te.DataSourceIndex;
            DataTracks.Add(track);

            UpdateDataTracks();
        }
        private void butTrack_Remove_Click(object sender, EventArgs e)
        {
            if (lvTracks.SelectedIndices.Count == 0)
                return;

            int track = lvTracks.SelectedIndices[0];
            // Latitude and longitude stay at indices 0 and 1; export reads them by position.
            if (track <= 1) //Can't remove these two crucial tracks
                return;
            DataTracks.RemoveAt(track);

            UpdateDataTracks();
            lvTracks.SelectedIndices.Clear();
        }

        #endregion

        //Splits
        #region Flight Splits

        ListViewItem.ListViewSubItem lvSplits_AddColour(Color c)
        {
            ListViewItem.ListViewSubItem lvsi = new ListViewItem.ListViewSubItem();
            // Alpha is shown as a percentage, e.g. A = 255 gives "100%" and A = 128 gives "50%".
            lvsi.Text = (c.A / 2.55).ToString("0'%'");
            // The swatch is drawn fully opaque so the colour stays visible whatever its
            // transparency.
            lvsi.BackColor = Color.FromArgb(255, c); //make A uniform
            //21/10/12: Change foreground colour to either black or white
            double brightness = (0.2989 * c.R + 0.5866 * c.G + 0.1145 * c.B);
            if (brightness > 127.5)
                lvsi.ForeColor = Color.Black;
            else
                lvsi.ForeColor = Color.White;
            return lvsi;
        }

        private void lvSplits_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            int index = e.ItemIndex;
            if (index >= FlightSplits.Count)
            {
                e.Item = null;
                return;
            }

            FlightSplit fs = FlightSplits[index];
            ListViewItem lvi = new ListViewItem() { UseItemStyleForSubItems = false };
            lvi.Text = fs.Number.ToString();
            lvi.SubItems.Add(fs.Title);
            lvi.SubItems.Add(lvSplits_AddColour(fs.LineColour));
            lvi.SubItems.Add(lvSplits_AddColour(fs.FillColour));

            e.Item = lvi;
        }

        private void lvSplits_ItemActivate(object sender, EventArgs e)
        {
            int item = lvSplits.SelectedIndices[0];
            if (item >= FlightSplits.Count)
                return;

            FlightSplit split = FlightSplits[item];
            if (split == null)
                return;

            SplitEditor split_Ed = new SplitEditor(split.Title, split.LineColour, split.FillColour);
            DialogResult result = split_Ed.ShowDialog();
            if (result != DialogResult.OK)
                return;

            split.Title = split_Ed.SplitLabel;
            split.LineColour = split_Ed.PathColour;
            split.FillColour = split_Ed.FillColour;

            UpdateSplits();
        }
        private void butSplit_Add_Click(object sender, EventArgs e)
        {
            SplitEditor split_ed = new SplitEditor();
            FlightSplit split = new FlightSplit(FlightSplits.Count + 1); //Numbering starts at 1

            split_ed.FillColour = split.FillColour;
            split_ed.PathColour = split.LineColour;
            split_ed.SplitLabel = split.Title;

            DialogResult result = split_ed.ShowDialog();
            if (result != DialogResult.OK)
                return;

            split.Title = split_ed.SplitLabel;
            split.FillColour = split_ed.FillColour;
            split.LineColour = split_ed.PathColour;

            FlightSplits.Add(split);

            UpdateSplits();
        }

        private void butSplit_Remove_Click(object sender, EventArgs e)
        {
            // At least one split always remains, so export always has a split to write.
            if (lvSplits.SelectedIndices.Count == 0 || FlightSplits.Count <= 1)
                return;

            int index = lvSplits.SelectedIndices[0];
            int removed = FlightSplits[index].Number;
            FlightSplits.RemoveAt(index);
            // The removed split's rows join the split before it, or the new first split.
            foreach (ResultRow rr in Results)
                if (rr.FlightSplitID == removed)
                    rr.FlightSplitID = FlightSplits[Math.Max(index - 1, 0)].Number;

            UpdateSplits();
            lvSplits.SelectedIndices.Clear();
            lvData.Invalidate();
        }

        #endregion

        //Export
        #region Export

        private void butExport_Click(object sender, EventArgs e)
        {
            if (bwExport.IsBusy)
                return;

            bool validationfail = false;
            txtExport.Text = "";

            if(DataTracks[0].DataIndex == -1)
            {
                validationfail = true;
                txtExport.Text += "You must select a source column for the Latitude data track." + Environment.NewLine + Environment.NewLine;
            }
            if (DataTracks[1].DataIndex == -1)
            {
                validationfail = true;
                txtExport.Text += "You must select a source column for the Longitude data track." + Environment.NewLine + Environment.NewLine;
            }
            //Ensure only one altitude track is activated
            int alts = 0;
            foreach (DataTrack dt in DataTracks)
            {
                if (dt.Title == Constants.AltitudeFeet)
                    alts++;
                if (dt.Title == Constants.AltitudeMetres)
                    alts++;
            }
            if (alts > 1)
            {
                validationfail = true;
                txtExport.Text += "You must select at most one Altitude data track." + Environment.NewLine + Environment.NewLine;
            }

            if (validationfail)
                return; //Exit without doing anything

            //Get save file
            DialogResult result = dlgExport.ShowDialog();
            if (result != DialogResult.OK || dlgExport.FileName == "")
                return;

            butExport.Enabled = false;

            ExportParams ep = new ExportParams();
            ep.Filename = dlgExport.FileName;
            ep.NumResults = Results.Count;
            bwExport.RunWorkerAsync(ep);
        }
        class ExportParams
        {
            internal string Filename;
            internal long NumResults;

            internal StreamWriter SW;
            internal int LastResultID;
            internal long ResultLinesUsed;
            internal uint Timestamp;
            internal int LatCol;
            internal int LongCol;
            internal int AltCol;
            internal double AltFactor; //Convert feet to metres (or not)
        }
        void ExportFlightSplitStyle(ExportParams p, FlightSplit fs)
        {
            p.SW.WriteLine("<Style id=\"" + FlightSplitStyleName(fs) + "\">");

            //Line style
            p.SW.WriteLine("<LineStyle>");
            //Color is in backwards, but that's what google needs
            p.SW.Write("<color>");
            // KML colours are written in aabbggrr order, the reverse of the usual RGB order.
            p.SW.Write(fs.LineColour.A.ToString("X2"));
            p.SW.Write(fs.LineColour.B.ToString("X2"));
            p.SW.Write(fs.LineColour.G.ToString("X2"));
            p.SW.Write(fs.LineColour.R.ToString("X2"));
            p.SW.WriteLine("</color>");
            p.SW.WriteLine("<width>4</width>");
            p.SW.WriteLine("</LineStyle>");

            //Poly style
            p.SW.WriteLine("<PolyStyle>");
            p.SW.Write("<color>");
            p.SW.Write(fs.FillColour.A.ToString("X2"));
            p.SW.Write(fs.FillColour.B.ToString("X2"));
            p.SW.Write(fs.FillColour.G.ToString("X2"));
            p.SW.Write(fs.FillColour.R.ToString("X2"));
            p.SW.WriteLine("</color>");
            p.SW.WriteLine("</PolyStyle>");

            p.SW.WriteLine("</Style>");
        }
        void ExportLookAt(ExportParams p)
        {
            p.SW.WriteLine("<LookAt>");

            p.SW.Write("<longitude>");
            // The view centres on the first data row, so that row must have both coordinate
            // columns.
            p.SW.Write(Results[ResultsRowOffset + 1][DataTracks[1].DataIndex]);
            p.SW.WriteLine("</longitude>");

            p.SW.Write("<latitude>");
            p.SW.Write(Results[ResultsRowOffset + 1][DataTracks[0].DataIndex]);
            p.SW.WriteLine("</latitude>");

            p.SW.WriteLine("<range>1300</range>");

            p.SW.WriteLine("</LookAt>");
        }
        void ExportFlightSplitData(ExportParams p, FlightSplit fs)
        {
            int linesused = 0;

            p.SW.WriteLine("<Placemark>");

            //Split kind of data
            p.SW.WriteLine("<name>" + HTMLEntities(fs.Title) + "</name>");
            p.SW.Write("<styleUrl>#");
            p.SW.Write(FlightSplitStyleName(fs));
            p.SW.WriteLine("</styleUrl>");
            p.SW.WriteLine("<LineString>");
            p.SW.WriteLine("<extrude>1</extrude>");
            p.SW.WriteLine("<tessellate>1</tessellate>");
            p.SW.Write("<altitudeMode>");
            // Without an altitude track, points are clamped to the ground, so no height value is
            // needed.
            if (p.AltCol == -1) //clamped
                p.SW.Write("clampToGround");
            else
                p.SW.Write("absolute");
            p.SW.WriteLine("</altitudeMode>");

            p.SW.WriteLine("<coordinates>");
            // Rows are assumed to be grouped by split in file order; a split whose rows come later
            // in the file than the next split's rows gets only the rows up to the first mismatch.
            for (int r = p.LastResultID; r < Results.Count; r++)
            {
                ResultRow rr = Results[r];
                // Rows shorter than the widest row are skipped outright, even if their latitude
                // and longitude columns are present.
                if (InvalidExportRow(p, rr))
                {
                    AddExportLogLine("Result #" + r.ToString() + " is invalid. Skipping...");
                    continue;
                }
                p.SW.WriteLine(CoordLine(p, rr));
                p.LastResultID = r;
                p.ResultLinesUsed++;
                linesused++;

                // The row that belongs to the next split is still written as this split's last
                // point so adjacent lines join up, but it is not counted, and LastResultID stays
                // on it so the next split starts from the same row.
                if (rr.FlightSplitID != fs.Number)
                {
                    p.ResultLinesUsed--;
                    linesused--;
                    break;
                }
                
            }
            p.SW.WriteLine("</coordinates>");
            p.SW.WriteLine("</LineString>");

            p.SW.WriteLine("</Placemark>");

            AddExportLogLine("\t" + linesused.ToString() + " rows used.");
            // Beyond this many points in one line, display problems are reported as possible.
            if (linesused > 32768)
                AddExportLogLine("More than 32768 points - Google Earth may not display correctly.");
        }
        void ExportAdditionalTracks(ExportParams p)
        {
            //First get tracks which qualify for extraction
            //Exclude lat, long, and alt for simplicity
            List<DataTrack> tracks = new List<DataTrack>();
            // Tracks 0 and 1 are latitude and longitude, which are already written as coordinates.
            for (int i = 2; i < DataTracks.Count; i++)
            {
                DataTrack dt = DataTracks[i];
                if (dt.Title == Constants.AltitudeFeet || dt.Title == Constants.AltitudeMetres)
                    continue;
                tracks.Add(dt);
            }
            //Then if none, skip
            if (tracks.Count == 0)
                return;

            //First make the schema
            p.SW.WriteLine("<Schema id=\"schema\">");
            foreach (DataTrack dt in tracks)
            {
                //<gx:SimpleArrayField name="Speed" type="float">
                //  <displayName>Speed</displayName>
                //</gx:SimpleArrayField>
                p.SW.Write("<gx:SimpleArrayField name=\"");
                // Titles are escaped because they go into an attribute and into element text.
                p.SW.Write(HTMLEntities(dt.Title));
                p.SW.WriteLine("\" type=\"float\">");

                p.SW.Write("<displayName>");
                p.SW.Write(HTMLEntities(dt.Title));
                p.SW.WriteLine("</displayName>");

                p.SW.WriteLine("</gx:SimpleArrayField>");
            }
            p.SW.WriteLine("</Schema>");
            p.SW.WriteLine("<Folder>");
            p.SW.WriteLine("<name>Flight Profile</name>");
            p.SW.WriteLine("<Placemark>");
            p.SW.WriteLine("<name>2011-01-01</name>"); //Shrug.
            p.SW.WriteLine("<styleUrl>#multitrack</styleUrl>");
            p.SW.WriteLine("<gx:Track>");
            ExportTimestampCoords(p);
            p.SW.WriteLine("<ExtendedData>");
            p.SW.WriteLine("<SchemaData schemaURL=\"#schema\">");
            foreach (DataTrack dt in tracks)
            {
                AddExportLogLine("Exporting additional track \"" + dt.Title + "\"...");
                ExportDataTrack(p, dt);
            }
            p.SW.WriteLine("</SchemaData>");
            p.SW.WriteLine("</ExtendedData>");
            p.SW.WriteLine("</gx:Track>");
            p.SW.WriteLine("</Placemark>");
            p.SW.WriteLine("</Folder>");

            AddExportLogLine("Additional tracks exported.");
            AddExportLogLine("");
        }
        void ExportDataTrack(ExportParams p, DataTrack dt)
        {
            //<gx:SimpleArrayData name="Speed">
            //  <gx:value>0.0</gx:value>
            //  <gx:value>1.2211296554626806</gx:value>
            //</gx:SimpleArrayData>
            p.SW.Write("<gx:SimpleArrayData name=\"");
            p.SW.Write(HTMLEntities(dt.Title));
            p.SW.WriteLine("\">");

            //We have to match the data number at what the track has, if unavailable then 0 or "" (for non-numeric)
            // One value for each point of the track.
            foreach (ResultRow rr in UsedRows(p))
            {
                p.SW.Write("<gx:value>");
                if (dt.DataIndex < 0 || rr.Text.Count <= dt.DataIndex) //The row doesn't have that column, or the track's column is "None"
                    p.SW.Write(""); //For non-numeric should be blank for planned GE, numeric shouldn't throw too many errors either...
                else
                    p.SW.Write(rr[dt.DataIndex]);
                p.SW.WriteLine("</gx:value>");
            }

            p.SW.WriteLine("</gx:SimpleArrayData>");
        }
        void ExportTimestampCoords(ExportParams p)
        {
            //It's a bit artificial, but whatever - it's fake data on a gimmicky export.
            //Besides, it's UTC. There's no DST in UTC, and what year the data actually
            //comes from is anyone's guess.
            DateTime baseTime = new DateTime(2011, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            //Because of how gx:Track works, it's necessary to repeat this section for each track whether the tracks change or not.
            int i = 0;
            foreach (ResultRow rr in UsedRows(p))
            {
                p.SW.Write("<when>");
                // Each point is one second after the previous one, starting from a fixed UTC base;
                // "s" gives the sortable form without a zone, hence the literal Z.
                p.SW.Write(baseTime.AddSeconds(i).ToString("s"));
                p.SW.WriteLine("Z</when>");

                p.SW.Write("<gx:coord>");
                p.SW.Write(CoordLine(p, rr, " "));
                p.SW.WriteLine("</gx:coord>");
                i++;
            }
        }

        /// <summary>
        /// A row shorter than the widest row, or with a blank latitude or longitude, is left out of the export.
        /// </summary>
        bool InvalidExportRow(ExportParams p, ResultRow rr)
        {
            return rr.Text.Count < MaxColumns || rr.Text[p.LongCol].Trim().Length == 0 || rr.Text[p.LatCol].Trim().Length == 0;
        }
        /// <summary>
        /// The rows that the lines used, in order: the first ResultLinesUsed rows below the header row that are not invalid.
        /// </summary>
        IEnumerable<ResultRow> UsedRows(ExportParams p)
        {
            long used = 0;
            for (int r = ResultsRowOffset + 1; r < p.NumResults && used < p.ResultLinesUsed; r++)
            {
                if (InvalidExportRow(p, Results[r]))
                    continue;
                used++;
                yield return Results[r];
            }
        }
        string FlightSplitStyleName(FlightSplit fs)
        {
            return "fs_" + fs.Number.ToString() + "_" + XMLise(fs.Title);
        }
        string DataTrackName(DataTrack dt)
        {
            return "dt_" + dt.DataIndex.ToString() + "_" + XMLise(dt.Title);
        }
        string CoordLine(ExportParams p, ResultRow rr, string Separator = CSVSeparator)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(rr.Text[p.LongCol]);
            sb.Append(Separator);
            sb.Append(rr.Text[p.LatCol]);
            if (p.AltCol >= 0)
            {
                sb.Append(Separator);
                double alt = double.NaN;
                // An altitude that is unparsable or NaN is written as 100 instead of failing the
                // export.
                // The file's numbers, and KML's, use a decimal point whatever the system's locale.
                if (!double.TryParse(rr.Text[p.AltCol], NumberStyles.Float, CultureInfo.InvariantCulture, out alt) || double.IsNaN(alt))
                    sb.Append("100"); //Bogus - just use 100m
                else
                    sb.Append((alt * p.AltFactor).ToString(CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }
        void ExportPlacemarks(ExportParams p)
        {
            AddExportLogLine("Exporting placemarks...");
            //We do this in another <Folder>, which means we have to ensure at least one point is checked
            //Hence this long loop.
            bool anyChecked = false;
            for (int i = ResultsRowOffset + 1; i < Results.Count; i++)
            {
                if (Results[i].Checked)
                {
                    anyChecked = true;
                    break;
                }
            }

            if (!anyChecked)
                return;

            p.SW.WriteLine("<Folder>");
            p.SW.WriteLine("<name>Checked points</name>");

            uint count = 0;
            for (int i = ResultsRowOffset + 1; i < Results.Count; i++)
            {
                ResultRow rr = Results[i];
                if (!rr.Checked)
                    continue;

                p.SW.WriteLine("<Placemark>");

                //Add descriptions
                p.SW.WriteLine("<description>");
                p.SW.WriteLine("<![CDATA[");
                foreach (DataTrack dt in DataTracks)
                {
                    p.SW.Write("<b>");
                    p.SW.Write(HTMLEntities(dt.Title));
                    p.SW.Write("</b>: ");
                    // A track with no source column (DataIndex -1), or past the row's end, has no value.
                    if (dt.DataIndex >= 0 && dt.DataIndex < rr.Count)
                        p.SW.Write(HTMLEntities(rr[dt.DataIndex]));
                    p.SW.WriteLine("<br />");
                }
                p.SW.WriteLine("]]>");
                p.SW.WriteLine("</description>");

                //Co-ords!
                p.SW.WriteLine("<Point>");
                p.SW.WriteLine("<altitudeMode>absolute</altitudeMode>");
                p.SW.Write("<coordinates>");
                p.SW.Write(CoordLine(p, rr));
                p.SW.WriteLine("</coordinates>");
                p.SW.WriteLine("</Point>");
                //End placemark
                p.SW.WriteLine("</Placemark>");

                count++;
            }

            p.SW.WriteLine("</Folder>");

            AddExportLogLine(count.ToString() + " placemarks exported.");
            AddExportLogLine("");
        }

        private void bwExport_DoWork(object sender, DoWorkEventArgs e)
        {
            AddExportLogLine("Conversion process started.");
            AddExportLogLine("");

            ExportParams p = (ExportParams)e.Argument;

            p.SW = new StreamWriter(p.Filename, false);

            try
            {
                //axiomatic initialisation
                p.Timestamp = 0;
                // Export starts at the first row below the header row, so every split scans forward
                // from here; each split resumes from where the previous one stopped.
                p.LastResultID = ResultsRowOffset + 1; //All points from here to the end are in the FlightSplits[0]

                //Known data indexes
                p.LatCol = DataTracks[0].DataIndex;
                p.LongCol = DataTracks[1].DataIndex;
                p.AltCol = -1;
                p.AltFactor = 1.0;
                // The first altitude track found sets the column and the unit factor, e.g. 1000 ft
                // becomes 304.8 m.
                foreach (DataTrack dt in DataTracks)
                {
                    if (dt.Title == Constants.AltitudeFeet)
                    {
                        // Feet are converted to metres.
                        p.AltFactor = 0.3048; //1 foot = 0.3048 metres
                    }
                    else if (dt.Title == Constants.AltitudeMetres)
                    {
                        p.AltFactor = 1.0;
                    }
                    else
                    {
                        continue;
                    }

                    p.AltCol = dt.DataIndex;
                    break;
                }

                //Write file
                p.SW.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                p.SW.Write("<kml xmlns=\"http://www.opengis.net/kml/2.2\" ");
                p.SW.WriteLine("xmlns:gx=\"http://www.google.com/kml/ext/2.2\">");
                p.SW.WriteLine("<Document>");
                p.SW.WriteLine("<name>Flight Path</name>");
                p.SW.WriteLine("<snippet>");
                p.SW.Write("Created with the BRAVONO ");
                p.SW.Write(Constants.MainFormTitle);
                p.SW.Write(" at ");
                p.SW.WriteLine(DateTime.Now.ToString());
                p.SW.WriteLine("</snippet>");

                AddExportLogLine("Exporting flight split styles...");
                //A common style for all the flight splits relevant to this operation
                p.SW.WriteLine("<Style id=\"multitrack\">");
                p.SW.WriteLine("<IconStyle><Icon/></IconStyle>");
                p.SW.WriteLine("<LabelStyle><scale>0</scale></LabelStyle>");
                p.SW.WriteLine("</Style>");

                //All flightsplit styles
                foreach (FlightSplit fs in FlightSplits)
                {
                    ExportFlightSplitStyle(p, fs);
                }
                AddExportLogLine("Flight split styles exported.");
                AddExportLogLine("");

                //Place search
                ExportLookAt(p);

                //Export every flight split
                foreach (FlightSplit fs in FlightSplits)
                {
                    AddExportLogLine("Exporting data for split \"" + fs.Title + "\"...");
                    ExportFlightSplitData(p, fs);
                }
                AddExportLogLine("All flight split data exported.");
                AddExportLogLine("");

                //Before you can export data tracks, you gotta make sure any time-based tracks are set up!

                //DataTrack indexes start at 2: the first two are known, others can be altitude
                //Export data tracks
                ExportAdditionalTracks(p);

                //Export extra placemark points
                ExportPlacemarks(p);

                //End
                p.SW.WriteLine("</Document>");
                p.SW.WriteLine("</kml>");
                p.SW.Flush();
                p.SW.Close();
                p.SW = null;
            }
            finally
            {
                // A failed export still closes its file, so it is not left open and unflushed.
                if (p.SW != null)
                    p.SW.Close();
            }

            AddExportLogLine(p.ResultLinesUsed.ToString() + " rows used.");
            // Spaces are shown encoded as %20 in the log.
            AddExportLogLine("KML saved to " + p.Filename.Replace(" ", "%20"));
            
            AddExportLogLine("");
            AddExportLogLine("Done.");
            bwExport.ReportProgress(0);
        }
        private void bwExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbProgress.Value = e.ProgressPercentage;
        }
        private void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            butExport.Enabled = true;
            // On cancellation the progress bar is left as it is.
            if (e.Cancelled)
            {
                return;
            }
            else if (e.Error != null)
            {
                MessageBox.Show("An error occurred while trying to export the file:" + Environment.NewLine + e.Error.Message,
                    "Error occurred", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            pbProgress.Value = 0;
        }

        #endregion

        //Right click interface
        #region Context Menu

        private void lvData_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListViewItem current = lvData.FocusedItem;
                if (current != null)
                {
                    //Also make sure the click is on the focused item
                    if (current.Bounds.Contains(e.Location))
                        cmsData.Show(Cursor.Position);
                }
            }
        }
        private void lvData_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Apps && lvData.FocusedItem != null)
                cmsData.Show(lvData.Parent.PointToScreen(lvData.Location));
        }
        private void lvData_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // List view item 0 maps to the row after the header row, e.g. with 2 header lines item
            // 0 is Results[3].
            int i = CalculateResultIndex(e.Index);
            Results[i].Checked = (e.NewValue == CheckState.Checked);
        }

        private void lvData_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            int result = CalculateResultIndex(e.ItemIndex);
            if (result >= Results.Count)
            {
                e.Item = null;
                return;
            }
            ResultRow rr = Results[result];
            ListViewItem lvi = new ListViewItem();

            lvi.Checked = rr.Checked;

            lvi.SubItems[0].Text = rr.FlightSplitID.ToString();

            lvi.SubItems.Add(e.ItemIndex.ToString());

            //Defaults
            for (int i = 0; i < MaxColumns; i++)
                lvi.SubItems.Add("");

            //Actual data
            for (int i = 0; i < rr.Count; i++)
                lvi.SubItems[i + 2].Text = rr[i];

            e.Item = lvi;
        }

        private void cmsData_Opening(object sender, CancelEventArgs e)
        {
            //Right click contextual menu has a different split option for each split
            //which represents whether it's CURRENTLY at that split
            mnuData_InsertSplit.DropDownItems.Clear();

            ToolStripMenuItem[] tsmis;

            tsmis = new ToolStripMenuItem[FlightSplits.Count];
            for (int i = 0; i < FlightSplits.Count; i++)
                tsmis[i] = new ToolStripMenuItem(FlightSplits[i].Title, null, mnuData_InsertSplit_Click) { Tag = FlightSplits[i].Number };

            mnuData_InsertSplit.DropDownItems.AddRange(tsmis);

            mnuData_SplitSelected.DropDownItems.Clear();

            tsmis = new ToolStripMenuItem[FlightSplits.Count];
            for (int i = 0; i < FlightSplits.Count; i++)
                tsmis[i] = new ToolStripMenuItem(FlightSplits[i].Title, null, mnuData_SplitSelected_Click) { Tag = FlightSplits[i].Number };

            mnuData_SplitSelected.DropDownItems.AddRange(tsmis);
        }
        private void mnuData_SelectAll_Click(object sender, EventArgs e)
        {
            lvData.SelectAll();
        }
        private void mnuData_CheckAll_Click(object sender, EventArgs e)
        {
            foreach (ResultRow rr in Results)
                rr.Checked = true;
            lvData.Invalidate();
        }
        private void mnuData_UncheckAll_Click(object sender, EventArgs e)
        {
            foreach (ResultRow rr in Results)
                rr.Checked = false;
            lvData.Invalidate();
        }
        private void mnuData_InsertSplit_Click(object sender, EventArgs e)
        {
            if (lvData.SelectedIndices.Count == 0)
                return; //None selected

            int item = CalculateResultIndex(lvData.SelectedIndices[0]);
            int fs = (int)((ToolStripMenuItem)sender).Tag;

            // Assigns the chosen split to the selected row and every row after it.
            for (int i = item; i < Results.Count; i++)
                Results[i].FlightSplitID = fs;

            lvData.Invalidate();
        }
        private void mnuData_SplitSelected_Click(object sender, EventArgs e)
        {
            if (lvData.SelectedIndices.Count == 0)
                return;

            int fs = (int)((ToolStripMenuItem)sender).Tag;
            for (int i = 0; i < lvData.SelectedIndices.Count; i++)
            {
                int item = CalculateResultIndex(lvData.SelectedIndices[i]);
                Results[item].FlightSplitID = fs;
            }
            lvData.Invalidate();
        }

        private void mnuData_DeleteRow_Click(object sender, EventArgs e)
        {
            int[] selected = new int[lvData.SelectedIndices.Count];
            lvData.SelectedIndices.CopyTo(selected, 0);
            if (selected.Length == 0)
                return;

            lvData.BeginUpdate();
            for (int i = 0; i < selected.Length; i++)
            {
                // Each RemoveAt shifts later rows down by one, so subtracting i keeps the
                // remaining indices aligned; this relies on SelectedIndices being in ascending
                // order.
                int result = selected[i] + ResultsRowOffset + 1 - i;
                //Removing decrements numbers 
                Results.RemoveAt(result);
            }
            lvData.EndUpdate();
            UpdateAll();
        }
        #endregion

    }
}
