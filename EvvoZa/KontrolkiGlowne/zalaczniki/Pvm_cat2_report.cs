/*
 * The form fields are bound to flat keys in dane, but storage holds two JSON objects under two
 * keys. LoadData flattens both objects into dane by reflection, with the measurement members under
 * "M."; SaveData rebuilds the objects from dane and swaps in a two-key dictionary for the write,
 * then restores the flat one. Curve pictures and other attachments are two separate data tables,
 * each bound to a grid and saved whole. Meter values enter through addSingleResultFromMeter, which
 * matches field names without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.KontrolkiGlowne.zalaczniki.PVM_Cat2.MeasurmentControl;
using EvvoZa.KontrolkiGlowne.zalaczniki.PVM_Cat2.MeasurmentDataControl;
using Newtonsoft.Json;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Report of a photovoltaic module test, category 2 (PVM_Cat2): the module's data, the
    /// measurements with their STC values and results, the I-U curves and other attachments
    /// (pictures with a description). The module and the measurements are kept as JSON; the
    /// pictures as the tables TableAttachmentsImage and AttachmentControl (Name, Image as base64,
    /// Description).
    /// </summary>
    internal partial class Pvm_cat2_report : ControlZalacznik
    {
        /// <summary>
        /// These strings are the stored keys; changing them stops existing records from loading.
        /// </summary>
        private const string KeyModule = "MeauserDataControl";
        private const string KeyMeasurements = "MeasurementsControl";
        /// <summary>
        /// Measurement text boxes have Tags starting with "M.". A field Isc of
        /// MeasermentControlData is shown under "M.Isc", while the module's "Isc" key stays
        /// unprefixed, so the two objects cannot clash.
        /// </summary>
        private const string MeasurementPrefix = "M.";

        public Pvm_cat2_report(int TRE_ID)
        {
            this._treeID = TRE_ID;
            InitializeComponent();
            this._TypZalacznika = ZalcznikiType.PVM_Cat2;
            this._label = ProtocolZalaczniki.ZalacznikLabel(this._TypZalacznika);
            // "---" comes first, ahead of the classes I, II and III.
            comboBoxSafetyClass.Items.AddRange(new object[] { "---", "I", "II", "III" });
            // Both grids show only Name (read-only) and Description; the table's Image column has
            // no grid column, so the base64 text is never displayed.
            foreach (KryptonDataGridView grid in new[] { dataGridViewCurves, dataGridViewAttachments })
            {
                grid.AutoGenerateColumns = false;
                grid.AllowUserToAddRows = false;
                grid.Columns.Add(new KryptonDataGridViewTextBoxColumn { Name = "Name", DataPropertyName = "Name", ReadOnly = true });
                grid.Columns.Add(new KryptonDataGridViewTextBoxColumn { Name = "Description", DataPropertyName = "Description", FillWeight = 300 });
            }
            ShowAttachment();
        }

        internal override void ReloadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            foreach (KryptonDataGridView grid in new[] { dataGridViewCurves, dataGridViewAttachments })
                foreach (DataGridViewColumn column in grid.Columns)
                    column.HeaderText = Program.interfaceLang.ReadString(this.Name, "Column" + column.Name, column.Name);
        }

        public override void LoadData()
        {
            Dictionary<string, string> zapis = Program.protokol.Zalaczniki.LoadAttachmentDictionary(TypZalacznika, GetTreeID);
            // The fields show the members of the two stored objects, the measurements under "M.".
            this.dane = new Dictionary<string, string>();
            ToFields(Read<MeasurementDataControlProperty>(zapis, KeyModule), "");
            ToFields(Read<MeasermentControlData>(zapis, KeyMeasurements), MeasurementPrefix);
            LoadFields(this);
            dataGridViewCurves.DataSource = LoadImages("TableAttachmentsImage");
            dataGridViewAttachments.DataSource = LoadImages("AttachmentControl");
            this.isModified = false;
        }

        /// <summary>
        /// A missing key, empty text, a null result or invalid JSON all give a new T with default
        /// values; only invalid JSON is logged.
        /// </summary>
        private static T Read<T>(Dictionary<string, string> zapis, string key) where T : new()
        {
            if (zapis.TryGetValue(key, out string json) && !string.IsNullOrEmpty(json))
            {
                try
                {
                    return JsonConvert.DeserializeObject<T>(json) ?? new T();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Pvm_cat2_report.Read(" + key + "): " + ex.Message, true);
                }
            }
            return new T();
        }

        private void ToFields(object obiekt, string prefix)
        {
            foreach (FieldInfo field in obiekt.GetType().GetFields())
                dane[prefix + field.Name] = field.GetValue(obiekt)?.ToString() ?? "";
        }

        private T FromFields<T>(string prefix) where T : new()
        {
            T obiekt = new T();
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                // Members with no key keep the default of the new T.
                if (!dane.TryGetValue(prefix + field.Name, out string value))
                    continue;
                // Int fields parse as decimal and are then truncated, so "12.7" gives 12 and an
                // unparseable text gives 0. Every other field receives the text as it is.
                if (field.FieldType == typeof(int))
                    field.SetValue(obiekt, decimal.TryParse(value, out decimal liczba) ? (int)liczba : 0);
                else
                    field.SetValue(obiekt, value);
            }
            return obiekt;
        }

        private DataTable LoadImages(string tableName)
        {
            // A missing table becomes an empty one, and a table without a Name column gets all
            // three columns, so the grid's DataPropertyNames always resolve.
            DataTable tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(TypZalacznika, GetTreeID, tableName) ?? new DataTable();
            if (!tabela.Columns.Contains("Name"))
            {
                tabela.Columns.Add("Name");
                tabela.Columns.Add("Image");
                tabela.Columns.Add("Description");
            }
            // Added rows also raise RowChanged, so adding a picture marks the report as modified.
            tabela.RowChanged += (s, e) => isModified = true;
            tabela.RowDeleted += (s, e) => isModified = true;
            return tabela;
        }

        /// <summary>Adds a picture file to the grid's table, as base64, with an empty description.</summary>
        internal void AddImage(KryptonDataGridView grid, string file)
        {
            DataTable tabela = (DataTable)grid.DataSource;
            // The whole file is read into memory and stored as base64 text under its file name
            // without the path.
            tabela.Rows.Add(Path.GetFileName(file), Convert.ToBase64String(File.ReadAllBytes(file)), "");
        }

        private void AddImageFromDialog(KryptonDataGridView grid)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The file filter comes from the language file and falls back to all files.
                dialog.Filter = Program.interfaceLang.ReadString("Other", "imageFiltre", "*.*|*.*");
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                    AddImage(grid, dialog.FileName);
            }
        }

        private void buttonAddCurve_Click(object sender, EventArgs e)
        {
            AddImageFromDialog(dataGridViewCurves);
        }

        private void buttonAddAttachment_Click(object sender, EventArgs e)
        {
            AddImageFromDialog(dataGridViewAttachments);
        }

        /// <summary>
        /// Takes the values of an I-U curve measurement read from the meter: every value the row
        /// names as a measurement (Isc, Uoc, Pmpp and their STC values) or as a module datum goes
        /// into its field. SaveData then stores them.
        /// </summary>
        internal void addSingleResultFromMeter(Dictionary<string, string> wiersz)
        {
            foreach (KeyValuePair<string, string> wartosc in wiersz)
            {
                // Every key is compared with every field of both types. A key that names a field
                // in both types fills "M." plus the name and the bare name alike.
                foreach (FieldInfo field in typeof(MeasermentControlData).GetFields())
                    if (string.Equals(field.Name, wartosc.Key, StringComparison.OrdinalIgnoreCase))
                        dane[MeasurementPrefix + field.Name] = wartosc.Value;
                foreach (FieldInfo field in typeof(MeasurementDataControlProperty).GetFields())
                    if (string.Equals(field.Name, wartosc.Key, StringComparison.OrdinalIgnoreCase))
                        dane[field.Name] = wartosc.Value;
            }
            // LoadFields shows the new values; nothing reaches storage until SaveData runs.
            LoadFields(this);
            isModified = true;
        }

        public override void SaveData(bool AutoCreateUndo)
        {
            BeginSave(AutoCreateUndo);
            // Pending cell edits are committed before the tables are saved.
            dataGridViewCurves.EndEdit();
            dataGridViewAttachments.EndEdit();
            Program.protokol.Zalaczniki.SaveAttachmentDataTable(TypZalacznika, GetTreeID, "TableAttachmentsImage", (DataTable)dataGridViewCurves.DataSource);
            Program.protokol.Zalaczniki.SaveAttachmentDataTable(TypZalacznika, GetTreeID, "AttachmentControl", (DataTable)dataGridViewAttachments.DataSource);
            // FromFields reads dane, so SaveFields must run first to copy the controls' values
            // into it.
            SaveFields(this);
            Dictionary<string, string> pola = this.dane;
            Dictionary<string, string> zapis = new Dictionary<string, string>();
            zapis[KeyModule] = JsonConvert.SerializeObject(FromFields<MeasurementDataControlProperty>(""));
            zapis[KeyMeasurements] = JsonConvert.SerializeObject(FromFields<MeasermentControlData>(MeasurementPrefix));
            // SaveDictionary writes this.dane, so the two-key dictionary is swapped in for the
            // write only.
            this.dane = zapis;
            SaveDictionary();
            // The fields keep their own dictionary for the next save.
            this.dane = pola;
        }
    }
}
