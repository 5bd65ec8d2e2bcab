#region

#endregion

namespace GoogleMicrosoftAPI.GMA.Google.GMA.Google.Constants
{
    /// <summary>
    /// This class is holding constants for Google
    /// </summary>
    public static class GoogleConstants
    {
        /// <summary>
        /// Key names used to store the Drive and Calendar credentials.
        /// </summary>
        public const string DriveServiceCredential = "DriveServiceCredential";

        public const string CalendarServiceCredential = "CalendarServiceCredential";

        /// <summary>
        /// "primary" is the Calendar API alias for the signed-in user's own calendar.
        /// </summary>
        public const string CalendarId = "primary";

        public static string DataPath { get; set; }

        /// <summary>
        /// Root address of the server of the Drive and Calendar services (the setting
        /// "GoogleServerBaseUri" of the program's .config); empty means no server, so no sign-in.
        /// </summary>
        public static string ServerBaseUri { get; set; } = System.Configuration.ConfigurationManager.AppSettings["GoogleServerBaseUri"];
    }

    public static class OAuthClientSecret
    {
        /// <summary>
        /// Set at runtime before authentication; empty until then.
        /// </summary>
        public static string ClientId { get; set; }

        public static string ClientSecret { get; set; }
    }
}
