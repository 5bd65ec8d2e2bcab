/*
 * Plain data holder for one Drive file or folder, filled and read by other code; through its two
 * interfaces it can stand wherever an API model or a file element is expected.
 */
using System;
using System.Collections.Generic;
using GoogleMicrosoftAPI.GMA.Interfaces;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;

namespace GoogleMicrosoftAPI.GMA.Model
{
    /// <summary>
    /// A file or folder on Google Drive as the managers hand it on.
    /// </summary>
    public class GoogleDriveFile : IAPIModel, IFileElement
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public FileLocationType FileLocationType { get; set; }
        public string FileExtension { get; set; }
        public bool IsFolder { get; set; }
        public string ProtocolNumber { get; set; }
        /// <summary>
        /// Nullable, so a missing size or version stays apart from zero.
        /// </summary>
        public long? Size { get; set; }
        public long? Version { get; set; }
        public DateTime? CreatedTime { get; set; }
        public string LastModifyingUser { get; set; }
        public IList<string> Parents { get; set; }
        public string Parent { get; set; }
        public string WebUrl { get; set; }
    }
}
