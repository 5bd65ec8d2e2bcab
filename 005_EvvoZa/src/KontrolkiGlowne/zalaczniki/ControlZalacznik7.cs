using System.Data;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Attachment 7: a list of checked items with their results (table A, the columns of the
    /// visual inspection), the overall evaluation and a description.
    /// </summary>
    internal partial class ControlZalacznik7 : ControlZalacznik
    {
        public ControlZalacznik7(int TRE_ID)
            : this(TRE_ID, ZalcznikiType.Zalacznik7)
        {
        }

        /// <summary>For the attachments of the same layout; the type names the stored record.</summary>
        protected ControlZalacznik7(int TRE_ID, ZalcznikiType typ)
        {
            this._treeID = TRE_ID;
            InitializeComponent();
            // The texts and lists are read from the section of the actual attachment.
            this.Name = GetType().Name;
            this._TypZalacznika = typ;
            this._label = ProtocolZalaczniki.ZalacznikLabel(this._TypZalacznika);
            FillEvaluation(comboBoxEvaluate);
            this.ReloadLang();
            this.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            this.Location = new Point(5, 5);
            this.LoadData();
        }

        /// <summary>The overall evaluations of the language file (MainOverride); the index is stored.</summary>
        protected void FillEvaluation(KryptonComboBox combo)
        {
            foreach (DataRow row in Program.bazaDanych.LoadFunctionDataToComboBoxColumn(this.Name, "MainOverride").Rows)
                combo.Items.Add(row["Value"].ToString());
            // With nothing stored the second evaluation is chosen, as in the visual inspection.
            if (combo.Items.Count > 1)
                combo.SelectedIndex = 1;
        }

        internal override void ReloadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
        }

        public override void LoadData()
        {
            this.dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(TypZalacznika, GetTreeID);
            LoadFields(this);
            LoadTable(dataGridViewA, "ZALACZNIK_1_A", "Table_A");
            this.isModified = false;
        }

        public override void SaveData(bool AutoCreateUndo)
        {
            BeginSave(AutoCreateUndo);
            SaveTable(dataGridViewA, "Table_A");
            SaveFields(this);
            SaveDictionary();
        }
    }
}
