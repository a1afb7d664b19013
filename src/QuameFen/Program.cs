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
            // An error that a handler leaves shows its message and the program goes on, as the .NET Framework's dialog does.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message);
            new Login().Show();
            Application.Run();
        }
    }
}
