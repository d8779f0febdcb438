using System;
using System.IO;
using PriceWatch.Data;
using PriceWatch.Infrastructure;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriceWatch.Tests
{
    /// <summary>
    /// Points the program at a new database in a temporary folder and fills the container the way
    /// Program.Main does.
    /// </summary>
    public abstract class TestDatabase : IDisposable
    {
        protected readonly string Folder;

        protected TestDatabase()
        {
            Folder = Path.Combine(Path.GetTempPath(), "pricewatch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder + Path.DirectorySeparatorChar);
            Database.Prepare();
            Global.Container = Program.CreateContainer();
        }

        public virtual void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
