/*
 * Manages the folders where the application keeps shared and per-user data, and copies starting
 * files into them. The two directory properties derive base paths from the WinForms application
 * data paths. The Create methods build on those paths, skip work when the target already exists,
 * and widen access on what they create through the two ACL helpers.
 * CanUseThisDirectoryToSaveUserProjectFile is a separate check on folders the user picks for
 * saving.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;

internal class ApplicationDataAndAccesInSystem
{
    /// <summary>
    /// Errors are logged and never thrown, so a refused change does not stop the caller.
    /// </summary>
    internal static void SetFileAttributes(string plik)
    {
        try
        {
            if (!File.Exists(plik)) return;
            // ACLs are set on Windows Vista (NT 6) and later only.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6) return;

            FileSecurity sec = File.GetAccessControl(plik);

            // Only inherited rules are read (explicit false, inherited true), resolved to account
            // names; each of those accounts then gets an explicit Allow FullControl rule.
            foreach (FileSystemAccessRule fsar in sec.GetAccessRules(false, true, typeof(System.Security.Principal.NTAccount)))
            {
                string name = fsar.IdentityReference.Value.ToString();
                FileSystemAccessRule fsarK = new FileSystemAccessRule(name, FileSystemRights.FullControl, AccessControlType.Allow);
                sec.AddAccessRule(fsarK);
            }

            // The added rules take effect only once the changed descriptor is written back here.
            File.SetAccessControl(plik, sec);
        }
        catch (Exception ex)
        {
            Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: message:" + ex.Message);
            Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: stackTrace:" + ex.StackTrace);
        }
    }

    internal static void SetDirectoryAttributes(string directory)
    {

        try
        {
            if (!Directory.Exists(directory)) return;

            // ACLs are set on Windows Vista (NT 6) and later only.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6) return;

            DirectorySecurity sec = Directory.GetAccessControl(directory);
            foreach (FileSystemAccessRule fsar in sec.GetAccessRules(false, true, typeof(System.Security.Principal.NTAccount)))
            {
                string name = fsar.IdentityReference.Value.ToString();
                FileSystemAccessRule fsarK = new FileSystemAccessRule(name, FileSystemRights.FullControl,
                    AccessControlType.Allow);
                sec.AddAccessRule(fsarK);
            }
            
            Directory.SetAccessControl(directory, sec);
        }
        catch (Exception ex)
        {
            Logger.WriteError("ApplicationDataAndAccesInSystem.SetDirectoryAttributes: " + ex.Message);
            Logger.WriteError("ApplicationDataAndAccesInSystem.SetDirectoryAttributes: stackTrace:" + ex.StackTrace);
        }
    }

    internal static string CurrentPublicDataDirectory
    {
        get
        {
            // Going up one level drops the last folder of CommonAppDataPath, e.g. C:\Data\A\B\C
            // gives C:\Data\A\B\ .
            string dataPath = Path.GetFullPath(Application.CommonAppDataPath + "\\..\\");

            // The trailing backslash lets callers append a relative name directly.
            if (!dataPath.EndsWith("\\"))
                dataPath += "\\";

            return dataPath;
        }
    }

    /// <summary>
    /// Returns CurrentPublicDataDirectory plus DirectoryName whether or not the folder had to be
    /// created.
    /// </summary>
    internal static string CreatePublicDirectory(string DirectoryName)
    {
        string resultPath = null;
        if (!Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
        {
            Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
            resultPath = CurrentPublicDataDirectory + DirectoryName;
        }
        else
        {
            resultPath = CurrentPublicDataDirectory + DirectoryName;
        }

        return resultPath;
    }
    /// <summary>
    /// Copies the files first, then recurses into each subfolder; File.Copy runs without overwrite,
    /// so a file already at the destination throws an IOException and leaves the copy part-done.
    /// </summary>
    public static void CopyFolderRecursively(string sourceFolder, string destFolder)
    {
        if (!Directory.Exists(destFolder))
            Directory.CreateDirectory(destFolder);
        string[] files = Directory.GetFiles(sourceFolder);
        foreach (string file in files)
        {
            string name = Path.GetFileName(file);
            string dest = Path.Combine(destFolder, name);
            File.Copy(file, dest);
        }
        string[] folders = Directory.GetDirectories(sourceFolder);
        foreach (string folder in folders)
        {
            string name = Path.GetFileName(folder);
            string dest = Path.Combine(destFolder, name);
            CopyFolderRecursively(folder, dest);
        }

    }
    /// <summary>
    /// destinationFile is relative to the shared data directory; the copy runs only when the target
    /// is missing and the source exists, so an existing copy is never replaced. It returns the data
    /// directory, not the file path.
    /// </summary>
    internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
    {
        string dataPath = CurrentPublicDataDirectory;
        
        if (!File.Exists(dataPath + destinationFile) && File.Exists(sourceFile))
        {
            if (!Directory.Exists(Path.GetDirectoryName(dataPath + destinationFile)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dataPath + destinationFile));
                SetDirectoryAttributes(Path.GetDirectoryName(dataPath + destinationFile));
            }
            File.Copy(sourceFile, dataPath + destinationFile);
            SetFileAttributes(dataPath + destinationFile);
        }

        return dataPath;

    }

    internal static string CurrentUserDataDirectory
    {
        get
        {
            string dataPath = Path.GetFullPath(Application.LocalUserAppDataPath + "\\..\\");

            if (!dataPath.EndsWith("\\"))
                dataPath += "\\";

            return dataPath;
        }
    }

    /// <summary>
    /// Unlike CreatePublicDataFile, no missing folder is created, so the destination folder must
    /// already exist or File.Copy throws.
    /// </summary>
    internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
    {
        string dataPath = CurrentUserDataDirectory;
        if (!File.Exists(dataPath + destinationFile) && File.Exists(sourceFile))
        {
            File.Copy(sourceFile, dataPath + destinationFile);
            SetFileAttributes(dataPath + destinationFile);
        }

        return dataPath;
    }

    /// <summary>
    /// Rejects null or empty paths and paths whose text begins with the Program Files or System
    /// folder; any other path passes without checking that it exists.
    /// </summary>
    internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
    {

        if (string.IsNullOrEmpty(userDirectory)) return false;

        string forbiden = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);//"C:\\Program Files\\";
        if (userDirectory.StartsWith(forbiden)) return false;

        forbiden = Environment.GetFolderPath(Environment.SpecialFolder.System);
        if (userDirectory.StartsWith(forbiden)) return false;

        return true;
    }
}
