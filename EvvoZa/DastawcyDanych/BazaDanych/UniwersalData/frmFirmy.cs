using ComponentFactory.Krypton.Toolkit;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// The companies (owners, table Wlasciciele) and their objects (MiejscaPomiarowe) of the
    /// universal database: list, add, edit and delete.
    /// </summary>
    public class frmFirmy : KryptonForm
    {
        private static readonly string[] polaFirmy = { "WLA_Nazwa", "WLA_ShortNazwa", "WLA_Adres", "WLA_MiastoIKod", "WLA_Telefon", "WLA_FAX", "WLA_Email", "WLA_WWW", "WLA_Opis", "WLA_NIP" };
        private static readonly string[] polaObiektu = { "MIE_Nazwa", "MIE_ShortNazwa", "MIE_Adres", "MIE_MiastoIKod", "MIE_Telefon", "MIE_FAX", "MIE_Email", "MIE_WWW", "MIE_Opis" };

        private KryptonTextBox textBoxFiltr;
        private KryptonDataGridView gridFirmy;
        private KryptonDataGridView gridObiekty;

        public static void ShowFormFirmy()
        {
            using (frmFirmy frm = new frmFirmy())
            {
                frm.ShowDialog(Program.mainForm);
            }
        }

        public frmFirmy()
        {
            Name = "frmFirmy";
            Text = "frmFirmy";
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            textBoxFiltr = new KryptonTextBox { Name = "textBoxFiltr", Dock = DockStyle.Top };
            textBoxFiltr.TextChanged += (s, e) => LoadFirmy();
            gridFirmy = Grid("gridFirmy");
            gridFirmy.SelectionChanged += (s, e) => LoadObiekty();
            gridObiekty = Grid("gridObiekty");
            // The grids make their columns when they bind (under Mono only once shown), so they are hidden then.
            gridFirmy.DataBindingComplete += (s, e) => Ukryj(gridFirmy);
            gridObiekty.DataBindingComplete += (s, e) => Ukryj(gridObiekty);
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(gridFirmy);
            split.Panel1.Controls.Add(Przyciski("Firma", buttonDodajFirme_Click, buttonEdytujFirme_Click, buttonUsunFirme_Click));
            split.Panel2.Controls.Add(gridObiekty);
            split.Panel2.Controls.Add(Przyciski("Obiekt", buttonDodajObiekt_Click, buttonEdytujObiekt_Click, buttonUsunObiekt_Click));
            Controls.Add(split);
            Controls.Add(textBoxFiltr);
            Program.interfaceLang?.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            LoadFirmy();
        }

        /// <summary>A read-only list of whole rows, as the reference windows show their tables.</summary>
        internal static KryptonDataGridView Grid(string name)
        {
            return new KryptonDataGridView { Name = name, Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        }

        /// <summary>The add, edit and delete buttons of a list, named buttonDodaj, buttonEdytuj and buttonUsun followed by nazwa.</summary>
        internal static FlowLayoutPanel Przyciski(string nazwa, EventHandler dodaj, EventHandler edytuj, EventHandler usun)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            foreach (var (akcja, handler) in new[] { ("buttonDodaj", dodaj), ("buttonEdytuj", edytuj), ("buttonUsun", usun) })
            {
                KryptonButton button = new KryptonButton { Name = akcja + nazwa, AutoSize = true };
                button.Values.Text = akcja + nazwa;
                button.Click += handler;
                panel.Controls.Add(button);
            }
            return panel;
        }

        private classUniwersalDataBase Baza { get { return Program.bazaDanych.Zasoby; } }

        private void LoadFirmy()
        {
            gridFirmy.DataSource = Baza.DajFirmy(textBoxFiltr.Text);
            LoadObiekty();
        }

        private void LoadObiekty()
        {
            string id = Id(gridFirmy, "WLAk_1_ID");
            gridObiekty.DataSource = id != null ? Baza.DajObiektyFirmy(Convert.ToInt32(id), "") : null;
        }

        private static void Ukryj(DataGridView grid)
        {
            foreach (DataGridViewColumn column in grid.Columns)
                column.Visible = !column.Name.Contains("k_1_ID") && column.Name != "WLA_ID";
        }

        /// <summary>The column's value in the current row; null without a current row or such a column.</summary>
        internal static string Id(DataGridView grid, string column)
        {
            if (grid.CurrentRow == null || !grid.Columns.Contains(column)) return null;
            return grid.CurrentRow.Cells[column].Value?.ToString();
        }

        private static string[] Wartosci(DataGridView grid, string[] pola)
        {
            string[] wynik = new string[pola.Length];
            for (int i = 0; i < pola.Length; i++)
                wynik[i] = grid.CurrentRow != null && grid.Columns.Contains(pola[i]) ? grid.CurrentRow.Cells[pola[i]].Value?.ToString() ?? "" : "";
            return wynik;
        }

        /// <summary>
        /// Asks for the values of the given fields; null when cancelled.
        /// </summary>
        private string[] Edytuj(string[] pola, string[] wartosci)
        {
            using (KryptonForm frm = new KryptonForm { Name = "frmFirmyEdit", Text = Text, StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(460, 40 + pola.Length * 30) })
            {
                KryptonTextBox[] pola2 = new KryptonTextBox[pola.Length];
                for (int i = 0; i < pola.Length; i++)
                {
                    frm.Controls.Add(new KryptonLabel { Text = Program.interfaceLang?.ReadString("frmFirmy", pola[i], pola[i]) ?? pola[i], Location = new Point(10, 10 + i * 30), Size = new Size(150, 20) });
                    pola2[i] = new KryptonTextBox { Text = wartosci[i], Location = new Point(170, 10 + i * 30), Size = new Size(280, 23) };
                    frm.Controls.Add(pola2[i]);
                }
                KryptonButton ok = new KryptonButton { DialogResult = DialogResult.OK, Location = new Point(345, 10 + pola.Length * 30), Size = new Size(105, 26) };
                ok.Values.Text = "OK";
                frm.Controls.Add(ok);
                frm.AcceptButton = ok;
                if (frm.ShowDialog(this) != DialogResult.OK) return null;
                return Array.ConvertAll(pola2, t => t.Text);
            }
        }

        private void buttonDodajFirme_Click(object sender, EventArgs e)
        {
            string[] w = Edytuj(polaFirmy, new string[polaFirmy.Length]);
            if (w != null) Baza.DodajWlasciciel(w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8], w[9]);
            LoadFirmy();
        }

        private void buttonEdytujFirme_Click(object sender, EventArgs e)
        {
            string id = Id(gridFirmy, "WLAk_1_ID");
            string[] w = id != null ? Edytuj(polaFirmy, Wartosci(gridFirmy, polaFirmy)) : null;
            if (w != null) Baza.EdytujWlasciciela(id, w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8], w[9]);
            LoadFirmy();
        }

        private void buttonUsunFirme_Click(object sender, EventArgs e)
        {
            string id = Id(gridFirmy, "WLAk_1_ID");
            if (id != null) Baza.UsunWlasiciela(id);
            LoadFirmy();
        }

        private void buttonDodajObiekt_Click(object sender, EventArgs e)
        {
            string firma = Id(gridFirmy, "WLAk_1_ID");
            string[] w = firma != null ? Edytuj(polaObiektu, new string[polaObiektu.Length]) : null;
            if (w != null) Baza.DodajMiejsce(firma, w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8]);
            LoadObiekty();
        }

        private void buttonEdytujObiekt_Click(object sender, EventArgs e)
        {
            string id = Id(gridObiekty, "MIEk_1_ID");
            string[] w = id != null ? Edytuj(polaObiektu, Wartosci(gridObiekty, polaObiektu)) : null;
            if (w != null) Baza.EdytujMiejsce(id, w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8]);
            LoadObiekty();
        }

        private void buttonUsunObiekt_Click(object sender, EventArgs e)
        {
            string id = Id(gridObiekty, "MIEk_1_ID");
            if (id != null) Baza.UsunMiejsce(id);
            LoadObiekty();
        }
    }
}
