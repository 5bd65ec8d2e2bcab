using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne
{
    /// <summary>
    /// The measurement controls of the open protocol: which of its tables are checked for the
    /// controls print. The choice is the print's table list (frmPrintOptions).
    /// </summary>
    public class frmSetKontrolki : KryptonForm
    {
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
            if (Program.protokol != null)
            {
                foreach (TableAndElements tabela in ProtocolClassTableAndElements.GetOnlyTable())
                {
                    if (Program.protokol.TableExist(tabela.ToString()))
                        listaTabel.Items.Add(tabela, EvvoZa.Wydruk.frmPrintOptions.listaWybranychTabelDoDruku.Contains(tabela));
                }
            }
            FormClosing += (s, e) =>
            {
                if (DialogResult != DialogResult.OK) return;
                EvvoZa.Wydruk.frmPrintOptions.listaWybranychTabelDoDruku.Clear();
                foreach (TableAndElements tabela in listaTabel.CheckedItems)
                    EvvoZa.Wydruk.frmPrintOptions.listaWybranychTabelDoDruku.Add(tabela);
            };
        }
    }
}
