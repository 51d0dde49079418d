/*
 * Shows the PcStats window, then runs the message loop with NotePadForm as main form.
 */
using BriraLia.Forms;
using System;
using System.Windows.Forms;

namespace BriraLia
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            new PcStats().Show();
            Application.Run(new NotePadForm());
        }
    }
}
