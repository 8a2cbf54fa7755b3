using System.Drawing;
using System.Resources;

namespace AdminTools.Properties
{
    /// <summary>
    /// Reads the bitmaps kept in Properties\Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan = new ResourceManager("AdminTools.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap Journal
        {
            get { return (Bitmap)resourceMan.GetObject("Journal"); }
        }
    }
}
