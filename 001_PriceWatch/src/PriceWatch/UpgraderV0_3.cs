/*
 * Upgrades the database to version 0.3.0 by creating the compare-group tables and then inserting
 * three website rows with fixed IDs. Upgrade reports the outcome as a bool instead of throwing:
 * any exception is logged and turns into false.
 */
using System;
using log4net.Util;
using PriceWatch.Infrastructure;
using PriceWatch.Parsers;
using PriceWatch.Services;
using PriceWatch.Data;
using System.Data.SQLite;

namespace PriceWatch
{
    class UpgraderV0_3 : IUpgrader
    {
        #region IUpgrader 成员

        public string TargetVersion
        {
            get { return "0.3.0"; }
        }

        public bool Upgrade()
        {
            try
            {
                // Tables are created before the website rows; a second run fails on CREATE TABLE,
                // since neither statement uses IF NOT EXISTS, and so returns false.
                AddTables();
                AddWebsites();
            }
            catch (Exception ex)
            {
                Log.Error("升级到 0.3.0 失败", ex);
                return false;
            }
            return true;
        }

        private void AddWebsites()
        {
            SqlHelper.ExecuteNonQuery(@"insert into [websites] ([ID],[Name],[Web])
                                        values (6,'淘宝','http://www.taobao.com/')");
            SqlHelper.ExecuteNonQuery(@"insert into [websites] ([ID],[Name],[Web])
                                        values (7,'苏宁','http://www.suning.cn/')");
            SqlHelper.ExecuteNonQuery(@"insert into [websites] ([ID],[Name],[Web])
                                        values (8,'淘宝商城','http://www.tmall.com/')");
        }

        private void AddTables()
        {
            // CompareGroups must exist before CompareGroupItems, whose CompareGroupID column
            // references it.
            SqlHelper.ExecuteNonQuery(@"CREATE TABLE [CompareGroups] (
                  [ID] GUID NOT NULL, 
                  [Name] NVARCHAR(100) NOT NULL, 
                  CONSTRAINT [sqlite_autoindex_CompareGroups_1] PRIMARY KEY ([ID]));");
            // Each item references its group with ON DELETE CASCADE and its product without any
            // delete action.
            SqlHelper.ExecuteNonQuery(@"CREATE TABLE [CompareGroupItems] (
                  [ID] GUID NOT NULL, 
                  [CompareGroupID] GUID NOT NULL CONSTRAINT [CompareGroupItems_CompareGroups] REFERENCES [CompareGroups]([ID]) ON DELETE CASCADE, 
                  [ProductID] GUID NOT NULL CONSTRAINT [CompareGroupItems_Produccts] REFERENCES [Products]([ID]), 
                  CONSTRAINT [sqlite_autoindex_CompareGroupItems_1] PRIMARY KEY ([ID]));");
        }

        #endregion
    }
}
