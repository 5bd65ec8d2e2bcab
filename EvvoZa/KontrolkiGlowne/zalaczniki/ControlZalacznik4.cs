using System.Data;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Attachment 4: the object's data (text fields and a date) and the points of the check; the
    /// fields are kept under their names (textBox1, dateTime2, comboBox1a...) as the print reads them.
    /// </summary>
    internal partial class ControlZalacznik4 : ControlZalacznik
    {
        public ControlZalacznik4(int TRE_ID)
        {
            this._treeID = TRE_ID;
            InitializeComponent();
            this._TypZalacznika = ZalcznikiType.Zalacznik4;
            this._label = ProtocolZalaczniki.ZalacznikLabel(this._TypZalacznika);
            // The points a..d offer the answers of the language file, and any other text.
            foreach (KryptonComboBox combo in new[] { comboBox1a, comboBox1b, comboBox1c, comboBox1d })
            {
                foreach (DataRow row in Program.bazaDanych.LoadFunctionDataToComboBoxColumn(this.Name, combo.Name).Rows)
                    combo.Items.Add(row["Value"].ToString());
            }
            ShowAttachment();
        }

        public override void LoadData()
        {
            this.dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(TypZalacznika, GetTreeID);
            LoadFields(this);
            this.isModified = false;
        }

        public override void SaveData(bool AutoCreateUndo)
        {
            BeginSave(AutoCreateUndo);
            SaveFields(this);
            SaveDictionary();
        }
    }
}
