/*
 * Holds two process-wide sign-in flags. GoogleDriveManager.SetGoogleAuthenticationOff writes the
 * turn-off flag.
 */
#region


#endregion

namespace GoogleMicrosoftAPI.GMA.Google.GMA.Google.Authentication
{
    /// <summary>
    /// For holding Authentication result
    /// </summary>
    public static class GoogleAuthenticationResult
    {
        public static bool GoogleAuthenticationSuccess { get; set; }

        public static bool GoogleAuthenticationTurnOff { get; set; }
    }
}
