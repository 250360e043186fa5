namespace KMLCreator
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.MenuStrip menuStrip;
            System.Windows.Forms.ToolStripMenuItem mnuTools;
            System.Windows.Forms.ToolStripMenuItem mnuTools_Reset;
            System.Windows.Forms.ToolStripSeparator mnuTools_Sep1;
            System.Windows.Forms.ToolStripMenuItem mnuTools_Quit;
            System.Windows.Forms.ToolStripMenuItem mnuHelp;
            System.Windows.Forms.ToolStripMenuItem mnuHelp_Help;
            System.Windows.Forms.ToolStripMenuItem mnuHelp_About;
            System.Windows.Forms.ToolStripMenuItem mnuData_SelectAll;
            System.Windows.Forms.ToolStripSeparator mnuData_Sep1;
            System.Windows.Forms.Label lblSelectFile;
            System.Windows.Forms.Button butTrack_Remove;
            System.Windows.Forms.Button butTrack_Add;
            System.Windows.Forms.Label lblDataTracks;
            System.Windows.Forms.Button butSplit_Remove;
            System.Windows.Forms.Button butSplit_Add;
            System.Windows.Forms.Label lblHeaderLines;
            System.Windows.Forms.Label lblSplitProperties;
            System.Windows.Forms.Label lblDataHeader;
            System.Windows.Forms.ToolStripMenuItem mnuData_CheckAll;
            System.Windows.Forms.ToolStripMenuItem mnuData_UncheckAll;
            System.Windows.Forms.ToolStripSeparator mnuData_Sep2;
            System.Windows.Forms.ToolStripMenuItem mnuData_DeleteRow;
            System.Windows.Forms.Button butTrack_AddAltitude;
            System.Windows.Forms.Label lblDataInfo;
            System.Windows.Forms.ColumnHeader chSplitNumber;
            System.Windows.Forms.ColumnHeader chSplitLine;
            System.Windows.Forms.ColumnHeader chSplitFill;
            System.Windows.Forms.ListViewGroup lvgOne = new System.Windows.Forms.ListViewGroup("Split one", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mnuData_InsertSplit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuData_SplitSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.tabImport = new System.Windows.Forms.TabPage();
            this.butImport = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.butSelectFile = new System.Windows.Forms.Button();
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.tabDataAdjustment = new System.Windows.Forms.TabPage();
            this.tabExport = new System.Windows.Forms.TabPage();
            this.txtExport = new System.Windows.Forms.TextBox();
            this.butExport = new System.Windows.Forms.Button();
            this.cmsData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.dlgImport = new System.Windows.Forms.OpenFileDialog();
            this.dlgExport = new System.Windows.Forms.SaveFileDialog();
            this.ttToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.bwImport = new System.ComponentModel.BackgroundWorker();
            this.bwExport = new System.ComponentModel.BackgroundWorker();
            this.spcContainer = new System.Windows.Forms.SplitContainer();
            this.tbcTabs = new System.Windows.Forms.TabControl();
            this.lblStatistics = new System.Windows.Forms.Label();
            this.lvTracks = new ListViewMk2();
            this.chTrackTitle = new System.Windows.Forms.ColumnHeader();
            this.chTrackColumn = new System.Windows.Forms.ColumnHeader();
            this.lvSplits = new ListViewMk2();
            this.chSplitTitle = new System.Windows.Forms.ColumnHeader();
            this.nudHeaderLines = new NumericUpDownMk2();
            this.lvData = new ListViewMk2();
            menuStrip = new System.Windows.Forms.MenuStrip();
            mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            mnuTools_Reset = new System.Windows.Forms.ToolStripMenuItem();
            mnuTools_Sep1 = new System.Windows.Forms.ToolStripSeparator();
            mnuTools_Quit = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelp_Help = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelp_About = new System.Windows.Forms.ToolStripMenuItem();
            mnuData_SelectAll = new System.Windows.Forms.ToolStripMenuItem();
            mnuData_Sep1 = new System.Windows.Forms.ToolStripSeparator();
            lblSelectFile = new System.Windows.Forms.Label();
            butTrack_Remove = new System.Windows.Forms.Button();
            butTrack_Add = new System.Windows.Forms.Button();
            lblDataTracks = new System.Windows.Forms.Label();
            butSplit_Remove = new System.Windows.Forms.Button();
            butSplit_Add = new System.Windows.Forms.Button();
            lblHeaderLines = new System.Windows.Forms.Label();
            lblSplitProperties = new System.Windows.Forms.Label();
            lblDataHeader = new System.Windows.Forms.Label();
            mnuData_CheckAll = new System.Windows.Forms.ToolStripMenuItem();
            mnuData_UncheckAll = new System.Windows.Forms.ToolStripMenuItem();
            mnuData_Sep2 = new System.Windows.Forms.ToolStripSeparator();
            mnuData_DeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            butTrack_AddAltitude = new System.Windows.Forms.Button();
            lblDataInfo = new System.Windows.Forms.Label();
            chSplitNumber = new System.Windows.Forms.ColumnHeader();
            chSplitLine = new System.Windows.Forms.ColumnHeader();
            chSplitFill = new System.Windows.Forms.ColumnHeader();
            menuStrip.SuspendLayout();
            this.tabImport.SuspendLayout();
            this.tabDataAdjustment.SuspendLayout();
            this.tabExport.SuspendLayout();
            this.cmsData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcContainer)).BeginInit();
            this.spcContainer.Panel1.SuspendLayout();
            this.spcContainer.Panel2.SuspendLayout();
            this.spcContainer.SuspendLayout();
            this.tbcTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeaderLines)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mnuTools,
            mnuHelp});
            menuStrip.Location = new System.Drawing.Point(0, 0);
            menuStrip.Name = "menuStrip";
            menuStrip.Size = new System.Drawing.Size(752, 24);
            menuStrip.TabIndex = 0;
            menuStrip.Text = "menuStrip1";
            // 
            // mnuTools
            // 
            mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mnuTools_Reset,
            mnuTools_Sep1,
            mnuTools_Quit});
            mnuTools.Name = "mnuTools";
            mnuTools.Size = new System.Drawing.Size(48, 20);
            mnuTools.Text = "&Tools";
            // 
            // mnuTools_Reset
            // 
            mnuTools_Reset.Name = "mnuTools_Reset";
            mnuTools_Reset.Size = new System.Drawing.Size(139, 22);
            mnuTools_Reset.Text = "Reset";
            mnuTools_Reset.Click += new System.EventHandler(this.mnuTools_Reset_Click);
            // 
            // mnuTools_Sep1
            // 
            mnuTools_Sep1.Name = "mnuTools_Sep1";
            mnuTools_Sep1.Size = new System.Drawing.Size(136, 6);
            // 
            // mnuTools_Quit
            // 
            mnuTools_Quit.Name = "mnuTools_Quit";
            mnuTools_Quit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            mnuTools_Quit.Size = new System.Drawing.Size(139, 22);
            mnuTools_Quit.Text = "&Quit";
            mnuTools_Quit.Click += new System.EventHandler(this.mnuTools_Quit_Click);
            // 
            // mnuHelp
            // 
            mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mnuHelp_Help,
            mnuHelp_About});
            mnuHelp.Name = "mnuHelp";
            mnuHelp.Size = new System.Drawing.Size(44, 20);
            mnuHelp.Text = "&Help";
            // 
            // mnuHelp_Help
            // 
            mnuHelp_Help.Name = "mnuHelp_Help";
            mnuHelp_Help.ShortcutKeys = System.Windows.Forms.Keys.F1;
            mnuHelp_Help.Size = new System.Drawing.Size(126, 22);
            mnuHelp_Help.Text = "Help";
            mnuHelp_Help.Click += new System.EventHandler(this.mnuHelp_Help_Click);
            // 
            // mnuHelp_About
            // 
            mnuHelp_About.Name = "mnuHelp_About";
            mnuHelp_About.Size = new System.Drawing.Size(126, 22);
            mnuHelp_About.Text = "&About";
            mnuHelp_About.Click += new System.EventHandler(this.mnuHelp_About_Click);
            // 
            // mnuData_SelectAll
            // 
            mnuData_SelectAll.Name = "mnuData_SelectAll";
            mnuData_SelectAll.Size = new System.Drawing.Size(192, 22);
            mnuData_SelectAll.Text = "Select &all";
            mnuData_SelectAll.Click += new System.EventHandler(this.mnuData_SelectAll_Click);
            // 
            // mnuData_Sep1
            // 
            mnuData_Sep1.Name = "mnuData_Sep1";
            mnuData_Sep1.Size = new System.Drawing.Size(189, 6);
            // 
            // lblSelectFile
            // 
            lblSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            lblSelectFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblSelectFile.Location = new System.Drawing.Point(6, 3);
            lblSelectFile.Name = "lblSelectFile";
            lblSelectFile.Size = new System.Drawing.Size(265, 16);
            lblSelectFile.TabIndex = 0;
            lblSelectFile.Text = "Select File:";
            // 
            // butTrack_Remove
            // 
            butTrack_Remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            butTrack_Remove.Location = new System.Drawing.Point(196, 259);
            butTrack_Remove.Name = "butTrack_Remove";
            butTrack_Remove.Size = new System.Drawing.Size(75, 23);
            butTrack_Remove.TabIndex = 17;
            butTrack_Remove.Text = "Remove";
            this.ttToolTip.SetToolTip(butTrack_Remove, "Remove the selected data track");
            butTrack_Remove.UseVisualStyleBackColor = true;
            butTrack_Remove.Click += new System.EventHandler(this.butTrack_Remove_Click);
            // 
            // butTrack_Add
            // 
            butTrack_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            butTrack_Add.Location = new System.Drawing.Point(115, 259);
            butTrack_Add.Name = "butTrack_Add";
            butTrack_Add.Size = new System.Drawing.Size(75, 23);
            butTrack_Add.TabIndex = 16;
            butTrack_Add.Text = "Add Data";
            this.ttToolTip.SetToolTip(butTrack_Add, "Add a new data track");
            butTrack_Add.UseVisualStyleBackColor = true;
            butTrack_Add.Click += new System.EventHandler(this.butTrack_Add_Click);
            // 
            // lblDataTracks
            // 
            lblDataTracks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            lblDataTracks.Location = new System.Drawing.Point(6, 84);
            lblDataTracks.Name = "lblDataTracks";
            lblDataTracks.Size = new System.Drawing.Size(265, 16);
            lblDataTracks.TabIndex = 14;
            lblDataTracks.Text = "Data tracks:";
            lblDataTracks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // butSplit_Remove
            // 
            butSplit_Remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            butSplit_Remove.Location = new System.Drawing.Point(196, 460);
            butSplit_Remove.Name = "butSplit_Remove";
            butSplit_Remove.Size = new System.Drawing.Size(75, 23);
            butSplit_Remove.TabIndex = 10;
            butSplit_Remove.Text = "Remove";
            this.ttToolTip.SetToolTip(butSplit_Remove, "Remove the selected split");
            butSplit_Remove.UseVisualStyleBackColor = true;
            butSplit_Remove.Click += new System.EventHandler(this.butSplit_Remove_Click);
            // 
            // butSplit_Add
            // 
            butSplit_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            butSplit_Add.Location = new System.Drawing.Point(115, 460);
            butSplit_Add.Name = "butSplit_Add";
            butSplit_Add.Size = new System.Drawing.Size(75, 23);
            butSplit_Add.TabIndex = 9;
            butSplit_Add.Text = "Add";
            this.ttToolTip.SetToolTip(butSplit_Add, "Add a new split");
            butSplit_Add.UseVisualStyleBackColor = true;
            butSplit_Add.Click += new System.EventHandler(this.butSplit_Add_Click);
            // 
            // lblHeaderLines
            // 
            lblHeaderLines.Location = new System.Drawing.Point(6, 59);
            lblHeaderLines.Name = "lblHeaderLines";
            lblHeaderLines.Size = new System.Drawing.Size(86, 20);
            lblHeaderLines.TabIndex = 0;
            lblHeaderLines.Text = "Header lines:";
            lblHeaderLines.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSplitProperties
            // 
            lblSplitProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            lblSplitProperties.Location = new System.Drawing.Point(6, 285);
            lblSplitProperties.Name = "lblSplitProperties";
            lblSplitProperties.Size = new System.Drawing.Size(265, 16);
            lblSplitProperties.TabIndex = 7;
            lblSplitProperties.Text = "Split properties:";
            lblSplitProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataHeader
            // 
            lblDataHeader.Dock = System.Windows.Forms.DockStyle.Top;
            lblDataHeader.Location = new System.Drawing.Point(0, 0);
            lblDataHeader.Name = "lblDataHeader";
            lblDataHeader.Size = new System.Drawing.Size(463, 16);
            lblDataHeader.TabIndex = 0;
            lblDataHeader.Text = "Loaded data:";
            // 
            // mnuData_CheckAll
            // 
            mnuData_CheckAll.Name = "mnuData_CheckAll";
            mnuData_CheckAll.Size = new System.Drawing.Size(192, 22);
            mnuData_CheckAll.Text = "&Check all";
            mnuData_CheckAll.Click += new System.EventHandler(this.mnuData_CheckAll_Click);
            // 
            // mnuData_UncheckAll
            // 
            mnuData_UncheckAll.Name = "mnuData_UncheckAll";
            mnuData_UncheckAll.Size = new System.Drawing.Size(192, 22);
            mnuData_UncheckAll.Text = "&Uncheck all";
            mnuData_UncheckAll.Click += new System.EventHandler(this.mnuData_UncheckAll_Click);
            // 
            // mnuData_Sep2
            // 
            mnuData_Sep2.Name = "mnuData_Sep2";
            mnuData_Sep2.Size = new System.Drawing.Size(189, 6);
            // 
            // mnuData_DeleteRow
            // 
            mnuData_DeleteRow.Name = "mnuData_DeleteRow";
            mnuData_DeleteRow.Size = new System.Drawing.Size(192, 22);
            mnuData_DeleteRow.Text = "Delete row(s)";
            mnuData_DeleteRow.Click += new System.EventHandler(this.mnuData_DeleteRow_Click);
            // 
            // butTrack_AddAltitude
            // 
            butTrack_AddAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            butTrack_AddAltitude.Location = new System.Drawing.Point(34, 259);
            butTrack_AddAltitude.Name = "butTrack_AddAltitude";
            butTrack_AddAltitude.Size = new System.Drawing.Size(75, 23);
            butTrack_AddAltitude.TabIndex = 18;
            butTrack_AddAltitude.Text = "Add Altitude";
            this.ttToolTip.SetToolTip(butTrack_AddAltitude, "Add the Altitude track");
            butTrack_AddAltitude.UseVisualStyleBackColor = true;
            butTrack_AddAltitude.Click += new System.EventHandler(this.butTrack_AddAltitude_Click);
            // 
            // lblDataInfo
            // 
            lblDataInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            lblDataInfo.Location = new System.Drawing.Point(6, 4);
            lblDataInfo.Name = "lblDataInfo";
            lblDataInfo.Size = new System.Drawing.Size(265, 54);
            lblDataInfo.TabIndex = 19;
            lblDataInfo.Text = "Double click on a title to edit/connect data.\r\nAdd and select a split to adjust which split data rows are assigned to.";
            // 
            // mnuData_InsertSplit
            // 
            this.mnuData_InsertSplit.Name = "mnuData_InsertSplit";
            this.mnuData_InsertSplit.Size = new System.Drawing.Size(192, 22);
            this.mnuData_InsertSplit.Text = "S&plit this row and after";
            // 
            // mnuData_SplitSelected
            // 
            this.mnuData_SplitSelected.Name = "mnuData_SplitSelected";
            this.mnuData_SplitSelected.Size = new System.Drawing.Size(192, 22);
            this.mnuData_SplitSelected.Text = "Sp&lit selected";
            // 
            // tabImport
            // 
            this.tabImport.Controls.Add(this.butImport);
            this.tabImport.Controls.Add(this.lblInfo);
            this.tabImport.Controls.Add(lblSelectFile);
            this.tabImport.Controls.Add(this.butSelectFile);
            this.tabImport.Controls.Add(this.txtFilename);
            this.tabImport.Location = new System.Drawing.Point(4, 22);
            this.tabImport.Name = "tabImport";
            this.tabImport.Padding = new System.Windows.Forms.Padding(3);
            this.tabImport.Size = new System.Drawing.Size(277, 489);
            this.tabImport.TabIndex = 0;
            this.tabImport.Text = "Select CSV";
            this.tabImport.UseVisualStyleBackColor = true;
            // 
            // butImport
            // 
            this.butImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butImport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.butImport.Location = new System.Drawing.Point(6, 48);
            this.butImport.Name = "butImport";
            this.butImport.Size = new System.Drawing.Size(265, 23);
            this.butImport.TabIndex = 3;
            this.butImport.Text = "Import";
            this.ttToolTip.SetToolTip(this.butImport, "Import the data from the selected file");
            this.butImport.UseVisualStyleBackColor = true;
            this.butImport.Click += new System.EventHandler(this.butImport_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.Location = new System.Drawing.Point(6, 74);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(265, 412);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "[Runtime Loaded]";
            // 
            // butSelectFile
            // 
            this.butSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butSelectFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.butSelectFile.Location = new System.Drawing.Point(247, 22);
            this.butSelectFile.Name = "butSelectFile";
            this.butSelectFile.Size = new System.Drawing.Size(24, 20);
            this.butSelectFile.TabIndex = 2;
            this.butSelectFile.Text = "...";
            this.ttToolTip.SetToolTip(this.butSelectFile, "Open a file browser window to select the input file");
            this.butSelectFile.UseVisualStyleBackColor = true;
            this.butSelectFile.Click += new System.EventHandler(this.butSelectFile_Click);
            // 
            // txtFilename
            // 
            this.txtFilename.AllowDrop = true;
            this.txtFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilename.Location = new System.Drawing.Point(6, 22);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.Size = new System.Drawing.Size(235, 20);
            this.txtFilename.TabIndex = 1;
            this.ttToolTip.SetToolTip(this.txtFilename, "The CSV file to load");
            this.txtFilename.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtFilename_DragDrop);
            this.txtFilename.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtFilename_DragEnter);
            // 
            // tabDataAdjustment
            // 
            this.tabDataAdjustment.Controls.Add(lblDataInfo);
            this.tabDataAdjustment.Controls.Add(butTrack_AddAltitude);
            this.tabDataAdjustment.Controls.Add(butTrack_Remove);
            this.tabDataAdjustment.Controls.Add(butTrack_Add);
            this.tabDataAdjustment.Controls.Add(this.lvTracks);
            this.tabDataAdjustment.Controls.Add(lblDataTracks);
            this.tabDataAdjustment.Controls.Add(butSplit_Remove);
            this.tabDataAdjustment.Controls.Add(butSplit_Add);
            this.tabDataAdjustment.Controls.Add(this.lvSplits);
            this.tabDataAdjustment.Controls.Add(lblHeaderLines);
            this.tabDataAdjustment.Controls.Add(lblSplitProperties);
            this.tabDataAdjustment.Controls.Add(this.nudHeaderLines);
            this.tabDataAdjustment.Location = new System.Drawing.Point(4, 22);
            this.tabDataAdjustment.Name = "tabDataAdjustment";
            this.tabDataAdjustment.Padding = new System.Windows.Forms.Padding(3);
            this.tabDataAdjustment.Size = new System.Drawing.Size(277, 489);
            this.tabDataAdjustment.TabIndex = 1;
            this.tabDataAdjustment.Text = "Data Setup";
            this.tabDataAdjustment.UseVisualStyleBackColor = true;
            // 
            // tabExport
            // 
            this.tabExport.Controls.Add(this.txtExport);
            this.tabExport.Controls.Add(this.butExport);
            this.tabExport.Location = new System.Drawing.Point(4, 22);
            this.tabExport.Name = "tabExport";
            this.tabExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabExport.Size = new System.Drawing.Size(277, 489);
            this.tabExport.TabIndex = 2;
            this.tabExport.Text = "Create KML";
            this.tabExport.UseVisualStyleBackColor = true;
            // 
            // txtExport
            // 
            this.txtExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExport.Location = new System.Drawing.Point(6, 35);
            this.txtExport.Multiline = true;
            this.txtExport.Name = "txtExport";
            this.txtExport.ReadOnly = true;
            this.txtExport.Size = new System.Drawing.Size(265, 448);
            this.txtExport.TabIndex = 7;
            // 
            // butExport
            // 
            this.butExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butExport.Location = new System.Drawing.Point(6, 6);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(265, 23);
            this.butExport.TabIndex = 6;
            this.butExport.Text = "Export KML File...";
            this.ttToolTip.SetToolTip(this.butExport, "Export the data to KML");
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // cmsData
            // 
            this.cmsData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mnuData_SelectAll,
            mnuData_CheckAll,
            mnuData_UncheckAll,
            mnuData_Sep1,
            this.mnuData_InsertSplit,
            this.mnuData_SplitSelected,
            mnuData_Sep2,
            mnuData_DeleteRow});
            this.cmsData.Name = "cmsData";
            this.cmsData.Size = new System.Drawing.Size(193, 148);
            this.cmsData.Opening += new System.ComponentModel.CancelEventHandler(this.cmsData_Opening);
            // 
            // pbProgress
            // 
            this.pbProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbProgress.Location = new System.Drawing.Point(0, 539);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(752, 23);
            this.pbProgress.TabIndex = 2;
            this.ttToolTip.SetToolTip(this.pbProgress, "Progress on the current operation");
            // 
            // dlgImport
            // 
            this.dlgImport.DefaultExt = "csv";
            this.dlgImport.Filter = "CSV Files|*.csv|All files|*";
            this.dlgImport.Title = "Import from...";
            // 
            // dlgExport
            // 
            this.dlgExport.DefaultExt = "kml";
            this.dlgExport.Filter = "KML Files|*.kml|All files|*";
            this.dlgExport.Title = "Export to...";
            // 
            // bwImport
            // 
            this.bwImport.WorkerReportsProgress = true;
            this.bwImport.WorkerSupportsCancellation = true;
            this.bwImport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwImport_DoWork);
            this.bwImport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwImport_ProgressChanged);
            this.bwImport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwImport_RunWorkerCompleted);
            // 
            // bwExport
            // 
            this.bwExport.WorkerReportsProgress = true;
            this.bwExport.WorkerSupportsCancellation = true;
            this.bwExport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwExport_DoWork);
            this.bwExport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwExport_ProgressChanged);
            this.bwExport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwExport_RunWorkerCompleted);
            // 
            // spcContainer
            // 
            this.spcContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcContainer.Location = new System.Drawing.Point(0, 24);
            this.spcContainer.Name = "spcContainer";
            // 
            // spcContainer.Panel1
            // 
            this.spcContainer.Panel1.Controls.Add(this.tbcTabs);
            this.spcContainer.Panel1MinSize = 224;
            // 
            // spcContainer.Panel2
            // 
            this.spcContainer.Panel2.Controls.Add(this.lvData);
            this.spcContainer.Panel2.Controls.Add(lblDataHeader);
            this.spcContainer.Panel2.Controls.Add(this.lblStatistics);
            this.spcContainer.Size = new System.Drawing.Size(752, 515);
            this.spcContainer.SplitterDistance = 285;
            this.spcContainer.TabIndex = 1;
            // 
            // tbcTabs
            // 
            this.tbcTabs.Controls.Add(this.tabImport);
            this.tbcTabs.Controls.Add(this.tabDataAdjustment);
            this.tbcTabs.Controls.Add(this.tabExport);
            this.tbcTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcTabs.Location = new System.Drawing.Point(0, 0);
            this.tbcTabs.Name = "tbcTabs";
            this.tbcTabs.SelectedIndex = 0;
            this.tbcTabs.Size = new System.Drawing.Size(285, 515);
            this.tbcTabs.TabIndex = 3;
            // 
            // lblStatistics
            // 
            this.lblStatistics.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatistics.Location = new System.Drawing.Point(0, 499);
            this.lblStatistics.Name = "lblStatistics";
            this.lblStatistics.Size = new System.Drawing.Size(463, 16);
            this.lblStatistics.TabIndex = 2;
            this.lblStatistics.Text = "0 records loaded.";
            // 
            // lvTracks
            // 
            this.lvTracks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTracks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTrackTitle,
            this.chTrackColumn});
            this.lvTracks.FullRowSelect = true;
            this.lvTracks.GridLines = true;
            this.lvTracks.HideSelection = false;
            this.lvTracks.Location = new System.Drawing.Point(8, 103);
            this.lvTracks.Name = "lvTracks";
            this.lvTracks.Size = new System.Drawing.Size(263, 150);
            this.lvTracks.TabIndex = 15;
            this.lvTracks.UseCompatibleStateImageBehavior = false;
            this.lvTracks.View = System.Windows.Forms.View.Details;
            this.lvTracks.VirtualMode = true;
            this.lvTracks.ItemActivate += new System.EventHandler(this.lvTracks_ItemActivate);
            this.lvTracks.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvTracks_RetrieveVirtualItem);
            // 
            // chTrackTitle
            // 
            this.chTrackTitle.Text = "Title";
            this.chTrackTitle.Width = 96;
            // 
            // chTrackColumn
            // 
            this.chTrackColumn.Text = "Column";
            this.chTrackColumn.Width = 128;
            // 
            // lvSplits
            // 
            this.lvSplits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSplits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            chSplitNumber,
            this.chSplitTitle,
            chSplitLine,
            chSplitFill});
            this.lvSplits.FullRowSelect = true;
            this.lvSplits.GridLines = true;
            this.lvSplits.HideSelection = false;
            this.lvSplits.Location = new System.Drawing.Point(8, 304);
            this.lvSplits.Name = "lvSplits";
            this.lvSplits.Size = new System.Drawing.Size(263, 150);
            this.lvSplits.TabIndex = 8;
            this.lvSplits.UseCompatibleStateImageBehavior = false;
            this.lvSplits.View = System.Windows.Forms.View.Details;
            this.lvSplits.VirtualMode = true;
            this.lvSplits.ItemActivate += new System.EventHandler(this.lvSplits_ItemActivate);
            this.lvSplits.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvSplits_RetrieveVirtualItem);
            // 
            // chSplitNumber
            // 
            chSplitNumber.Text = "#";
            chSplitNumber.Width = 32;
            // 
            // chSplitTitle
            // 
            this.chSplitTitle.Text = "Title";
            this.chSplitTitle.Width = 128;
            // 
            // chSplitLine
            // 
            chSplitLine.Text = "Line";
            chSplitLine.Width = 48;
            // 
            // chSplitFill
            // 
            chSplitFill.Text = "Fill";
            chSplitFill.Width = 48;
            // 
            // nudHeaderLines
            // 
            this.nudHeaderLines.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudHeaderLines.EnableMouseWheel = false;
            this.nudHeaderLines.InterceptArrowKeys = false;
            this.nudHeaderLines.Location = new System.Drawing.Point(98, 61);
            this.nudHeaderLines.Name = "nudHeaderLines";
            this.nudHeaderLines.Size = new System.Drawing.Size(173, 20);
            this.nudHeaderLines.TabIndex = 1;
            this.ttToolTip.SetToolTip(this.nudHeaderLines, "The number of rows to offset the data");
            this.nudHeaderLines.ValueChanged += new System.EventHandler(this.nudHeaderLines_ValueChanged);
            // 
            // lvData
            // 
            this.lvData.CheckBoxes = true;
            this.lvData.ContextMenuStrip = this.cmsData;
            this.lvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvData.FullRowSelect = true;
            this.lvData.GridLines = true;
            lvgOne.Header = "Split one";
            lvgOne.Name = "lvgOne";
            this.lvData.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            lvgOne});
            this.lvData.HideSelection = false;
            this.lvData.Location = new System.Drawing.Point(0, 16);
            this.lvData.Name = "lvData";
            this.lvData.Size = new System.Drawing.Size(463, 483);
            this.lvData.TabIndex = 1;
            this.ttToolTip.SetToolTip(this.lvData, "The records loaded from the input file");
            this.lvData.UseCompatibleStateImageBehavior = false;
            this.lvData.View = System.Windows.Forms.View.Details;
            this.lvData.VirtualMode = true;
            this.lvData.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvData_ItemCheck);
            this.lvData.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvData_RetrieveVirtualItem);
            this.lvData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvData_KeyUp);
            this.lvData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvData_MouseClick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 562);
            this.Controls.Add(this.spcContainer);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = menuStrip;
            this.MinimumSize = new System.Drawing.Size(512, 512);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "[Runtime Loaded]";
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            this.tabImport.ResumeLayout(false);
            this.tabImport.PerformLayout();
            this.tabDataAdjustment.ResumeLayout(false);
            this.tabExport.ResumeLayout(false);
            this.tabExport.PerformLayout();
            this.cmsData.ResumeLayout(false);
            this.spcContainer.Panel1.ResumeLayout(false);
            this.spcContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcContainer)).EndInit();
            this.spcContainer.ResumeLayout(false);
            this.tbcTabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudHeaderLines)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabPage tabExport;
        private System.Windows.Forms.TabPage tabDataAdjustment;
        private System.Windows.Forms.TabPage tabImport;
        private System.Windows.Forms.SplitContainer spcContainer;
        private System.Windows.Forms.Button butImport;
        private System.Windows.Forms.Button butSelectFile;
        private System.Windows.Forms.TextBox txtFilename;
        private System.Windows.Forms.ProgressBar pbProgress;
        private ListViewMk2 lvData;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.OpenFileDialog dlgImport;
        private System.Windows.Forms.SaveFileDialog dlgExport;
        private System.Windows.Forms.ToolTip ttToolTip;
        private System.ComponentModel.BackgroundWorker bwImport;
        private System.Windows.Forms.Button butExport;
        private System.Windows.Forms.Label lblStatistics;
        private System.ComponentModel.BackgroundWorker bwExport;
        private NumericUpDownMk2 nudHeaderLines;
        private ListViewMk2 lvSplits;
        private System.Windows.Forms.ColumnHeader chSplitTitle;
        private System.Windows.Forms.ContextMenuStrip cmsData;
        private System.Windows.Forms.TabControl tbcTabs;
        private System.Windows.Forms.TextBox txtExport;
        private ListViewMk2 lvTracks;
        private System.Windows.Forms.ColumnHeader chTrackTitle;
        private System.Windows.Forms.ColumnHeader chTrackColumn;
        private System.Windows.Forms.ToolStripMenuItem mnuData_InsertSplit;
        private System.Windows.Forms.ToolStripMenuItem mnuData_SplitSelected;
    }
}
