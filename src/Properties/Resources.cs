using System.Drawing;

namespace solneMex.Properties
{
    /// <summary>
    /// The forms' images. Each is a blank placeholder: the original pictures are not part of the
    /// source.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Splash { get { return new Bitmap(576, 298); } }
        internal static Bitmap Expired1 { get { return new Bitmap(1, 1); } }
        internal static Bitmap ThinClient { get { return new Bitmap(1, 1); } }
        internal static Bitmap login_1 { get { return new Bitmap(1, 1); } }
        internal static Bitmap Exit_icon24 { get { return new Bitmap(24, 24); } }
        internal static Bitmap Help_icon24_1 { get { return new Bitmap(24, 24); } }
        internal static Bitmap Master_icon24_1 { get { return new Bitmap(24, 24); } }
        internal static Bitmap admin_icon24_3 { get { return new Bitmap(24, 24); } }
    }
}
