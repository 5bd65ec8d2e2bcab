using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;

namespace GoogleMicrosoftWinFormsUI.Properties
{
    /// <summary>
    /// The pictures of this part are not in the tree: each one is a blank placeholder of the size
    /// its name ends with (16, 24, 32 or 48 pixels).
    /// </summary>
    internal class BlankImageResourceManager : ResourceManager
    {
        public override object GetObject(string name, CultureInfo culture)
        {
            var size = Regex.Match(name, @"_(\d+)(_ios)?$");
            int pixels = size.Success ? int.Parse(size.Groups[1].Value) : 32;
            return new Bitmap(pixels, pixels);
        }
    }
}
