/*
 * Tests the attachment controls against one shared StartFixture that xUnit hands to every test in
 * the class. Each test opens a fresh ViewsTestProtocol in a using block and takes the first object
 * from the protocol tree. It builds the attachment control through the same factory the object
 * view uses, fills it, saves it, then checks what Program.protokol.Zalaczniki or the element
 * tables return for that object. Several tests reach non-public handlers and fields by reflection
 * or through ViewsTestProtocol helpers, so renaming those members breaks the tests.
 * Program.protokol is global, so each test depends on its ViewsTestProtocol scope for a fresh
 * protocol.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne.badania;
using EvvoZa.KontrolkiGlowne.zalaczniki;
using EvvoZa.KontrolkiGlowne.zalaczniki.PVM_Cat2.MeasurmentControl;
using EvvoZa.KontrolkiGlowne.zalaczniki.elv_point_properties_control;
using Newtonsoft.Json;
using Xunit;

namespace EvvoZa.Tests
{
    // The attachments to the standard: each control is made as the test view makes it, filled,
    // saved, and read back by a new control of the same type.
    public class ViewsAttachmentsTests : IClassFixture<StartFixture>
    {
        /// <summary>
        /// The single fixture instance shared by the class; it is passed on to each
        /// ViewsTestProtocol the tests open.
        /// </summary>
        private readonly StartFixture fixture;

        public ViewsAttachmentsTests(StartFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Reads the tree again on each call: takes the Tag of child 0 under node 0, casts it to
        /// TreeObject and returns its TREk_1_ID. An empty tree throws here, so every test needs the
        /// test protocol to hold at least one object.
        /// </summary>
        private static int FirstObject()
        {
            return ((ProtocolClassTree.TreeObject)Program.protokol.ObiectTree.GetNodsChildFor(0)[0].Tag).TREk_1_ID;
        }

        /// <summary>
        /// Goes through the factory the view uses, so a type the factory does not map fails here.
        /// The caller owns the returned control and disposes it.
        /// </summary>
        private static ControlZalacznik Open(ZalcznikiType typ, int id)
        {
            return ProtocolZalaczniki.UtworzKontrolkeZalacznika(typ, id);
        }

        [Fact]
        public void EveryAttachmentIsOfferedInTheAddMenuAndOpensInTheObjectView()
        {
            // Unlike the other tests, this one needs the returned protocol object, because it
            // reads the main form's child window through p.Form.
            using (ViewsTestProtocol p = ViewsTestProtocol.New(fixture))
            {
                // Selecting the object is done by assigning its id as a string. DoEvents then runs
                // pending window messages before the child window is checked for the object view.
                Program.protokol.ObiectTree.CurrentTREk_1_ID = FirstObject().ToString();
                Application.DoEvents();
                mainObiectBadania widok = Assert.IsType<mainObiectBadania>(p.Form.kontrolkaChild.oknoDziecka);
                // The Add menu lists the not yet added elements of the groups the protocol knows.
                Dictionary<TableAndElements, int> oferta = widok.badaniaNieZrobione.listaBadan.ToDictionary(b => b.typ, b => b.Group);
                // For each work attachment, oferta[element] throws if the Add menu lacks the
                // element, which fails the test. The group it is offered under must also exist in
                // the protocol's measurement groups; the message names the type and group.
                foreach (ZalcznikiType typ in ProtocolZalaczniki.GetOnlyWorkAttachmet())
                {
                    TableAndElements element = ProtocolZalaczniki.ConvertToTableAndObjecElements(typ);
                    Assert.True(Program.protokol.TableAndProtocolElements.grupyPomiarow.ContainsKey(oferta[element]), typ + " group " + oferta[element]);
                    // Each open must succeed and leave an attachment control as the current
                    // element, one after another in the same view.
                    Assert.True(widok.TryOpenElement(element), typ.ToString());
                    Assert.IsAssignableFrom<ControlZalacznik>(widok.CurrentOpenElement());
                }
                // A failed open from the gallery leaves the view able to show the gallery again, and a filled
                // attachment opens from the gallery by its place there.
                new ProtocolTableK(FirstObject()).AddDataRowToEnd(new Dictionary<string, object> { { "TAB_Name", "Earthing" } }, null);
                widok.LoadBadaniaControl();
                // TryOpenTable is non-public, so it is invoked by reflection; MainInfo is expected
                // to fail to open as a table.
                Assert.False((bool)typeof(mainObiectBadania).GetMethod("TryOpenTable", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(widok, new object[] { TableAndElements.MainInfo }));
                widok.LoadBadaniaControl();
                // After the failed open and a reload, the gallery control must be live again, not
                // the disposed one.
                Assert.False(Assert.IsType<obiectBadaniaControl>(widok.CurrentOpenElement()).IsDisposed);
                // A measurement or an analysis, by type or by its place in the list, opens nothing and leaves later opens working.
                Assert.False(widok.TryOpenElement(TableAndElements.Analiza));
                // Puts a measurement entry straight into the done list so the open by index hits
                // it as the last item.
                widok.badanieZrobione.listaBadan.Add(new mainObiectBadania.Badanie { typ = TableAndElements.Pomiar });
                Assert.False(widok.TryOpenElement(widok.badanieZrobione.listaBadan.Count - 1));
                // GetIndexOfTyp finds the ZalacznikK entry added above, and opening it yields the
                // attachment 9 control.
                Assert.True(widok.TryOpenElement(widok.badanieZrobione.GetIndexOfTyp(TableAndElements.ZalacznikK)));
                Assert.IsType<ControlZalacznik9>(widok.CurrentOpenElement());
            }
        }

        [Fact]
        public void Attachment4KeepsItsFieldsUnderThePrintedNames()
        {
            using (new ViewsTestProtocol(fixture))
            {
                // Both settings written next are unrelated keys; the test checks that they do not
                // disturb attachment 4's save and load.
                int id = FirstObject();
                // Other settings keys before it: one without a dot, and one of a table element whose name starts like an attachment's.
                Program.protokol.SettingShortStringZapisz("NoDotKey", "x");
                Program.protokol.SettingShortStringZapisz("TableAndElements.ZalacznikE.1.x", "x");
                // The control is disposed at the end of the block, after the save.
                using (ControlZalacznik4 z = (ControlZalacznik4)Open(ZalcznikiType.Zalacznik4, id))
                {
                    z.textBox1.Text = "Switchboard RG-1";
                    z.dateTime2.Value = new System.DateTime(2026, 12, 1);
                    z.comboBox1a.Text = "yes";
                    // Editing the fields sets isModified before any save.
                    Assert.True(z.isModified);
                    z.SaveData(true);
                }
                // The stored dictionary is keyed by control name; the date comes back as
                // yyyy-MM-dd, so 1 December 2026 reads "2026-12-01".
                Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik4, id);
                Assert.Equal("Switchboard RG-1", dane["textBox1"]);
                Assert.Equal("2026-12-01", dane["dateTime2"]);
                // After the save the attachment counts as added for this object and is listed
                // among all attachments of the protocol.
                Assert.True(Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik4, id));
                Assert.Contains(ZalcznikiType.Zalacznik4, Program.protokol.TableAndProtocolElements.GetAllZalaczniki());
                // A new control loads the saved values; loading them does not mark it modified.
                using (ControlZalacznik4 z = (ControlZalacznik4)Open(ZalcznikiType.Zalacznik4, id))
                {
                    Assert.Equal("yes", z.comboBox1a.Text);
                    Assert.False(z.isModified);
                }
            }
        }

        [Fact]
        public void Attachment5EmptyListGetsItsFirstRowByDownOnTheClickedGridWhichTakesATypedLetterOnceAndIsDeleted()
        {
            using (new ViewsTestProtocol(fixture))
            using (ControlZalacznik z = ViewsTestProtocol.Shown(Open(ZalcznikiType.Zalacznik5, FirstObject())))
            {
                // The grid is a non-public field, read by name through the helper.
                DataGridView siatka = ViewsTestProtocol.Field<DataGridView>(z, "dataGridView");
                Assert.Equal(0, siatka.RowCount);
                // A second text box on the same form takes the focus, so the focus assertion after
                // the click shows that the click moved it.
                TextBox inne = new TextBox();
                z.FindForm().Controls.Add(inne);
                inne.Focus();
                // A click on the empty list takes the keys to the grid; Down there adds the first row.
                System.Reflection.BindingFlags chronione = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // The press lands 5 pixels above the grid's bottom edge, in the empty area below
                // any row.
                typeof(Control).GetMethod("OnMouseDown", chronione).Invoke(siatka, new object[] { new MouseEventArgs(MouseButtons.Left, 1, siatka.Width / 2, siatka.Height - 5, 0) });
                Assert.True(siatka.Focused);
                // Down sent to the focused empty grid adds a row.
                typeof(Control).GetMethod("OnKeyDown", chronione).Invoke(siatka, new object[] { new KeyEventArgs(Keys.Down) });
                Assert.Equal(1, siatka.RowCount);
                // The new row is a data row, so it can be evaluated at once.
                Assert.True(ViewsTestProtocol.Field<Control>(z, "buttonOK").Enabled);
                // The letter is typed in the TAB_Name cell of the new row.
                siatka.CurrentCell = siatka["TAB_Name", 0];
                // A letter as the message loop hands it to the grid: the handler begins the edit and sends the letter
                // again (SendKeys), so the editor it opens takes none itself.
                foreach (int komunikat in new[] { 0x100, 0x102 })
                    typeof(Control).GetMethod("ProcessKeyEventArgs", chronione).Invoke(siatka, new object[] { Message.Create(siatka.Handle, komunikat, (System.IntPtr)'O', System.IntPtr.Zero) });
                Assert.True(siatka.IsCurrentCellInEditMode);
                // The editor opened by the handler stays empty here; the letter resent by SendKeys
                // has not been processed yet.
                Assert.Equal("", siatka.EditingControl.Text);
                // Cancelling and then ending the edit leaves the row without a typed value before
                // it is deleted.
                siatka.CancelEdit();
                siatka.EndEdit();
                // The delete asks for confirmation; AnsweringYes answers it so the delete goes
                // ahead.
                ViewsTestProtocol.AnsweringYes(() => ViewsTestProtocol.Click(z, "buttonDelete_Click"));
                Assert.Equal(0, siatka.RowCount);
                // A fresh table E for the same object reloads zero rows, so the delete reached the
                // stored element table and not only the grid.
                Assert.Equal(0, new ProtocolTableE(FirstObject()).ReLoadRow());
                // The emptied list is as a fresh one: its buttons are off, and Down adds the first row again.
                Assert.False(ViewsTestProtocol.Field<Control>(z, "buttonAdd").Enabled);
                Assert.False(ViewsTestProtocol.Field<Control>(z, "buttonOK").Enabled);
                typeof(Control).GetMethod("OnKeyDown", chronione).Invoke(siatka, new object[] { new KeyEventArgs(Keys.Down) });
                Assert.Equal(1, siatka.RowCount);
                // Undoing that add empties the list again, and the view refreshed after the undo shows it empty.
                Assert.True(Program.protokol.UNDORollbackTo(Program.protokol.UNDOList.Count - 1));
                // The grid is not rebuilt by the rollback alone; RefreshAfterUndo reloads it from
                // the protocol.
                z.RefreshAfterUndo();
                Assert.Equal(0, siatka.RowCount);
            }
        }

        [Fact]
        public void Attachment5SavedAsDefaultLoadsBackWithItsTitleRows()
        {
            using (new ViewsTestProtocol(fixture))
            using (ControlZalacznik z = ViewsTestProtocol.Shown(Open(ZalcznikiType.Zalacznik5, FirstObject())))
            {
                // This table object and the control share the stored element table E, so rows
                // added here show up in the grid after RefreshTableData.
                ProtocolTableE tabela = new ProtocolTableE(FirstObject());
                tabela.AddDataRowToEnd(new Dictionary<string, object> { { "TAB_Name", "Enclosure" } }, null);
                ((ControlZalacznik5)z).RefreshTableData();
                // AddTitleRowOnEnd is non-public; it appends a title row with the given text after
                // the data row.
                typeof(ControlZalacznik5).GetMethod("AddTitleRowOnEnd", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(z, new object[] { "Switchboard RG-1" });
                ((ControlZalacznik5)z).RefreshTableData();
                // One data row and one title row: 2.
                Assert.Equal(2, tabela.ReLoadRow());
                try
                {
                    // Saving as default and loading the default back must keep both rows, with row
                    // 1 still a title row holding its title text.
                    ViewsTestProtocol.Click(z, "buttonSaveAsDefault_Click");
                    ViewsTestProtocol.Click(z, "buttonLoadDeffault_Click");
                    Assert.Equal(2, tabela.ReLoadRow());
                    Assert.Equal(ProtocolTableBase.rowType.TitleRow, tabela.GetRowType(1));
                    Assert.Equal("Switchboard RG-1", tabela.ValueNeed(1, tabela.SpecyficzneKolumny.ColumnTitleText));
                }
                finally { Program.bazaDanych.slowniki.UsunSlownik("ControlZalacznik5.DefaultSetting.DataTable1"); }
            }
        }

        [Fact]
        public void Attachment6KeepsItsTableAndMarks()
        {
            using (new ViewsTestProtocol(fixture))
            {
                int id = FirstObject();
                using (ControlZalacznik6 z = (ControlZalacznik6)Open(ZalcznikiType.Zalacznik6, id))
                {
                    // Both the mark and the text field of the same group are saved in the
                    // attachment dictionary.
                    z.label7_1.Checked = true;
                    z.textBox7_1.Text = "230 V";
                    // The grid is bound to a DataTable, so rows added to it are what SaveData
                    // stores.
                    DataTable tabela = (DataTable)z.dataGridViewTable1.DataSource;
                    // Values go by column position: an empty first column, then number "1", name
                    // "Cable" and two more values.
                    tabela.Rows.Add(null, "1", "Cable", "0", "1");
                    z.SaveData(false);
                }
                // The table is stored under its own name, ZALACZNIK_6_Table1, and comes back with
                // exactly one row.
                DataTable zapisana = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Zalacznik6, id, "ZALACZNIK_6_Table1");
                Assert.Equal("Cable", zapisana.Rows.Cast<DataRow>().Single()["COL_Name"]);
                // The mark is stored as the text of bool.TrueString, "True".
                Assert.Equal(bool.TrueString, Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik6, id)["label7_1"]);
            }
        }

        [Fact]
        public void Attachment6KeepsARowWithALongNumberCutTo256()
        {
            using (new ViewsTestProtocol(fixture))
            {
                int id = FirstObject();
                using (ControlZalacznik6 z = (ControlZalacznik6)Open(ZalcznikiType.Zalacznik6, id))
                {
                    ((DataTable)z.dataGridViewTable1.DataSource).Rows.Add(null, new string('1', 300), "Cable", "0", "1");
                    z.SaveData(false);
                }
                DataRow zapisany = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Zalacznik6, id, "ZALACZNIK_6_Table1").Rows.Cast<DataRow>().Single();
                // The stored number is cut to its first 256 characters, and the rest of the row is
                // still saved.
                Assert.Equal(new string('1', 256), zapisany["COL_Lp"]);
                Assert.Equal("Cable", zapisany["COL_Name"]);
            }
        }

        [Fact]
        public void Attachments7And8AreSeparateRecordsWithTheEvaluationIndex()
        {
            using (new ViewsTestProtocol(fixture))
            {
                int id = FirstObject();
                int ostatnia;
                using (ControlZalacznik7 z = (ControlZalacznik7)Open(ZalcznikiType.Zalacznik7, id))
                {
                    // Attachments 7 and 8 are separate control types, each with its own name.
                    Assert.Equal("ControlZalacznik7", z.Name);
                    // The evaluations are those of the language file; the last one is chosen.
                    ostatnia = z.comboBoxEvaluate.Items.Count - 1;
                    z.comboBoxEvaluate.SelectedIndex = ostatnia;
                    z.textBoxDescription.Text = "All checked";
                    ((DataTable)z.dataGridViewA.DataSource).Rows.Add(null, "Cover", "1", "");
                    z.SaveData(false);
                }
                Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik7, id);
                // The chosen index is stored as its text: with three evaluations the last index is
                // 2, stored as "2".
                Assert.Equal(ostatnia.ToString(), dane["MainEvaluate.Value"]);
                // The key is read exactly as it is stored, spelling included.
                Assert.Equal("All checked", dane["Descritpion.Value"]);
                // Attachment 7's grid is saved as Table_A with the one added row.
                Assert.Single(Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Zalacznik7, id, "Table_A").Rows);
                // Saving attachment 7 marks only 7 as added for this object, not 8.
                Assert.False(Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik8, id));
                using (ControlZalacznik8 z = (ControlZalacznik8)Open(ZalcznikiType.Zalacznik8, id))
                {
                    Assert.Equal("ControlZalacznik8", z.Name);
                    // Attachment 8 opens empty, so nothing of attachment 7's data is shared with
                    // it.
                    Assert.Equal("", z.textBoxDescription.Text);
                    Assert.Equal(0, ((DataTable)z.dataGridViewA.DataSource).Rows.Count);
                }
            }
        }

        [Fact]
        public void Attachment9RowsLiveInTheElementTable()
        {
            using (new ViewsTestProtocol(fixture))
            {
                int id = FirstObject();
                using (ControlZalacznik9 z = (ControlZalacznik9)Open(ZalcznikiType.Zalacznik9, id))
                {
                    // Two rows added, the first one named, the second one deleted: one row stays.
                    z.AddRow();
                    z.AddRow();
                    z.SetValue(0, "TAB_Name", "Earthing");
                    z.DeleteRow(1);
                }
                // The count comes from element table K, so attachment 9 keeps its rows there and
                // not in its own attachment record.
                Assert.Equal(1, Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.ZalacznikK, id));
                Assert.True(Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik9, id));
                // Shown gives the control a window, which the grid needs for the cell editing
                // below.
                using (ControlZalacznik9 z = ViewsTestProtocol.Shown((ControlZalacznik9)Open(ZalcznikiType.Zalacznik9, id)))
                {
                    DataTable tabela = (DataTable)z.dataGridView.DataSource;
                    Assert.Equal("Earthing", tabela.Rows[0]["TAB_Name"]);
                    // A rating picked in the grid is stored as its key and shown as its text.
                    z.dataGridView.CurrentCell = z.dataGridView.Rows[0].Cells["TAB_Evaluate"];
                    z.dataGridView.BeginEdit(false);
                    ((ComboBox)z.dataGridView.EditingControl).SelectedIndex = 2;
                    z.dataGridView.EndEdit();
                    Assert.Equal("Negatywna", z.dataGridView.Rows[0].Cells["TAB_Evaluate"].FormattedValue);
                }
                ProtocolTableK zapisana = new ProtocolTableK(id);
                zapisana.ReLoadRow();
                // The stored value is the key "2"; if the cell were missing, the conditional call
                // gives null and the assertion fails.
                Assert.Equal("2", zapisana.ValueNeed(0, zapisana.SpecyficzneKolumny.ColumnOcena)?.ToString());
            }
        }

        [Fact]
        public void ChargerPointsAreKeptOneJsonAPoint()
        {
            using (new ViewsTestProtocol(fixture))
            {
                int id = FirstObject();
                using (ControlZalacznikelv z = (ControlZalacznikelv)Open(ZalcznikiType.Zalacznikelv, id))
                {
                    // Setting the count to 2 creates two point rows in the points table.
                    z.numericChargingPointsCount.Value = 2;
                    DataTable punkty = (DataTable)z.dataGridViewPoints.DataSource;
                    Assert.Equal(2, punkty.Rows.Count);
                    // Only the second point is filled, so its stored entry can be told apart from
                    // the first.
                    punkty.Rows[1]["textBoxEipaIdendity"] = "PL-EVC-7";
                    punkty.Rows[1]["checkBoxCOMBO2"] = true;
                    z.textBoxIP.Text = "IP54";
                    z.SaveData(false);
                }
                Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznikelv, id);
                Assert.Equal("2", dane["ChargingPointsCount.Value"]);
                Assert.Equal("IP54", dane["IP.Value"]);
                // The point in row 1 is stored under the key with suffix _1, as a JSON config
                // object.
                elv_point_properties_control_config punkt = JsonConvert.DeserializeObject<elv_point_properties_control_config>(dane["elv_point_properties_control_1"]);
                Assert.Equal("PL-EVC-7", punkt.textBoxEipaIdendity);
                Assert.True(punkt.checkBoxCOMBO2);
                // Options left untouched come back false.
                Assert.False(punkt.checkBoxPlug);
            }
        }

        [Fact]
        public void EsonelVisualTestOfAChargerGoesToTheElvAttachment()
        {
            using (new ViewsTestProtocol(fixture))
            {
                int id = FirstObject();
                // One row from the tester: each step has a query and a result under its step
                // number, plus one evaluation for the whole test.
                Dictionary<string, string> wiersz = new Dictionary<string, string>
                {
                    { "VisualMeasurement_step.1.query", "Housing intact" },
                    { "VisualMeasurement_step.1.result", "Correct" },
                    { "VisualMeasurement_step.2.query", "Cable intact" },
                    { "VisualMeasurement_step.2.result", "Incorrect" },
                    { "VisualMeasurement_evaluate", "Negatywna" }
                };
                // The static call writes into the elv attachment of the given object without
                // opening a control.
                ControlZalacznikelv.addSingleEsonelVisualMeasurementResults(wiersz, id);
                DataTable tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Zalacznikelv, id, "Table_A");
                // Table_A gets one row per step, its A_Value being the step number in step order.
                Assert.Equal(new[] { "1", "2" }, tabela.Rows.Cast<DataRow>().Select(r => r["A_Value"].ToString()).ToArray());
                // The evaluation text "Negatywna" is stored as "2", the same key the attachment 9
                // grid stores for it.
                Assert.Equal("2", Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznikelv, id)["MainEvaluate.Value"]);
            }
        }

        [Fact]
        public void PvModuleReportKeepsTheMeterValuesAsJson()
        {
            using (new ViewsTestProtocol(fixture))
            {
                int id = FirstObject();
                using (Pvm_cat2_report z = (Pvm_cat2_report)Open(ZalcznikiType.PVM_Cat2, id))
                {
                    // One meter result as a dictionary; the I-V curve values go into the
                    // measurement part of the report.
                    z.addSingleResultFromMeter(new Dictionary<string, string> { { "Isc", "9.1" }, { "UOC", "41.2" }, { "Function", "IVCURVE" } });
                    z.textBoxManufacturer.Text = "Solar SA";
                    z.numericYearOfManufacture.Value = 2024;
                    z.SaveData(false);
                }
                Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.PVM_Cat2, id);
                // The meter values are stored as JSON under MeasurementsControl; the key "UOC"
                // lands in the Uoc property.
                MeasermentControlData pomiary = JsonConvert.DeserializeObject<MeasermentControlData>(dane["MeasurementsControl"]);
                Assert.Equal("9.1", pomiary.Isc);
                Assert.Equal("41.2", pomiary.Uoc);
                // The data part is stored as JSON too: the manufacturer as a string and the year
                // as a number.
                Assert.Contains("\"Manufacturer\":\"Solar SA\"", dane["MeauserDataControl"]);
                Assert.Contains("\"YearOfManufacture\":2024", dane["MeauserDataControl"]);
                using (Pvm_cat2_report z = (Pvm_cat2_report)Open(ZalcznikiType.PVM_Cat2, id))
                {
                    // Reopening loads the stored JSON back into the report's measurement text box.
                    Assert.Equal("9.1", z.textBoxMIsc.Text);
                }
            }
        }

        [Fact]
        public void Attachment5RowEditorStoresTheEvaluationChosenFromTheList()
        {
            using (new ViewsTestProtocol(fixture))
            using (ControlZalacznik z = ViewsTestProtocol.Shown(Open(ZalcznikiType.Zalacznik5, FirstObject())))
            {
                DataGridView siatka = ViewsTestProtocol.Field<DataGridView>(z, "dataGridView");
                System.Reflection.BindingFlags chronione = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // Down on the empty grid adds the first row for the editor to open.
                typeof(Control).GetMethod("OnKeyDown", chronione).Invoke(siatka, new object[] { new KeyEventArgs(Keys.Down) });
                // A double click on the row opens its editor; the evaluation is picked by its text.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    frmEditZalacznik5 okno = Application.OpenForms.OfType<frmEditZalacznik5>().FirstOrDefault();
                    if (okno == null || !okno.Visible)
                        return;
                    // Stopped first, so the editor is filled and closed only once.
                    timer.Stop();
                    ComboBox ocena = ViewsTestProtocol.Field<ComboBox>(okno, "comboBoxOcena");
                    ocena.SelectedIndex = ocena.FindStringExact("Negatywna");
                    // Setting DialogResult closes the modal editor as an OK, and the handler then
                    // stores the choice.
                    okno.DialogResult = DialogResult.OK;
                };
                timer.Start();
                // Column 1, row 0: the row added above.
                typeof(ControlZalacznik5).GetMethod("dataGridView_CellDoubleClick", chronione).Invoke(z, new object[] { siatka, new DataGridViewCellEventArgs(1, 0) });
                // Disposed only after the modal editor has closed and the handler has returned.
                timer.Dispose();
                ProtocolTableE tabela = new ProtocolTableE(FirstObject());
                tabela.ReLoadRow();
                // The evaluation picked by its text is stored as the key "2" in the element table
                // E row.
                Assert.Equal("2", tabela.ValueNeed(0, tabela.SpecyficzneKolumny.ColumnOcena)?.ToString());
            }
        }

        [Fact]
        public void Attachment1RowsTypedAfterAddAreTheTableRowsAndDeleteTakesTheCurrentOne()
        {
            using (new ViewsTestProtocol(fixture))
            using (ControlZalacznik z = ViewsTestProtocol.Shown(Open(ZalcznikiType.Ogledziny, FirstObject())))
            {
                DataGridView siatka = ViewsTestProtocol.Field<DataGridView>(z, "dataGridView1");
                System.Reflection.BindingFlags chronione = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // Add, type the value, Return: three times.
                foreach (string wartosc in new[] { "1", "2", "3" })
                {
                    // The Add handler puts the grid into edit mode on the new row, so
                    // EditingControl is available for typing.
                    typeof(ControlZalacznik1).GetMethod("buttonAdd_Click", chronione).Invoke(z, new object[] { null, System.EventArgs.Empty });
                    siatka.EditingControl.Text = wartosc;
                    // Enter through the grid's own key processing commits the typed value to the
                    // bound table.
                    typeof(DataGridView).GetMethod("ProcessDataGridViewKey", chronione).Invoke(siatka, new object[] { new KeyEventArgs(Keys.Enter) });
                }
                // The grid's DataSource is the table the typed values went into, in the order
                // typed.
                DataTable tabela = (DataTable)siatka.DataSource;
                Assert.Equal(new[] { "1", "2", "3" }, tabela.Rows.Cast<DataRow>().Select(r => r["A_Value"].ToString()).ToArray());
                // Row 1 is the one holding "2".
                siatka.CurrentCell = siatka.Rows[1].Cells["A_Name"];
                typeof(ControlZalacznik1).GetMethod("buttonDelete_Click", chronione).Invoke(z, new object[] { null, System.EventArgs.Empty });
                // A press just under the column headers, on the first row, after the delete.
                typeof(Control).GetMethod("OnMouseDown", chronione).Invoke(siatka, new object[] { new MouseEventArgs(MouseButtons.Left, 1, siatka.Width / 2, siatka.ColumnHeadersHeight + 5, 0) });
                // Only the current row was deleted; the others keep their order.
                Assert.Equal(new[] { "1", "3" }, tabela.Rows.Cast<DataRow>().Select(r => r["A_Value"].ToString()).ToArray());
                // The grid shows one row more than the two left in the table.
                Assert.Equal(3, siatka.RowCount);
            }
        }

        [Fact]
        public void Attachment1TableBIsKeptWhenTheViewIsReloadedWithTableAOff()
        {
            using (ViewsTestProtocol p = new ViewsTestProtocol(fixture))
            {
                int id = FirstObject();
                using (ControlZalacznik z = ViewsTestProtocol.Shown(Open(ZalcznikiType.Ogledziny, id)))
                {
                    // Dialogs raised during this test are answered Yes.
                    p.Answer = DialogResult.Yes;
                    // Table B on, table A off, one row typed in table B.
                    ViewsTestProtocol.Field<CheckBox>(z, "checkBox2").Checked = true;
                    // Table A is switched off after table B is switched on.
                    ViewsTestProtocol.Field<CheckBox>(z, "checkBox1").Checked = false;
                    // Table B's grid is bound to a DataTable; a row added to it is saved with the
                    // attachment.
                    DataTable tabela = (DataTable)ViewsTestProtocol.Field<DataGridView>(z, "dataGridView2").DataSource;
                    DataRow wiersz = tabela.NewRow();
                    wiersz["B_Name"] = "Rozdzielnica RG";
                    tabela.Rows.Add(wiersz);
                    z.SaveData(false);
                    // The view shows the protocol again (as after an undo) and is saved.
                    z.RefreshAfterUndo();
                    z.SaveData(false);
                }
                // The stored Table_B of the attachment is read straight from the protocol.
                Assert.Contains("Rozdzielnica RG", Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Ogledziny, id, "Table_B").Rows.Cast<DataRow>().Select(r => r["B_Name"].ToString()));
            }
        }
    }
}
