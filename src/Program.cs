/*
 * Starts the WinForms app and picks the main window from the command line: any argument containing
 * "vend" opens FormVend, otherwise FormUser.
 */
using System;
using System.Windows.Forms;
using DrareTix.User;
using System.Security.Cryptography;
using DrareTix.Vend;

namespace DrareTix
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (IsVend)
            {
                Application.Run(new FormVend());
            }
            else
            {
                Application.Run(new FormUser());
            }
        }
        static bool IsVend
        {
            get {
                var args = Environment.GetCommandLineArgs();
                foreach (var arg in args)
                {
                    // This is a substring match over every argument, including element 0, the
                    // executable path, so a path containing "vend" also selects vend mode.
                    if (arg.Contains("vend")) return true;
                }
                return false;

            }
        }
    }
}
