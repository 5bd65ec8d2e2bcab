using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Describes a cable for the cable insulation table: its name, its conductors and the data
    /// shared by every measurement. One measurement is required between each pair of conductors.
    /// </summary>
    public partial class frmKableEdytor : KryptonForm
    {
        public frmKableEdytor()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", "Title");
            Sprawdz();
        }

        internal string TitleName { get { return textBoxName.Text.Trim(); } }

        /// <summary>
        /// The required tests, one for each pair of conductors: "L1,L2,N" gives L1-L2, L1-N and
        /// L2-N.
        /// </summary>
        internal string[] wymaganeBadania
        {
            get
            {
                string[] zyly = textBoxZyly.Text.Split(new char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                List<string> badania = new List<string>();
                for (int i = 0; i < zyly.Length; i++)
                    for (int j = i + 1; j < zyly.Length; j++)
                        badania.Add(zyly[i] + "-" + zyly[j]);
                return badania.ToArray();
            }
        }

        internal object Izolacja { get { return textBoxIzolacja.Text; } }
        internal object Ra { get { return Wartosc(textBoxRa.Text); } }
        internal object S { get { return Wartosc(textBoxS.Text); } }
        internal object L { get { return Wartosc(textBoxL.Text); } }
        internal object Temp { get { return Wartosc(textBoxTemp.Text); } }
        internal object K20 { get { return Wartosc(textBoxK20.Text); } }
        internal object Rs { get { return Wartosc(textBoxRs.Text); } }

        /// <summary>
        /// A number is stored as a number; anything else as the text typed.
        /// </summary>
        private static object Wartosc(string tekst)
        {
            if (decimal.TryParse(tekst, out decimal d))
                return d;
            return tekst.Trim();
        }

        private void Sprawdz()
        {
            buttonOK.Enabled = TitleName.Length > 0 && wymaganeBadania.Length > 0;
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            Sprawdz();
        }
    }
}
