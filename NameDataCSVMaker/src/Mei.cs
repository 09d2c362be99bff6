/*
 * Loads every given name once, at construction, and splits the names by mei_gender into men and
 * women; each draw first picks a group using manPer and then picks a random row from that group.
 */
using System.Data;

using MiraVia;

namespace NameDataCSVMaker
{
    /// <summary>
    /// 名テーブル mei（mei_yomi, mei_kanji, mei_gender）
    /// </summary>
    public class Mei
    {
        private DataRow[] manRows;
        private DataRow[] womanRows;
        private int manPer;

        public Mei()
        {
            DataTable dtMei = new DBManagerData().query("SELECT mei_kanji, mei_yomi, mei_gender FROM mei");
            manRows = dtMei.Select("mei_gender = '男'");
            womanRows = dtMei.Select("mei_gender = '女'");
        }

        /// <summary>
        /// 男性比率（0〜100%）
        /// </summary>
        public void setManPer(int per)
        {
            manPer = per;
        }

        /// <summary>
        /// 男性比率の確率で男性の名前を、それ以外は女性の名前を1件ランダムに返します。
        /// </summary>
        public DataRow getRandomDataRow()
        {
            // The value from getRandomNumber(1, 100) is compared with manPer; until setManPer is
            // called, manPer is 0, and the tests show that 0 gives only women and 100 only men.
            DataRow[] rows = (Utils.getRandomNumber(1, 100) <= manPer) ? manRows : womanRows;
            return rows[Utils.getRandomNumber(rows.Length - 1)];
        }
    }
}
