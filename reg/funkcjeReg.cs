/*
 * Reads identity data for the running machine and for a USB key of either model that
 * funkcjeWspulne recognises. The hardware string gathers CPU, BIOS and product values through WMI
 * and passes their concatenation to funkcjeWspulne.KodujMD5. The key readers share one memory
 * layout, used alike by the TeleKey cell-by-cell path and the Rockey2 ReadFromRY2 path: cells
 * 0–31, 32–63, 64–113, 114–119 and 120–251. funkcjeWspulne.CurrentKeyModel picks the path, so it
 * must be set before any reader is called. With another model the string readers return an empty
 * string and the extended reader returns seven empty fields.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Security.Principal;
using System.Text;
using reg_wspulne;

namespace reg
{
    static class funkcjeReg
    {
        /// <summary>
        /// Passed as the last argument to every ReadFromRY2 call here, so all Rockey2 reads use the
        /// same value.
        /// </summary>
        private const int RY2_USER_ID = -1492879833;

        /// <summary>
        /// Sprawdza czy aplikacja działa z uprawnieniami administratora
        /// </summary>
        /// <returns>true - administrator, false - nie jest administratorem</returns>
        internal static bool IsAdmin()
        {
            // Any exception while querying the current identity is logged and turned into false,
            // so callers cannot tell a failed check from a non-administrator.
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                Logger.WriteError("Admin detect error", true);
            }
            return false;
        }

        /// <summary>
        /// Collects, in this order, ProcessorId of each processor, BiosCharacteristics and then
        /// SerialNumber of each BIOS instance, and UUID of each computer-system product. It joins
        /// them without separators and hashes the result. Any exception, such as a null property
        /// value, stops collection silently, and the values gathered so far are still hashed. If
        /// nothing was read, the empty string is hashed.
        /// </summary>
        public static string DajHIDCPU2()
        {
            List<string> hData = new List<string>();
            try
            {
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject item in moc)
                {
                    foreach (PropertyData info in item.Properties)
                    {
                        if (info.Name == "ProcessorId")
                        {
                            hData.Add(info.Value.ToString());
                        }
                    }
                }
                mc = new ManagementClass("Win32_BIOS");
                moc = mc.GetInstances();
                foreach (ManagementObject item in moc)
                {
                    foreach (PropertyData info in item.Properties)
                    {
                        if (info.Name == "BiosCharacteristics")
                        {
                            // Only a ushort array is used. For {3, 4} the loop builds " 3 4",
                            // leading space included, and that becomes part of the hashed string.
                            if (info.Value is ushort[])
                            {
                                ushort[] Data = (ushort[])info.Value;
                                string val = "";
                                for (int i = 0; i < Data.Length; i++) val += " " + Data[i];
                                hData.Add(val);
                            }
                        }
                    }
                }
                // This second pass over Win32_BIOS appends SerialNumber after every
                // BiosCharacteristics entry. Reordering the passes changes the concatenated string
                // and therefore the hash.
                mc = new ManagementClass("Win32_BIOS");
                moc = mc.GetInstances();
                foreach (ManagementObject item in moc)
                {
                    foreach (PropertyData info in item.Properties)
                    {
                        if (info.Name == "SerialNumber")
                        {
                            hData.Add(info.Value.ToString());
                        }
                    }
                }
                mc = new ManagementClass("Win32_ComputerSystemProduct");
                moc = mc.GetInstances();
                foreach (ManagementObject item in moc)
                {
                    foreach (PropertyData info in item.Properties)
                    {
                        if (info.Name == "UUID")
                        {
                            hData.Add(info.Value.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
            // No separators are used, so "AB" + "C" and "A" + "BC" give KodujMD5 the same input.
            string szHID = "";
            for (int i = 0; i < hData.Count; i++)
            {
                szHID += hData[i];
            }
            return funkcjeWspulne.KodujMD5(szHID);
        }

        /// <summary>
        /// Odczytuje ciąg SN z klucza USB w zależności od jego typu
        /// </summary>
        /// <param name="typ">TeleKey DUO/MAX/PRO</param>
        /// <returns>numer seryjny klucza USB</returns>
        public static string OdczytajSNZKluczaUSB(TeleKeyTyp typ)
        {
            // Stays empty when the key model is neither TeleKey nor Rockey2.
            string wynik = "";
            if (funkcjeWspulne.CurrentKeyModel == funkcjeWspulne.KeyModel.TeleKey)
            {
                ushort data = 0;	//Przypisz sobie zmienna na przechowywanie danych 
                ushort ret = 0;	//Przypisz sobie zmienna na przechowywanie wartosci zwracanych

                // Reads cells 0–31 one at a time, passing the loop variable by ref as the cell
                // index. Cells holding zero are skipped rather than ending the string, so zero
                // gaps vanish from the result.
                for (ushort i = 0; i < 32; i++)	//Odczyt 32 bajrow danych
                {
                    funkcjeWspulne.TVK_TeleKey(2, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref ret, ref i, ref data);
                    // A return code of 1 discards any characters already read and yields an empty
                    // string.
                    if (ret == 1) return "";
                    if (data != 0)
                    {
                        // Only the low byte of each 16-bit cell is kept, decoded with code page 0.
                        wynik += Encoding.GetEncoding(0).GetString(new byte[] { (byte)data });
                    }
                }
            }
            else if (funkcjeWspulne.CurrentKeyModel == funkcjeWspulne.KeyModel.Rockey2)
            {
                // Reads the same cells 0–31 as the TeleKey branch.
                wynik = funkcjeWspulne.ReadFromRY2(0, 32, RY2_USER_ID);
            }
            return wynik;
        }

        /// <summary>
        /// Odczytuje ciąg AKz klucza USB w zależności od jego typu
        /// </summary>
        /// <param name="typ">TeleKey DUO/MAX/PRO</param>
        /// <returns>ciąg AKz klucza USB</returns>
        public static string OdczytajAKzKluczaUSB(TeleKeyTyp typ)
        {
            string wynik = "";
            if (funkcjeWspulne.CurrentKeyModel == funkcjeWspulne.KeyModel.TeleKey)
            {
                ushort data = 0;	//Przypisz sobie zmienna na przechowywanie danych 
                ushort ret = 0;	//Przypisz sobie zmienna na przechowywanie wartosci zwracanych
                // Reads cells 32–63, directly after the serial-number cells, with the same zero
                // skipping and abort rule.
                for (ushort i = 32; i < 64; i++)	//Odczyt 32 bajrow danych
                {
                    funkcjeWspulne.TVK_TeleKey(2, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref ret, ref i, ref data);
                    if (ret == 1) return "";
                    if (data != 0)
                    {
                        wynik += Encoding.GetEncoding(0).GetString(new byte[] { (byte)data });
                    }
                }
            }
            else if (funkcjeWspulne.CurrentKeyModel == funkcjeWspulne.KeyModel.Rockey2)
            {
                // Reads the same 32 cells starting at 32.
                wynik = funkcjeWspulne.ReadFromRY2(32, 32, RY2_USER_ID);
            }
            return wynik;
        }

        /// <summary>
        /// Odczytuje nazwę z klucza USB w zależności od jego typu
        /// </summary>
        /// <param name="typ">TeleKey DUO/MAX/PRO</param>
        /// <returns>nazwa z klucza USB</returns>
        public static string OdczytajNazweZKluczaUSB(TeleKeyTyp typ)
        {
            string wynik = "";
            if (funkcjeWspulne.CurrentKeyModel == funkcjeWspulne.KeyModel.TeleKey)
            {
                ushort data = 0;	//Przypisz sobie zmienna na przechowywanie danych 
                ushort ret = 0;	//Przypisz sobie zmienna na przechowywanie wartosci zwracanych
                // Reads cells 64–113, 50 in all, ending where the PESEL cells begin.
                for (ushort i = 64; i < 114; i++)	//Odczyt 50 bajtow danych
                {
                    funkcjeWspulne.TVK_TeleKey(2, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref ret, ref i, ref data);
                    if (ret == 1) return "";
                    if (data != 0)
                    {
                        wynik += Encoding.GetEncoding(0).GetString(new byte[] { (byte)data });
                    }
                }
            }
            else if (funkcjeWspulne.CurrentKeyModel == funkcjeWspulne.KeyModel.Rockey2)
            {
                // Reads the same 50 cells starting at 64.
                wynik = funkcjeWspulne.ReadFromRY2(64, 50, RY2_USER_ID);
            }
            return wynik;
        }

        /// <summary>
        /// Reads cells 120–251 (132 in all) and splits them into seven named fields separated by
        /// the character with code 1. Unlike the string readers, a TeleKey return code of 1 gives
        /// null here rather than an empty result, so callers must check for null.
        /// </summary>
        public static Dictionary<string, string> OdczytajRozszezoneDaneZkluczaUSB(TeleKeyTyp typ)
        {
            ushort data = 0;	//Przypisz sobie zmienna na przechowywanie danych 
            ushort ret = 0;	//Przypisz sobie zmienna na przechowywanie wartosci zwracanych
            string wynik = "";
            // Called with true before reading, as in the PESEL reader; its return value is not
            // used.
            funkcjeWspulne.SprawdzObecnoscKlucza(true);

            if (funkcjeWspulne.CurrentKeyModel == funkcjeWspulne.KeyModel.TeleKey)
            {
                for (ushort i = 120; i < 252; i++)    //Odczyt 132 bajtów danych
                {
                    funkcjeWspulne.TVK_TeleKey(2, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref ret, ref i, ref data);
                    if (ret == 1) return null;
                    if (data != 0)
                    {
                        wynik += Encoding.GetEncoding(0).GetString(new byte[] { (byte)data });
                    }
                }
            }
            else if (funkcjeWspulne.CurrentKeyModel == funkcjeWspulne.KeyModel.Rockey2)
            {
                wynik = funkcjeWspulne.ReadFromRY2(120, 132, RY2_USER_ID);
            }
            Dictionary<string, string> dekodowaneDane = new Dictionary<string, string>();
            List<string> lista = new List<string>();
            lista.AddRange(wynik.Split((char)1));

            while (lista.Count < 7) lista.Add("");

            // These indexes fix the order in which the fields are stored on the key; changing one
            // shifts every later field.
            dekodowaneDane.Add("Miasto", lista[0]);
            dekodowaneDane.Add("KodPocztowy", lista[1]);
            dekodowaneDane.Add("Ulica", lista[2]);
            dekodowaneDane.Add("Telefon", lista[3]);
            dekodowaneDane.Add("Www", lista[4]);
            dekodowaneDane.Add("Email", lista[5]);
            dekodowaneDane.Add("NIP", lista[6]);
            return dekodowaneDane;
        }

        /// <summary>
        /// Odczytuje PESEL z klucza USB
        /// </summary>
        /// <param name="typ">TeleKey DUO/MAX/PRO</param>
        /// <returns>PESEL</returns>
        public static string OdczytajPeselKluczaUSB(TeleKeyTyp typ)
        {
            // The presence check runs before the model test, as in the extended reader.
            funkcjeWspulne.SprawdzObecnoscKlucza(true);
            string wynik = "";
            if (funkcjeWspulne.CurrentKeyModel == funkcjeWspulne.KeyModel.TeleKey)
            {
                ushort data = 0;	//Przypisz sobie zmienna na przechowywanie danych 
                ushort ret = 0;	//Przypisz sobie zmienna na przechowywanie wartosci zwracanych

                // Reads the six cells 114–119. Every cell is decoded, zeros included, and only
                // letters or digits are kept. A zero cell decodes to a null character and drops
                // out, as does padding.
                for (ushort i = 114; i < 120; i++)   //Odczyt 6 bajtów danych
                {
                    funkcjeWspulne.TVK_TeleKey(2, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref ret, ref i, ref data);
                    if (ret == 1) return "";
                    char a = Encoding.GetEncoding(0).GetString(new byte[] { (byte)data })[0];
                    if (Char.IsLetterOrDigit(a)) wynik += a.ToString();
                }
            }
            else if (funkcjeWspulne.CurrentKeyModel == funkcjeWspulne.KeyModel.Rockey2)
            {
                // The Rockey2 path only trims surrounding whitespace, so characters the TeleKey
                // path would filter out can remain in the result.
                wynik = funkcjeWspulne.ReadFromRY2(114, 6, RY2_USER_ID).Trim();
            }
            return wynik;
        }
    }
}
