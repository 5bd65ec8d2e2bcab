using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania
{
    /// <summary>
    /// Edits the remark of a row and, where asked, its manual verdict: 0 leaves the evaluation to
    /// the table, 3 sets it positive and 4 negative by hand.
    /// </summary>
    public partial class frmWorning : KryptonForm
    {
        private static readonly long[] verdicts = new long[] { 0, 3, 4 };

        public frmWorning()
            : this("frmWorning", "evaluateAuto", "evaluatePositive", "evaluateNegative")
        {
        }

        /// <summary>
        /// The same layout for another dialog of a text and three choices: its texts come from the
        /// lang section name, the choices from the keys given.
        /// </summary>
        protected frmWorning(string name, params string[] choices)
        {
            InitializeComponent();
            this.Name = name;
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", "Title");
            foreach (string choice in choices)
                comboBoxOcena.Items.Add(Program.interfaceLang.ReadString(this.Name, choice, choice));
        }

        /// <summary>
        /// Returns true when the user accepted; offEvaluate and uwaga then hold the new values.
        /// </summary>
        internal static bool EditWorning(IWin32Window owner, ref long offEvaluate, ref string uwaga, bool showEvaluation)
        {
            using (frmWorning frm = new frmWorning())
            {
                frm.textBoxUwaga.Text = uwaga;
                frm.labelOcena.Visible = frm.comboBoxOcena.Visible = showEvaluation;
                int index = System.Array.IndexOf(verdicts, offEvaluate);
                frm.comboBoxOcena.SelectedIndex = index < 0 ? 0 : index;
                if (frm.ShowDialog(owner) != DialogResult.OK)
                    return false;
                uwaga = frm.textBoxUwaga.Text;
                if (showEvaluation)
                    offEvaluate = verdicts[frm.comboBoxOcena.SelectedIndex];
                return true;
            }
        }
    }
}
