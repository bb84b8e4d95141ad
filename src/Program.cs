/*
 * Starts the Windows Forms message loop with the main LS15Verwalter window.
 */
using System;
using System.Windows.Forms;

namespace LS15Modordner_Verwalter
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new LS15Verwalter());
		}
	}
}
