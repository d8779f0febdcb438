/*
 * Runs a compare group through its whole life using ICompareGroupService and IProductService from
 * the service locator over the fresh database of TestDatabase. The group is created, filled,
 * renamed with a new item list and deleted. Products are written straight through
 * ProductRepository by SaveProduct so the services find them; NavigationTreeTests reuses that
 * helper.
 */
using System;
using System.Collections.Generic;
using PriceWatch.Data;
using PriceWatch.Data.Repositories;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;
using Xunit;

namespace PriceWatch.Tests
{
    public class CompareGroupTests : TestDatabase
    {
        /// <summary>
        /// RawId copies the title and Source is one fixed taobao address, so callers need distinct
        /// titles to get distinct products; WebsiteID 6 is the taobao site, as in ParserTests.
        /// </summary>
        internal static Product SaveProduct(string title)
        {
            var product = new Product
            {
                ID = Guid.NewGuid(), Title = title, Source = "http://item.taobao.com/item.htm?id=1", Price = 1m,
                CreatedTime = DateTime.Now, UpdatedTime = DateTime.Today, WebsiteID = 6, RawId = title
            };
            new ProductRepository().Save(product);
            return product;
        }

        [Fact]
        public void GroupIsCreatedFilledUpdatedAndDeleted()
        {
            var groups = SafeServiceLocator<ICompareGroupService>.GetService();
            var products = SafeServiceLocator<IProductService>.GetService();
            Product first = SaveProduct("a"), second = SaveProduct("b");
            var group = new CompareGroup { ID = Guid.NewGuid(), Name = first.Title };

            Assert.True(groups.AddCompareGroup(group));
            groups.AddItem(group.ID, first.ID);
            // The same product is added twice, yet the group is expected to list it once.
            groups.AddItem(group.ID, first.ID);
            Assert.Equal(first.ID, Assert.Single(products.GetProductsByGroup(group.ID)).ID);

            group.Name = "ab";
            // The given list replaces the group's items rather than adding to them: only the
            // second product remains.
            Assert.True(groups.UpdateCompareGroup(group, new List<Guid> { second.ID }));
            Assert.Equal("ab", Assert.Single(groups.GetCompareGroups()).Name);
            Assert.Equal(second.ID, Assert.Single(products.GetProductsByGroup(group.ID)).ID);

            Assert.True(groups.DeleteCompareGroup(group.ID));
            Assert.Empty(groups.GetCompareGroups());
            // Deleting the group is expected to remove its item rows as well.
            Assert.Empty(SqlHelper.GetTable("select * from [CompareGroupItems]").Rows);
        }
    }
}
