using System.IO;
using System.Net.Mail;

namespace GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Helpers
{
    public static class Helpers
    {
        /// <summary>
        /// True for a well-formed e-mail address; empty or null gives false.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return false;
            try
            {
                return new MailAddress(email).Address == email;
            }
            catch (System.FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the file can't be opened exclusively (open in another program, or missing).
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            try
            {
                using (file.Open(FileMode.Open, FileAccess.Read, FileShare.None)) { }
            }
            catch (IOException)
            {
                return true;
            }
            return false;
        }
    }
}
