using System;
using System.Windows.Forms;

namespace DeviceSdkDemoGui
{
    static class Program
    {
        /// <summary>
        /// The main entry point: opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new DemoForm());
        }
    }
}
