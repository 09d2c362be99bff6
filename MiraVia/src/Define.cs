/*
 * Holds constants shared by the app, such as the license app ID, the demo-mode switches and the
 * dialog icon paths, and builds the path of the data folder.
 */
using System;
using System.IO;

namespace MiraVia
{
    /// <summary>
    /// アプリケーション共通の定数
    /// </summary>
    public class Define
    {
        public const string APP_ID = "NameDataCSVMaker";  //ライセンスサーバーに送るアプリID

        public const bool ALLOW_DEMO_MODE = true;  //デモ版での起動を許すか

        public const int DEMO_ALLOW_COUNT = 3;  //デモ版で起動できる回数

        public const string ICON_IMG_PATH_ERROR = "img/error.ico";
        public const string ICON_IMG_PATH_INFO = "img/info.ico";
        public const string ICON_IMG_PATH_CONFIRM = "img/confirm.ico";

        /// <summary>
        /// データベースとログを置くフォルダ（末尾に区切り文字付き）
        /// </summary>
        public static string getDataDirPath()
        {
            // The separator is added here because Path.Combine leaves none at the end, so callers
            // such as Logs can append a bare file name.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data") + Path.DirectorySeparatorChar;
        }
    }
}
