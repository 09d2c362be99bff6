/*
 * Static helpers shared by the forms: HTML-to-text stripping, byte-level guessing of Japanese text
 * encodings, button centering, modal message dialogs, date strings, blank handling, SQL quote
 * escaping, random values and DES string encryption. The three dialog helpers all go through
 * showDialog, which builds, shows and disposes a fresh FormMessageBox on each call and maps its
 * result to a bool. The random helpers share one lazily created Random held in cRandom.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Data.SqlServerCe;

using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Text.RegularExpressions;

using MiraVia.Properties;

namespace MiraVia
{
    public class Utils
    {
        private const int DIALOG_TYPE_ERROR = 1;
        private const int DIALOG_TYPE_INFO = 2;
        private const int DIALOG_TYPE_CONFIRM = 3;

        /// <summary>
        /// Created on first use by getRandomNumber and then reused; assigning it beforehand
        /// supplies a caller-chosen generator.
        /// </summary>
        public static Random cRandom;

        /// <summary>
        /// Works in a fixed order. Line breaks and br variants go first, so later patterns run over
        /// a single line. The title, script and style bodies and comments are removed before the
        /// generic tag pass, which would otherwise leave their inner text behind. Spaces collapse
        /// last.
        /// </summary>
        public static string DeleteHTMLTag(string str)
        {
            //いらない改行とか
            str = str.Replace("\n", "");
            str = str.Replace("\r", "");
            str = str.Replace("<br>", "");
            str = str.Replace("<Br>", "");
            str = str.Replace("<BR>", "");

            //タイトルタグ(タグの中身も削除)
            str = DeleteTags(str, "<title.*?>(?<Tags>.*?)</title>");

            //スクリプトタグ(タグの中身も削除)
            str = DeleteTags(str, "<script.*?>(?<Tags>.*?)</script>");

            //スタイルタグ(タグの中身も削除)
            str = DeleteTags(str, "<style.*?>(?<Tags>.*?)</style>");

            //コメントタグ(タグの中身も削除)
            string reg = @"(?<Tags><!(?:–[^-]*(?:(?!–)-[^-]*)*–(?:(?!–)[^>])*)*(?:>|(?!\n)$|–.*$))";
            // DeleteTags removes only the span captured by the Tags group, so this pattern wraps
            // the whole comment in that group.
            str = DeleteTags(str, reg);

            //HTMLタグ(中身は残す)
            str = Regex.Replace(str, "<(([^>]|\\n)*)>", "");

            //空行
            str = DeleteTags(str, @"(?<Tags>^$)");

            //全角スペース
            str = str.Replace("　", "");

            //タブ
            str = str.Replace("\t", "");

            //複数スペースの対応
            str = Regex.Replace(str, " +", " ");

            // Runs of ASCII spaces become one space, whereas full-width spaces and tabs were
            // removed outright.
            return str;
        }

        /// <summary>
        /// Copies strHTML while cutting out each span captured by group 1, which is Tags, since the
        /// callers' patterns have no other capturing group. Matching ignores case, and Singleline
        /// lets . cross newlines. For "a&lt;style&gt;x&lt;/style&gt;b" only "x" is cut, giving
        /// "a&lt;style&gt;&lt;/style&gt;b", and the later generic tag pass then drops the tags.
        /// </summary>
        public static string DeleteTags(string strHTML, string strReg)
        {
            System.Text.RegularExpressions.Regex reHTML;
            System.Text.RegularExpressions.Match match;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int intLastIndex = 0;

            reHTML = new System.Text.RegularExpressions.Regex(strReg, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.Singleline);
            for (match = reHTML.Match(strHTML); match.Success; match = match.NextMatch())
            {
                match.Result("${Tags}");

                System.String strTemp;
                strTemp = strHTML.Substring(intLastIndex, match.Groups[1].Index - intLastIndex);
                sb.Append(strTemp);
                intLastIndex = match.Groups[1].Index + match.Groups[1].Length;
            }
            // Appends the text after the last cut; with no match the input comes back unchanged.
            sb.Append(strHTML.Substring(intLastIndex));
            return sb.ToString();
        }

        //文字コードを指定する 
        public static System.Text.Encoding GetCode(byte[] byts)
        {
            // Returns at the first decisive stage. Control-range bytes mean UTF-16 or null for
            // binary data, and an ESC sequence means ISO-2022-JP. Otherwise Shift_JIS, EUC-JP and
            // UTF-8 each score the bytes their multi-byte patterns cover, and the strict highest
            // wins. Pure ASCII, a tie or an empty array returns null.
            int len = byts.Length; //文字列の長さを取得

            int Null = 0; //NULL文字　00
            int sjis = 0; //S-JIS
            int euc = 0; //EUC
            int utf = 0; //UTF8
            int utf16 = 0; //UTF16

            //とりあえずNULL文字があるかどうかを探索　UTF16 or バイナリファイル
            for (int i = 0; i < len; i++) {
                if (byts[i] <= 6 || byts[i] == 0x7F || byts[i] == 0xFF) {
                    Null++;
                    // A zero byte that follows a byte of at most 0x7F, and is not the last byte,
                    // counts as a UTF-16 hint, like the zero high byte of ASCII characters in
                    // little-endian UTF-16.
                    if (len - 1 > i && byts[i] == 0 && i > 0 && byts[i - 1] <= 0x7F) {
                        utf16++;
                    }
                }
            }
            // A single control-range byte ends detection: Encoding.Unicode if any UTF-16 hint was
            // seen, otherwise null.
            if (Null > 0) {
                if (utf16 > 0) {
                    return System.Text.Encoding.Unicode;
                } else {
                    return null;
                }
            }

            //ISO-2022-JPかどうかのチェック
            for (int i = 0; i < len - 1; i++) {
                byte bt1 = byts[i];
                byte bt2 = byts[i + 1];
                // ISO-2022-JP (JISに定義されていない文字は~[チルダ]になってしまう)
                if (bt1 == 0x1B) {
                    //ESC単体で来るパターン　とりあえずクロだと判定
                    if (bt2 >= 0x80) {
                        // ESC (0x1B) lies above the first pass's control range, so it reaches this
                        // loop; followed by a byte of 0x80 or more it is answered with ASCII.
                        return Encoding.ASCII;
                    }
                    if ( (len - 2 > i) && bt2 == 0x24 && byts[i + 2] == 0x40) {
                        // Each recognized escape sequence returns code page 50220, ISO-2022-JP;
                        // the length checks keep the look-ahead inside the array.
                        return System.Text.Encoding.GetEncoding(50220);
                    }
                    if ( (len - 2 > i) && bt2 == 0x24 && byts[i + 2] == 0x42) {
                        return System.Text.Encoding.GetEncoding(50220);
                    }
                    if ((len - 5 > i) && bt2 == 0x26 && byts[i + 2] == 0x40 && byts[i + 3] == 0x1b && byts[i + 4] == 0x24 && byts[i + 5] == 0x42) {
                        return System.Text.Encoding.GetEncoding(50220);
                    }
                    if ((len - 3 > i) && bt2 == 0x24 && byts[i + 2] == 0x28 && byts[i + 3] == 0x44) {
                        return System.Text.Encoding.GetEncoding(50220);
                    }
                    if ((len - 2 > i) && bt2 == 0x28 ) {
                        if (byts[i + 2] == 0x42 || byts[i + 2] == 0x4A) {
                            return System.Text.Encoding.GetEncoding(50220);
                        }
                    }
                    if ((len - 2 > i) && bt2 == 0x28 && byts[i + 2] == 0x49) {
                        return System.Text.Encoding.GetEncoding(50220);
                    }
                }
            }

            //S-JISか判定
            for (int i = 0; i < len - 1; i++) {
                byte bt1 = byts[i];
                byte bt2 = byts[i + 1];
                if ( ((0x81 <= bt1 && bt1 <= 0x9F) || ( 0xE0 <= bt1 && bt1 <= 0xFC ))
                     && ((0x40 <= bt2 && bt2 <= 0x7E) || ( 0x80 <= bt2 && bt2 <= 0xFC ))) {
                         // A matching lead and trail pair scores 2, and the index skips the trail
                         // byte so it is not reread as a lead.
                         sjis+=2;
                         i++;
                }
            }

            //EUCか判定
            for (int i = 0; i < len -1; i++) {
                byte bt1 = byts[i];
                byte bt2 = byts[i + 1];
                if ( (0xA1 <= bt1 && bt1 <= 0xFE && 0xA1 <= bt2 && bt2 <= 0xFE)
                     ||  (bt1 == 0x8E && 0xA1 <= bt2 && bt2 <= 0xDF) ){ 
                    // Two-byte and 0x8E-prefixed pairs score 2; 0x8F three-byte sequences score 3
                    // and skip two bytes.
                    euc+=2;
                    i++;
                }
                else if((len - 2 > i) && bt1 == 0x8F && 0xA1 <= bt2 && bt2 <= 0xFE && 0xA1 <= byts[i + 2] && byts[i + 2] <= 0xFE) {
                    euc+=3;
                    i+=2;
                }
            }
            //UTF8か判定
            for (int i = 0; i < len - 1; i++) {
                byte bt1 = byts[i];
                byte bt2 = byts[i + 1];
                // Only two- and three-byte UTF-8 sequences are scored.
                if ((0xC0 <= bt1 && bt1 <= 0xDF) && (0x80 <= bt2 && bt2 <= 0xBF)) {
                    utf+=2;
                    i++;
                }
                else if ((len - 2 > i) && ((0xE0 <= bt1 && bt1 <= 0xEF) && (0x80 <= bt2 && bt2 <= 0xBF))
                     && (0x80 <= byts[i + 2] && byts[i + 2] <= 0xBF)) {
                   utf+=3;
                   i+=2;
                }
            }

            // The same bytes can score under several encodings. For example, 0xE3 0x81 0x82 scores
            // 3 as UTF-8, 2 as Shift_JIS and 0 as EUC-JP, so UTF-8 wins. Code pages 51932 and 932
            // are EUC-JP and Shift_JIS.
            if (euc > sjis && euc > utf) {
                return System.Text.Encoding.GetEncoding(51932);
            }
            if (sjis > euc && sjis > utf) {
                return System.Text.Encoding.GetEncoding(932);
            }
            if (utf > euc && utf > sjis) {
                return System.Text.Encoding.UTF8;
            }
            
            return null;
        }

        // タブページの中央にボタンを配置
        public static Button SetCenter(TabPage tab, Button button)
        {
            // Adds the tab's own Location.X to the centered offset, unlike the Panel overload;
            // only X changes.
            Point tabLocation = tab.Location;
            int x = tabLocation.X + (tab.Width - button.Width) / 2;
            button.Location = new Point(x, button.Location.Y);
            return button;
        }

        public static Button SetCenter(Panel panel, Button button)
        {
            // Integer division rounds down: in FormMessageBox's 190-wide panel the 69-wide OK
            // button gets x = 60.
            int x = (panel.Width - button.Width) / 2;
            button.Location = new Point(x, button.Location.Y);
            return button;
        }

        public static bool showErrorDialog(Form owner, string message)
        {
            return showDialog(owner, message, DIALOG_TYPE_ERROR);
        }

        public static bool showInfoDialog(Form owner, string message)
        {
            return showDialog(owner, message, DIALOG_TYPE_INFO);
        }

        public static bool showConfirmDialog(Form owner, string message)
        {
            return showDialog(owner, message, DIALOG_TYPE_CONFIRM);
        }

        /// <summary>
        /// Only DialogResult.OK maps to true, so the No button or closing from the title bar gives
        /// false. The dialog and any icon loaded here are disposed after ShowDialog returns.
        /// </summary>
        private static bool showDialog(Form owner, string message, int dialog_type)
        {
            int maxlen = 0;
            // The longest line, in characters, sets the width below; a null message throws here.
            foreach (string msg in message.Split('\n')) {
                if(msg.Length > maxlen) maxlen = msg.Length;
            }

            System.Media.SystemSounds.Beep.Play();
            FormMessageBox dialog = new FormMessageBox();
            Icon icon = null;
            if (dialog_type == DIALOG_TYPE_ERROR) {
                // The icon loads only if its file exists. Error and info dialogs hide No and
                // center OK alone in the panel.
                if (System.IO.File.Exists(Define.ICON_IMG_PATH_ERROR)) dialog.Icon = icon = new Icon(Define.ICON_IMG_PATH_ERROR);
                dialog.Text = "エラー";
                dialog.labelMessage.Text = message;
                dialog.buttonOK.Text = "OK";
                dialog.buttonNo.Visible = false;
                Utils.SetCenter(dialog.panelButton, dialog.buttonOK);
            }
            else if (dialog_type == DIALOG_TYPE_INFO) {
                if (System.IO.File.Exists(Define.ICON_IMG_PATH_INFO)) dialog.Icon = icon = new Icon(Define.ICON_IMG_PATH_INFO);
                dialog.Text = "情報";
                dialog.labelMessage.Text = message;
                dialog.buttonOK.Text = "OK";
                dialog.buttonNo.Visible = false;
                Utils.SetCenter(dialog.panelButton, dialog.buttonOK);
            }
            else if (dialog_type == DIALOG_TYPE_CONFIRM) {
                if (System.IO.File.Exists(Define.ICON_IMG_PATH_CONFIRM)) dialog.Icon = icon = new Icon(Define.ICON_IMG_PATH_CONFIRM);
                dialog.Text = "確認";
                dialog.labelMessage.Text = message;
                dialog.buttonOK.Text = "はい";
                // The confirm dialog keeps both buttons at their designer positions.
                dialog.buttonNo.Text = "いいえ";
            }
            // Lines of up to 15 characters keep the designer width; longer ones give 10 pixels per
            // character plus 50, e.g. 30 characters give 350.
            if (maxlen > 15) {
                dialog.Width = maxlen * 10 + 50;
            }
            int px = (dialog.Width - dialog.panelButton.Width) / 2;
            int py = dialog.panelButton.Location.Y;
            dialog.panelButton.Location = new Point(px, py);
            dialog.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = dialog.ShowDialog(owner);
            dialog.Dispose();
            if (icon != null) icon.Dispose();
            if (result == DialogResult.OK) {
                return true;
            } else {
                return false;
            }
        }

        public static void ShowVersionForm(Form owner, String soft_name)
        {
            FormVersionInfo formVer = new FormVersionInfo();
            formVer.labelVersion.Text = soft_name + "  ver" + Application.ProductVersion;
            formVer.ShowDialog(owner);
            formVer.Dispose();
        }

        public static string getNow()
        {
            string result = "";
            DateTime dt = DateTime.Now;
            // Zero-pads month, day and time fields in local time; the year is not padded.
            result = dt.Year + "/" + lpad0(dt.Month, 2) + "/" + lpad0(dt.Day, 2) + " " + lpad0(dt.Hour, 2) + ":" + lpad0(dt.Minute, 2) + ":" + lpad0(dt.Second, 2);
            return result;
        }

        public static string getToday()
        {
            return getDateString(DateTime.Now);
        }

        public static string getDateString(DateTime dt)
        {
            string result = "";
            result = dt.Year + "/" + lpad0(dt.Month, 2) + "/" + lpad0(dt.Day, 2);

            return result;
        }

        public static string getDateTimeString(DateTime dt)
        {
            string result = "";
            result = dt.Year + "/" + lpad0(dt.Month, 2) + "/" + lpad0(dt.Day, 2);

            result = String.Format("{0}/{1}/{2} {3}:{4}:{5}", dt.Year, lpad0(dt.Month,2), lpad0(dt.Day, 2), lpad0(dt.Hour, 2), lpad0(dt.Minute,2),lpad0(dt.Second,2));

            return result;
        }

        public static string addDay(string date, int num)
        {
            // Goes through str2date, so an unparsable date starts from the default DateTime; a
            // negative num moves backward.
            return getDateString(str2date(date).AddDays(num));
        }

        public static DateTime str2date(string date)
        {
            DateTime r;
            try {
                // Accepts '-' or '/' separators and reads the first three fields as year, month,
                // day. Null input, too few fields or an impossible date is logged and yields the
                // default DateTime instead of throwing.
                string[] arr = date.Replace('-', '/').Split('/');
                r = new DateTime(int.Parse(arr[0]), int.Parse(arr[1]), int.Parse(arr[2]));
            } catch (Exception e) {
                Logs.Debug(e);
                r = new DateTime();
            }
            return r;
        }

        public static string lpad0(int val, int len)
        {
            return lpad0(val.ToString(), len);
        }

        public static string lpad0(string val, int len)
        {
            // lpad0(7, 2) gives "07", and longer values such as lpad0(123, 2) stay "123".
            while (val.Length < len) {
                val = "0" + val;
            }
            return val;
        }

        public static string trim(string val)
        {
            if (val != null) {
                return val.Trim();
            } else {
                return "";
            }
        }

        /// <summary>
        /// A null or blank val1 yields val2's text, so val2 must then be non-null.
        /// </summary>
        public static string nvl(object val1, object val2)
        {
            if (val1 == null || val1.ToString().Trim().Length == 0) {
                return val2.ToString();
            } else {
                return val1.ToString();
            }

        }
        /// <summary>
        /// Blank means empty after trimming; a non-blank val1 is returned untrimmed.
        /// </summary>
        public static string nvl(string val1, string val2)
        {
            if (val1 == null || val1.Trim().Length == 0) {
                return val2;
            } else {
                return val1;
            }
        }

        /// <summary>
        /// Doubles single quotes for SQL string literals, e.g. it's becomes it''s; null gives an
        /// empty string.
        /// </summary>
        public static string sqlesc(string val)
        {
            if (val != null) {
                val = val.Replace("'","''");
                return val;
            }
            return "";
        }

        public static string replaceSpace(string val)
        {
            // Each run of spaces, tabs, CR and LF, including leading and trailing runs, becomes
            // one space.
            return System.Text.RegularExpressions.Regex.Replace(val, "[ \t\n\r]+", " ");
        }

        public static int getRandomNumber(int max)
        {
            return getRandomNumber(0, max);
        }

        public static int getRandomNumber(int min, int max)
        {
            if (cRandom == null) {
                // The tick count is reduced modulo int.MaxValue so the cast to int cannot
                // overflow.
                cRandom = new System.Random((int)(System.DateTime.Now.Ticks % int.MaxValue));
            }
            // Next's upper bound is exclusive, so max + 1 makes max inclusive: getRandomNumber(3)
            // returns 0 to 3.
            return cRandom.Next(min, max+1);
        }

        public static string getRandomStringAlpha(int len)
        {
            return getRandomStringBase(len, "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ");
        }

        public static string getRandomStringNum(int len)
        {
            return getRandomStringBase(len, "1234567890");
        }

        public static string getRandomStringAlphaNum(int len)
        {
            return getRandomStringBase(len, "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789");
        }

        private static string getRandomStringBase(int len, string letters)
        {
            string result = "";
            while (result.Length < len) {
                // Indexes run from 0 to letters.Length - 1 inclusive, so every letter can occur; a
                // len of zero or less gives an empty string.
                result += letters.Substring(getRandomNumber(letters.Length - 1), 1);
            }
            return result;
        }

        public static string datetime2dateString(DateTime date)
        {
            // Unlike getDateString, month and day are not zero-padded.
            return String.Format("{0}/{1}/{2}", date.Year, date.Month, date.Day);
        }

        public static string EncryptString(string str, string key)
        {
            if (str == null || str.Length == 0) {
                return "";
            }
            // The UTF-8 bytes are encrypted with DES in the provider's default mode and padding
            // and then Base64-encoded. The same resized key bytes fill both Key and IV, so
            // DecryptString must get the identical key.
            byte[] buf = System.Text.Encoding.UTF8.GetBytes(str);
            var des = new DESCryptoServiceProvider();
            var iv = System.Text.Encoding.UTF8.GetBytes(key);
            des.Key = ResizeBytesArray(iv, des.Key.Length);
            des.IV = ResizeBytesArray(iv, des.IV.Length);

            var ms = new MemoryStream();
            var encStream = des.CreateEncryptor();
            var cs = new CryptoStream(ms, encStream, CryptoStreamMode.Write);
            cs.Write(buf, 0, buf.Length);
            // FlushFinalBlock writes the padded final block before the buffer is read.
            cs.FlushFinalBlock();
            byte[] buf2 = ms.ToArray();
            cs.Close();
            ms.Close();
            return System.Convert.ToBase64String(buf2);
        }

        public static string DecryptString(string str, string key)
        {
            if (str == null || str.Length == 0) {
                return "";
            }
            string val;
            try {
                var des = new DESCryptoServiceProvider();
                var iv = System.Text.Encoding.UTF8.GetBytes(key);
                des.Key = ResizeBytesArray(iv, des.Key.Length);
                des.IV = ResizeBytesArray(iv, des.IV.Length);

                // Bad Base64, a wrong key or corrupt data is logged and returns an empty string,
                // the same as empty input.
                byte[] buf = System.Convert.FromBase64String(str);
                var ms = new MemoryStream(buf);
                var decStream = des.CreateDecryptor();
                var cs = new CryptoStream(ms, decStream, CryptoStreamMode.Read);
                var sr = new StreamReader(cs, System.Text.Encoding.UTF8);
                val = sr.ReadToEnd();
                sr.Close();
                cs.Close();
                ms.Close();
            } catch (Exception e) {
                Logs.Error(e.ToString());
                val = "";
            }

            return val;
        }

        /// <summary>
        /// Shorter input is copied and zero-filled to newSize. Longer input is folded by XOR-ing
        /// byte i into position i mod newSize, e.g. a 10-byte key folds into 8 bytes by XOR-ing
        /// bytes 8 and 9 into positions 0 and 1.
        /// </summary>
        private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
            var newBytes = new byte[newSize];
            if (bytes.Length <= newSize) {
                for (int i = 0; i < bytes.Length; i++) newBytes[i] = bytes[i];
            } else {
                int j = 0;
                for (int i = 0; i < bytes.Length; i++) {
                    newBytes[j++] ^= bytes[i];
                    if (j >= newBytes.Length) j = 0;
                }
            }
            return newBytes;
        }
    }
}
