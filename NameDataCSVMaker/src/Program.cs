/*
 * Enables visual styles, then hands DBManager.setInfo its two database file names before creating
 * FormMain, whose constructor calls General and builds Sei and Mei.
 */
using System;
using System.Windows.Forms;

namespace NameDataCSVMaker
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
            MiraVia.DBManager.setInfo("master.sdf", "data.sdf", "");
            Application.Run(new FormMain());
        }
    }
}
