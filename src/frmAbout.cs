/*
 * About box: the designer builds the layout, then the constructor fills the three labels from
 * constants.
 */
using System;
using System.Windows.Forms;

namespace KMLCreator
{
	public partial class frmAbout : Form
	{
		public frmAbout()
		{
			InitializeComponent();

			lblTitle.Text = Constants.MainFormTitle;
			lblCopyright.Text = Constants.COPYRIGHT;
			lblDisclaimer.Text = Constants.BRAVONO_DISCLAIMER;
		}
	}
}
