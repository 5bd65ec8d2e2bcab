/*
 * Maps application, scope and location keys to fixed strings and builds ProtocolFile descriptors.
 * Each Get method looks up its key and returns a default for keys with no entry, so lookups never
 * throw: an empty string from the string tables, null from the ProtocolFile table.
 */
using Google.Apis.Calendar.v3;
using Google.Apis.Drive.v3;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using System;
using System.Collections.Generic;

namespace GoogleMicrosoftAPI.GMA.Dictionary
{
    public static class GoogleMicrosoftApiDictionary

    {

        public static readonly Dictionary<ApplicationName, string> ProtocolFileExtension = new Dictionary<ApplicationName, string>
        {
            { ApplicationName.None,"" },
            { ApplicationName.EvvoZa,"pe6" }
        };
        /// <summary>
        /// Values are factories, so each call creates a new ProtocolFile and callers can change it
        /// without affecting others. The EvvoZa extension is read from ProtocolFileExtension when
        /// the factory runs, so both tables agree.
        /// </summary>
        public static readonly Dictionary<ApplicationName, Func<ProtocolFile>> ProtocolFileIconAndExtension = new Dictionary<ApplicationName, Func<ProtocolFile>>
        {
            {
                ApplicationName.EvvoZa,
                () => new ProtocolFile
                {
                    FileExtension = GoogleMicrosoftApiDictionary.ProtocolFileExtension[ApplicationName.EvvoZa],
                    FileIcon = Resource.filePE6_48
                }
            },
            {
                ApplicationName.None,
                () => new ProtocolFile
                {
                    FileExtension = string.Empty,
                    FileIcon = null
                }
            }
        };
        /// <summary>
        /// Keys are Google API scope strings, and the values match calendarServiceFolderName and
        /// driveServiceFolderName in Constants.
        /// </summary>
        public static readonly Dictionary<string, string> FolderCredentialName = new Dictionary<string, string>
        {
            { DriveService.Scope.Drive, "DriveServiceCredential" },
            { CalendarService.Scope.Calendar, "CalendarServiceCredential" }
        };
        /// <summary>
        /// Microsoft has no entry, so GetFileLocation(FileLocationType.Microsoft) returns an empty
        /// string.
        /// </summary>
        public static readonly Dictionary<FileLocationType, string> FileLocation = new Dictionary<FileLocationType, string>
        {
            { FileLocationType.Local, "Computer" },
            { FileLocationType.GoogleDrive, "Google Drive" }
        };
        /// <summary>
        /// EvvoZa gives "pe6", while None and an unmapped value both give an empty string, so
        /// callers cannot tell them apart.
        /// </summary>
        public static string GetExtensionForProtocolFile(ApplicationName key)
        {

            if (!ProtocolFileExtension.TryGetValue(key, out var value))
                return string.Empty;
            return value;
        }
        public static ProtocolFile GetProtocolFileIconAndExtension(ApplicationName key)
        {
            // An unmapped key returns null, but None returns a ProtocolFile with an empty
            // extension and a null icon.
            if (!ProtocolFileIconAndExtension.ContainsKey(key))
                return null;

            return ProtocolFileIconAndExtension[key]();
        }
        public static string GetNameOfCredentialFolder(string key)
        {

            if (!FolderCredentialName.TryGetValue(key, out var value))
                return string.Empty;
            return value;
        }
        public static string GetFileLocation(FileLocationType key)
        {

            if (!FileLocation.TryGetValue(key, out var value))
                return string.Empty;
            return value;
        }
    }
}
