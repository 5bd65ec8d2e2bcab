using System.Collections.Generic;
using System.Windows.Forms;
using EvvoZa.Pomocnicze;
using reg;
using reg_wspulne;
using registrationKey = reg.reg.registrationKey;

namespace EvvoZa
{
    /// <summary>
    /// The program's registration: the licence comes from the USB key (funkcjeReg). Without a key,
    /// or with a key that holds no serial and activation string, the program runs as DEMO: the
    /// title says so, prints carry the demo mark and Save is not enabled.
    /// </summary>
    internal static class Registration2
    {
        private static Dictionary<registrationKey, string> dane = new Dictionary<registrationKey, string>();
        private static bool sprawdzono;
        private static bool zarejestrowany;

        /// <summary>
        /// Reads the key again; true when a licence was found.
        /// </summary>
        internal static bool CheckRegistration()
        {
            Dictionary<registrationKey, string> nowe = new Dictionary<registrationKey, string>();
            bool jest = false;
            if (funkcjeWspulne.SprawdzObecnoscKlucza(true))
            {
                string sn = funkcjeReg.OdczytajSNZKluczaUSB(TeleKeyTyp.PRO);
                string ak = funkcjeReg.OdczytajAKzKluczaUSB(TeleKeyTyp.PRO);
                if (!string.IsNullOrEmpty(sn) && !string.IsNullOrEmpty(ak))
                {
                    string nazwa = funkcjeReg.OdczytajNazweZKluczaUSB(TeleKeyTyp.PRO);
                    nowe[registrationKey.nazwaLicencji] = nazwa;
                    nowe[registrationKey.name] = nazwa;
                    nowe[registrationKey.company] = nazwa;
                    nowe[registrationKey.userName] = nazwa;
                    Dictionary<string, string> rozszerzone = funkcjeReg.OdczytajRozszezoneDaneZkluczaUSB(TeleKeyTyp.PRO);
                    if (rozszerzone != null)
                    {
                        nowe[registrationKey.adress] = rozszerzone["Ulica"];
                        nowe[registrationKey.city] = rozszerzone["Miasto"];
                        nowe[registrationKey.zipCode] = rozszerzone["KodPocztowy"];
                        nowe[registrationKey.email] = rozszerzone["Email"];
                        nowe[registrationKey.phoneNumbe] = rozszerzone["Telefon"];
                    }
                    jest = true;
                }
            }
            dane = nowe;
            zarejestrowany = jest;
            sprawdzono = true;
            return zarejestrowany;
        }

        /// <summary>True while no licence was found.</summary>
        internal static bool IsDemo
        {
            get
            {
                if (!sprawdzono)
                {
                    CheckRegistration();
                }
                return !zarejestrowany;
            }
        }

        /// <summary>True when the registered functions (Save) may run.</summary>
        internal static bool RegisterEnabled
        {
            get { return !IsDemo; }
        }

        /// <summary>One item of the licence data, empty when there is none.</summary>
        internal static string getData(registrationKey klucz)
        {
            string wartosc;
            if (!IsDemo && dane.TryGetValue(klucz, out wartosc))
            {
                return wartosc;
            }
            return "";
        }

        /// <summary>All items of the licence data (empty in DEMO).</summary>
        internal static Dictionary<registrationKey, string> getData()
        {
            return IsDemo ? new Dictionary<registrationKey, string>() : new Dictionary<registrationKey, string>(dane);
        }

        /// <summary>The licensee's name and address, one item a line; DEMO without a licence.</summary>
        internal static string GetFullInfo()
        {
            if (IsDemo)
            {
                return "DEMO";
            }
            return getData(registrationKey.name) + "\n" + getData(registrationKey.adress) + "\n" +
                   getData(registrationKey.zipCode) + " " + getData(registrationKey.city) + "\n" +
                   getData(registrationKey.email) + " " + getData(registrationKey.phoneNumbe);
        }

        /// <summary>
        /// Shows the registration state: the licence read from the key, or that no key was found.
        /// </summary>
        internal static void ShowRegistrationForm()
        {
            CheckRegistration();
            string tekst = IsDemo
                ? Program.interfaceLang.ReadString("Registration", "noKey", "Nie znaleziono klucza licencyjnego USB. Program działa w wersji DEMO.")
                : GetFullInfo();
            MyKryptonMessageBox.Show(Program.mainForm, tekst, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
