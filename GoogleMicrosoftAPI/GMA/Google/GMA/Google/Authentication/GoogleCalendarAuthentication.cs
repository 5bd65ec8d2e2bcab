/*
 * Builds a Calendar API client from the credential that the inherited GetCredential returns for
 * the calendar and drive-file scopes. If no credential comes back it returns null, so callers must
 * check.
 */
#region

using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Drive.v3;
using Google.Apis.Services;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Abstract;
using System.Threading.Tasks;

#endregion

namespace GoogleMicrosoftAPI.GMA.Google.GMA.Google.Authentication
{
    public class GoogleCalendarAuthentication : GoogleAuthentication
    {
        public string[] Scopes = {CalendarService.Scope.Calendar, DriveService.Scope.DriveFile};

        public async Task<CalendarService> GetCalendarService()
        {
            var credential = await GetCredential(Scopes);

            if (credential==null)
            {
                return null;
            }
            // The base address is whatever the inherited ServiceUri makes of the relative
            // "calendar/v3/" path.
            return new CalendarService(new BaseClientService.Initializer
            {
                HttpClientInitializer = credential,
                ApplicationName = "GoogleMicrosoftAPI",
                BaseUri = ServiceUri("calendar/v3/")
            });
        }
    }
}
