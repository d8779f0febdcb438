/*
 * Covers start-up behaviour. Database.Prepare, already run once by TestDatabase, is expected to
 * seed the website rows, set version 0.3.0 and do nothing more when run again. The container
 * should hand out a single event aggregator, which delivers UIThread subscribers through the
 * current SynchronizationContext and BackgroundThread subscribers on the thread pool.
 */
using System.Linq;
using System.Threading;
using Microsoft.Practices.Prism.Events;
using PriceWatch.Data;
using PriceWatch.Data.Repositories;
using PriceWatch.Infrastructure;
using Xunit;

namespace PriceWatch.Tests
{
    public class StartTests : TestDatabase
    {
        [Fact]
        public void FirstStartCreatesAndUpgradesTheDatabaseOnce()
        {
            // The first Prepare has seeded exactly these six website IDs, the same IDs the parsers
            // give, and no compare groups.
            Assert.Equal(new[] { 1, 2, 3, 6, 7, 8 }, new WebsiteRepository().GetWebsites().Select(w => w.ID));
            Assert.Empty(new CompareGroupRepository().GetCompareGroups());

            // A second start finds version 0.3.0 and runs no upgrader: the rows would clash.
            Database.Prepare();
            Assert.Equal(6, new WebsiteRepository().GetWebsites().Count);
            Assert.Equal("0.3.0", SqlHelper.GetTable("select [Number] from [Version]").Rows[0][0]);
        }

        [Fact]
        public void UIThreadSubscriberRunsOnThePublishersContextAndBackgroundOneOnThePool()
        {
            var aggregator = SafeServiceLocator<IEventAggregator>.GetService();
            // Each request returns the same aggregator, so publishers and subscribers across the
            // program share one set of events.
            Assert.Same(aggregator, SafeServiceLocator<IEventAggregator>.GetService());
            var changed = aggregator.GetEvent<Services.ProductsChangedEvent>();

            var context = new ContextRecorder();
            // Installed before subscribing; the finally block below clears it so later tests do
            // not inherit it.
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                var uiThreadPayload = (object)null;
                var backgroundThread = (Thread)null;
                var backgroundDone = new ManualResetEventSlim();
                System.Action<System.Collections.Generic.IList<Product>> onUiThread = p => uiThreadPayload = p;
                System.Action<System.Collections.Generic.IList<Product>> onBackground = p => { backgroundThread = Thread.CurrentThread; backgroundDone.Set(); };
                changed.Subscribe(onUiThread, ThreadOption.UIThread);
                changed.Subscribe(onBackground, ThreadOption.BackgroundThread);

                var payload = new[] { new Product { Title = "x" } };
                changed.Publish(payload);

                // Checked before any wait: the UIThread subscriber has already run through the
                // context's Send by the time Publish returns, once.
                Assert.Same(payload, uiThreadPayload);
                Assert.Equal(1, context.Sent);
                // The background subscriber runs later on a pool thread, so the test waits up to
                // five seconds for it.
                Assert.True(backgroundDone.Wait(5000));
                Assert.True(backgroundThread.IsThreadPoolThread);
                System.GC.KeepAlive(onUiThread);
                System.GC.KeepAlive(onBackground);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(null);
            }
        }

        /// <summary>
        /// Counts Send calls and runs each callback at once on the calling thread, as a UI context
        /// that is already on its thread would.
        /// </summary>
        private class ContextRecorder : SynchronizationContext
        {
            public int Sent;

            public override void Send(SendOrPostCallback d, object state)
            {
                Sent++;
                d(state);
            }
        }
    }
}
