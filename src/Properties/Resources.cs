/*
 * Exposes three bitmaps from the assembly's embedded resource table; every property read fetches
 * the named object again and casts it, giving null when the name is absent.
 */
using System.Drawing;
using System.Resources;

namespace CSMapTools.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan = new ResourceManager("CSMapTools.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap loading
        {
            get { return (Bitmap)resourceMan.GetObject("loading"); }
        }

        internal static Bitmap theme_n
        {
            get { return (Bitmap)resourceMan.GetObject("theme_n"); }
        }

        internal static Bitmap theme_p
        {
            get { return (Bitmap)resourceMan.GetObject("theme_p"); }
        }
    }
}
