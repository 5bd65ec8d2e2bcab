// Stands in for the library SQLiteUnpassword, which takes the password off an old (Telbetor PE5)
// SQLite file in place so that it opens without one. The stand-in knows no password and decrypts
// nothing: a file that is already a plain SQLite database (it starts with "SQLite format 3") is
// left as it is and reported as ready; anything else (a protected file, a missing file) is
// reported as not ready, and the program then refuses it as it does when the real library fails.
using System;
using System.IO;
using System.Text;

namespace SQLiteUnpassword
{
    public static class SQLiteUnpassword
    {
        private static readonly byte[] header = Encoding.ASCII.GetBytes("SQLite format 3\0");

        /// <summary>True when the file opens without a password afterwards.</summary>
        public static bool Unpassword(string file, string programFolder)
        {
            try
            {
                var buffer = new byte[header.Length];
                using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (fs.Read(buffer, 0, buffer.Length) != buffer.Length)
                        return false;
                }
                for (int i = 0; i < header.Length; i++)
                    if (buffer[i] != header[i])
                        return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
