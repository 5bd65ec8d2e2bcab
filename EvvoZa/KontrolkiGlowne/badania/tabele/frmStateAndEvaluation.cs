using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Edits a state description (the text box) together with its verification (the combo), in the
    /// layout of frmWorning. The verification is stored as the evaluation codes use it: "" not
    /// judged, "1" positive, "2" negative.
    /// </summary>
    public class frmStateAndEvaluation : frmWorning
    {
        private static readonly string[] verifications = new string[] { "", "1", "2" };

        public frmStateAndEvaluation()
            : base("frmStateAndEvaluation", "verificationNone", "verificationPositive", "verificationNegative")
        {
        }

        /// <summary>
        /// Returns true on OK; the verification and opinion then hold the edited values.
        /// </summary>
        internal static bool OpenWindow(IWin32Window owner, ref object valueWeryfication, ref string valueOpinia)
        {
            using (frmStateAndEvaluation frm = new frmStateAndEvaluation())
            {
                frm.textBoxUwaga.Text = valueOpinia;
                int index = System.Array.IndexOf(verifications, valueWeryfication == null ? "" : valueWeryfication.ToString());
                frm.comboBoxOcena.SelectedIndex = index < 0 ? 0 : index;
                if (frm.ShowDialog(owner) != DialogResult.OK)
                    return false;
                valueOpinia = frm.textBoxUwaga.Text;
                valueWeryfication = verifications[frm.comboBoxOcena.SelectedIndex];
                return true;
            }
        }
    }
}
