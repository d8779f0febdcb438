/*
 * Supplies the SQLite connection string pointing at price.db under the |DataDirectory|
 * substitution path.
 */
using System.Data.SQLite;
using System.Windows.Forms;

namespace PriceWatch.Data
{
    public static class Connection
    {
        public static string ConnectionString
        {
            get
            {
                return @"Data Source=" +  @"|DataDirectory|price.db";
            }
        }

    }
}
