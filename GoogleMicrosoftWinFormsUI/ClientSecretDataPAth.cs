/*
 * Overwrites the shared Google OAuth client id, client secret and credential data path held in the
 * static GMA.Google.Constants, so it must run before any Google authorization reads those values.
 */
using GMA = GoogleMicrosoftAPI.GMA.Google.GMA;
using System.IO;
using System.Reflection;

namespace GoogleMicrosoftWinFormsUI
{
    public static class ClientSecretDataPath
    {
        /// <summary>
        /// Use it before authorize in Google to replace from current public Google
        /// </summary>
        public static void SetDataPathIfDebug()
        {
            //goto Constants to use own client key
            // replace default:
            GMA.Google.Constants.OAuthClientSecret.ClientId = "<YOUR_CLIENT_ID>.apps.googleusercontent.com";
            GMA.Google.Constants.OAuthClientSecret.ClientSecret = "<YOUR_CLIENT_SECRET>";

            // The credential folder is a DriveServiceCredential subfolder beside the running
            // assembly's file.
            GMA.Google.Constants.GoogleConstants.DataPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "DriveServiceCredential");
        }       
    }
}
