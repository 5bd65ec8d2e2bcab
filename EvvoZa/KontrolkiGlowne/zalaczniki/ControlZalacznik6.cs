using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Attachment 6: the data of the checked device (text fields and the marked kinds of check)
    /// and its table of checked parts with their state and evaluation (ZALACZNIK_6_Table1).
    /// </summary>
    internal partial class ControlZalacznik6 : ControlZalacznik
    {
        private const string TableName = "ZALACZNIK_6_Table1";

        public ControlZalacznik6(int TRE_ID)
        {
            this._treeID = TRE_ID;
            InitializeComponent();
            this._TypZalacznika = ZalcznikiType.Zalacznik6;
            this._label = ProtocolZalaczniki.ZalacznikLabel(this._TypZalacznika);
            ShowAttachment();
        }

        public override void LoadData()
        {
            this.dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(TypZalacznika, GetTreeID);
            LoadFields(this);
            LoadTable(dataGridViewTable1, TableName, TableName);
            this.isModified = false;
        }

        public override void SaveData(bool AutoCreateUndo)
        {
            BeginSave(AutoCreateUndo);
            SaveTable(dataGridViewTable1, TableName);
            SaveFields(this);
            SaveDictionary();
        }
    }
}
