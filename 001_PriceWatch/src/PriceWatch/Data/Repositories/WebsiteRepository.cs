/*
 * Reads the known websites from the Websites table into Website objects; each call queries the
 * database again through SqlHelper.
 */
using System.Collections.Generic;
using System.Data;

namespace PriceWatch.Data.Repositories
{
    public class WebsiteRepository
    {
        public IList<Website> GetWebsites()
        {
            var result = new List<Website>();
            // Ordering by ID means ParserFactory's FirstOrDefault takes the lowest ID when two
            // sites' domains both suffix one host.
            const string sqlCommand = @"select * from [Websites] order by ID";

            using (var dt = SqlHelper.GetTable(sqlCommand))
            {
                foreach (DataRow row in dt.Rows)
                {
                    result.Add(new Website
                    {
                        ID = (int)row["ID"],
                        Name = row["Name"].ToString(),
                        Web = row["Web"].ToString()
                    });
                }
            }

            return result;
        }
    }
}
