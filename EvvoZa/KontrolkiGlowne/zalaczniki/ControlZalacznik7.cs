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
            this._TypZalacznika = typ;
            this._label = ProtocolZalaczniki.ZalacznikLabel(this._TypZalacznika);
            FillEvaluation(comboBoxEvaluate);
            ShowAttachment();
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
