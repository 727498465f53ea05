using System.Drawing;

namespace MelroVo.Properties
{
    /// <summary>
    /// Menu images of the main window. The art is not in the project: each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Export { get { return new Bitmap(16, 16); } }
        internal static Bitmap Import { get { return new Bitmap(16, 16); } }
        internal static Bitmap Flip { get { return new Bitmap(16, 16); } }
        internal static Bitmap Help_book { get { return new Bitmap(16, 16); } }
    }
}
