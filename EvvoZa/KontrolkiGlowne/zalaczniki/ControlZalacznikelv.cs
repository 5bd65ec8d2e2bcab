/*
 * Edits the elv attachment, which is stored as a string dictionary (dane) whose keys the form
 * fields name in their Tags. The charging points live in a local DataTable whose columns mirror
 * the public fields of elv_point_properties_control_config; each row is stored as one JSON value
 * under PointKey plus its index. LoadData reads the dictionary, fills the fields and table A,
 * sizes the points table from the count field, and then overlays every row from its JSON. SaveData
 * reverses this and writes everything in one SaveDictionary call. The static method writes meter
 * results straight to storage, with no control instance needed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.KontrolkiGlowne.zalaczniki.elv_point_properties_control;
using Newtonsoft.Json;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Attachment elv (electric-vehicle charger): the device, its charging points (one row each,
    /// as many as the count says), the supply, other information, the checked items (table A),
    /// the overall evaluation and a description.
    /// </summary>
    internal partial class ControlZalacznikelv : ControlZalacznik
    {
        /// <summary>
        /// Keys take the form "elv_point_properties_control_0", "elv_point_properties_control_1"
        /// and so on, one for each row index.
        /// </summary>
        private const string PointKey = "elv_point_properties_control_";
        /// <summary>
        /// Column names and types equal the config's field names and types, so values pass between
        /// rows and config objects by reflection without conversion.
        /// </summary>
        private readonly DataTable points = new DataTable();

        public ControlZalacznikelv(int TRE_ID)
        {
            this._treeID = TRE_ID;
            InitializeComponent();
            this._TypZalacznika = ZalcznikiType.Zalacznikelv;
            this._label = ProtocolZalaczniki.ZalacznikLabel(this._TypZalacznika);
            // Device names come from a database function, taking the Value column of each row.
            foreach (DataRow row in Program.bazaDanych.LoadFunctionDataToComboBoxColumn(this.Name, "DevicesComboBox").Rows)
                comboBoxDeviceType.Items.Add(row["Value"].ToString());
            FillEvaluation(comboBoxEvaluate);
            // One column a property of a charging point.
            foreach (FieldInfo field in typeof(elv_point_properties_control_config).GetFields())
                points.Columns.Add(field.Name, field.FieldType);
            // The grid is bound before any row exists; its columns are generated from the table,
            // so they carry the field names.
            dataGridViewPoints.DataSource = points;
            dataGridViewPoints.AllowUserToAddRows = false;
            dataGridViewPoints.AllowUserToDeleteRows = false;
            numericChargingPointsCount.ValueChanged += numericChargingPointsCount_ValueChanged;
            ShowAttachment();
        }

        internal override void ReloadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            // The columns take the texts of the point's fields (textBoxEipaIdendity -> labelEipaIdendity).
            foreach (DataGridViewColumn column in dataGridViewPoints.Columns)
            {
                // Strips the control prefix to find the label text: "textBoxEipaIdendity" loses 7
                // characters and becomes "labelEipaIdendity", and a "comboBox" name loses 8. Any
                // other name is used as it is.
                string key = column.Name.StartsWith("textBox") ? "label" + column.Name.Substring(7)
                    : column.Name.StartsWith("comboBox") ? "label" + column.Name.Substring(8) : column.Name;
                column.HeaderText = Program.interfaceLang.ReadString(this.Name, key, column.Name);
            }
        }

        public override void LoadData()
        {
            this.dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(TypZalacznika, GetTreeID);
            // LoadFields has to run first, because SetPointsCount reads the count the numeric
            // field shows after loading.
            LoadFields(this);
            LoadTable(dataGridViewA, "ZALACZNIK_1_A", "Table_A");
            SetPointsCount((int)numericChargingPointsCount.Value);
            for (int i = 0; i < points.Rows.Count; i++)
            {
                // A missing or empty key leaves the row as SetPointsCount created it.
                if (!dane.TryGetValue(PointKey + i, out string json) || string.IsNullOrEmpty(json))
                    continue;
                try
                {
                    // Invalid JSON only logs an error and skips that row, and the other rows still
                    // load. A null field becomes DBNull in the cell.
                    elv_point_properties_control_config config = JsonConvert.DeserializeObject<elv_point_properties_control_config>(json);
                    foreach (FieldInfo field in typeof(elv_point_properties_control_config).GetFields())
                        points.Rows[i][field.Name] = field.GetValue(config) ?? DBNull.Value;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("ControlZalacznikelv.LoadData: " + ex.Message, true);
                }
            }
            // AcceptChanges marks the loaded rows as unchanged. Removing the handler before adding
            // it keeps repeated loads from subscribing it twice.
            points.AcceptChanges();
            points.RowChanged -= Points_RowChanged;
            points.RowChanged += Points_RowChanged;
            this.isModified = false;
        }

        private void Points_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.isModified = true;
        }

        /// <summary>Keeps one row a charging point; new rows start empty, removed rows are dropped.</summary>
        private void SetPointsCount(int count)
        {
            // New rows get false in bool columns so check boxes have a value; all other cells
            // start as DBNull.
            while (points.Rows.Count < count)
            {
                DataRow row = points.NewRow();
                foreach (DataColumn column in points.Columns)
                    if (column.DataType == typeof(bool))
                        row[column] = false;
                points.Rows.Add(row);
            }
            // Shrinking removes rows from the end: going from 3 to 1 drops rows 2 and 1. SaveData
            // then writes keys only for the rows that remain.
            while (points.Rows.Count > count)
                points.Rows.RemoveAt(points.Rows.Count - 1);
        }

        private void numericChargingPointsCount_ValueChanged(object sender, EventArgs e)
        {
            SetPointsCount((int)numericChargingPointsCount.Value);
        }

        /// <summary>
        /// Adds the visual test of a charger read from an ESONEL meter to the object's elv
        /// attachment: each step ("VisualMeasurement_step.N.query" and ".result", Correct = 1,
        /// Incorrect = 2) becomes a row of table A, and "VisualMeasurement_evaluate" (Pozytywna = 1,
        /// Negatywna = 2) the overall evaluation.
        /// </summary>
        internal static void addSingleEsonelVisualMeasurementResults(Dictionary<string, string> values, long currentObjectID)
        {
            // Each tuple holds the query text, the code "1", "2" or "" and empty remarks, making
            // one row of table A.
            List<Tuple<string, string, string>> results = new List<Tuple<string, string, string>>();
            // Steps are read from 1 upward and stop at the first step missing either its query or
            // its result. With steps 1 and 2 present and step 3 missing, two rows result, and a
            // gap ends the list.
            for (int step = 1; values.TryGetValue("VisualMeasurement_step." + step + ".query", out string query)
                && values.TryGetValue("VisualMeasurement_step." + step + ".result", out string result); step++)
            {
                string zgodne = result == "Correct" ? "1" : result == "Incorrect" ? "2" : "";
                results.Add(new Tuple<string, string, string>(query, zgodne, ""));
            }
            // Table A is saved even when no step was found, in which case the list is empty.
            Program.protokol.Zalaczniki.SaveAttachmentInShortTableFromDictionary(ZalcznikiType.Zalacznikelv, currentObjectID, "Table_A", results);
            if (values.TryGetValue("VisualMeasurement_evaluate", out string evaluate))
            {
                Dictionary<string, string> data = new Dictionary<string, string>();
                // Any other evaluation text is saved as "0".
                data.Add("MainEvaluate.Value", evaluate == "Pozytywna" ? "1" : evaluate == "Negatywna" ? "2" : "0");
                Program.protokol.Zalaczniki.SaveAttachmentDictionary(ZalcznikiType.Zalacznikelv, (int)currentObjectID, data);
            }
        }

        public override void SaveData(bool AutoCreateUndo)
        {
            BeginSave(AutoCreateUndo);
            SaveTable(dataGridViewA, "Table_A");
            SaveFields(this);
            // Commits a cell still being edited, so its value is in the row before the row is
            // serialized.
            dataGridViewPoints.EndEdit();
            for (int i = 0; i < points.Rows.Count; i++)
            {
                elv_point_properties_control_config config = new elv_point_properties_control_config();
                foreach (FieldInfo field in typeof(elv_point_properties_control_config).GetFields())
                {
                    object value = points.Rows[i][field.Name];
                    // DBNull turns into false for bool fields and into null for every other field.
                    field.SetValue(config, value is DBNull ? (field.FieldType == typeof(bool) ? (object)false : null) : value);
                }
                // Each row's JSON is put into dane before SaveDictionary, so the points are stored
                // in the same write as the fields.
                dane[PointKey + i] = JsonConvert.SerializeObject(config);
            }
            SaveDictionary();
        }
    }
}
