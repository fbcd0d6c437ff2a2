/*
 * Starts the application by running frmMain on an MTA main thread.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace WebcamHolmes
{
	static class Program
	{
		[MTAThread]
		static void Main()
		{
			Application.Run(new frmMain());
		}
	}
}
