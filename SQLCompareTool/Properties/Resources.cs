using System.Drawing;

namespace SQLCompareTool.Properties
{
    /// <summary>
    /// The toolbar images the dependency diagram's designer reads. The image files are missing, so
    /// each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap zoomin { get { return new Bitmap(16, 16); } }
        internal static Bitmap zoomout { get { return new Bitmap(16, 16); } }
        internal static Bitmap Table { get { return new Bitmap(16, 16); } }
        internal static Bitmap SAVE { get { return new Bitmap(16, 16); } }
        internal static Bitmap memo { get { return new Bitmap(16, 16); } }
    }
}
