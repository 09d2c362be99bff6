/*
 * Checks and registers this machine's license against a remote license web service, using the C:
 * drive volume serial number as the machine ID. Each public method first reads that ID, then sends
 * the app name, user name and ID, each encrypted with ENCRYPT_KEY. Failure is reported as a false
 * return plus an errmsg out value. checkStatus also stores the server's expiry date in settings,
 * encrypted with the machine ID, and falls back to that stored value when the service call throws.
 */
using System;
using System.Management;

namespace MiraVia
{
    /// <summary>
    /// ライセンス認証クラス
    /// </summary>
    public class ActivateManager
    {
        /// <summary>
        /// Every request field passes through encrypt with this key, so changing it changes every
        /// value sent to the service.
        /// </summary>
        private const string ENCRYPT_KEY = "ENCRYPT_KEY_PLACEHOLDER";  //暗号化キー

        /// <summary>
        /// ActivateManager ライセンス認証
        /// </summary>
        public ActivateManager()
        {
        }

        /// <summary>
        /// 現在時刻と有効期限をチェックし、受け入れ可能かどうかを返します
        /// </summary>
        /// <param name="appName"></param>
        /// <param name="userName"></param>
        /// <param name="errmsg"></param>
        /// <returns></returns>
        public static bool checkStatus(string appName, string userName, out string errmsg)
        {
            //起動はまとまって1回なので、ここで、PCIDを取るところまでやってしまう
            string Pcid = getUniquePCID();

            //サーバーに接続してから現在時刻をかえしてくる
            errmsg = "";
            string validTime;
            jp.co.zensator.tools.LicenseManager client;
            try
            {
                client = new jp.co.zensator.tools.LicenseManager();
                if (false == client.checkStatusByServer(
                     encrypt(appName), encrypt(userName), (encrypt(Pcid)),
                     System.DateTime.Now, out validTime, out errmsg))
                {
                    // A refusal from the server returns at once with the server's errmsg and
                    // leaves the stored expiry date untouched.
                    return false;
                }
                //自分にもキャッシュとして残しておく
                General.regist("VALID_DATE", Utils.EncryptString(validTime, Pcid));
            }
            catch (Exception ex)  //WebServiceをよーんだ場合
            {
                // Any exception from creating or calling the client, or from saving the expiry
                // date, lands here and switches to the stored expiry date.
                Logs.Error(ex.ToString());

                //自分が覚えている時間が嘘でないか
                validTime = Utils.DecryptString(
                    General.getVal1("VALID_DATE"), Pcid);
                // Only an empty result is rejected here; any other text goes on to the date check
                // below.
                if (validTime == "")   //キャッシュの時間も取れない場合
                {
                    //キャンセル：使えないようにする
                    errmsg = "ライセンス認証サーバーに接続できませんでした。";
                    return false;
                }
            }

            //チェックを行う
            DateTime cts;
            try
            {
                // Text that cannot be parsed throws and is reported by the catch below as a
                // generic error.
                cts = DateTime.Parse(validTime);
                TimeSpan ts = cts - System.DateTime.Now;
                // If validTime is one day ahead, ts is about 86400 seconds and the check passes.
                // An expiry exactly equal to now gives zero and counts as expired.
                if (ts.TotalSeconds > 0)
                {
                    return true;
                }
                //期限切れ
                errmsg = "有効期限が切れました。";
                return false;
            }
            catch (Exception ex)
            {
                errmsg = "エラーが発生しました。";
                Logs.Error(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Demo check: only the server decides, no expiry date is returned or stored, and any
        /// exception denies use with no offline fallback.
        /// </summary>
        public static bool checkStatusDemo(string appName, string userName, out string errmsg)
        {
            //起動はまとまって1回なので、ここで、PCIDを取るところまでやってしまう
            string Pcid = getUniquePCID();
            errmsg = "";

            try
            {
                //サーバーに接続してから現在時刻をかえしてくる
                jp.co.zensator.tools.LicenseManager client = new jp.co.zensator.tools.LicenseManager();
                if (false == client.checkStatusByServerDemo(
                     encrypt(appName), encrypt(userName), (encrypt(Pcid)),
                      out errmsg))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)  //WebServiceをよーんだ場合
            {
                Logs.Debug(ex);
                //キャンセル：一切使わせないことにする（WebServiceが落ちていた場合はこっち）
                errmsg = "ライセンス認証サーバーに接続できませんでした。";
                return false;
            }
        }

        /// <summary>
        /// Win32 Class Support
        /// PCIDを求める
        /// </summary>
        /// <returns></returns>
        private static string getUniquePCID()
        {
            // Queries WMI for the C: logical disk. If no VolumeSerialNumber property is found, the
            // ID is an empty string, and that empty string is still sent and used as the
            // encryption key for the stored expiry date.
            ManagementObject disk = new ManagementObject("Win32_LogicalDisk.DeviceID=\"C:\"");
            foreach (PropertyData prop in disk.Properties)
            {
                if (prop.Name == "VolumeSerialNumber")
                    return prop.Value.ToString();
            }
            return "";
        }

        /// <summary>
        /// アクティベーションを行う
        /// </summary>
        /// <param name="appName"></param>
        /// <param name="userName"></param>
        /// <param name="activationCode"></param>
        /// <param name="errmsg"></param>
        /// <returns></returns>
        public static bool activateUser(string appName, string userName, string activationCode, out string errmsg)
        {
            errmsg = "";

            //サーバーに登録
            string Pcid = getUniquePCID();
            jp.co.zensator.tools.LicenseManager client = new jp.co.zensator.tools.LicenseManager();
            // Unlike the check methods, exceptions from the service are not caught here and
            // propagate to the caller. On success, userName is stored in plain text under
            // USR_MAILADDR.
            if (true == client.activateUser(encrypt(appName), encrypt(userName), encrypt(Pcid), encrypt(activationCode), out errmsg))
            {
                //成功したらクライアント側にも情報として記録しておく
                General.regist("USR_MAILADDR", userName);
                return true;
            }
            return false;
        }

        /// <summary>
        /// エンコード
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string encrypt(string data)
        {
            return Utils.EncryptString(data, ENCRYPT_KEY);
        }

        /// <summary>
        /// デコード
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string decrypt(string data)
        {
            return Utils.DecryptString(data, ENCRYPT_KEY);
        }
    }
}
