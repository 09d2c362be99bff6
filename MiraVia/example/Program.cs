/*
 * Points the database layer at its files, then checks the activation status for this application
 * and the stored mail address; on failure it shows the error and runs the activation form,
 * otherwise Main returns.
 */
using System;
using System.Windows.Forms;

using MiraVia;

namespace MiraViaExample
{
    /// <summary>
    /// MiraVia のライセンス認証の使用例：認証できなければエラーを表示してアクティベーション画面を開く
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DBManager.setInfo("master.sdf", "data.sdf", "");

            string err;
            if (!ActivateManager.checkStatus(Define.APP_ID, General.getVal1("USR_MAILADDR"), out err))
            {
                Utils.showErrorDialog(null, err);
                Application.Run(new FormUserActivate());
            }
        }
    }
}
