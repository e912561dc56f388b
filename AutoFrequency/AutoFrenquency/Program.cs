/*
 * Runs the AutoFrequency window in a Windows Forms message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace AutoFrenquency
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new AutoFrequency());
		}
	}
}
