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
        public void TheProgramInTheTrayAddsAnAddressSentByTheAddinAndOpensAndHidesItsWindow()
        {
            ShopStandIn.Use();
            MainForm form = null;
            var ui = new Thread(() =>
            {
                // Started in the tray, as the add-in starts the program, with an address that cannot be read.
                form = new MainForm { IsBackground = true, AddUrl = "http://item.taobao.com/item.htm?id=59998" };
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();

            FieldInfo pipe = typeof(MainForm).GetField("pipeStream", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.True(WaitFor(() => form != null && pipe.GetValue(form) != null));

            // A page that cannot be read adds nothing, and the program goes on listening.
            object firstPipe = pipe.GetValue(form);
            new IEAddin().SendToWatch("http://item.taobao.com/item.htm?id=59999");
            Assert.True(WaitFor(() => pipe.GetValue(form) != firstPipe));

            new IEAddin().SendToWatch("http://item.taobao.com/item.htm?id=50001");

            var products = SafeServiceLocator<IProductService>.GetService();
            Assert.True(WaitFor(() => products.GetProducts().Count == 1));
            Assert.Equal("50001", products.GetProducts()[0].RawId);

            // 打开程序 in the tray menu shows the window. Hidden as minimizing hides it (under Mono,
            // minimizing raises no SizeChanged), it stays hidden until opened again.
            var open = (ToolStripMenuItem)typeof(MainForm).GetField("openToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            form.Invoke(new Action(open.PerformClick));
            Assert.True(form.Visible);
            form.Invoke(new Action(() => form.Visible = false));
            Assert.False(form.Visible);
            form.Invoke(new Action(open.PerformClick));
            Assert.True(form.Visible);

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
