using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GoogleMicrosoftAPI.GMA.Factory;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Constants;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Xunit;

namespace EvvoZa.Tests
{
    /// <summary>
    /// Starts the local Drive/Calendar server on a free loopback port with its own data folder and
    /// points the program's setting at it.
    /// </summary>
    public sealed class GoogleServerFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "evvoza-google-" + Guid.NewGuid().ToString("N"));
        private readonly GoogleLocalServer.GoogleLocalServer server;

        public GoogleServerFixture()
        {
            server = new GoogleLocalServer.GoogleLocalServer(GoogleLocalServer.GoogleLocalServer.FreePort(), Path.Combine(Folder, "server"));
            server.Start();
            GoogleConstants.ServerBaseUri = server.BaseAddress;
            // The program's Data folder (copied beside the tests) as the program's own.
            Program.katalogEXE = Path.GetDirectoryName(typeof(GoogleServerFixture).Assembly.Location) + Path.DirectorySeparatorChar;
        }

        public string LocalFile(string name, string content)
        {
            string dir = Path.Combine(Folder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, content);
            return path;
        }

        public void Dispose()
        {
            server.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Google")]
    public class GoogleCollection : ICollectionFixture<GoogleServerFixture> { }

    [Collection("Google")]
    public class GoogleDriveTests
    {
        private readonly GoogleServerFixture fx;

        public GoogleDriveTests(GoogleServerFixture fx)
        {
            this.fx = fx;
        }

        private static string Unique(string stem) => stem + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".pe6";

        /// <summary>
        /// Saving over goes to the file with the protocol's id, not to another file of the same
        /// name in another folder.
        /// </summary>
        [Fact]
        public async Task SaveOverUpdatesTheFileWithThatIdNotAnotherOfTheSameName()
        {
            string name = Unique("same");
            var manager = await GoogleDriveManager.CreateGoogleDriveManager();
            var folder = await manager.CreateFolder("Folder " + name, "root");

            await manager.UploadFileToSelectedFolder("root", fx.LocalFile(name, "in root"));
            string rootId = manager.CreatedFileId;
            await manager.UploadFileToSelectedFolder(folder.Id, fx.LocalFile(name, "in folder"));
            string folderFileId = manager.CreatedFileId;
            Assert.NotEqual(rootId, folderFileId);

            await manager.UploadFileById(fx.LocalFile(name, "saved over"), folderFileId);

            Assert.Equal("saved over", File.ReadAllText(await manager.DownloadFile(new GoogleDriveFile { Id = folderFileId })));
            Assert.Equal("in root", File.ReadAllText(await manager.DownloadFile(new GoogleDriveFile { Id = rootId })));

            // A save over that fails, here to a server that doesn't answer, reports its error.
            string server = GoogleConstants.ServerBaseUri;
            GoogleConstants.ServerBaseUri = "http://127.0.0.1:" + GoogleLocalServer.GoogleLocalServer.FreePort() + "/";
            var offline = await GoogleDriveManager.CreateGoogleDriveManager();
            GoogleConstants.ServerBaseUri = server;
            await Assert.ThrowsAsync<System.Net.Http.HttpRequestException>(() => offline.UploadFileById(fx.LocalFile(name, "not saved"), folderFileId));

            // A delete that fails reaches the awaiting caller; one that works removes the file.
            await Assert.ThrowsAsync<Exception>(() => offline.DeleteFile(new GoogleDriveFile { Id = rootId }));
            await manager.DeleteFile(new GoogleDriveFile { Id = rootId });
            Assert.DoesNotContain(await manager.GetAllFiles(), x => x.Id == rootId);
        }

        /// <summary>
        /// On a drive with more files than one list page, uploading to My Drive replaces the file
        /// of that name, and the lists of files, of My Drive and of folders hold all of them.
        /// </summary>
        [Fact]
        public async Task UploadToMyDriveReplacesAFileOfTheSameNamePastTheFirstPage()
        {
            string name = Unique("paged");
            var manager = await GoogleDriveManager.CreateGoogleDriveManager();
            for (int i = 0; i <= 100; i++)
                await manager.CreateFolder(i + " " + name, "root");

            await manager.UploadFileToMainCatalogue(fx.LocalFile(name, "first"));
            await manager.UploadFileToMainCatalogue(fx.LocalFile(name, "second"));

            var file = Assert.Single(await manager.GetAllFiles(), x => x.Name == name);
            Assert.Equal("second", File.ReadAllText(await manager.DownloadFile(file)));
            Assert.Single(await manager.GetFilesAndFoldersFromMyDrive("pe6"), x => x.Name == name);
            // My Drive chosen by its alias "root" lists that file, and an upload of that name replaces it.
            Assert.Single(await manager.GetFilesAndFoldersByParentId("pe6", "root"), x => x.Name == name);
            await manager.UploadFileToSelectedFolder("root", fx.LocalFile(name, "third"));
            Assert.Equal(file.Id, Assert.Single(await manager.GetAllFiles(), x => x.Name == name).Id);
            Assert.Equal(101, (await manager.GetFolders()).Count(x => x.Name.EndsWith(" " + name)));
        }

        /// <summary>
        /// Uploading a file whose name is already in the chosen folder replaces that file.
        /// </summary>
        [Fact]
        public async Task UploadToAFolderReplacesAFileOfTheSameNameThere()
        {
            string name = Unique("folder");
            var manager = await GoogleDriveManager.CreateGoogleDriveManager();
            var folder = await manager.CreateFolder("Folder " + name, "root");

            await manager.UploadFileToSelectedFolder(folder.Id, fx.LocalFile(name, "first"));
            string firstId = manager.CreatedFileId;
            await manager.UploadFileToSelectedFolder(folder.Id, fx.LocalFile(name, "second"));

            var inFolder = await manager.GetFilesAndFoldersByParentId("pe6", folder.Id);
            Assert.Single(inFolder);
            Assert.Equal(firstId, inFolder[0].Id);
            Assert.Equal("second", File.ReadAllText(await manager.DownloadFile(inFolder[0])));

            // A download the server refuses, here of the folder itself, gives no path, not an
            // earlier copy of that name in the temp folder.
            string stale = Path.Combine(Path.GetTempPath(), "Folder " + name);
            File.WriteAllText(stale, "old");
            Assert.Equal(string.Empty, await manager.DownloadFile(folder));
            File.Delete(stale);

            // An upload that fails without throwing, here to a server that doesn't answer, reports
            // its own error.
            string server = GoogleConstants.ServerBaseUri;
            GoogleConstants.ServerBaseUri = "http://127.0.0.1:" + GoogleLocalServer.GoogleLocalServer.FreePort() + "/";
            var offline = await GoogleDriveManager.CreateGoogleDriveManager();
            GoogleConstants.ServerBaseUri = server;
            await Assert.ThrowsAsync<System.Net.Http.HttpRequestException>(() => offline.UploadFileToSelectedFolder(folder.Id, fx.LocalFile(Unique("new"), "new")));
        }
    }
}
