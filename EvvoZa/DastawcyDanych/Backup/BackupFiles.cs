using ICSharpCode.SharpZipLib.Zip;

namespace EvvoZa.Backup
{
    /// <summary>Packs a folder (the program's data) into a backup file (a zip, *.pe6db).</summary>
    internal class BackupFiles
    {
        internal void CreateZipFile(string sourceFolder, string zipFile)
        {
            new FastZip().CreateZip(zipFile, sourceFolder, true, null);
        }
    }
}
