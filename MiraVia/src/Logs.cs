/*
 * Appends one line per call to log.txt in the data folder, made of the time, the bracketed level
 * and the message; Debug accepts any object and turns it into text through string concatenation.
 */
using System.IO;

namespace MiraVia
{
    /// <summary>
    /// データフォルダの log.txt に時刻付きで書き出すログ
    /// </summary>
    public class Logs
    {
        public static void Error(string message)
        {
            write("ERROR", message);
        }

        public static void Debug(object message)
        {
            write("DEBUG", message);
        }

        private static void write(string level, object message)
        {
            File.AppendAllText(Define.getDataDirPath() + "log.txt", Utils.getNow() + " [" + level + "] " + message + "\r\n");
        }
    }
}
