using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using PriceWatch.Infrastructure;

namespace PriceWatch.Data
{
    /// <summary>
    /// Creates the database from the shipped schema when it is missing, then brings it to the
    /// newest version by running the upgraders it has not had yet.
    /// </summary>
    static class Database
    {
        public static void Prepare()
        {
            string file = Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "price.db");
            if (!File.Exists(file))
                Create();

            Version current = new Version(GetVersion());
            var upgraders = typeof(Database).Assembly.GetTypes()
                .Where(t => typeof(IUpgrader).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => (IUpgrader)Activator.CreateInstance(t))
                .OrderBy(u => new Version(u.TargetVersion));

            foreach (IUpgrader upgrader in upgraders)
            {
                if (new Version(upgrader.TargetVersion) <= current)
                    continue;
                // A failed step is logged by the upgrader; the later ones must not run on it.
                if (!upgrader.Upgrade())
                    break;
                SqlHelper.ExecuteNonQuery("update [Version] set [Number] = @number",
                    new SQLiteParameter("@number", upgrader.TargetVersion));
                current = new Version(upgrader.TargetVersion);
            }
        }

        private static void Create()
        {
            using (var stream = typeof(Database).Assembly.GetManifestResourceStream("PriceWatch.Data.price.sql"))
            using (var reader = new StreamReader(stream))
            {
                SqlHelper.ExecuteNonQuery(reader.ReadToEnd());
            }
        }

        private static string GetVersion()
        {
            using (var table = SqlHelper.GetTable("select [Number] from [Version]"))
            {
                return table.Rows[0][0].ToString();
            }
        }
    }
}
