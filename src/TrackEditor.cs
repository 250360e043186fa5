/*
 * Provides a modal dialog for editing one data track. In it the user either types a track title or
 * picks altitude units, and chooses a source column from a drop-down list. The public TrackEditor
 * owns a private form and forwards its properties to the form's controls. SetTrackTitle switches
 * between free-text mode and altitude mode by comparing the title with the two altitude constants.
 * On OK, butOK_Click runs its checks in order and sets DialogResult.OK only when all of them pass,
 * after which TrackTitle and DataSourceIndex hold the user's choices.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace KMLCreator
{
    /// <summary>
    /// Track editor wrapper.
    /// </summary>
    public class TrackEditor
    {
        /// <summary>
        /// Immutable property track title may be changed in track editor
        /// </summary>
        public string TrackTitle
        {
            // In altitude mode this yields one of the two altitude constants, chosen by the
            // checked radio button, rather than the text box contents.
            get { return _TrackEditor.TrackTitle; }
        }

        /// <summary>
        /// Flag if track title can be edited - by default it can.
        /// </summary>
        public bool TrackTitleEditable
        {
            // This maps to the text box's Enabled flag, so it also decides whether OK rejects the
            // reserved names Latitude and Longitude.
            get { return _TrackEditor.TrackTitleEditable; }
            set { _TrackEditor.TrackTitleEditable = value; }
        }

        /// <summary>
        /// Title and edit box editing.
        /// </summary>
        public bool AltitudeMode
        {
            get { return _TrackEditor.AltitudeMode; }
            set
            {
                // The flag is stored on the form first, because the form's TrackTitle getter and
                // its OK checks read it rather than control visibility.
                _TrackEditor.AltitudeMode = value;
                if (value)
                {
                    // The feet radio button sits at the same position as the text box, so exactly
                    // one of the two input styles is visible at a time.
                    _TrackEditor.lblTrackTitle.Text = "Altitude units:";
                    _TrackEditor.txtTrackTitle.Visible = false;
                    _TrackEditor.radAltitudeFt.Visible = true;
                    _TrackEditor.radAltitudeMetres.Visible = true;
                }
                else
                {
                    _TrackEditor.lblTrackTitle.Text = "Data track title:";
                    _TrackEditor.txtTrackTitle.Visible = true;
                    _TrackEditor.radAltitudeFt.Visible = false;
                    _TrackEditor.radAltitudeMetres.Visible = false;
                }
            }
        }

        /// <summary>
        /// Index of data source.
        /// </summary>
        public int DataSourceIndex
        {
            // This is the combo box SelectedIndex, where -1 means no column is chosen, which OK
            // refuses.
            get { return _TrackEditor.DataSourceIndex; }
            set { _TrackEditor.DataSourceIndex = value; }
        }

        /// <summary>
        /// List (DataSourceIndex) that provides original unsorted data column names.
        /// </summary>
        public IEnumerable<string> DataSource
        {
            get { return _TrackEditor.DataSource; }
            set { _TrackEditor.DataSource = value; }
        }

        /// <summary>
        /// Track editor
        /// </summary>
        frmTrackEditor _TrackEditor = new frmTrackEditor();

        /// <summary>
        /// TrackEditor
        /// </summary>
        /// <param name="ds">sorted data source (all values)</param>
        public TrackEditor(IEnumerable<string> ds)
            : this(ds, "", -1)
        {
        }

        /// <summary>
        /// TrackEditor
        /// </summary>
        /// <param name="ds">sorted data source (all values)</param>
        /// <param name="trackTitle"></param>
        /// <param name="dataSourceIndex"></param>
        public TrackEditor(IEnumerable<string> ds, string trackTitle, int dataSourceIndex)
        {
            // The dialog starts in text mode, and SetTrackTitle below may switch it to altitude
            // mode.
            AltitudeMode = false;

            // The list is bound before the index is set, since an index is only valid against the
            // items already bound. Setting the index afterwards decides the starting selection,
            // and the default -1 leaves none.
            DataSource = ds;
            SetTrackTitle(trackTitle);
            DataSourceIndex = dataSourceIndex;
        }

        /// <summary>
        /// Maybe detect altitude and set correct mode or initialize textbox 
        /// </summary>
        /// <param name="title">New track title</param>
        public void SetTrackTitle(string title)
        {
            // For example, a title equal to Constants.AltitudeFeet gives altitude mode with feet
            // checked. Any other string, including an empty one, goes to the text box.
            if (title == Constants.AltitudeFeet || title == Constants.AltitudeMetres)
            {
                AltitudeMode = true;
                _TrackEditor.radAltitudeFt.Checked = title == Constants.AltitudeFeet;
                // Metres is set as the negation of feet, so exactly one radio button is checked.
                _TrackEditor.radAltitudeMetres.Checked = !_TrackEditor.radAltitudeFt.Checked;
            }
            else
            {
                AltitudeMode = false;
                // The text box is written only in text mode, so in altitude mode it keeps whatever
                // text it already had.
                _TrackEditor.txtTrackTitle.Text = title;
            }
        }

        /// <summary>
        /// Shows the track editor dialog. 
        /// </summary>
        /// <returns>DialogResult</returns>
        public DialogResult ShowDialog()
        {
            // This blocks until the form closes and returns Cancel (Cancel button or Escape) or OK
            // (only after butOK_Click has validated the input).
            return _TrackEditor.ShowDialog();
        }

        /// <summary>
        /// Editor of one data track
        /// </summary>
        class frmTrackEditor : Form
        {
            #region Fields

            /// <summary>
            /// Editable: property track title
            /// </summary>
            public string TrackTitle
            {
                get
                {
                    if (AltitudeMode)
                    {
                        // An unchecked feet button is read as metres, with no third state.
                        return radAltitudeFt.Checked ? Constants.AltitudeFeet : Constants.AltitudeMetres;
                    }
                    else
                        return txtTrackTitle.Text;
                }
            }

            /// <summary>
            /// Flag TrackTitle editable.
            /// Technically it is enabled.
            /// </summary>
            public bool TrackTitleEditable
            {
                get { return txtTrackTitle.Enabled; }
                set { txtTrackTitle.Enabled = value; }
            }

            /// <summary>
            /// Index of data source.
            /// </summary>
            public int DataSourceIndex
            {
                // This returns -1 while nothing is selected. With DropDownList style there is no
                // typed text to fall back on.
                get { return cbTrackSource.SelectedIndex; }
                set { cbTrackSource.SelectedIndex = value; }
            }

            /// <summary>
            /// List (DataSourceIndex) that provides original unsorted data column names.
            /// </summary>
            public IEnumerable<string> DataSource
            {
                // This casts back whatever list the setter bound, which always arrives typed as
                // IEnumerable<string>.
                get { return (IEnumerable<string>)cbTrackSource.DataSource; }
                set { cbTrackSource.DataSource = value; }
            }

            /// <summary>
            /// form components
            /// </summary>
            private IContainer components = null;

            /// <summary>
            /// 'Track title' textbox.
            /// </summary>
            internal TextBox txtTrackTitle;

            /// <summary>
            /// 'Track title' textbox label.
            /// </summary>
            internal Label lblTrackTitle;

            /// <summary>
            /// 'Track source' label.
            /// </summary>
            private Label lblTrackSource;

            /// <summary>
            /// Cancel button.
            /// </summary>
            private Button butCancel;

            /// <summary>
            /// OK button.
            /// </summary>
            private Button butOK;

            /// <summary>
            /// Choice: Altitude Ft
            /// </summary>
            internal RadioButton radAltitudeFt;

            /// <summary>
            /// Choice: Altitude metres.
            /// </summary>
            internal RadioButton radAltitudeMetres;

            /// <summary>
            /// 'Track source' combobox.
            /// </summary>
            private ComboBox cbTrackSource;

            /// <summary>
            /// Should the altitude track name editor be used.
            /// </summary>
            internal bool AltitudeMode;

            #endregion

            /// <summary>
            /// freeing
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Initializes visual components.
            /// </summary>
            private void InitializeComponent()
            {
                lblTrackTitle = new Label();
                lblTrackSource = new Label();
                butCancel = new Button();
                butOK = new Button();
                txtTrackTitle = new TextBox();
                cbTrackSource = new ComboBox();
                radAltitudeFt = new RadioButton();
                radAltitudeMetres = new RadioButton();
                SuspendLayout();
                // 
                // lblTrackTitle
                // 
                lblTrackTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                lblTrackTitle.Location = new System.Drawing.Point(12, 9);
                lblTrackTitle.Name = "lblTrackTitle";
                lblTrackTitle.Size = new System.Drawing.Size(260, 20);
                lblTrackTitle.TabIndex = 0;
                lblTrackTitle.Text = "Data track title:";
                lblTrackTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblTrackSource
                // 
                lblTrackSource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                lblTrackSource.Location = new System.Drawing.Point(12, 83);
                lblTrackSource.Name = "lblTrackSource";
                lblTrackSource.Size = new System.Drawing.Size(260, 20);
                lblTrackSource.TabIndex = 4;
                lblTrackSource.Text = "Data track source:";
                lblTrackSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // butCancel
                // 
                butCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                butCancel.DialogResult = DialogResult.Cancel;
                butCancel.Location = new System.Drawing.Point(197, 160);
                butCancel.Name = "butCancel";
                butCancel.Size = new System.Drawing.Size(75, 23);
                butCancel.TabIndex = 7;
                butCancel.Text = "Cancel";
                butCancel.UseVisualStyleBackColor = true;
                // 
                // butOK
                // 
                butOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                butOK.Location = new System.Drawing.Point(116, 160);
                butOK.Name = "butOK";
                butOK.Size = new System.Drawing.Size(75, 23);
                butOK.TabIndex = 6;
                butOK.Text = "OK";
                butOK.UseVisualStyleBackColor = true;
                butOK.Click += butOK_Click;
                // 
                // txtTrackTitle
                // 
                txtTrackTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                txtTrackTitle.Location = new System.Drawing.Point(12, 32);
                txtTrackTitle.Name = "txtTrackTitle";
                txtTrackTitle.Size = new System.Drawing.Size(260, 20);
                txtTrackTitle.TabIndex = 1;
                // 
                // cbTrackSource
                // 
                cbTrackSource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                cbTrackSource.DropDownStyle = ComboBoxStyle.DropDownList;
                cbTrackSource.FormattingEnabled = true;
                cbTrackSource.Location = new System.Drawing.Point(12, 106);
                cbTrackSource.Name = "cbTrackSource";
                cbTrackSource.Size = new System.Drawing.Size(260, 21);
                cbTrackSource.TabIndex = 5;
                // 
                // radAltitudeFt
                // 
                radAltitudeFt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                radAltitudeFt.Checked = true;
                radAltitudeFt.Location = new System.Drawing.Point(12, 32);
                radAltitudeFt.Name = "radAltitudeFt";
                radAltitudeFt.Size = new System.Drawing.Size(260, 21);
                radAltitudeFt.TabIndex = 2;
                radAltitudeFt.TabStop = true;
                radAltitudeFt.Text = "Altitude (feet)";
                radAltitudeFt.UseVisualStyleBackColor = true;
                radAltitudeFt.Visible = false;
                // 
                // radAltitudeMetres
                // 
                radAltitudeMetres.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                radAltitudeMetres.Location = new System.Drawing.Point(12, 59);
                radAltitudeMetres.Name = "radAltitudeMetres";
                radAltitudeMetres.Size = new System.Drawing.Size(260, 21);
                radAltitudeMetres.TabIndex = 3;
                radAltitudeMetres.TabStop = true;
                radAltitudeMetres.Text = "Altitude (metres)";
                radAltitudeMetres.UseVisualStyleBackColor = true;
                radAltitudeMetres.Visible = false;
                // 
                // frmTrackEditor
                // 
                AcceptButton = butOK;
                AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                AutoScaleMode = AutoScaleMode.Font;
                CancelButton = butCancel;
                ClientSize = new System.Drawing.Size(284, 195);
                Controls.Add(radAltitudeMetres);
                Controls.Add(radAltitudeFt);
                Controls.Add(butOK);
                Controls.Add(butCancel);
                Controls.Add(cbTrackSource);
                Controls.Add(lblTrackSource);
                Controls.Add(txtTrackTitle);
                Controls.Add(lblTrackTitle);
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                MaximizeBox = false;
                MinimizeBox = false;
                Name = "frmTrackEditor";
                ShowIcon = false;
                ShowInTaskbar = false;
                SizeGripStyle = SizeGripStyle.Hide;
                StartPosition = FormStartPosition.CenterParent;
                Text = "Edit data track";
                ResumeLayout(false);
                PerformLayout();
            }

            /// <summary>
            /// ctor
            /// </summary>
            public frmTrackEditor()
            {
                // The controls must be created here before any wrapper property runs, because
                // every property dereferences these control fields.
                InitializeComponent();
            }

            /// <summary>
            /// OK button clicked.
            /// </summary>
            /// <param name="sender">Source.</param>
            /// <param name="e">Click event.</param>
            private void butOK_Click(object sender, EventArgs e)
            {
                // The dialog closes with OK only after every check has passed (Mono closes a modal
                // form as soon as its DialogResult is set); a check that refuses leaves it open
                // for correction.
                if (TrackTitle.Trim().Length == 0)
                {
                    // The title is trimmed first, so a title of only spaces counts as empty. In
                    // altitude mode the title comes from a constant, not from typed text.
                    MessageBox.Show("You need to enter a track name.", "Unnamed track", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Resetting DialogResult to None keeps the modal form open so the user can
                    // correct the input.
                    DialogResult = DialogResult.None;
                    return;
                }

                // In text mode a typed title equal to an altitude constant is refused, because
                // SetTrackTitle would later read that title as altitude mode.
                if (!AltitudeMode)
                    if (TrackTitle == Constants.AltitudeFeet || TrackTitle == Constants.AltitudeMetres)
                    {
                        MessageBox.Show("Altitudes are reserved names. Use the altitude button.", "Invalid name", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        DialogResult = DialogResult.None;
                        return;
                    }

                // This check runs only while the text box is enabled, so a preset, non-editable
                // title passes even if it is Latitude or Longitude.
                if (TrackTitleEditable)
                {
                    // The comparison is exact and case-sensitive, so "latitude" in lower case is
                    // accepted.
                    if (TrackTitle == "Latitude" || TrackTitle == "Longitude")
                    {
                        MessageBox.Show("Latitude and Longitude are reserved names.\r\nPick a different name.", "Invalid name", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        DialogResult = DialogResult.None;
                        return;
                    }
                }

                // The source check comes last, so title errors are reported before a missing
                // column.
                if (DataSourceIndex == -1)
                {
                    MessageBox.Show("You need to select a data source column.", "No source column", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DialogResult = DialogResult.None;
                    return;
                }

                // Setting OK on the modal form closes it and makes ShowDialog return OK.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
