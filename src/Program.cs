/*
 * Starts the Windows Forms application on a single-threaded apartment thread and runs
 * FrmGetBaiduPanShare as its main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace WebTools
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created; false selects GDI text rendering for controls
            // that support it.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmGetBaiduPanShare());
        }
    }
}
