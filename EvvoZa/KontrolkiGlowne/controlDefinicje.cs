/*
 * Shows the open protocol's main settings in editable fields and writes them back. LoadData copies
 * every value from Program.protokol.mainInformationData into the controls while isLoad is raised,
 * so ValueChanged marks the page modified only for user edits. ZapiszDane later copies back just
 * the changed values under one undo point and clears the modified flag. The inspector and meter
 * grids are bound to the lists the main settings return. They are rebound after every add or
 * delete, because each button changes the protocol and not the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa.KontrolkiGlowne
{
    /// <summary>
    /// Protocol definitions: the number, title, dates, owner, object, contractor, reason and
    /// conditions of the measurements, the state of the installation, the verdict and remarks.
    /// The values are kept in the protocol's main settings (ProtocolClassMainSettings); the
    /// inspectors and meters of the protocol are listed below them, added from the measurers and
    /// meters databases and removed there.
    /// </summary>
    internal partial class controlDefinicje : childUserControl
    {
        /// <summary>
        /// True while LoadData fills the controls; ValueChanged reads it so that values set by code
        /// do not count as edits.
        /// </summary>
        private bool isLoad;

        public controlDefinicje()
        {
            // InitializeComponent creates the controls that ReloadLang and LoadData write to, so
            // it has to run first.
            InitializeComponent();
            ReloadLang();
            LoadData();
        }

        internal override void ReloadLang()
        {
            // Sets the texts of the child controls for this page's name; the four checkbox lines
            // below then overwrite whatever this pass gave those boxes.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            // The four questions about the installation share the texts the print uses.
            checkBoxInstalacja1.Text = Program.interfaceLang.ReadString(this.Name, "labelInstalation1", "labelInstalation1");
            checkBoxInstalacja2.Text = Program.interfaceLang.ReadString(this.Name, "labelInstalation2", "labelInstalation2");
            checkBoxInstalacja3.Text = Program.interfaceLang.ReadString(this.Name, "labelInstalation3", "labelInstalation3");
            checkBoxInstalacja4.Text = Program.interfaceLang.ReadString(this.Name, "labelInstalation4", "labelInstalation4");
        }

        public override void LoadData()
        {
            // Raised before the first assignment so that change events fired by setting Text or
            // Checked leave isModified untouched.
            isLoad = true;
            ProtocolClassMainSettings dane = Program.protokol.mainInformationData;
            textBoxNumer.Text = dane.NumerProtokoluValue;
            textBoxTytul.Text = dane.TytulProtokolu;
            textBoxDataPomiarow.Text = dane.DataPomiarow;
            textBoxDataKolejnychPomiarow.Text = dane.DataKolejnychPomiarow;
            textBoxWlasciciel.Text = dane.Wlasciciel;
            textBoxObiekt.Text = dane.Obiekt;
            textBoxContractor.Text = dane.ContractorValue;
            textBoxPrzyczynaPomiarow.Text = dane.PrzyczynaPomiarow;
            textBoxPogoda.Text = dane.Pogoda;
            textBoxInspektor.Text = dane.Inspektor;
            textBoxOpisPrac.Text = dane.OpisPrac;
            checkBoxInstalacja1.Checked = dane.Instalacja1;
            checkBoxInstalacja2.Checked = dane.Instalacja2;
            checkBoxInstalacja3.Checked = dane.Instalacja3;
            checkBoxInstalacja4.Checked = dane.Instalacja4;
            textBoxOrzeczenie.Text = dane.Orzeczenie;
            textBoxUwagiDoOrzeczenia.Text = dane.UwagiDoOrzeczenia;
            textBoxLimitations.Text = dane.LimitationsDuringMeasurements;
            textBoxNonCompliance.Text = dane.NonComplianceWithCurrentStandards;
            textBoxUwagiGlobalne.Text = dane.UwagiGlobalne;
            // The grids are rebound here too, so a reload shows the protocol's current inspectors
            // and meters.
            LoadInspektorzyIMierniki();
            // Cleared before isLoad is lowered: freshly loaded values match the protocol, so a
            // later ZapiszDane returns at once unless the user edits something.
            isModified = false;
            isLoad = false;
        }

        private void LoadInspektorzyIMierniki()
        {
            // Rebinds to whatever InstalatorzyGet and MiernikiGet return now, so the grids show
            // the adds and deletes made on the protocol.
            dataGridViewInspectors.DataSource = Program.protokol.mainInformationData.InstalatorzyGet();
            dataGridViewMierniki.DataSource = Program.protokol.mainInformationData.MiernikiGet();
        }

        private string UndoLabel
        {
            // Read on each use, so it follows the current interface language; it names the undo
            // point for the adds made by the buttons below.
            get { return Program.interfaceLang.ReadString("Undo", "EditDefinition", "EditDefinition"); }
        }

        /// <summary>Adds the measurer picked from the measurers database to the protocol's inspectors.</summary>
        private void buttonDodajInspektora_Click(object sender, EventArgs e)
        {
            // The && short-circuits: the person is looked up only when a measurer was picked, and
            // added only when the lookup succeeds; the date the lookup returns is discarded.
            if (frmPomiarowcy.WybierzPomiarowca(out long id) && Program.bazaDanych.Zasoby.DajOsobe(id, out string imie, out string nazwisko, out string adres,
                out string nrUprawnien, out string stanowisko, out DateTime _, out byte[] podpis, out byte[] skanUprawnien))
                Program.protokol.mainInformationData.InstalatorzyAdd(imie, nazwisko, adres, nrUprawnien, stanowisko, podpis, skanUprawnien, UndoLabel, out _);
            // Runs whether or not anything was added, so a cancelled pick just redraws the same
            // list.
            LoadInspektorzyIMierniki();
        }

        private void buttonUsunInspektora_Click(object sender, EventArgs e)
        {
            // Reads the selected row's id column; null means there is no row to delete, and the
            // protocol is left unchanged.
            string id = frmFirmy.Id(dataGridViewInspectors, "OSOk_1_ID");
            if (id != null)
                Program.protokol.mainInformationData.InstalatorzyDelete(Convert.ToInt64(id));
            LoadInspektorzyIMierniki();
        }

        /// <summary>Adds the meters picked from the meters database to the protocol.</summary>
        private void buttonDodajMiernik_Click(object sender, EventArgs e)
        {
            // Several meters can be picked at once; each becomes its own MiernikiAdd call under
            // the same undo label.
            if (frmMierniki.WybierzMiernik(out List<frmMierniki.miernikTyp> mierniki))
                foreach (frmMierniki.miernikTyp miernik in mierniki)
                    Program.protokol.mainInformationData.MiernikiAdd(miernik.producent, miernik.nazwa, miernik.sn, miernik.swiadectwo, UndoLabel, out _);
            LoadInspektorzyIMierniki();
        }

        private void buttonUsunMiernik_Click(object sender, EventArgs e)
        {
            // Same pattern as the inspectors, keyed by the meter grid's id column.
            string id = frmFirmy.Id(dataGridViewMierniki, "MIEk_1_ID");
            if (id != null)
                Program.protokol.mainInformationData.MiernikiDelete(Convert.ToInt64(id));
            LoadInspektorzyIMierniki();
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            // Only user edits count; during LoadData the flag is left as it is.
            if (!isLoad)
                isModified = true;
        }

        public override void SaveData(bool AutoCreateUndo)
        {
            // Saving goes through ZapiszDane, which sets its own undo point when the page holds
            // changes.
            ZapiszDane();
        }

        /// <summary>What was typed is kept in the protocol when the page is left.</summary>
        public override void Zamknij()
        {
            ZapiszDane();
        }

        /// <summary>
        /// Writes the edited values into the protocol, only those that differ from the stored ones,
        /// under one undo point. Returns true when the data is in the protocol.
        /// </summary>
        internal bool ZapiszDane()
        {
            // Nothing has been edited since the last load or save, so return without opening an
            // empty undo point.
            if (!isModified)
                return true;
            ProtocolClassMainSettings dane = Program.protokol.mainInformationData;
            // The undo point is opened before any setter runs, so every change below falls under
            // this one step.
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "EditDefinition", "EditDefinition"));
            // Each value is written only when it differs; for example, if only the title was
            // edited, TytulProtokolu is the single setter that runs and the other nineteen values
            // stay untouched.
            if (textBoxNumer.Text != dane.NumerProtokoluValue) dane.NumerProtokoluValue = textBoxNumer.Text;
            if (textBoxTytul.Text != dane.TytulProtokolu) dane.TytulProtokolu = textBoxTytul.Text;
            if (textBoxDataPomiarow.Text != dane.DataPomiarow) dane.DataPomiarow = textBoxDataPomiarow.Text;
            if (textBoxDataKolejnychPomiarow.Text != dane.DataKolejnychPomiarow) dane.DataKolejnychPomiarow = textBoxDataKolejnychPomiarow.Text;
            if (textBoxWlasciciel.Text != dane.Wlasciciel) dane.Wlasciciel = textBoxWlasciciel.Text;
            if (textBoxObiekt.Text != dane.Obiekt) dane.Obiekt = textBoxObiekt.Text;
            if (textBoxContractor.Text != dane.ContractorValue) dane.ContractorValue = textBoxContractor.Text;
            if (textBoxPrzyczynaPomiarow.Text != dane.PrzyczynaPomiarow) dane.PrzyczynaPomiarow = textBoxPrzyczynaPomiarow.Text;
            if (textBoxPogoda.Text != dane.Pogoda) dane.Pogoda = textBoxPogoda.Text;
            if (textBoxInspektor.Text != dane.Inspektor) dane.Inspektor = textBoxInspektor.Text;
            if (textBoxOpisPrac.Text != dane.OpisPrac) dane.OpisPrac = textBoxOpisPrac.Text;
            if (checkBoxInstalacja1.Checked != dane.Instalacja1) dane.Instalacja1 = checkBoxInstalacja1.Checked;
            if (checkBoxInstalacja2.Checked != dane.Instalacja2) dane.Instalacja2 = checkBoxInstalacja2.Checked;
            if (checkBoxInstalacja3.Checked != dane.Instalacja3) dane.Instalacja3 = checkBoxInstalacja3.Checked;
            if (checkBoxInstalacja4.Checked != dane.Instalacja4) dane.Instalacja4 = checkBoxInstalacja4.Checked;
            if (textBoxOrzeczenie.Text != dane.Orzeczenie) dane.Orzeczenie = textBoxOrzeczenie.Text;
            if (textBoxUwagiDoOrzeczenia.Text != dane.UwagiDoOrzeczenia) dane.UwagiDoOrzeczenia = textBoxUwagiDoOrzeczenia.Text;
            if (textBoxLimitations.Text != dane.LimitationsDuringMeasurements) dane.LimitationsDuringMeasurements = textBoxLimitations.Text;
            if (textBoxNonCompliance.Text != dane.NonComplianceWithCurrentStandards) dane.NonComplianceWithCurrentStandards = textBoxNonCompliance.Text;
            if (textBoxUwagiGlobalne.Text != dane.UwagiGlobalne) dane.UwagiGlobalne = textBoxUwagiGlobalne.Text;
            // Cleared after writing, so a following call, such as Zamknij after SaveData, returns
            // early instead of opening a second undo point.
            isModified = false;
            // Both paths return true once the protocol holds the page's values.
            return true;
        }
    }
}
