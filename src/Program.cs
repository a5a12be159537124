using System;
using System.Windows.Forms;

namespace ElmeRen
{
	/// <summary>
	/// Start of the program: the main window is kept in Globals, where every sequence finds its
	/// controls.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Globals.mainform = new MainForm();
			Application.Run(Globals.mainform);
		}
	}
}
