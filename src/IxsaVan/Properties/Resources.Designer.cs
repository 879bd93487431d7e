using System.Drawing;
using System.Resources;

namespace IxsaVan.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("RenvoLio.IxsaVan.Properties.Resources", typeof(Resources).Assembly));

        internal static Bitmap procurar => (Bitmap)ResourceManager.GetObject(nameof(procurar));
    }
}
