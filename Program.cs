/*
 * Starts the Windows Forms application by opening MainForm on the main thread.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using WeifenLuo.WinFormsUI.Docking;
using System.Data.SqlClient;
using System.Windows.Forms.DataVisualization.Charting;

using DockSample;
using DockSample.Customization;

namespace DockSample
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must come before any window is created, so they run ahead of
            // Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
