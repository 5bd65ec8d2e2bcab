/*
 * Asynchronous drive contract, generic in its model type, for deleting an entry and creating a
 * named folder.
 */
using Google.Apis.Drive.v3;
using System.Threading.Tasks;

namespace GoogleMicrosoftAPI.GMA.Interfaces
{
    public interface IDriveManager<TModel>
    {
        Task DeleteFile(IAPIModel file);
        Task<TModel> CreateFolder(string folderName, string id);
    }
}
