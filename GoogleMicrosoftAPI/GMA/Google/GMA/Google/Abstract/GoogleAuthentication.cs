#region

using Google.Apis.Auth.OAuth2;
using Google.Apis.Http;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Authentication;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Constants;
using System.Threading.Tasks;

#endregion

namespace GoogleMicrosoftAPI.GMA.Google.GMA.Google.Abstract
{
    /// <summary>
    /// Sign-in for the Google services. Google's OAuth sign-in can't be had here, so this is a plain
    /// stand-in: it signs in without asking and hands back a bearer credential for the server that
    /// the setting GoogleConstants.ServerBaseUri names (a local Drive/Calendar replacement).
    /// With no server set, or with the sign-in turned off, there is no credential.
    /// </summary>
    public abstract class GoogleAuthentication
    {
        protected Task<IConfigurableHttpClientInitializer> GetCredential(string[] scopes)
        {
            if (GoogleAuthenticationResult.GoogleAuthenticationTurnOff || string.IsNullOrEmpty(GoogleConstants.ServerBaseUri))
            {
                GoogleAuthenticationResult.GoogleAuthenticationSuccess = false;
                return Task.FromResult<IConfigurableHttpClientInitializer>(null);
            }
            GoogleAuthenticationResult.GoogleAuthenticationSuccess = true;
            return Task.FromResult<IConfigurableHttpClientInitializer>(GoogleCredential.FromAccessToken("local-sign-in"));
        }

        /// <summary>
        /// The address of one service (e.g. "drive/v3/") on the server from the setting.
        /// </summary>
        protected static string ServiceUri(string servicePath)
        {
            return GoogleConstants.ServerBaseUri.TrimEnd('/') + "/" + servicePath;
        }
    }
}
