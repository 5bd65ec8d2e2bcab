using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Edits a state description together with its verification. The verification is stored as
    /// the evaluation codes use it: "" not judged, "1" positive, "2" negative.
    /// </summary>
    public partial class frmStateAndEvaluation : KryptonForm
    {
        private static readonly string[] verifications = new string[] { "", "1", "2" };

        public frmStateAndEvaluation()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", "Title");
            comboBoxWeryfikacja.Items.Add(Program.interfaceLang.ReadString(this.Name, "verificationNone", "-"));
            comboBoxWeryfikacja.Items.Add(Program.interfaceLang.ReadString(this.Name, "verificationPositive", "verificationPositive"));
            comboBoxWeryfikacja.Items.Add(Program.interfaceLang.ReadString(this.Name, "verificationNegative", "verificationNegative"));
        }

        /// <summary>
        /// Returns true on OK; the verification and opinion then hold the edited values.
        /// </summary>
        internal static bool OpenWindow(IWin32Window owner, ref object valueWeryfication, ref string valueOpinia)
        {
            using (frmStateAndEvaluation frm = new frmStateAndEvaluation())
            {
                frm.textBoxOpinia.Text = valueOpinia;
                int index = System.Array.IndexOf(verifications, valueWeryfication == null ? "" : valueWeryfication.ToString());
                frm.comboBoxWeryfikacja.SelectedIndex = index < 0 ? 0 : index;
                if (frm.ShowDialog(owner) != DialogResult.OK)
                    return false;
                valueOpinia = frm.textBoxOpinia.Text;
                valueWeryfication = verifications[frm.comboBoxWeryfikacja.SelectedIndex];
                return true;
            }
        }
    }
}
