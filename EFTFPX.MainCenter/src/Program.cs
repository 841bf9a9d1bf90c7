/*
 * Turns on visual styles, then runs an EFTMainCenter form as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace EFTFPX.MainCenter
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new EFTMainCenter());
        }
    }
}
