/*
 * Shared string constants for the protocol file extension, OAuth client settings and credential
 * folder names.
 */
namespace GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Constants
{
    public static class Constants
    {
#pragma warning disable
        #region FileExtension
        /// <summary>
        /// Must equal the EvvoZa entry in ProtocolFileExtension.
        /// </summary>
        public const string fileExtensionPE6 = "pe6";
        #endregion
        #region ClientInformations
        public const string clientId = "YOUR_CLIENT_ID.apps.googleusercontent.com";
        public const string clientSecret = "YOUR_CLIENT_SECRET";
        /// <summary>
        /// The OAuth out-of-band redirect, which shows the authorisation code to the user instead
        /// of sending it to a local server.
        /// </summary>
        public const string redirectURI = "urn:ietf:wg:oauth:2.0:oob";
        /// <summary>
        /// This value and driveServiceFolderName must match the values in FolderCredentialName.
        /// </summary>
        public const string calendarServiceFolderName = "CalendarServiceCredential";
        public const string driveServiceFolderName = "DriveServiceCredential";
        /// <summary>
        /// Begins with a wildcard, so it works as a directory search pattern.
        /// </summary>
        public const string tokenFileExtension = "*.TokenResponse-dasl";
        #endregion
#pragma warning restore
    }
}
