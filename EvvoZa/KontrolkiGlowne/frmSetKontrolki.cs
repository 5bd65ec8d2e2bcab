/*
 * Lets the user tick which of the open protocol's tables to include, and keeps the choice in a
 * static list that outlives the window. The constructor builds the controls, lists only the tables
 * the protocol has and pre-ticks those already chosen. The FormClosing handler replaces the list
 * only when the window closes with OK.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne
{
    /// <summary>
    /// The measurement controls of the open protocol: which of its tables are checked for the
    /// controls print. The choice is the window's own; the protocol print keeps its table list.
    /// </summary>
    public class frmSetKontrolki : KryptonForm
    {
        /// <summary>
        /// Static, so the choice carries over to the next time the window is opened in the same
        /// run.
        /// </summary>
        internal static List<TableAndElements> listaWybranychTabel = new List<TableAndElements>();
        private CheckedListBox listaTabel;

        public frmSetKontrolki()
        {
            Name = "frmSetKontrolki";
            Text = "frmSetKontrolki";
            ClientSize = new Size(400, 480);
            StartPosition = FormStartPosition.CenterParent;
            listaTabel = new CheckedListBox { Name = "listaTabel", Dock = DockStyle.Fill, CheckOnClick = true };
            KryptonButton ok = new KryptonButton { Name = "buttonOK", Dock = DockStyle.Bottom, Height = 32, DialogResult = DialogResult.OK };
            ok.Values.Text = "OK";
            Controls.Add(listaTabel);
            Controls.Add(ok);
            AcceptButton = ok;
            Program.interfaceLang?.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // Without an open protocol the list stays empty.
            if (Program.protokol != null)
            {
                foreach (TableAndElements tabela in ProtocolClassTableAndElements.GetOnlyTable())
                {
                    // Only tables present in this protocol are listed, ticked when they were
                    // chosen before.
                    if (Program.protokol.TableExist(tabela.ToString()))
                        listaTabel.Items.Add(tabela, listaWybranychTabel.Contains(tabela));
                }
            }
            FormClosing += (s, e) =>
            {
                // Closing any other way keeps the previous choice. On OK the list is rebuilt from
                // the ticks alone, so a table chosen earlier but absent from this protocol is
                // dropped.
                if (DialogResult != DialogResult.OK) return;
                listaWybranychTabel.Clear();
                foreach (TableAndElements tabela in listaTabel.CheckedItems)
                    listaWybranychTabel.Add(tabela);
            };
        }
    }
}
