/*
 * Runs one SQL text per call on a new connection from Connection.ConnectionString, and disposes it
 * before returning. GetTable copies the result rows into a DataTable that stays usable after the
 * connection closes. ExecuteNonQuery returns the number of affected rows.
 */
using System.Data;
using System.Data.SQLite;

namespace PriceWatch.Data
{
    /// <summary>
    /// Runs SQL on a new connection to the program's database.
    /// </summary>
    public static class SqlHelper
    {
        public static DataTable GetTable(string sql, params SQLiteParameter[] parameters)
        {
            using (var connection = new SQLiteConnection(Connection.ConnectionString))
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                var table = new DataTable();
                using (var adapter = new SQLiteDataAdapter(command))
                {
                    // Fill opens the closed connection itself and closes it again, so no Open call
                    // is needed here, unlike in ExecuteNonQuery.
                    adapter.Fill(table);
                }
                return table;
            }
        }

        public static int ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            using (var connection = new SQLiteConnection(Connection.ConnectionString))
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }
}
