/*
 * Builds a Drive API client from the credential that the inherited GetCredential returns for the
 * drive-file and calendar scopes. A null credential is logged and gives a null service. Otherwise
 * the client's base address comes from the inherited ServiceUri for "drive/v3/".
 */
#region

using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v3;
using Google.Apis.Http;
using Google.Apis.Services;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Abstract;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using System.Threading.Tasks;
using File = Google.Apis.Drive.v3.Data.File;

#endregion

namespace GoogleMicrosoftAPI.GMA.Google.GMA.Google.Authentication
{
    public class GoogleDriveAuthentication: GoogleAuthentication
    {
        public string[] Scopes { get; } = { DriveService.Scope.DriveFile, global::Google.Apis.Calendar.v3.CalendarService.Scope.Calendar };

        public async Task<DriveService> GetDriveService()
        {
            var credential = await GetCredential(Scopes); 
            // GoogleDriveManager stores this result as its DriveService, and most of its methods
            // return early or empty while it is null.
            if (credential==null)
            {
                Logger.LogInfo("GoogleDriveAuthentication GetDriveService credential is null");
                return null;
            }
            return new DriveService(new BaseClientService.Initializer
            {
                HttpClientInitializer = credential,
                ApplicationName = "GoogleMicrosoftAPI",
                BaseUri = ServiceUri("drive/v3/")
            });
        }

         
    }
}
