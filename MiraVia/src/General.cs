/*
 * Reads and writes the key/value table general in the data database, where keys such as DEMO_MODE,
 * DEMO_ALLOW_RUN_COUNT and VALID_DATE are kept; each call opens its own connection and closes it
 * when the using block ends.
 */
using System.Data.SqlServerCe;

namespace MiraVia
{
    /// <summary>
    /// キーと値を保存するテーブル general の読み書き
    /// </summary>
    public class General
    {
        /// <summary>
        /// 保存された値を返します。一度も保存されていないキーは null です。
        /// </summary>
        public static string getVal1(string key)
        {
            using (SqlCeConnection connection = new DBManagerData().GetConnection())
            {
                connection.Open();
                // The key travels as a parameter, so a quote in it is matched exactly as written.
                SqlCeCommand command = new SqlCeCommand("SELECT val1 FROM general WHERE general_key = @general_key", connection);
                command.Parameters.AddWithValue("@general_key", key);
                // ExecuteScalar gives null when no row matches, which is how a key that was never
                // stored comes back as null.
                object val = command.ExecuteScalar();
                return val == null ? null : val.ToString();
            }
        }

        /// <summary>
        /// 値を保存します。同じキーの値は置き換えます。
        /// </summary>
        public static void regist(string key, string val)
        {
            using (SqlCeConnection connection = new DBManagerData().GetConnection())
            {
                connection.Open();
                // A replace is a delete followed by an insert; for a new key the delete matches
                // nothing, so a first write takes the same path.
                SqlCeCommand command = new SqlCeCommand("DELETE FROM general WHERE general_key = @general_key", connection);
                command.Parameters.AddWithValue("@general_key", key);
                command.ExecuteNonQuery();

                command = new SqlCeCommand("INSERT INTO general (general_key, val1) VALUES (@general_key, @val1)", connection);
                command.Parameters.AddWithValue("@general_key", key);
                command.Parameters.AddWithValue("@val1", val);
                command.ExecuteNonQuery();
            }
        }
    }
}
