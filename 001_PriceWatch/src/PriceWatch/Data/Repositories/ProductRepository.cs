/*
 * Reads and writes products and their price history in SQLite through SqlHelper, mapping each
 * DataRow into Product or ProductPrice objects. Products are soft-deleted by setting an IsDeleted
 * flag, so the list and duplicate-check queries filter on it, while lookups by ID or by compare
 * group do not. The current price lives on the product row and is changed by UpdatePrice; history
 * is a separate ProductPrices table appended to by SavePrice and read back newest first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace PriceWatch.Data.Repositories
{
    public class ProductRepository : IProductRepository
    {
        public IList<Product> GetProducts()
        {
            const string sqlCommand = @"select * from [products] where isDeleted = 0";

            // The table is disposed on leaving the using block, after ConvertFrom has already
            // copied every row into Product objects.
            using (var dt = SqlHelper.GetTable(sqlCommand))
            {
                return ConvertFrom(dt);
            }
        }

        public Product Get(Guid id)
        {
            // No isDeleted filter, so a soft-deleted product is still returned; an unknown ID
            // returns null.
            const string sqlCommand = @"select * from [products] where id = @id";

            var parameter = new SQLiteParameter("@id");
            parameter.Value = id;

            var dt = SqlHelper.GetTable(sqlCommand, parameter);
            try
            {
                if (dt.Rows.Count > 0)
                {
                    return CopyFrom(dt.Rows[0]);
                }
                return null;
            }
            finally
            {
                if (dt != null)
                    dt.Dispose();
            }
        }

        public IList<ProductPrice> GetLatestPrices(Guid productID)
        {
            var productPriceList = new List<ProductPrice>();
            // Returns at most ten entries, newest UpdatedDate first; a product with no history
            // gives an empty list.
            const string sqlCommand = @"select * from [productprices] where productid = @productid order by UpdatedDate desc limit 10";

            var whereParam = new SQLiteParameter("@productid");
            whereParam.Value = productID;

            var dt = SqlHelper.GetTable(sqlCommand, whereParam);
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    productPriceList.Add(CopyPriceFrom(row));
                }
            }
            finally
            {
                if (dt != null)
                    dt.Dispose();
            }
            return productPriceList;
        }

        public IList<Product> GetAllWithOldPrice()
        {
            const string sqlCommand = @"select * from [products] where isDeleted = 0 and UpdatedTime < @UpdatedTime";

            var whereParam = new SQLiteParameter("@UpdatedTime");
            // DateTime.Today is midnight at the start of the current local day, so a product
            // updated yesterday at 23:00 is returned while one updated today at 08:00 is not; this
            // selects products whose price has not been refreshed today.
            whereParam.Value = DateTime.Today;

            var dt = SqlHelper.GetTable(sqlCommand, whereParam);
            try
            {
                return ConvertFrom(dt);
            }
            finally
            {
                if (dt != null)
                    dt.Dispose();
            }
        }

        /// <summary>
        /// Maps rows in table order; an empty table gives an empty list.
        /// </summary>
        private List<Product> ConvertFrom(DataTable dt)
        {
            var productList = new List<Product>();
            foreach (DataRow row in dt.Rows)
            {
                productList.Add(CopyFrom(row));
            }
            return productList;
        }

        public bool Exists(Product product)
        {
            // Identifies a product by its website plus the site's own RawId; soft-deleted rows are
            // ignored, so a deleted product can be saved again as a new row.
            const string sqlCommand = @"select id from [products] where WebsiteID = @WebsiteID and RawId = @RawId and isDeleted = 0";
            var parameter = new SQLiteParameter("@WebsiteID");
            parameter.Value = product.WebsiteID;
            var paramRawID = new SQLiteParameter("@RawId");
            paramRawID.Value = product.RawId;

            var dt = SqlHelper.GetTable(sqlCommand, parameter, paramRawID);
            return dt.Rows.Count > 0;
        }

        public IList<Product> GetProductsByGroup(Guid groupId)
        {
            // Joins membership rows to products; soft-deleted products are not filtered out and
            // stay in a group's result until its items are removed.
            const string sqlCommand = @"SELECT [Products].*
                            FROM [CompareGroupItems] INNER JOIN
                              [Products] ON [CompareGroupItems].[ProductID] = [Products].[ID]
                            WHERE [CompareGroupItems].[CompareGroupID] = @groupId";

            var parameter = new SQLiteParameter("@groupId");
            parameter.Value = groupId;

            var dt = SqlHelper.GetTable(sqlCommand, parameter);
            try
            {
                return ConvertFrom(dt);
            }
            finally
            {
                if (dt != null)
                    dt.Dispose();
            }
        }

        /// <summary>
        /// Convert.ToDecimal accepts whatever numeric type SQLite hands back for the price columns,
        /// while the direct casts require the exact stored types and throw InvalidCastException on
        /// a mismatch or a DBNull value.
        /// </summary>
        private Product CopyFrom(DataRow row)
        {
            return new Product
            {
                ID = (Guid)row["ID"],
                Title = row["Title"].ToString(),
                Source = row["Source"].ToString(),
                OriginalPrice = Convert.ToDecimal(row["OriginalPrice"]),
                Price = Convert.ToDecimal(row["Price"]),
                CreatedTime = (DateTime)row["CreatedTime"],
                UpdatedTime = (DateTime)row["UpdatedTime"],
                WebsiteID = (int)row["WebsiteID"],
                RawId = row["RawId"].ToString(),
                IsDeleted = (Boolean)row["IsDeleted"]
            };
        }

        /// <summary>
        /// Maps one ProductPrices row, with the same casting rules as CopyFrom.
        /// </summary>
        private ProductPrice CopyPriceFrom(DataRow row)
        {
            return new ProductPrice
            {
                ID = (Guid)row["ID"],
                Price = Convert.ToDecimal(row["Price"]),
                ProductID = (Guid)row["ProductID"],
                UpdatedDate = (DateTime)row["UpdatedDate"]
            };
        }

        public void DeleteProduct(Guid productId)
        {
            // Soft delete: the product row stays, along with its price history and any group
            // memberships; only the flag changes.
            const string sqlCommand = @"update [products] set isdeleted = 1 where id = @id";

            var parameter = new SQLiteParameter("@id");
            parameter.Value = productId;

            SqlHelper.ExecuteNonQuery(sqlCommand, parameter);
        }

        public void UpdatePrice(Product product)
        {
            // Writes only the current price and its timestamp; no history row is added here, since
            // history is recorded separately through SavePrice.
            const string sqlCommand = @"update [products] set price = @price,updatedTime=@updatedTime where id = @id";

            var paramProductID = new SQLiteParameter("@id");
            paramProductID.Value = product.ID;

            var paramPrice = new SQLiteParameter("@price");
            paramPrice.Value = product.Price;

            var paramUpdatedTime = new SQLiteParameter("@updatedTime");
            paramUpdatedTime.Value = product.UpdatedTime;

            SqlHelper.ExecuteNonQuery(sqlCommand, paramProductID, paramPrice, paramUpdatedTime);
        }

        public void Save(Product product)
        {
            // IsDeleted is always written as 0, and the ID comes from the caller rather than being
            // generated here.
            const string sqlCommand = @"Insert into [Products] 
                               ([ID],[Title],[Source],[OriginalPrice],[Price],[CreatedTime],[UpdatedTime],[WebsiteID],[RawId],[IsDeleted])
                            values (@ID,@Title,@Source,@OriginalPrice,@Price,@CreatedTime,@UpdatedTime,@WebsiteID,@RawId,0)";

            var paramProductID = new SQLiteParameter("@ID");
            paramProductID.Value = product.ID;
            var paramTitle = new SQLiteParameter("@Title");
            paramTitle.Value = product.Title;
            var paramSource = new SQLiteParameter("@Source");
            paramSource.Value = product.Source;
            var paramOriginalPrice = new SQLiteParameter("@OriginalPrice");
            paramOriginalPrice.Value = product.OriginalPrice;
            var paramPrice = new SQLiteParameter("@Price");
            paramPrice.Value = product.Price;
            var paramCreatedTime = new SQLiteParameter("@CreatedTime");
            paramCreatedTime.Value = product.CreatedTime;
            var paramUpdatedTime = new SQLiteParameter("@UpdatedTime");
            paramUpdatedTime.Value = product.UpdatedTime;
            var paramWebsiteID = new SQLiteParameter("@WebsiteID");
            paramWebsiteID.Value = product.WebsiteID;
            var paramRawID = new SQLiteParameter("@RawId");
            paramRawID.Value = product.RawId;

            SqlHelper.ExecuteNonQuery(sqlCommand, paramProductID, paramTitle, paramSource, paramOriginalPrice, paramPrice, paramCreatedTime, paramUpdatedTime, paramWebsiteID, paramRawID);
        }

        public void SavePrice(ProductPrice productPrice)
        {
            // Appends one history row and overwrites nothing; GetLatestPrices lists it first only
            // if its UpdatedDate is the latest for that product.
            const string sqlCommand = @"Insert into [ProductPrices] 
                               ([ID],[ProductID],[UpdatedDate],[Price])
                            values (@ID,@ProductID,@UpdatedDate,@Price)";

            var paramID = new SQLiteParameter("@ID");
            paramID.Value = productPrice.ID;
            var paramProductID = new SQLiteParameter("@ProductID");
            paramProductID.Value = productPrice.ProductID;

            var paramPrice = new SQLiteParameter("@Price");
            paramPrice.Value = productPrice.Price;
            var paramUpdatedDate = new SQLiteParameter("@UpdatedDate");
            paramUpdatedDate.Value = productPrice.UpdatedDate;

            SqlHelper.ExecuteNonQuery(sqlCommand, paramID, paramProductID, paramUpdatedDate, paramPrice);
        }
    }
}
