using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PriceWatch.Data;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;
using Xunit;

namespace PriceWatch.Tests
{
    public class PipeTests : TestDatabase
    {
        [Fact]
        public void AnAddressSentByTheAddinToTheRunningProgramIsAdded()
        {
            ShopStandIn.Use();
            MainForm form = null;
            var ui = new Thread(() =>
            {
                // Started in the tray, as the add-in starts the program.
                form = new MainForm { IsBackgroud = true };
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();

            FieldInfo pipe = typeof(MainForm).GetField("pipeStream", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.True(WaitFor(() => form != null && pipe.GetValue(form) != null));

            new IEAddin().SendToWatch("http://item.taobao.com/item.htm?id=50001");

            var products = SafeServiceLocator<IProductService>.GetService();
            Assert.True(WaitFor(() => products.GetProducts().Count == 1));
            Assert.Equal("50001", products.GetProducts()[0].RawId);

            form.Invoke(new Action(form.Close));
            Assert.True(ui.Join(30000));
        }

        private static bool WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(30))
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }
    }
}
