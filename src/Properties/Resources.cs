using System.Drawing;

namespace Juxtapose.Properties
{
    // The designer's images: their art is missing, so each is a blank 16x16 placeholder.
    internal class Resources
    {
        /// <summary>
        /// Every read builds a new bitmap, so each caller owns its copy and may dispose it.
        /// </summary>
        internal static Bitmap QuickFind_16x { get { return new Bitmap(16, 16); } }
        internal static Bitmap Cancel_16x { get { return new Bitmap(16, 16); } }
        internal static Bitmap Close_16x { get { return new Bitmap(16, 16); } }
        internal static Bitmap Open_16x { get { return new Bitmap(16, 16); } }
        internal static Bitmap Save_16x { get { return new Bitmap(16, 16); } }
    }
}
