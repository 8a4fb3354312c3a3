/*
 * Starts the updater as a Windows Forms application, with FormLab as its window until closed.
 */
using System;
using System.Windows.Forms;

namespace BravilixLab_Updater {
    internal static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormLab());
        }
    }
}
