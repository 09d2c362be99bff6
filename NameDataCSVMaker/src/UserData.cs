namespace NameDataCSVMaker
{
    /// <summary>
    /// CSV の1行分の人物。getColData が Length で未取得かを調べるため、各項目は "" で始まる。
    /// </summary>
    public class UserData
    {
        public string renban = "";
        public string sei_kanji = "";
        public string sei_hira = "";
        public string mei_kanji = "";
        public string mei_hira = "";
        public string gender = "";
    }
}
