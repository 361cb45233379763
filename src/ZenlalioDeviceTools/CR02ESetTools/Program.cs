/*
 * Starts the Windows Forms application on an STA thread with visual styles enabled, and runs
 * MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace QRCodeTicketsBoard
{
	internal static class Program
	{
		/// <summary>
		/// Application entry point.
		/// </summary>
		[STAThread]
		private static void Main()
		{
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
		}
	}
}
