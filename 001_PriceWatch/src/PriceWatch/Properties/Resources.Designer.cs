namespace PriceWatch.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The bitmaps of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("PriceWatch.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap add
        {
            get { return (Bitmap)ResourceManager.GetObject("add"); }
        }

        internal static Bitmap quickadd
        {
            get { return (Bitmap)ResourceManager.GetObject("quickadd"); }
        }

        internal static Bitmap logo
        {
            get { return (Bitmap)ResourceManager.GetObject("logo"); }
        }
    }
}
