/*
 * Copies fuse characteristics and fuses from a user-chosen .db5 SQLite file into the program's
 * fuse library, with a progress window over the fuses form. StartImportFromPE5ToPE6 picks the file
 * and CheckDataBaseAndThenImport checks it. ImportFusesFromPE5ToPE6 then reads every row of five
 * tables in order and sends Characteristic and Fuses rows through ImportDictionary to the static
 * import methods. Those methods share static state: the open reader and row counter, the
 * file-to-library id map, and the conflict decision and resolver form. Characteristics must be
 * imported before fuses, because fuse rows translate their characteristic links through the id map
 * that characteristic rows fill.
 */
using EvvoZa.Enums;
using EvvoZa.DastawcyDanych.BazaDanych.Fuses.Import;
using EvvoZa.DastawcyDanych.BazaDanych.Fuses;
using EvvoZa.Import;
using EvvoZa.Pomocnicze;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Fuses.Import
{
    public class ImportFusesFromPE5
    {
        /// <summary>
        /// Set by StartImportFromPE5ToPE6: OK as soon as a file is chosen, even if the check then
        /// fails, and Cancel when the dialog is dismissed.
        /// </summary>
        private DialogResult _dialogResult;
        public DialogResult DialogResult { get { return _dialogResult; } }
        /// <summary>
        /// True only when the chosen file passed importData.CheckDatabase; a cancelled dialog
        /// leaves whatever an earlier call stored.
        /// </summary>
        private bool _fileCheckedResult;
        public bool FileCheckedResult { get { return _fileCheckedResult; } }
        /// <summary>
        /// Maps a characteristic id in the file to its id in the library; it is static, filled by
        /// ImportCharacteristic, read by ImportFuse and cleared when an import ends.
        /// </summary>
        private static Dictionary<int, int> IdConnection = new Dictionary<int, int>();
        /// <summary>
        /// Tables are read in this order, so every Characteristic row is mapped before any Fuses
        /// row needs the map; Config, Merge and Value rows are read here but have no handler.
        /// </summary>
        private List<string> _pe5tableNameInFuses = new List<string>() { "Characteristic", "Config", "Fuses", "Merge", "Value" };
        /// <summary>
        /// The lambdas read the static dataReader and i at the moment they are invoked, so each
        /// call sees the current row and counter.
        /// </summary>
        private readonly Dictionary<string, System.Action> ImportDictionary = new Dictionary<string, System.Action>()
        {
            { "Characteristic", () => {ImportCharacteristic(dataReader, i)  ; } },
            { "Fuses", () => { ImportFuse(dataReader, i); } }
        };

        const string characteristic = "Characteristic";
        const string fuse = "Fuses";
        /// <summary>
        /// Holds the resolver's last answer between rows; together with the resolver's for-all flag
        /// it decides whether later rows are skipped.
        /// </summary>
        private static ImportConfilctDecision decision;
        static ImportData importData;
        static FrmFusesImportedConflictResolver conflictResolver;
        static frmFuses _frmFuses;
        static ImportFusesProgress importProgressView;
        static bool breakByUser;
        /// <summary>
        /// Static so the handler lambdas can reach the row being read; the using block in
        /// ImportFusesFromPE5ToPE6 assigns it.
        /// </summary>
        static SQLiteDataReader dataReader;
        /// <summary>
        /// Number of handled rows so far, passed to the handlers as the progress value.
        /// </summary>
        static int i;
        /// <summary>
        /// GetElements also reads this field, so it must be set before any handler runs.
        /// </summary>
        static SQLiteConnection _sqliteConnection;

        public ImportFusesFromPE5(frmFuses frmFuses)
        {
            // Kept in a static field, so the most recent instance's form is the one every static
            // method uses for texts, placement and message boxes.
            _frmFuses = frmFuses;
        }
        public void StartImportFromPE5ToPE6()
        {
            OpenFileDialog ofDialog = new OpenFileDialog();
            ofDialog.Filter = "*.db5|*.db5";
            if (ofDialog.ShowDialog() == DialogResult.OK)
            {
                _dialogResult = DialogResult.OK;
                importData = new ImportData(ofDialog.FileName);
                // These are the same five table names as _pe5tableNameInFuses, handed to
                // importData before CheckDatabase runs.
                importData.DatabaseTableName = new List<string>() { characteristic, "Config", fuse, "Merge", "Value" };
                _sqliteConnection = importData.SqliteConnection;
                CheckDataBaseAndThenImport();
            }
            else
            {
                _dialogResult = DialogResult.Cancel;
            }

        }


        private void CheckDataBaseAndThenImport()
        {
            if (importData.CheckDatabase())
            {
                _fileCheckedResult = true;
                ShowImportFusesProgressBar();
                // Runs only after the progress window exists, because each handled row updates it.
                ImportFusesFromPE5ToPE6(ref _sqliteConnection);
            }
            else
            {
                _fileCheckedResult = false;
            }
        }

        void ShowImportFusesProgressBar()
        {
            importProgressView = new ImportFusesProgress();
            importProgressView.SetTextLabel(Program.interfaceLang.ReadString(_frmFuses.Name, "importingData", "importingData"));
            importProgressView.SetButton(Program.interfaceLang.ReadString(_frmFuses.Name, "importingDataClose", "importingDataClose"), Properties.Resources.close_32);
            // Centres the window on the form: a form at X=100 that is 800 wide, with a 400-wide
            // window, gives X = 100 + (800 - 400) / 2 = 300.
            importProgressView.Location = new Point(_frmFuses.Location.X + (_frmFuses.Width - importProgressView.Width) / 2, _frmFuses.Location.Y + (_frmFuses.Height - importProgressView.Height) / 2);
            importProgressView.Show(_frmFuses);
        }
        /// <summary>
        /// The progress maximum counts only Characteristic and Fuses rows, because the other tables
        /// have no handler and do not move the bar. The counter i likewise grows only on rows
        /// that have a handler.
        /// </summary>
        private void ImportFusesFromPE5ToPE6(ref SQLiteConnection sqliteConnection)
        {
            // Example: 10 characteristic rows and 25 fuse rows give a maximum of 35, because rows
            // of the other tables never move the bar.
            int count = GetCount(ref sqliteConnection);
            importProgressView.SetMaximumProgress(count);
            foreach (string table in _pe5tableNameInFuses)
            {
                string sqlCommandText = "SELECT * FROM " + table;
                using (SQLiteCommand cmd = new SQLiteCommand(sqlCommandText, sqliteConnection))
                {
                    using (dataReader = cmd.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            // Lets the progress window repaint and register its button click while
                            // the import runs on the UI thread.
                            Application.DoEvents();
                            // The break ends the reading of this table only; the foreach then
                            // opens the next table and runs the same check on each of its rows.
                            if (importProgressView.buttonPressed) { breakByUser = true; break; }
                            System.Action operation = GetOperationType(table);
                            operation?.Invoke();
                            if (operation != null) i++;
                        }
                    }
                }
            }
            // The static counter, id map and flag are reset so the next import starts clean.
            i = 0;
            IdConnection.Clear();
            // Receives the stop flag before it is reset below.
            ComunicateAboutImportResult(breakByUser);
            importProgressView.Close();
            importProgressView.Dispose();
            importData.Dispose();
            breakByUser = false;
            // With the resolver gone, CheckDecisionForAllColumn returns false at the next import,
            // so a stored decision no longer skips rows.
            conflictResolver?.Dispose();
            conflictResolver = null;
        }
        void ComunicateAboutImportResult(bool breakByUser)
        {
            if (breakByUser)
            {
                MyKryptonMessageBox.Show(_frmFuses,
               Program.interfaceLang.ReadString(_frmFuses.Name, "breakOfUser", "breakOfUser"),
               _frmFuses.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MyKryptonMessageBox.Show(_frmFuses,
                Program.interfaceLang.ReadString(_frmFuses.Name, "importIsOK", "importIsOK"),
                _frmFuses.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        int GetCount(ref SQLiteConnection sqliteConnection)
        {
            string[] tables = { characteristic, fuse };
            int num = 0;
            foreach (string t in tables)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM " + t, sqliteConnection))
                {
                    // The two COUNT(*) results are summed; only the tables that have handlers are
                    // counted.
                    num += System.Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            return num;
        }

        private System.Action GetOperationType(string key)
        {
            // A table without an entry gives null, and the caller then skips both the call and the
            // counter increment.
            if (!ImportDictionary.ContainsKey(key)) return null;
            return ImportDictionary[key];
        }
        private static void ImportCharacteristic(SQLiteDataReader dr, int i)
        {
            // A row is skipped only when the last decision is neither None nor TelbetorPE5 and the
            // resolver's for-all flag is set.
            if (decision == ImportConfilctDecision.None || decision == ImportConfilctDecision.TelbetorPE5 || !CheckDecisionForAllColumn())
            {
                importProgressView.SetProgressValue(i);
                string step = Program.interfaceLang.ReadString(_frmFuses.Name, "lblCharacteristic", "lblCharacteristic");
                importProgressView.SetProgressText(step);
                string name = dr["CHA_Name"].ToString();
                // The stored type number is cast straight to FuseType, and the owner is always the
                // user value.
                int typ = System.Convert.ToInt32(dr["CHA_Typ"]);
                int owner = System.Convert.ToInt32(bazaFuses.Owners.User);

                int CHAk_1_ID = System.Convert.ToInt32(dr["CHAk_1_ID"]);
                // The coefficient rows come from the file's VALUE table, keyed by the file's own
                // characteristic id, and pass through RenameDataTableColumnName before the add.
                string cmdText = string.Format("SELECT * FROM VALUE WHERE `CHA_ID`= {0}", CHAk_1_ID);
                DataTable sourceDt = importData.RenameDataTableColumnName(GetElements(cmdText));

                // The first add uses false and returns -1 on a name conflict. The repeat with true
                // runs only when the user picks the file's version.
                // IdConnection maps the file's id to the id in the library: the added row, or the
                // library's characteristic of that name when the user keeps it.
                long id = Program.bazaDanych.Bezpieczniki.AddCharacteristic(name, (FuseType)typ, sourceDt, (bazaFuses.Owners)owner,false);
                if (id == -1)
                {
                    if (ResolveConflict(name, step) == ImportConfilctDecision.TelbetorPE5)
                    {
                        id = Program.bazaDanych.Bezpieczniki.AddCharacteristic(name, (FuseType)typ, sourceDt, (bazaFuses.Owners)owner,true);
                    }
                    else id = Program.bazaDanych.Bezpieczniki.GetCharID(name);
                }
                // The long id is narrowed to int for the map, and a repeated file id overwrites
                // the earlier entry.
                IdConnection[CHAk_1_ID] = (int)id;
            }
        }
        private static void ImportFuse(SQLiteDataReader dr, int i)
        {
            if (decision == ImportConfilctDecision.None || decision == ImportConfilctDecision.TelbetorPE5 || !CheckDecisionForAllColumn())
            {
                if (!breakByUser)
                {
                    List<long> characteristic = new List<long>();
                    string step = Program.interfaceLang.ReadString(_frmFuses.Name, "lblFuses", "lblFuses");
                    importProgressView.SetProgressValue(i);
                    importProgressView.SetProgressText(step);
                    string name = dr["FUS_Name"].ToString();
                    int typ = System.Convert.ToInt32(dr["FUS_Typ"]);

                    int FUSk_1_ID = System.Convert.ToInt32(dr["FUSk_1_ID"]);
                    // The file's characteristic ids become library ids through IdConnection; one
                    // not imported gives -1, which AddFuse skips. A LEFT JOIN row with a missing
                    // characteristic makes Field<long> throw on the null.
                    characteristic = GetElements("SELECT `Characteristic`.`CHAk_1_ID` FROM `Merge` LEFT JOIN `Characteristic` ON " +
                        "`Characteristic`.`CHAk_1_ID` = `Merge`.`CHA_ID` WHERE `Merge`.`FUS_ID`= " + FUSk_1_ID.ToString()
                            ).AsEnumerable().Select(x => IdConnection.TryGetValue((int)x.Field<long>("CHAk_1_ID"), out int id) ? (long)id : -1).ToList();

                    // This follows the same two-step add as for characteristics; when the
                    // library's fuse is kept, nothing more is written and no id is recorded.
                    if (Program.bazaDanych.Bezpieczniki.AddFuse(name,-1, (FuseType)typ, characteristic,false) == -1)
                    {
                        if (ResolveConflict(name, step) == ImportConfilctDecision.TelbetorPE5)
                        {
                            Program.bazaDanych.Bezpieczniki.AddFuse(name, -1, (FuseType)typ, characteristic,true);
                        }
                    }
                }
            }
        }
        private static DataTable GetElements(string cmdText)
        {
            DataTable resultDt = new DataTable();
            // Uses the static connection set in StartImportFromPE5ToPE6, not a parameter, and runs
            // cmdText exactly as the caller built it.
            using (SQLiteCommand cmd = new SQLiteCommand(cmdText, _sqliteConnection))
            {
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                {
                    da.Fill(resultDt);
                }
            }
            return resultDt;
        }
        private static ImportConfilctDecision ResolveConflict(string name, string text)
        {
            if (conflictResolver == null) conflictResolver = new FrmFusesImportedConflictResolver();
            // Once the for-all option is set, the dialog is no longer shown and the previous
            // Decision is reused for every later conflict.
            if (!(conflictResolver.DecisionAboutConflictForAllColumn))
            {
                conflictResolver.lblValueName.Text = name;
                // %1% in the localized cause text is replaced with the step label the caller
                // passes in.
                conflictResolver.lblConflictCause.Text = Program.interfaceLang.ReadString("FrmFusesImportedConflictResolver", "lblConflictCause", "lblConflictCause").Replace("%1%", text);
                conflictResolver.ShowDialog();
            }
            decision = conflictResolver.Decision;
            return decision;
        }
        private static bool CheckDecisionForAllColumn()
        {
            // Returns false while no resolver exists, which is also the state after each import
            // ends.
            return conflictResolver != null && conflictResolver.DecisionAboutConflictForAllColumn;
        }
    }
}
