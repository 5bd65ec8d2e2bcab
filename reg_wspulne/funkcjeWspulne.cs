using System.Security.Cryptography;
using System.Text;

namespace reg_wspulne
{
    /// <summary>
    /// Typ klucza TeleKey (DUO/MAX/PRO).
    /// </summary>
    enum TeleKeyTyp
    {
        DUO,
        MAX,
        PRO
    }

    /// <summary>
    /// Functions shared by the registration code: the MD5 coding and the access to the USB
    /// licence key (TeleKey or Rockey2).
    /// The key is a device; on this build its driver calls are a stand-in that finds no key:
    /// SprawdzObecnoscKlucza reports none, every TeleKey read returns the error code 1 and every
    /// Rockey2 read returns an empty string, so the program runs as it does without a key (demo).
    /// </summary>
    static class funkcjeWspulne
    {
        internal enum KeyModel
        {
            None,
            TeleKey,
            Rockey2
        }

        /// <summary>The model of the key found by the last SprawdzObecnoscKlucza; None when there is no key.</summary>
        internal static KeyModel CurrentKeyModel = KeyModel.None;

        /// <summary>The passwords passed to the TeleKey reads (no key, so none are set).</summary>
        internal static ushort PASS1 = 0;
        internal static ushort PASS2 = 0;

        /// <summary>
        /// Looks for a licence key and sets CurrentKeyModel. No key device is present: the result
        /// is false and the model None.
        /// </summary>
        /// <param name="odswiez">true - look again instead of using the last result</param>
        internal static bool SprawdzObecnoscKlucza(bool odswiez)
        {
            if (odswiez)
            {
                CurrentKeyModel = KeyModel.None;
            }
            return CurrentKeyModel != KeyModel.None;
        }

        /// <summary>
        /// One TeleKey call (command 2 reads the byte at adres into data). Without the device the
        /// call fails: ret is 1 and data 0.
        /// </summary>
        internal static void TVK_TeleKey(ushort komenda, ushort pass1, ushort pass2, ref ushort ret, ref ushort adres, ref ushort data)
        {
            ret = 1;
            data = 0;
        }

        /// <summary>
        /// Reads dlugosc bytes from offset start of a Rockey2 key. Without the device nothing is read.
        /// </summary>
        internal static string ReadFromRY2(int start, int dlugosc, int userId)
        {
            return "";
        }

        /// <summary>
        /// The MD5 of the text (UTF-8), as upper-case hex.
        /// </summary>
        internal static string KodujMD5(string tekst)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(tekst ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
