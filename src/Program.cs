/*
 * Runs the main window, passing FormMain the first command-line argument when there is one and
 * otherwise using its parameterless constructor.
 */
using System;
using System.Windows.Forms;

namespace Nova.VideoSwitch
{
    static class Program
    {
        /// <summary>
        /// 程序入口，参数为 "<语言>#<安全码>"，例如 "en-US#VideoSwitch"
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(args.Length > 0 ? new FormMain(args[0]) : new FormMain());
        }
    }
}
