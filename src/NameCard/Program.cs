/*
 * Starts the application: enables visual styles and GDI-based text rendering, then runs FormMain
 * on a single-threaded apartment thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace NameCard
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
            Application.Run(new FormMain());
        }
    }
}
