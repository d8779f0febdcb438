/*
 * Stores compare groups and their product memberships in the CompareGroups and CompareGroupItems
 * tables through SqlHelper, one SQL statement per call with named parameters. A group row holds
 * only an ID and a name; each membership is a separate item row with its own fresh GUID. Deleting
 * or updating a group clears its item rows first, and updating rebuilds them from the given
 * product list, so callers pass the complete membership each time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;


namespace PriceWatch.Data.Repositories
{
    public class CompareGroupRepository : ICompareGroupRepository
    {
        public IList<CompareGroup> GetCompareGroups()
        {
            var result = new List<CompareGroup>();
            const string sqlCommand = @"select * from [CompareGroups]";

            // Every column of every group row is read; an empty table yields an empty list.
            using (var dt = SqlHelper.GetTable(sqlCommand))
            {
                foreach (DataRow row in dt.Rows)
                {
                    result.Add(CopyFrom(row));
                }
            }

            return result;            
        }

        /// <summary>
        /// Expects ID to come back as a Guid; a differently typed value makes the cast throw.
        /// </summary>
        private CompareGroup CopyFrom(DataRow row)
        {
            return new CompareGroup
            {
                ID = (Guid)row["ID"],
                Name = row["Name"].ToString()
            };
        }

        public void DeleteCompareGroup(Guid compareGroupId)
        {
            // Items go first so no CompareGroupItems row is left pointing at a group that no
            // longer exists.
            DeleteCompareGroupItems(compareGroupId);
            const string sqlCommand = @"delete from [CompareGroups] where id = @id";

            var parameter = new SQLiteParameter("@id");
            parameter.Value = compareGroupId;

            SqlHelper.ExecuteNonQuery(sqlCommand, parameter); 
        }

        private void DeleteCompareGroupItems(Guid compareGroupId)
        {
            const string sqlCommand = @"delete from [CompareGroupItems] where CompareGroupID = @CompareGroupID";

            var parameter = new SQLiteParameter("@CompareGroupID");
            parameter.Value = compareGroupId;

            SqlHelper.ExecuteNonQuery(sqlCommand, parameter); 
        }

        public void UpdateCompareGroup(CompareGroup compareGroup, List<Guid> productIDs)
        {
            const string sqlCommand = @"update [CompareGroups] set name = @name where id = @id";

            var paramID = new SQLiteParameter("@id");
            paramID.Value = compareGroup.ID;

            var paramName = new SQLiteParameter("@name");
            paramName.Value = compareGroup.Name;

            SqlHelper.ExecuteNonQuery(sqlCommand, paramID, paramName);

            // Membership is replaced wholesale: with productIDs [A, B] the old rows are removed
            // and two new ones added; an empty list leaves the group with no items, and a repeated
            // ID yields a duplicate row.
            DeleteCompareGroupItems(compareGroup.ID);
            foreach (var productID in productIDs)
            {
                AddItem(compareGroup.ID, productID);
            }
        }

        /// <summary>
        /// Inserts only; the caller supplies the ID, so this does not update an existing group.
        /// </summary>
        public void Save(CompareGroup compareGroup)
        {
            const string sqlCommand = @"Insert into [CompareGroups] 
                               ([ID],[Name])
                            values (@ID,@Name)";

            var paramID = new SQLiteParameter("@ID");
            paramID.Value = compareGroup.ID;
            var paramName = new SQLiteParameter("@Name");
            paramName.Value = compareGroup.Name;

            SqlHelper.ExecuteNonQuery(sqlCommand, paramID, paramName);
        }

        public bool Exists(Guid compareGroupId, Guid productID)
        {
            const string sqlCommand = @"select id from [CompareGroupItems] where CompareGroupID = @compareGroupId and ProductID = @productID";
            var paramGroupId = new SQLiteParameter("@compareGroupId");
            paramGroupId.Value = compareGroupId;
            var paramProductID = new SQLiteParameter("@productID");
            paramProductID.Value = productID;

            var dt = SqlHelper.GetTable(sqlCommand, paramGroupId, paramProductID);
            // True when at least one membership row links this product to this group.
            return dt.Rows.Count > 0;
        }

        public void AddItem(Guid compareGroupId, Guid productID)
        {
            const string sqlCommand = @"Insert into [CompareGroupItems] 
                               ([ID],[CompareGroupID],[ProductID])
                            values (@ID,@CompareGroupID,@productID)";

            var paramID = new SQLiteParameter("@ID");
            // Each call mints a new row ID, so calling twice for the same pair stores two rows;
            // Exists lets callers check first.
            paramID.Value = Guid.NewGuid();
            var paramGroupId = new SQLiteParameter("@CompareGroupID");
            paramGroupId.Value = compareGroupId;
            var paramProductID = new SQLiteParameter("@productID");
            paramProductID.Value = productID;

            SqlHelper.ExecuteNonQuery(sqlCommand, paramID, paramGroupId, paramProductID);
        }
    }
}
