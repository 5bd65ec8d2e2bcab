using System.Drawing;

namespace GoogleMicrosoftAPI.GMA.Model
{
    /// <summary>
    /// Extension and icon of the protocol files of one application.
    /// </summary>
    public class ProtocolFile
    {
        public string FileExtension { get; set; }
        public Bitmap FileIcon { get; set; }
    }
}
