/*
 * sets up visual styles and default text rendering, then runs the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace AddSong_800G
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
