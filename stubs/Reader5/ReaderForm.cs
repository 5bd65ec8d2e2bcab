// Stands in for the meter reader library Reader5: the reader window. The real window talks to a
// meter over a cable or radio; this one takes what a meter would send from a file the user picks
// ("Otwórz plik z miernika...") and raises the same events with it.
//
// Meter file format (JSON, UTF-8):
//   {
//     "meter": "MPI540",                  // the meter's model name (EventArgDaneZmiernika.miernik)
//     "function": "Zlpe",                 // optional: the measuring function of the measurements
//                                         //   (functionOnTest); without it, the MIE_Function of the
//                                         //   first chosen measurement is taken
//     "measurements": [                   // the measurements in the meter: one object each,
//       { "MIE_Function": "ZLPE", "Zlpe_Zs.formattedWithUnit": "0,45Ω" }   // key -> text value
//     ],
//     "protocol": {                       // optional: the meter's memory for "Zbuduj protokół"
//       "client": "Owner and object",     // extendDane of the "protokol" event
//       "nodes": [                        // parents before their children
//         { "oldID": "1", "oldParentID": "0", "No": 1, "name": "Kuchnia", "nameID": "",
//           "tests": [ { "MIE_Description": "(5)" }, { "MIE_Function": "ZLPE", "...": "..." } ] }
//       ]
//     }
//   }
// Every value is read as text. An MPI540 names a result "<Function>_<value>.formattedWithUnit", e.g.
// Zlpe_Zs (also Zln_, Zll_, ZlpeRCD_), Rcont_R, Re_Re, RCDIa_Ia, RCDIa_Ub, RCDta_ta,
// RisoTwoWire2500_R_LN with RisoTwoWire2500_risoWirePair ("L1_PE"); the build also reads MIE_TREE_ID
// and MIE_MEASURE_ID (the two rows of one RCD share them). The grid shows the measurements; the
// selected cells choose them.
// "Dodaj", "Wstaw", "Nadpisz" and the phase buttons send the whole measurements of the selected
// cells' rows, "Kopiuj komórki" sends only the selected cells (in column order). Building a
// protocol raises buildProtocol once with "protokol", once a node with "drzewo" (the node's tests
// in dane), and once with null at the end (not when the program refused the "protokol" event).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json.Linq;

namespace Reader5
{
    public class ReaderForm : Form
    {
        public delegate bool CzyMoznaWyslacDaneDelegat();
        public delegate void CzyMoznaWyslacDaneFazoweDelegat(out int l1, out int l3, out bool AutoISO);
        public delegate void OnDataFromMeterSendEventDelegate(EventArgDaneZmiernika dane);

        public event CzyMoznaWyslacDaneDelegat CzyMoznaWyslacDane;
        public event CzyMoznaWyslacDaneFazoweDelegat CzyMoznaWyslacDaneFazowe;
        public event OnDataFromMeterSendEventDelegate DodajPomiarClick;
        public event OnDataFromMeterSendEventDelegate WstawPomiarClick;
        public event OnDataFromMeterSendEventDelegate NadpiszPomiarClick;
        public event OnDataFromMeterSendEventDelegate CellCopyClick;
        public event OnDataFromMeterSendEventDelegate Faza1PomiarClick;
        public event OnDataFromMeterSendEventDelegate Faza2PomiarClick;
        public event OnDataFromMeterSendEventDelegate Faza3PomiarClick;
        public event OnDataFromMeterSendEventDelegate Pomiar3FazowyClick;
        public event OnDataFromMeterSendEventDelegate buildProtocol;

        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly DataGridView grid = new DataGridView();
        private readonly Label labelInfo = new Label();
        private readonly ToolStripButton buttonOpen, buttonDodaj, buttonWstaw, buttonNadpisz, buttonKopiujKomorki,
            buttonFaza1, buttonFaza2, buttonFaza3, button3Fazy, buttonBuildProtocol;

        private string meter = "";
        private string function;
        private readonly List<Dictionary<string, string>> measurements = new List<Dictionary<string, string>>();
        private JObject protocol;

        public ReaderForm(Form owner, KryptonManager manager, string lang, object parent, ReaderSettings settings, string meterFile)
        {
            Text = "Reader5";
            Owner = owner;
            ClientSize = new Size(760, 420);
            StartPosition = FormStartPosition.CenterScreen;

            buttonOpen = AddButton("buttonOpen", "Otwórz plik z miernika...", (s, e) => OpenFile());
            toolStrip.Items.Add(new ToolStripSeparator());
            buttonDodaj = AddButton("buttonDodaj", "Dodaj", (s, e) => Send((ToolStripItem)s, DodajPomiarClick, false));
            buttonWstaw = AddButton("buttonWstaw", "Wstaw", (s, e) => Send((ToolStripItem)s, WstawPomiarClick, false));
            buttonNadpisz = AddButton("buttonNadpisz", "Nadpisz", (s, e) => Send((ToolStripItem)s, NadpiszPomiarClick, false));
            buttonKopiujKomorki = AddButton("buttonKopiujKomorki", "Kopiuj komórki", (s, e) => Send((ToolStripItem)s, CellCopyClick, true));
            toolStrip.Items.Add(new ToolStripSeparator());
            buttonFaza1 = AddButton("buttonFaza1", "L1", (s, e) => Send((ToolStripItem)s, Faza1PomiarClick, false));
            buttonFaza2 = AddButton("buttonFaza2", "L2", (s, e) => Send((ToolStripItem)s, Faza2PomiarClick, false));
            buttonFaza3 = AddButton("buttonFaza3", "L3", (s, e) => Send((ToolStripItem)s, Faza3PomiarClick, false));
            button3Fazy = AddButton("button3Fazy", "3L", (s, e) => Send((ToolStripItem)s, Pomiar3FazowyClick, false));
            toolStrip.Items.Add(new ToolStripSeparator());
            buttonBuildProtocol = AddButton("buttonBuildProtocol", "Zbuduj protokół", (s, e) => BuildProtocol());

            grid.Name = "grid";
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.SelectionChanged += (s, e) => UpdateCanSendData();
            grid.CellStateChanged += (s, e) => UpdateCanSendData();
            labelInfo.Dock = DockStyle.Bottom;
            labelInfo.Height = 20;
            labelInfo.Text = settings?.ToString();
            Controls.Add(grid);
            Controls.Add(labelInfo);
            Controls.Add(toolStrip);

            if (!string.IsNullOrEmpty(meterFile) && File.Exists(meterFile))
                LoadFile(meterFile);
            UpdateCanSendData();
        }

        private ToolStripButton AddButton(string name, string text, EventHandler click)
        {
            var b = new ToolStripButton(text) { Name = name };
            b.Click += click;
            toolStrip.Items.Add(b);
            return b;
        }

        /// <summary>Asks the program again whether data can be sent, and sets the buttons.</summary>
        public void UpdateCanSendData()
        {
            bool any = measurements.Count > 0 && grid.SelectedCells.Count > 0;
            bool can = any && (CzyMoznaWyslacDane?.Invoke() ?? false);
            buttonDodaj.Enabled = buttonWstaw.Enabled = buttonNadpisz.Enabled = buttonKopiujKomorki.Enabled = can;
            int l1 = -1, l3 = -1;
            CzyMoznaWyslacDaneFazowe?.Invoke(out l1, out l3, out _);
            buttonFaza1.Enabled = buttonFaza2.Enabled = buttonFaza3.Enabled = any && l1 > 0;
            button3Fazy.Enabled = any && l3 > 0;
            buttonBuildProtocol.Enabled = protocol != null;
        }

        private void OpenFile()
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = "Meter data (*.json)|*.json|All files (*.*)|*.*";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    LoadFile(dlg.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>Reads a meter file (format at the top of this file) as if the meter sent it.</summary>
        public void LoadFile(string file)
        {
            JObject root = JObject.Parse(File.ReadAllText(file));
            meter = (string)root["meter"] ?? "";
            function = (string)root["function"];
            measurements.Clear();
            foreach (var m in (root["measurements"] as JArray) ?? new JArray())
                measurements.Add(ToDictionary(m as JObject));
            protocol = root["protocol"] as JObject;

            grid.Columns.Clear();
            grid.Rows.Clear();
            foreach (var key in measurements.SelectMany(m => m.Keys).Distinct())
                grid.Columns.Add(key, key);
            foreach (var m in measurements)
            {
                int r = grid.Rows.Add();
                foreach (var kv in m)
                    grid.Rows[r].Cells[kv.Key].Value = kv.Value;
            }
            grid.ClearSelection();
            Text = "Reader5 - " + meter + " - " + Path.GetFileName(file);
            UpdateCanSendData();
        }

        private static Dictionary<string, string> ToDictionary(JObject o)
        {
            var d = new Dictionary<string, string>();
            if (o != null)
                foreach (var p in o.Properties())
                    d[p.Name] = p.Value.Type == JTokenType.Null ? "" : p.Value.ToString();
            return d;
        }

        private void Send(ToolStripItem button, OnDataFromMeterSendEventDelegate handler, bool cellsOnly)
        {
            // A button the program has turned off does nothing.
            UpdateCanSendData();
            if (!button.Enabled)
                return;
            var rows = grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().OrderBy(i => i).ToList();
            if (rows.Count == 0 || handler == null)
                return;
            var dane = new List<Dictionary<string, string>>();
            foreach (int r in rows)
            {
                if (!cellsOnly)
                {
                    dane.Add(new Dictionary<string, string>(measurements[r]));
                    continue;
                }
                var d = new Dictionary<string, string>();
                foreach (var c in grid.SelectedCells.Cast<DataGridViewCell>().Where(c => c.RowIndex == r).OrderBy(c => c.ColumnIndex))
                {
                    string key = grid.Columns[c.ColumnIndex].Name;
                    if (measurements[r].TryGetValue(key, out string v))
                        d[key] = v;
                }
                dane.Add(d);
            }
            string f = function;
            if (f == null && dane[0].TryGetValue("MIE_Function", out string mf))
                f = mf;
            handler(new EventArgDaneZmiernika(meter, dane, f ?? ""));
        }

        private void BuildProtocol()
        {
            if (protocol == null || buildProtocol == null)
                return;
            var start = new EventArgDaneZmiernika(DataTypeEvenArgDaneZMiernika.protokol, meter, (string)protocol["client"] ?? "", null);
            buildProtocol(start);
            if (!start.Cancel)
            {
                foreach (var n in (protocol["nodes"] as JArray) ?? new JArray())
                {
                    var node = (JObject)n;
                    var keys = new Dictionary<string, object>();
                    keys["oldID"] = (string)node["oldID"] ?? "0";
                    keys["oldParentID"] = (string)node["oldParentID"] ?? "0";
                    keys["No"] = (int?)node["No"] ?? 0;
                    keys["name"] = (string)node["name"] ?? "";
                    keys["nameID"] = (string)node["nameID"] ?? "";
                    var tests = ((node["tests"] as JArray) ?? new JArray()).Select(t => ToDictionary(t as JObject)).ToList();
                    buildProtocol(new EventArgDaneZmiernika(DataTypeEvenArgDaneZMiernika.drzewo, meter, keys, tests));
                }
                buildProtocol(null);
            }
        }
    }
}
