/*
 * Wraps a Drive API client for uploading, listing, downloading, creating folders and deleting, and
 * maps Drive records into GoogleDriveFile models. The client comes from one static
 * GoogleDriveAuthentication through GetDriveService, which CreateGoogleDriveManager calls before
 * returning the manager. Until the client is set, most methods do nothing or return empty results,
 * while DeleteFile throws. The listing methods read every page through the shared PageStreamer.
 * The upload methods look for an existing file by name or id to choose between an update and a
 * create, and leave the resulting id and view link in CreatedFileId and WebUrl.
 */
#region

using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Drive.v3;
using Google.Apis.Drive.v3.Data;
using Google.Apis.Requests;
using Google.Apis.Upload;
using GoogleMicrosoftAPI.GMA.Dictionary;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Authentication;
using GoogleMicrosoftAPI.GMA.Interfaces;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using ApplicationName = GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum.ApplicationName;
using File = Google.Apis.Drive.v3.Data.File;

#endregion

namespace GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager
{
    public class GoogleDriveManager:IDriveManager<GoogleDriveFile>
    {
        /// <summary>
        /// Static, so every instance shares it, and the constructor that takes a name overwrites it
        /// for all managers. FileExtension below is read from it on each access, so it follows the
        /// last name given.
        /// </summary>
        private static ApplicationName _applicationName = ApplicationName.EvvoZa;
        /// <summary>
        /// Writes the static turn-off flag, which all managers share. Calling it with no argument
        /// sets the flag back to false. It returns this so calls can be chained.
        /// </summary>
        public GoogleDriveManager SetGoogleAuthenticationOff(bool turnOff = false)
        {
            GoogleAuthenticationResult.GoogleAuthenticationTurnOff = turnOff;
            return this;
        }
        /// <summary>
        /// Null until GetDriveService succeeds, and null again if a later call gets no credential.
        /// </summary>
        public DriveService DriveService { get; set; }
        public Uri AuthUri { get; set; }
        public string WebUrl { get; set; }
        /// <summary>
        /// CreatedFileId and WebUrl are overwritten by each upload, so they describe only the most
        /// recent one on this instance.
        /// </summary>
        public string CreatedFileId { get; set; }
        /// <summary>
        /// One authentication object for all managers, so every manager's client is built from the
        /// same source.
        /// </summary>
        public static GoogleDriveAuthentication DriveAuthentication { get; } = new GoogleDriveAuthentication();
        public static string FileExtension => GoogleMicrosoftApiDictionary.GetExtensionForProtocolFile(_applicationName);
        /// <summary>
        /// Reads every page of a file list, following nextPageToken to the last one.
        /// </summary>
        private static readonly PageStreamer<File, FilesResource.ListRequest, FileList, string> AllPages =
            new PageStreamer<File, FilesResource.ListRequest, FileList, string>((request, token) => request.PageToken = token, list => list.NextPageToken, list => list.Files);

        /// <summary>
        /// Leaves the static application name as it is, so a manager from CreateGoogleDriveManager
        /// uses the last name given, or EvvoZa if none was given.
        /// </summary>
        private GoogleDriveManager()
        {
        }

        /// <summary>
        /// Does not fetch a client, so GetDriveService must be awaited before any Drive call does
        /// work.
        /// </summary>
        public GoogleDriveManager(ApplicationName applicationName) : this()
        {
            _applicationName = applicationName;
        }

        /// <summary>
        /// The shared flag is written before the client is requested. The returned manager may
        /// still hold a null DriveService if no credential was obtained.
        /// </summary>
        public static async Task<GoogleDriveManager> CreateGoogleDriveManager(bool turnOffAutentication=false)
        {
            var googleDriveManager = new GoogleDriveManager();
            googleDriveManager.SetGoogleAuthenticationOff(turnOffAutentication);
            await googleDriveManager.GetDriveService();
            return googleDriveManager;
        }

        /// <summary>
        /// Replaces DriveService on every call, including with null.
        /// </summary>
        public async Task GetDriveService()
        {
            DriveService = await DriveAuthentication.GetDriveService();
        }

        /// <summary>
        ///     Upload file to My Catalogue
        /// </summary>
        public async Task UploadFileToMainCatalogue(string path) {
           // Uses local time as the created time.
           await UploadFileToMainCatalogue(path, DateTime.Now);
        }

        /// <summary>
        /// Uploading file with date created time 
        /// </summary>
        /// <param name="path"></param>
        /// <param name="createdTime"></param>
        /// <returns></returns>
        public async Task UploadFileToMainCatalogue(string path, DateTime createdTime)
        {
            // A missing file or a missing client returns silently, and CreatedFileId and WebUrl
            // keep their earlier values.
            if (!System.IO.File.Exists(path) || DriveService == null)
            {
                return;
            }
            // For C:\data\report.pe6 the name is "report.pe6" and the filter extension is "pe6",
            // so candidates are drive files ending in .pe6 plus every entry without an extension.
            var fileName = Path.GetFileName(path);
             // Matches by file name only among files with the uploaded file's extension and folders. A
             // match is replaced in place, and with duplicate names the first in list order wins.
             var file = (await GetFilesAndFolders(Path.GetExtension(path).TrimStart('.'))).FirstOrDefault(x => x.Name == fileName) as GoogleDriveFile;
             // On a match, only the Id matters for the update. UploadGoogleDriveFile sends
             // CreatedTime only when it creates a file, so the time set here does not reach Drive.
             if (file != null) { file.CreatedTime = createdTime; }
             else
             { file = new GoogleDriveFile
                        {
                            Name = fileName,
                            CreatedTime = createdTime
                        };
             }
             // Runs synchronously, and any error it throws reaches whoever awaits this method.
             UploadGoogleDriveFile(file, path);
        }

        /// <summary>
        ///     Upload file to Google Drive
        /// </summary>
        /// <param name="file"></param>
        /// <param name="path"></param>
        public void UploadGoogleDriveFile(GoogleDriveFile file, string path)
        {
            // Failures are logged and thrown on to the caller.
            try
            {
                // Returns without touching CreatedFileId or WebUrl.
                if (file == null || DriveService == null)
                {
                    return;
                }
                FilesResource.CreateMediaUpload requestUpload = null;
                // Path.GetFileName drops any folder part of the stored name. MimeMapping picks the
                // type from the path's extension and falls back to application/octet-stream for
                // unknown ones.
                var fileMetadata = new File
                {
                    Name = Path.GetFileName(file.Name),
                    MimeType = MimeMapping.GetMimeMapping(path)
                };
                // This FileStream constructor opens for read and write with read-only sharing, so
                // the file must be writable and not open for writing elsewhere.
                using (var stream = new FileStream(path, FileMode.Open))
                {
                   
                    // A known Id means the content of that drive file is replaced. Without one, a
                    // new file is created.
                    if (file.Id!=null)
                    {
                        // The metadata sent here only sets the name and MIME type, so the file's
                        // parents and created time stay unchanged.
                        var requestModify = DriveService.Files.Update(fileMetadata, file.Id,stream,
                            fileMetadata.MimeType);
                        requestModify.Fields = "id";
                        // A failed upload returns its error instead of throwing it.
                        var progress = requestModify.Upload();
                        if (progress.Status == UploadStatus.Failed) throw progress.Exception;
                    }
                    else
                    {
                        // The created time is only sent when a file is created.
                        fileMetadata.CreatedTime = file.CreatedTime;
                        requestUpload = DriveService.Files.Create(fileMetadata, stream, fileMetadata.MimeType);
                        // Only "id" is requested, so the response carries no view link and WebUrl
                        // becomes null after a create.
                        requestUpload.Fields = "id";
                        var progress = requestUpload.Upload();
                        if (progress.Status == UploadStatus.Failed) throw progress.Exception;
                    }
                }

                // requestUpload stays null on the update path, so the results fall back to the
                // input file's Id and WebUrl.
                var createdFile = requestUpload?.ResponseBody;
                CreatedFileId = createdFile != null ? createdFile.Id : file.Id;
                WebUrl = createdFile != null ? createdFile.WebViewLink : file.WebUrl;
                
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original stack trace.
                Logger.LogError(ex);
                throw;
            }
        }

        /// <summary>
        ///     Update file content to Google Drive (Properties is not updated yet)
        /// </summary>
        /// <param name="path"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task UploadFileById(string path, string id)
        {
            // A missing file or a missing client returns silently.
            if (!System.IO.File.Exists(path) || DriveService == null)
            {
                return;
            }

            var fileName = Path.GetFileName(path);
            // GetAllFiles returns an empty list on any listing error. In that case the id is not
            // found and a new file is created instead of updating.
            var driveFiles = await GetAllFiles();
            GoogleDriveFile file = null;
            // The drive file with that id gets the new content; an unknown id makes a new file.
            if (driveFiles.Any(x => x.Id == id))
            {
                file = driveFiles.FirstOrDefault(x => x.Id == id);
                // This time does not reach Drive, because an update does not send created time.
                if (file != null) file.CreatedTime = DateTime.Now;
            }
            else
            {
                // The new file has no parent set, so Drive places it in My Drive's root.
                file = new GoogleDriveFile {Name = fileName,CreatedTime = DateTime.Now};
            }

            UploadGoogleDriveFile(file,path);
        }

        public async Task UploadFileToSelectedFolder(string folderId, string path)
        {
            // Empty arguments or a missing client return without an error, as does a missing local
            // file below.
            if (string.IsNullOrEmpty(folderId) || string.IsNullOrEmpty(path) || DriveService == null)
            {
                return;
            }

            if (System.IO.File.Exists(path))
            {
                try
                {
                    // Only folders and the folder's direct children with extension "pe6" are
                    // candidates. A same-named file with another extension is not matched, so a
                    // second copy gets created.
                    var files = await GetFilesAndFoldersByParentId("pe6", folderId);
                    // The match is by name only, and the first one in list order wins.
                    var file = files.FirstOrDefault(x => x.Name == Path.GetFileName(path)) as GoogleDriveFile; 
                    var filename = Path.GetFileName(path);
                    var fileMetadata = new File
                    {
                        Name = filename,
                        MimeType = MimeMapping.GetMimeMapping(path),
                        Parents = new List<string>{folderId}
                    };
                     FilesResource.CreateMediaUpload requestCreate = null;
                    // Opened read-only with read-write sharing, so a file that another program
                    // holds open for writing can still be read.
                    using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        if (file == null)
                        {
                            requestCreate = DriveService.Files.Create(fileMetadata, stream, fileMetadata.MimeType);
                            // The view link is requested as well, so WebUrl is filled after a
                            // create.
                            requestCreate.Fields = "id, webViewLink";
                            // A failed upload returns its error instead of throwing it.
                            var progress = requestCreate.Upload();
                            if (progress.Status == UploadStatus.Failed) throw progress.Exception;
                        }
                        else
                        {
                            // An existing file goes through UploadFileById, which reopens the path
                            // and updates the drive file with that id.
                            await UploadFileById(path, file.Id);
                        }
                    }

                    // On the update path requestCreate is null and file is set. The values
                    // UploadFileById stored are then overwritten with the Id and WebUrl from the
                    // folder listing.
                    var createdFile = requestCreate?.ResponseBody;
                    CreatedFileId = createdFile != null ? createdFile.Id : file.Id;
                    WebUrl = createdFile != null ? createdFile.WebViewLink : file.WebUrl;
                    Logger.LogInfo("createFileId " + createdFile?.Id + " fileid: "+file?.Id);
                    Logger.LogInfo("createdFile.WebViewLink " + createdFile?.WebViewLink + " file.WebUrl: "+file?.WebUrl);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        ///     GetAllFiles
        /// </summary>
        /// <returns>List of all drive files</returns>

        public async Task<List<GoogleDriveFile>> GetAllFiles()
        {
            // With no client, an empty list is returned, the same as on an error.
            if (DriveService == null)
            {
                return new List<GoogleDriveFile>();
            }
            // Every page of results is read, following nextPageToken to the last one.
            IList<File> driveFiles = new List<File>();
            try
            {
                var listRequest = DriveService.Files.List();
                if (listRequest!=null)
                {
                    // nextPageToken must stay in Fields, because AllPages follows it. Without it
                    // only the first page would be read.
                    listRequest.Fields =
                    "nextPageToken, files(createdTime, id, name, size, version, trashed, parents, lastModifyingUser, fileExtension, webViewLink)";
                    listRequest.Q = "trashed = false";
                    driveFiles = await AllPages.FetchAllAsync(listRequest, CancellationToken.None);
                }

                // A drive with no untrashed files falls through to the empty list at the end.
                if (driveFiles != null && driveFiles.Any())
                {
                    // IsFolder is true for any entry without a fileExtension. That covers folders,
                    // files that have no extension and Google-native documents.
                    return driveFiles.Select(x => new GoogleDriveFile
                    {
                        Id = x.Id,
                        Name = x.Name,
                        Size = x.Size,
                        Version = x.Version,
                        CreatedTime = x.CreatedTime,
                        LastModifyingUser = x.LastModifyingUser?.DisplayName,
                        Parents = x.Parents,
                        FileLocationType = FileLocationType.GoogleDrive,
                        WebUrl = x.WebViewLink,
                        FileExtension = x.FileExtension,
                        IsFolder = x.FileExtension == null
                    }).ToList();
                }
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, so a caller sees the same empty list as for
                // an empty drive.
                Logger.WriteError($"{e.Message}{e}", true);
            }

            return new List<GoogleDriveFile>();
        }


        /// <summary>
        /// Only the first parent of each entry is compared. Entries with no parents never match.
        /// </summary>
        public async Task<List<IAPIModel>> GetFilesAndFoldersByParentId(string fileExtension, string id)
        {
            // Drive lists My Drive's own id in parents, never its alias "root". If that id can't be
            // had, the list below comes back empty, as on any other error.
            if (id == "root" && DriveService != null)
                try { id = (await GetMyGoogleDrive(null)).Id; } catch (Exception e) { Logger.LogError(e); }
            var allFiles = await GetAllFiles();
            return allFiles.Where(x => ((x.FileExtension == null || x.FileExtension == fileExtension) &&
                                       x.Parents?[0] == id)).ToList<IAPIModel>();
        }

        public async Task<List<IAPIModel>> GetFilesAndFolders(string fileExtension)
        {
            // Searches the whole drive, not one folder, and keeps entries that have the extension
            // or no extension at all.
            var allFiles = await GetAllFiles();
            // containing both files and folders
            return allFiles.Where(x => (x.FileExtension == null || x.FileExtension == fileExtension)).ToList<IAPIModel>();
        }

        /// <summary>
        /// Lists only the direct children of My Drive. Unlike GetAllFiles, folders here are
        /// recognised by their folder MIME type, not by a missing extension.
        /// </summary>
        public async Task<List<IAPIModel>> GetFilesAndFoldersFromMyDrive(string fileExtension)
        {
            try
            {
                if (DriveService == null)
                {
                    Logger.LogInfo("GoogleDriveManager GetFilesAndFoldersFromMyDrive DriveService is null");
                    return new List<IAPIModel>();
                }
                var listRequest = DriveService.Files.List();
                // Inside a query, 'root' is accepted as the alias for My Drive.
                listRequest.Q = "'root' in parents and trashed = false";
                listRequest.Fields =
                "nextPageToken, files(createdTime, id, name, size, version, trashed, parents, lastModifyingUser, fileExtension, webViewLink, mimeType)";

                var files = await AllPages.FetchAllAsync(listRequest, CancellationToken.None);
                return files?.Where(x => x.FileExtension == fileExtension || x.MimeType == "application/vnd.google-apps.folder")
                    .Select(x => new GoogleDriveFile
                    {
                        Id = x.Id,
                        Name = x.Name,
                        Size = x.Size,
                        Version = x.Version,
                        CreatedTime = x.CreatedTime,
                        LastModifyingUser = x.LastModifyingUser?.DisplayName,
                        Parents = x.Parents,
                        FileLocationType = FileLocationType.GoogleDrive,
                        WebUrl = x.WebViewLink,
                        FileExtension = x.FileExtension,
                        IsFolder = x.MimeType == "application/vnd.google-apps.folder" ? true : false
                    }).ToList<IAPIModel>();

            }
            catch (Exception e)
            {
                // Errors are logged and fall through to an empty list.
                Logger.LogError($"GoogleDriveManager GetFilesAndFoldersFromMyDrive {e.Message} {e.StackTrace}");
            }

            return new List<IAPIModel>();
        }

        /// <summary>
        ///     Ger all folders from My Drive (All my files) or Google Workspace Adminstration
        /// </summary>
        /// <returns></returns>
        public async Task<List<GoogleDriveFile>> GetFolders()
        {
            if (DriveService == null)
            {
                return new List<GoogleDriveFile>();
            }

            var request = DriveService.Files.List();
            request.Q = "mimeType = 'application/vnd.google-apps.folder'";
            // nextPageToken is requested so that AllPages can follow every page.
            request.Fields = "nextPageToken, files(id, name, parents, mimeType)";

            // Folders without a parent are dropped. Trashed folders are not filtered out. Every page
            // is read.
            var folders = (await AllPages.FetchAllAsync(request, CancellationToken.None)).Where(y => y.Parents?[0] != null)
                .Select(x => new GoogleDriveFile
                {
                    Id = x.Id,
                    Name = x.Name,
                    FileLocationType = FileLocationType.GoogleDrive,
                    Parent = x.Parents?[0]
                }).ToList();

            return folders;
        }

        /// <summary>
        /// Getting "root" turns the alias into My Drive's real id and name.
        /// </summary>
        private async Task<GoogleDriveFile> GetMyGoogleDrive(IEnumerable<GoogleDriveFile> folders)
        {
            var req = DriveService.Files.Get("root");
            var root = await req.ExecuteAsync();
            return new GoogleDriveFile
            {
                Id = root.Id,
                Name = root.Name,
                FileLocationType = FileLocationType.GoogleDrive,
                Parent = root.Parents?[0]
            };
        }

        /// <summary>
        ///     Downloading file from My Drive (where file id is valid)
        /// </summary>
        /// <param name="file"></param>
        /// <returns>path where downloaded file is existing</returns>
        public async Task<string> DownloadFile(IAPIModel file)
        {
            // Downloads go to the system temp folder.
            var downloadFolderPath = Path.GetTempPath();
            if (DriveService == null)
            {
                return string.Empty;
            }

            var request = DriveService.Files.Get(file.Id);
            request.Fields = "*";
            // Both true and a missing Trashed value stop the download. Each Execute sends its own
            // metadata request, so the name below comes from a second call.
            if (request.Execute().Trashed != false)
            {
                return string.Empty;
            }

            var fileName = request.Execute().Name;
            var baseFolder = Path.GetFullPath(downloadFolderPath);
            if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFolder += Path.DirectorySeparatorChar;
            }
            // A name such as "..\x.txt" resolves outside the temp folder and is refused with an
            // empty result. The prefix test ignores case.
            var filePath = Path.GetFullPath(Path.Combine(baseFolder, fileName));
            if (!filePath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
            {
                return string.Empty;
            }
            var stream = new MemoryStream();

            // download to memory and then write the file
            request.MediaDownloader.ProgressChanged += progress =>
            {
                if (progress.Status == global::Google.Apis.Download.DownloadStatus.Completed)
                    SaveStream(stream, filePath);
            };
            var download = request.DownloadWithStatus(stream);
            stream.Dispose();

            // A failed download writes nothing, so an earlier copy of that name is not returned.
            return download.Status == global::Google.Apis.Download.DownloadStatus.Completed ? filePath : string.Empty;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. WriteTo writes the whole buffer whatever the
        /// stream's position.
        /// </summary>
        public void SaveStream(MemoryStream stream, string FilePath)
        {
            using (var file = new FileStream(FilePath, FileMode.Create, FileAccess.ReadWrite)) stream.WriteTo(file);
        }


        /// <summary>
        /// Only "id" is requested, so response.Parents comes back null and Parent is null. Request
        /// errors propagate to the caller.
        /// </summary>
        public async Task<GoogleDriveFile> CreateFolder(string folderName, string id)
        {
            var file = new File()
            {
                Name = folderName,
                MimeType = "application/vnd.google-apps.folder",
                Parents = new List<string>()
                {
                    id
                }
            };
            var request = DriveService.Files.Create(file);
            if (request != null)
            {
                request.Fields = "id";
                var response = await request.ExecuteAsync();
                return new GoogleDriveFile
                {
                    Id = response.Id,
                    Name = folderName,
                    FileLocationType = FileLocationType.GoogleDrive,
                    Parent = response.Parents?[0]
                };
            }

            return null;
        }


        /// <summary>
        /// Errors reach the awaiting caller wrapped in an Exception.
        /// </summary>
        public async Task DeleteFile(IAPIModel file)
        {
            try
            {
                if (DriveService == null)
                {
                    throw new ArgumentNullException("driveService");
                }

                if (file == null)
                {
                    throw new ArgumentNullException(nameof(file));
                }

                // Drive's delete call removes the file permanently, without moving it to the
                // trash.
                await DriveService.Files.Delete(file.Id).ExecuteAsync();
            }
            catch (Exception e)
            {
                throw new Exception("Request Files.Delete failed.", e);
            }
        }

        /// <summary>
        /// Runs synchronously, fetches only the permissions field and lets request errors
        /// propagate.
        /// </summary>
        public IList<Permission> GetPremissionDetails(string fileId)
        {
            var request = DriveService.Files.Get(fileId);
            request.Fields = "permissions";
            var file = request.Execute();
            return file.Permissions;
        }
    }
}
