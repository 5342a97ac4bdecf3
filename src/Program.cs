using System;
using System.Windows.Forms;

namespace ClassHierarchyViewer {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            // This must run before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            // Only the first command-line argument is passed on, or null when there is none.
            Application.Run(new MainForm(args.Length > 0 ? args[0] : null));
        }
    }
}
