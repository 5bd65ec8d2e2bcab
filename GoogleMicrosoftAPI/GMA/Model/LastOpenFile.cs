using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Microsoft.Graph.Models;
using Newtonsoft.Json;

namespace GoogleMicrosoftAPI.GMA.Model
{
    /// <summary>
    /// One entry of the recent-files list (kept as JSON in the user settings), local or on a drive.
    /// </summary>
    public class LastOpenFile
    {
        public string Id { get; set; }
        public string Path { get; set; }
        public string FileName { get; set; }
        public string ProtocolNumber { get; set; }
        public string ModificationDate { get; set; }
        public FileLocationType FileLocationType { get; set; }
        public string WebUrl { get; set; }
        /// <summary>
        /// The OneDrive item of the file; not written into the recent-files JSON.
        /// </summary>
        [JsonIgnore]
        public DriveItem DriveItem { get; set; }
    }
}
