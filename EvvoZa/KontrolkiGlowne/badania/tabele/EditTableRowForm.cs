/*
 * Builds a modal dialog at run time from a dictionary of column names and values. SetData adds a
 * translated label and a text box per entry and sizes the form. ShowEditTableRowForm then
 * positions it against a screen rectangle, shows it and reads the boxes back. The pola map is the
 * only link between building and reading.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Edits several settings of one table row at once: one text box for each column given,
    /// opened beside the current cell.
    /// </summary>
    public partial class EditTableRowForm : KryptonForm
    {
        /// <summary>
        /// Its Count doubles as the index of the next free row while SetData adds fields.
        /// </summary>
        private readonly Dictionary<string, KryptonTextBox> pola = new Dictionary<string, KryptonTextBox>();

        public EditTableRowForm()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", "Title");
        }

        /// <summary>
        /// Returns the edited values under the same column names, or null when cancelled.
        /// </summary>
        internal static Dictionary<string, object> ShowEditTableRowForm(Form owner, Rectangle punkt, Dictionary<string, object> wartosci)
        {
            using (EditTableRowForm form = new EditTableRowForm())
            {
                // SetData must run first because it sets Height, which the placement below depends
                // on.
                form.SetData(wartosci);
                form.StartPosition = FormStartPosition.Manual;
                Rectangle ekran = Screen.FromControl(owner).WorkingArea;
                // The form opens below the rectangle if it fits above the working area's bottom,
                // otherwise above it. For example, rectangle bottom 700, form height 300 and
                // screen bottom 900 give 1000, which does not fit, so y = rectangle Y − 300.
                int y = punkt.Bottom + form.Height < ekran.Bottom ? punkt.Bottom : punkt.Y - form.Height;
                int x = punkt.X + (punkt.Width - form.Width) / 2;
                // Horizontal centring is clamped into the working area: x = 50 + (100 − 400) / 2 =
                // −100 becomes ekran.X. Vertically only the top edge is clamped.
                form.Location = new Point(System.Math.Max(ekran.X, System.Math.Min(x, ekran.Right - form.Width)), System.Math.Max(ekran.Y, y));
                // Any result other than OK, including closing the window, returns null.
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return null;
                Dictionary<string, object> wynik = new Dictionary<string, object>();
                foreach (var pole in form.pola)
                {
                    // Every value comes back as the box's string, whatever its original type.
                    wynik.Add(pole.Key, pole.Value.Text);
                }
                return wynik;
            }
        }

        private void SetData(Dictionary<string, object> wartosci)
        {
            tableLayoutPanelPola.SuspendLayout();
            foreach (var wartosc in wartosci)
            {
                KryptonLabel label = new KryptonLabel();
                label.Name = "label" + wartosc.Key;
                label.Text = Program.interfaceLang.ReadString(this.Name, wartosc.Key, wartosc.Key);
                label.Dock = DockStyle.Fill;
                KryptonTextBox textBox = new KryptonTextBox();
                textBox.Name = wartosc.Key;
                // A null value is shown as an empty box, so it returns as an empty string.
                textBox.Text = wartosc.Value == null ? "" : wartosc.Value.ToString();
                textBox.Dock = DockStyle.Fill;
                // pola.Count is the row being added, so each label and box pair lands on its own
                // autosized row.
                tableLayoutPanelPola.RowCount = pola.Count + 1;
                tableLayoutPanelPola.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                tableLayoutPanelPola.Controls.Add(label, 0, pola.Count);
                tableLayoutPanelPola.Controls.Add(textBox, 1, pola.Count);
                pola.Add(wartosc.Key, textBox);
            }
            tableLayoutPanelPola.ResumeLayout();
            // The height is the fields' preferred height plus one button height and a fixed
            // 60-pixel margin.
            this.Height = tableLayoutPanelPola.GetPreferredSize(Size.Empty).Height + buttonOK.Height + 60;
        }
    }
}
