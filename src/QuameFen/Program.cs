using System;
using System.Windows.Forms;

namespace QuameFen
{
    static class Program
    {
        /// <summary>The start: the login window, which opens the main window.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new Login().Show();
            Application.Run();
        }
    }
}
