using System.Threading.Tasks;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager;
using GoogleMicrosoftAPI.GMA.Interfaces;
using GoogleMicrosoftAPI.GMA.Model;

namespace GoogleMicrosoftAPI.GMA.Strategy
{
    /// <summary>
    /// Fetches a Google Drive file by id; gives the local path of the downloaded copy.
    /// </summary>
    public class GoogleStrategy : IStrategy
    {
        public async Task<string> Execute(string element)
        {
            if (element == null)
                return null;
            var googleDriveManager = await GoogleDriveManager.CreateGoogleDriveManager();
            return await googleDriveManager.DownloadFile(new GoogleDriveFile { Id = element });
        }
    }
}
