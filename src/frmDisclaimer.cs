/*
 * Shows licence text loaded from an embedded RTF resource and reports the choice through
 * DialogResult: Yes from the agree button, No from the disagree button or Escape.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace KMLCreator
{
	public partial class frmDisclaimer : Form
	{
		public frmDisclaimer()
		{
			InitializeComponent();

			using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("KMLCreator.Resources.Licence.rtf"))
			{
				StreamReader sr = new StreamReader(s);
				rtbDisclaimer.Rtf = sr.ReadToEnd();
			}
		}

		private void butAgree_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Yes;
		}
	}
}
