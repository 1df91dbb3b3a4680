/*
 * The images of the main window, embedded from Resources\. The art is missing, so each image is
 * a blank placeholder.
 */
using System.Drawing;

namespace RegOwnershipEx.Properties
{
    internal static class Resources
    {
        internal static Bitmap image_lock
        {
            get { return Load("image_lock"); }
        }

        internal static Bitmap image_lock_open
        {
            get { return Load("image_lock_open"); }
        }

        internal static Bitmap image_lock_unknown
        {
            get { return Load("image_lock_unknown"); }
        }

        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("RegOwnershipEx.Resources." + name + ".png"));
        }
    }
}
