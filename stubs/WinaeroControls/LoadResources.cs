/*
 * Stand-in for the maker's WinaeroControls icon loader: Windows' icon files (shell32.dll,
 * imageres.dll) are not on this machine, so every icon is a blank one of button size.
 */
using System.Drawing;

namespace WinaeroControls.API
{
    public static class LoadResources
    {
        /// <summary>Takes "file,index" and whether a small icon is wanted; returns a blank icon.</summary>
        public static Icon ExtractIcon(string fileAndIndex, bool small)
        {
            int size = small ? 16 : 32;
            using (Bitmap blank = new Bitmap(size, size))
                return Icon.FromHandle(blank.GetHicon());
        }
    }
}
