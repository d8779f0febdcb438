/*
 * Builds the NavigationTree control over one grouped and one ungrouped product and selects tree
 * nodes. Each selection should publish the matching product list as a ProductsChangedEvent. The
 * publications are collected in order and checked after the control is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.Prism.Events;
using PriceWatch.Data;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;
using PriceWatch.Services;
using Xunit;

namespace PriceWatch.Tests
{
    public class NavigationTreeTests : TestDatabase
    {
        [Fact]
        public void SelectingAGroupListsItsProductsAndAllProductsListsEvery()
        {
            Product inGroup = CompareGroupTests.SaveProduct("a");
            CompareGroupTests.SaveProduct("b");
            var group = new CompareGroup { ID = Guid.NewGuid(), Name = "g" };
            var groups = SafeServiceLocator<ICompareGroupService>.GetService();
            groups.AddCompareGroup(group);
            groups.AddItem(group.ID, inGroup.ID);

            var published = new List<IList<Product>>();
            Action<IList<Product>> onChanged = published.Add;
            // PublisherThread delivery runs the handler during the selection itself, so the list
            // is complete once the using block ends.
            SafeServiceLocator<IEventAggregator>.GetService().GetEvent<ProductsChangedEvent>()
                .Subscribe(onChanged, ThreadOption.PublisherThread);

            using (var navigation = new NavigationTree())
            {
                navigation.CreateControl();
                navigation.InitializeNodes();
                TreeView tree = navigation.Controls.OfType<TreeView>().Single();
                // The group folder and the all-products node are found by their node keys; the
                // group node shows the group's name.
                TreeNode groupNode = tree.Nodes["groupFolder"].Nodes.Cast<TreeNode>().Single();
                Assert.Equal("g", groupNode.Text);

                tree.SelectedNode = groupNode;
                tree.SelectedNode = tree.Nodes["all"];
            }

            // Prism's event aggregator holds subscribers weakly by default, so the delegate is
            // kept reachable until every publication is in.
            GC.KeepAlive(onChanged);
            // Two selections give two lists: the first holds only the grouped product, the second
            // both, in no fixed order, hence the sort by title.
            Assert.Equal(2, published.Count);
            Assert.Equal(new[] { inGroup.ID }, published[0].Select(p => p.ID));
            Assert.Equal(new[] { "a", "b" }, published[1].Select(p => p.Title).OrderBy(t => t));
        }
    }
}
