/*
 * Starts the program: points DataDirectory at the program folder, prepares the database, builds
 * the Unity container, then runs MainForm in background mode when given an address argument.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.Prism.Events;
using PriceWatch.Data;
using PriceWatch.Data.Repositories;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;
using PriceWatch.Services;
using Unity;
using Unity.Lifetime;

namespace PriceWatch
{
    static class Program
    {
        /// <summary>
        /// Started with a product address (by the browser add-in), the program stays in the tray
        /// and adds that product.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Database.Prepare reads DataDirectory to locate price.db, so this must come first.
            AppDomain.CurrentDomain.SetData("DataDirectory", AppDomain.CurrentDomain.BaseDirectory);
            Database.Prepare();
            // Global.Container is null until here and is set before any form is created.
            Global.Container = CreateContainer();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var mainForm = new MainForm();
            if (args.Length > 0)
            {
                // Only the first argument is used; any others are ignored.
                mainForm.AddUrl = args[0];
                mainForm.IsBackground = true;
            }
            Application.Run(mainForm);
        }

        internal static IUnityContainer CreateContainer()
        {
            // EventAggregator and ProductService are single instances per container, so all
            // subscribers share one aggregator and one ProductService; the other types are created
            // anew on each resolve.
            return new UnityContainer()
                .RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager())
                .RegisterType<ICrawler, Crawler>()
                .RegisterType<IProductRepository, ProductRepository>()
                .RegisterType<ICompareGroupRepository, CompareGroupRepository>()
                .RegisterType<IProductService, ProductService>(new ContainerControlledLifetimeManager())
                .RegisterType<ICompareGroupService, CompareGroupService>()
                .RegisterType<IWebsiteService, WebsiteService>();
        }
    }
}
