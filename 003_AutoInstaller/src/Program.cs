/*
 * Entry point. With two or more arguments, it passes the first two to Form1 as destination and zip
 * path; with one, the zip name is empty; with none, nothing runs.
 */
using System;
using System.Windows.Forms;

namespace Auto_Installer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 1)
                Application.Run(new Form1(args[0], args[1]));
            else if (args.Length == 1)
                Application.Run(new Form1(args[0], ""));

        }
    }


}
