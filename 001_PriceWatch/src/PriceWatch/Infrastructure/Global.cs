using Unity;

namespace PriceWatch.Infrastructure
{
    /// <summary>
    /// Holds the program's container; null until Program.Main fills it.
    /// </summary>
    public static class Global
    {
        public static IUnityContainer Container { get; set; }
    }
}
