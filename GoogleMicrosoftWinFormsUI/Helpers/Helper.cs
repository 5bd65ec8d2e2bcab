/*
 * An extension method reports a file as locked when it cannot be opened for reading with no
 * sharing allowed, and the probe stream is closed before it returns.
 */
using System.IO;

namespace GoogleMicrosoftWinFormsUI.Helpers
{
    /// <summary>
    /// Info methods and procedures
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Check if file is open in another app
        /// </summary>
        public static bool IsFileLocked(this FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // With FileShare.None the open fails while any other handle is open on the file; a
                // missing file also throws an IOException, so it is reported as locked too.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }
    }
}
