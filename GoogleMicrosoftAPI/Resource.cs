using System.Drawing;

namespace GoogleMicrosoftAPI
{
    /// <summary>
    /// Pictures of the GMA library; the icons are blank placeholders.
    /// </summary>
    internal static class Resource
    {
        internal static Bitmap filePE6_48 => new Bitmap(48, 48);
    }
}
