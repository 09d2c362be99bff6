/*
 * Loads the whole surname table into memory once and draws rows from it by random index. insert
 * writes straight to the database, so a Sei built before the insert keeps its old snapshot and
 * never draws the new row.
 */
using System.Data;
using System.Data.SqlServerCe;

using MiraVia;

namespace NameDataCSVMaker
{
    /// <summary>
    /// 姓テーブル sei（sei_yomi, sei_kanji）
    /// </summary>
    public class Sei
    {
        private DataTable dtSei;

        public Sei()
        {
            dtSei = new DBManagerData().query("SELECT sei_kanji, sei_yomi FROM sei");
        }

        /// <summary>
        /// 姓を1件ランダムに返します。
        /// </summary>
        public DataRow getRandomDataRow()
        {
            // The bound passed in is the last valid row index, Rows.Count - 1.
            return dtSei.Rows[Utils.getRandomNumber(dtSei.Rows.Count - 1)];
        }

        /// <summary>
        /// 姓を1件追加します。
        /// </summary>
        public static void insert(string yomi, string kanji)
        {
            using (SqlCeConnection connection = new DBManagerData().GetConnection())
            {
                connection.Open();
                // The values go in as parameters, so the yomi and the kanji need no escaping.
                SqlCeCommand command = new SqlCeCommand("INSERT INTO sei (sei_yomi, sei_kanji) VALUES (@sei_yomi, @sei_kanji)", connection);
                command.Parameters.AddWithValue("@sei_yomi", yomi);
                command.Parameters.AddWithValue("@sei_kanji", kanji);
                command.ExecuteNonQuery();
            }
        }
    }
}
