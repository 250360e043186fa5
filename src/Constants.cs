/*
 * Holds shared application text, such as the main window title and the info panel text built from
 * the title, version and disclaimer, and helpers that stop and restart a control's repainting
 * through the Win32 SendMessage call. Call SuspendDrawing and ResumeDrawing as a pair around bulk
 * changes, because the control stays unpainted until redraw is turned back on.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace KMLCreator
{
	public class Constants
	{
		// Constants for SendMessage
		public const Int32 WM_SETREDRAW = 11;

		// Altitude
		public const String AltitudeFeet = "Altitude (Ft)";
		public const String AltitudeMetres = "Altitude (m)";

		// Strings
		public const String BRAVONO = "Northwind Transit Review Office";
		public const String COPYRIGHT = "Copyright © BRAVONO 2013";
		public const String TITLE = "KML Creator";
		public const String VERSION = "3.4.2";
		public const String ASSEMBLY_VERSION = "3.4.2.*";
		public const String BRAVONO_DISCLAIMER = "This application has been developed in the interests of transport safety. The BRAVONO does not guarantee the accuracy or functionality of this application. For all support enquiries, please visit http://www.transit-review.example/";

		[DllImport("user32.dll")]
		public static extern Int32 SendMessage(IntPtr hWnd, Int32 wMsg, Boolean wParam, Int32 lParam);

		public static String InfoPanelString
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine(Constants.TITLE);
				sb.Append("Version ");
				sb.AppendLine(Constants.VERSION);
				sb.AppendLine();
				sb.AppendLine(Constants.BRAVONO_DISCLAIMER);
				return sb.ToString();
			}
		}

		/// <summary>
		/// Joins the title and version, giving "KML Creator v3.4.2".
		/// </summary>
		public static String MainFormTitle { get { return Constants.TITLE + " v" + Constants.VERSION; } }

		public static void SuspendDrawing(Control c)
		{
			SendMessage(c.Handle, WM_SETREDRAW, false, 0);
		}

		public static void ResumeDrawing(Control c)
		{
			SendMessage(c.Handle, WM_SETREDRAW, true, 0);
		}

	}
}
