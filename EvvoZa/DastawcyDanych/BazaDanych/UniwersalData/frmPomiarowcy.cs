using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// The measurers (table OSOBY) of the universal database: list, add, edit and delete.
    /// </summary>
    public class frmPomiarowcy : KryptonForm
    {
        private KryptonTextBox textBoxFiltr;
        private KryptonDataGridView grid;
        private FlowLayoutPanel panel;

        public static void OtworzOknoPomiarowcow()
        {
            using (frmPomiarowcy frm = new frmPomiarowcy())
            {
                frm.ShowDialog(Program.mainForm);
            }
        }

        /// <summary>
        /// Opens the measurers to pick one (as frmMierniki.WybierzMiernik picks meters); true, with
        /// the person's id, only when the user confirms a row with the Select button.
        /// </summary>
        internal static bool WybierzPomiarowca(out long id)
        {
            id = -1;
            using (frmPomiarowcy frm = new frmPomiarowcy())
            {
                KryptonButton wybierz = new KryptonButton { Name = "buttonSelect", AutoSize = true, DialogResult = DialogResult.OK };
                wybierz.Values.Text = Program.interfaceLang?.ReadString(frm.Name, wybierz.Name, wybierz.Name);
                frm.panel.Controls.Add(wybierz);
                if (frm.ShowDialog(Program.mainForm) != DialogResult.OK || frm.Pole("OSOk_1_ID") == null)
                    return false;
                id = Convert.ToInt64(frm.Pole("OSOk_1_ID"));
                return true;
            }
        }

        public frmPomiarowcy()
        {
            Name = "frmPomiarowcy";
            Text = "frmPomiarowcy";
            ClientSize = new Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;
            textBoxFiltr = new KryptonTextBox { Name = "textBoxFiltr", Dock = DockStyle.Top };
            textBoxFiltr.TextChanged += (s, e) => LoadData();
            grid = frmFirmy.Grid("grid");
            grid.CellDoubleClick += (s, e) => buttonEdytuj_Click(s, e);
            // The grid makes its columns when it binds (under Mono only once shown), so they are hidden then.
            grid.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn column in grid.Columns)
                    column.Visible = column.Name != "OSOk_1_ID" && column.ValueType != typeof(byte[]);
            };
            panel = frmFirmy.Przyciski("", buttonDodaj_Click, buttonEdytuj_Click, buttonUsun_Click);
            Controls.Add(grid);
            Controls.Add(panel);
            Controls.Add(textBoxFiltr);
            Program.interfaceLang?.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            LoadData();
        }

        private classUniwersalDataBase Baza { get { return Program.bazaDanych.Zasoby; } }

        private void LoadData()
        {
            grid.DataSource = Baza.DajOsoby(textBoxFiltr.Text);
        }

        private string Pole(string column)
        {
            return frmFirmy.Id(grid, column);
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            using (frmDodajPomiarowca frm = new frmDodajPomiarowca())
            {
                frm.trybEdit = false;
                frm.SetButton(Program.interfaceLang?.ReadString(Name, "DodajOsobe", "DodajOsobe"), Properties.Resources.edit_32,
                    Program.interfaceLang?.ReadString(Name, "DodajOsobeTytul", "DodajOsobeTytul"));
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    Baza.DodajOsobe(frm.nazwisko, frm.imie, frm.adres, frm.nrUprawnien, frm.stanowisko, frm.podpis, frm.dataWaznosciUprawnien, frm.PermissionScan);
                    LoadData();
                }
            }
        }

        private void buttonEdytuj_Click(object sender, EventArgs e)
        {
            if (Pole("OSOk_1_ID") == null) return;
            // Opens the person in the editor through the database's own edit path.
            Baza.UpdateOsobaInMainBase(this, Pole("OSO_Imie"), Pole("OSO_Nazwisko"), Pole("OSO_NrUprawnien"), true);
            LoadData();
        }

        private void buttonUsun_Click(object sender, EventArgs e)
        {
            string id = Pole("OSOk_1_ID");
            if (id == null) return;
            Baza.UsunOsobe(id);
            LoadData();
        }
    }
}
