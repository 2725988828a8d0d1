/*
 * Exposes two images read by name from the assembly's embedded resources through one shared
 * ResourceManager; each getter fetches the object and casts it to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace Garvevio.Properties
{
    /// <summary>The program's own images, from Properties/Resources.resx.</summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("Garvevio.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap ThreeColors
        {
            get { return (Bitmap)resourceManager.GetObject("ThreeColors"); }
        }

        internal static Bitmap TwoColors
        {
            get { return (Bitmap)resourceManager.GetObject("TwoColors"); }
        }
    }
}
