// The program's images. The art is missing, so each one is a blank placeholder bitmap of the
// size the windows show it at.
using System.Drawing;

namespace TubeAmplify.Properties
{
    /// <summary>
    /// The images the windows and menus use, each a new blank bitmap.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap create_new_project => new Bitmap(16, 16);

        internal static Bitmap sugestkey => new Bitmap(16, 16);

        internal static Bitmap user => new Bitmap(16, 16);

        internal static Bitmap stop => new Bitmap(106, 39);

        internal static Bitmap loadingwin => new Bitmap(193, 13);

        internal static Bitmap toppanel => new Bitmap(16, 16);
    }
}
