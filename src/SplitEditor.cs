using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMLCreator
{
    /// <summary>
    /// Editor of one flight split: its label, and its line and fill colours with their opacity.
    /// </summary>
    public partial class SplitEditor : Form
    {
        /// <summary>
        /// The split's label.
        /// </summary>
        public string SplitLabel
        {
            get { return txtSplitLabel.Text; }
            set { txtSplitLabel.Text = value; }
        }

        /// <summary>
        /// Line colour, its alpha taken from the opacity box.
        /// </summary>
        public Color PathColour
        {
            get { return GetColour(butPathColour, nudPathOpacity); }
            set { SetColour(butPathColour, nudPathOpacity, value); }
        }

        /// <summary>
        /// Fill colour, its alpha taken from the opacity box.
        /// </summary>
        public Color FillColour
        {
            get { return GetColour(butFillColour, nudFillOpacity); }
            set { SetColour(butFillColour, nudFillOpacity, value); }
        }

        public SplitEditor()
        {
            InitializeComponent();
        }

        /// <param name="title">Split label</param>
        /// <param name="path">Line colour</param>
        /// <param name="fill">Fill colour</param>
        public SplitEditor(string title, Color path, Color fill)
            : this()
        {
            SplitLabel = title;
            PathColour = path;
            FillColour = fill;
        }

        /// <summary>
        /// The swatch's colour with an alpha of the opacity percentage, e.g. 50% gives A = 128.
        /// </summary>
        static Color GetColour(Button swatch, NumericUpDown opacity)
        {
            return Color.FromArgb((int)Math.Round(opacity.Value * 2.55m), swatch.BackColor);
        }

        /// <summary>
        /// Shows the colour opaque on the swatch and its alpha as a percentage.
        /// </summary>
        static void SetColour(Button swatch, NumericUpDown opacity, Color c)
        {
            swatch.BackColor = Color.FromArgb(255, c);
            opacity.Value = Math.Round(c.A / 2.55m);
        }

        /// <summary>
        /// Lets the user pick the swatch's colour with the standard colour dialog.
        /// </summary>
        private void butColour_Click(object sender, EventArgs e)
        {
            Button swatch = (Button)sender;
            dlgColour.Color = swatch.BackColor;
            if (dlgColour.ShowDialog() == DialogResult.OK)
                swatch.BackColor = Color.FromArgb(255, dlgColour.Color);
        }
    }
}
