using System;
using System.Windows.Forms;
using PhoenixPics.GUI;

namespace PhoenixPics
{
	/// <summary>
	/// Entry point of PhoenixPics
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Starts the main window
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new fr_Main());
		}
	}
}
