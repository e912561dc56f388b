/*
 * Runs the AutoFrequencySettings form in a Windows Forms message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace AutoFrequencySettings
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new AutoFrequencySettings());
        }
    }
}
