/*
 * Runs a modal dialog that creates a new fuse of a fixed type, or edits a stored one, by choosing
 * its name, producer and list of characteristics. AddNew and EditFuse build the form, fill it
 * through SetFuseTyp and LoadProducerListAndSelectProducerWithID or through LoadFuseFromID, and
 * show it. After the dialog closes with OK, they read the characteristic IDs back from the grid's
 * DataTable and pass them to AddFuse or UpdateFuse. The handlers share currentFuse, editID, the
 * cached characteristic list and the grid's keyed DataTable. The OK button is recomputed by
 * running the name handler again after each change to the name or to the grid.
 */
namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Fuses {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class frmEditFuse : ComponentFactory.Krypton.Toolkit.KryptonForm {
        /// <summary>
        /// InitializeComponent has to come first because every later line uses the controls it
        /// creates; the grid table is built here so that DataSource is already a DataTable before
        /// any handler casts it.
        /// </summary>
        public frmEditFuse() {
            this.InitializeComponent();
            // The plain TableLayoutPanels are given colours from the global Krypton palette so
            // they match the Krypton controls around them.
            this.kryptonPanel.BackColor = this.tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            this.tableLayoutPanel2.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelHeader, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            Program.Lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

            // From this point dataGridViewCharacteristic.DataSource holds a DataTable keyed on
            // CHAk_1_ID, which buttonAdd_Click, Test, AddNew and EditFuse rely on when they cast
            // it.
            this.PrepareTableCharacteristicAddedList();
          
            // The size limit is taken from the screen of the main window, not the screen of this
            // dialog, so an auto-sized dialog cannot grow past that working area.
            int szerokoscEkranu = Screen.FromControl(Program.mainForm).WorkingArea.Width;
            int wysokoscEkranu = Screen.FromControl(Program.mainForm).WorkingArea.Height;
            this.MaximumSize = new System.Drawing.Size(szerokoscEkranu, wysokoscEkranu);
        }

        /// <summary>
        /// Holds the fuse type shown in the dialog; it is set only through SetFuseTyp and is passed
        /// to the name lookup, the characteristic list query and UpdateFuse.
        /// </summary>
        private FuseType currentFuse;

        /// <summary>
        /// Each call replaces the combo's data source with a fresh producer list, so a producer
        /// added through buttonAddProducer_Click appears without any other refresh.
        /// </summary>
        private void LoadProducerListAndSelectProducerWithID(long producerID) {
            this.comboBoxProducer.DataSource = Program.bazaDanych.Bezpieczniki.GetProducer(null);
            this.comboBoxProducer.DisplayMember = "PRO_Name";
            this.comboBoxProducer.ValueMember = "PROk_1_ID";
            // A negative ID leaves the combo on whatever the data binding selected by default; if
            // the ID is not in the list, the selection is also left as it was.
            if (producerID > -1) {
                for (int i = 0; i < comboBoxProducer.Items.Count; i++) {
                    System.Data.DataRowView wartosc = comboBoxProducer.Items[i] as System.Data.DataRowView;
                    if (wartosc != null) {
                        // IDs are compared as strings, so the match works whatever numeric type
                        // the column holds.
                        if (wartosc["PROk_1_ID"].ToString() == producerID.ToString()) {
                            comboBoxProducer.SelectedIndex = i;
                            return;
                        }
                    }
                }
            }
        }

        private void frmEditFuse_Shown(object sender, EventArgs e) {
            Program.FixDisplay(this);
            // OK starts from the same checks that run after the name changes or the
            // characteristic list changes, so a loaded fuse can be saved as it is.
            this.kryptonTextBox1_TextChanged(null, null);
            this.textBoxName.Select();
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog, and ShowDialog in AddNew or EditFuse
        /// returns this value.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OK requires a non-empty name, at least one characteristic and no name-clash warning;
        /// labelInfo's visibility serves as the clash flag, so it must be updated before this is
        /// called.
        /// </summary>
        private bool CanAccept() {
            return (!string.IsNullOrEmpty(this.textBoxName.Text) &&
                     this.dataGridViewCharacteristic.Rows.Count > 0 &&
                    !this.labelInfo.Visible);
        }

        /// <summary>
        /// The callers treat -1 as "no fuse with this name and type" and any other value as the ID
        /// of the fuse that already has the name.
        /// </summary>
        private long NameIsUse() {
            return Program.bazaDanych.Bezpieczniki.getFuseID(this.textBoxName.Text, this.currentFuse);
        }

        private void kryptonTextBox1_TextChanged(object sender, EventArgs e) {
            // A new fuse is flagged whenever the name lookup finds any ID. An edited fuse is
            // flagged only when that ID belongs to another fuse, so keeping the record's own name
            // is allowed.
            if (editID == -1) {
                this.labelInfo.Visible = !(this.NameIsUse() == -1);
            } else {
                long idObecne = this.NameIsUse();
                // Example with editID 7: a lookup result of 7 (the record's own name) or -1 hides
                // the label, while 12 shows it and disables OK.
                this.labelInfo.Visible = ((idObecne != -1) && (idObecne != editID));
            }
            this.buttonOK.Enabled = this.CanAccept();
        }

        /// <summary>
        /// Delete is available only while at least one grid row is selected; the grid uses full-row
        /// selection.
        /// </summary>
        private void dataGridViewCharacteristic_SelectionChanged(object sender, EventArgs e) {
            buttonDelete.Enabled = (this.dataGridViewCharacteristic.SelectedRows.Count > 0);
        }

        private void buttonDelete_Click(object sender, EventArgs e) {
            // Rows are removed from the last selected index backwards, so that removing a row does
            // not shift the entries of SelectedRows that have not yet been visited.
            for (int i = this.dataGridViewCharacteristic.SelectedRows.Count - 1; i > -1; i--) {
                // Removing a bound row deletes its DataRow, so a row added during this session
                // leaves the table and a loaded row stays in it marked Deleted, which is why
                // EditFuse skips Deleted rows.
                this.dataGridViewCharacteristic.Rows.Remove(this.dataGridViewCharacteristic.SelectedRows[i]);
            }
            // This re-runs the name check and recomputes OK, since CanAccept also requires at
            // least one characteristic row.
            this.kryptonTextBox1_TextChanged(null, null);
        }

        /// <summary>
        /// The column names match both the DataPropertyName values and the DataTable column names,
        /// so binding with AutoGenerateColumns off shows only these two columns, and a table loaded
        /// later with the same column names binds the same way.
        /// </summary>
        private void PrepareTableCharacteristicAddedList() {
            this.dataGridViewCharacteristic.AutoGenerateColumns = false;
            System.Windows.Forms.DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
            gridColumn.Name = "CHAk_1_ID";
            gridColumn.DataPropertyName = "CHAk_1_ID";
            gridColumn.ValueType = typeof(long);
            this.dataGridViewCharacteristic.Columns.Add(gridColumn);
            // The ID column is kept but hidden so each grid row still carries its key for
            // Rows.Find and for the ID list built after OK.
            this.dataGridViewCharacteristic.Columns[0].Visible = false;

            gridColumn = new DataGridViewTextBoxColumn();
            gridColumn.Name = "CHA_Name";
            gridColumn.DataPropertyName = "CHA_Name";
            gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewCharacteristic.Columns.Add(gridColumn);
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("CHAk_1_ID", typeof(long)));
            dt.Columns.Add(new DataColumn("CHA_Name"));
            // The key makes Rows.Find possible and makes the table reject a second row with the
            // same CHAk_1_ID.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };
            this.dataGridViewCharacteristic.DataSource = dt;
        }

        /// <summary>
        /// Shows the dialog for a new fuse of the given type. It returns the saved fuse, or null
        /// when the dialog is cancelled or the insert returns -1.
        /// </summary>
        internal static Fuse AddNew(Form parentForm, FuseType typ, long producerID) {
            Fuse resultFuse = null;
            frmEditFuse frmEdit = new frmEditFuse();
            // The type must be set before the dialog is shown, because the name check and the
            // characteristic choice list both query by currentFuse.
            frmEdit.SetFuseTyp(typ);
            frmEdit.LoadProducerListAndSelectProducerWithID(producerID);

            if (frmEdit.ShowDialog(parentForm) == DialogResult.OK) {
                List<long> chara = new List<long>();
                for (int i = 0; i < ((DataTable)frmEdit.dataGridViewCharacteristic.DataSource).Rows.Count; i++) {
                    // Only rows still in the Added state are sent, which here covers every row the
                    // user picked, because the table built in PrepareTableCharacteristicAddedList
                    // starts empty and rows removed through the grid drop out of it.
                    if (((DataTable)frmEdit.dataGridViewCharacteristic.DataSource).Rows[i].RowState == DataRowState.Added)
                    {
                        // The cast to long holds because the table built in
                        // PrepareTableCharacteristicAddedList types CHAk_1_ID as long, and Test
                        // writes the chosen key into it.
                        chara.Add((long)((DataTable)frmEdit.dataGridViewCharacteristic.DataSource).Rows[i]["CHAk_1_ID"]);
                    }
                }
                // The ID returned here is treated as -1 on failure and otherwise used to read the
                // stored fuse back, so the caller gets the saved record rather than the dialog's
                // values.
                long addedFuseID = Program.bazaDanych.Bezpieczniki.AddFuse(frmEdit.textBoxName.Text,
                                                                                                  frmEdit.getCurrentProducerID(),
                                                                                                  typ,
                                                                                                  chara,
                                                                                                  false);
                if (addedFuseID != -1) {
                    resultFuse = Program.bazaDanych.Bezpieczniki.GetFuse(addedFuseID);
                }
            }
            // The form is disposed only after its grid and text box have been read, because those
            // values are needed for the insert.
            frmEdit.Dispose();
            return resultFuse;
        }

        /// <summary>
        /// Loads the fuse with the given ID and shows it; returns the result of UpdateFuse, or
        /// false on cancel. If loading fails, the dialog still opens empty with editID left at -1.
        /// </summary>
        internal static bool EditFuse(Form forma, long id) {
            bool resul = false;
            frmEditFuse frmEdit = new frmEditFuse();
            // Loading runs before ShowDialog so that editID, the type, the producer and the grid
            // table are all in place when the Shown handler first checks the name.
            frmEdit.LoadFuseFromID(id);
            if (frmEdit.ShowDialog(forma) == DialogResult.OK) {
                List<long> chara = new List<long>();
                for (int i = 0; i < ((DataTable)frmEdit.dataGridViewCharacteristic.DataSource).Rows.Count; i++) {
                    // Rows loaded from the database stay in the table whether they are unchanged
                    // or modified, so the full remaining set is sent and the stored list is
                    // replaced rather than patched.
                    if (((DataTable)frmEdit.dataGridViewCharacteristic.DataSource).Rows[i].RowState != DataRowState.Deleted) {
                        // Reading a field of a Deleted row throws, so the state check above must
                        // come before this read.
                        chara.Add((long)((DataTable)frmEdit.dataGridViewCharacteristic.DataSource).Rows[i]["CHAk_1_ID"]);
                    }
                }
                // The type passed here is the one read from the stored record in LoadFuseFromID.
                resul = Program.bazaDanych.Bezpieczniki.UpdateFuse(id, frmEdit.textBoxName.Text, frmEdit.currentFuse, frmEdit.getCurrentProducerID(), chara);
            }
            frmEdit.Dispose();
            return resul;
        }
        /// <summary>
        /// Null until the first click on the add button; after that it holds every characteristic
        /// for currentFuse, including those already in the grid.
        /// </summary>
        private DataTable dostepneCharakterystyki = null;

        private void buttonAdd_Click(object sender, EventArgs e) {
            // The choice list is rebuilt on every click so it reflects the rows currently in the
            // grid, including rows deleted since the last click.
            DataTable dt = new DataTable();
            dt.Columns.Add("KEY");
            dt.Columns.Add("Value");
            // The available characteristics depend only on the fuse type, which is fixed once the
            // dialog is set up, so they are fetched once and reused on later clicks.
            if (dostepneCharakterystyki == null) {
                dostepneCharakterystyki = Program.bazaDanych.Bezpieczniki.getCharacteristicList(currentFuse);
            }
            for (int i = 0; i < dostepneCharakterystyki.Rows.Count; i++) {
                string nazwaCharak = dostepneCharakterystyki.Rows[i]["CHA_Name"].ToString();
                // This cast needs the query result's CHAk_1_ID column to hold long values.
                long idCharak = (long)dostepneCharakterystyki.Rows[i]["CHAk_1_ID"];

                // Characteristics already in the grid are left out of the choice list, which keeps
                // the primary key on CHAk_1_ID from rejecting duplicates.
                if (((DataTable)this.dataGridViewCharacteristic.DataSource).Rows.Find(idCharak) == null) {
                    dt.Rows.Add(idCharak, nazwaCharak);
                }
            }
            // The popup is placed from the button's Location converted through this form's
            // PointToScreen and from its Size; a null result adds nothing.
            Dictionary<int, string> daneWybrane = EvvoZa.KontrolkiGlowne.badania.tabele.comboBoxForm.ShowComboBoxFuseForm(this, new Rectangle(this.PointToScreen((sender as Control).Location), (sender as Control).Size), dt);
            if (daneWybrane != null) {
                Test(daneWybrane);
            }
        }

        /// <summary>
        /// Appends the chosen characteristic to the keyed grid table and then refreshes the OK
        /// state.
        /// </summary>
        private void Test(Dictionary<int, string> dict) {
            string nazwa = "";
            long id = 0;

            // Only the last pair in the dictionary is kept, so one characteristic is added per
            // call; an empty dictionary would add a row with ID 0 and an empty name.
            foreach (KeyValuePair<int, string> element in dict) {
                // The dictionary key is an int and is widened to long to match the CHAk_1_ID
                // column type.
                id = element.Key;
                nazwa = element.Value;
            }
            DataRow ndr = ((DataTable)this.dataGridViewCharacteristic.DataSource).NewRow();
            ndr["CHAk_1_ID"] = id;
            ndr["CHA_Name"] = nazwa;
            ((DataTable)this.dataGridViewCharacteristic.DataSource).Rows.Add(ndr);

            // The grid row count has changed, so OK may become available; the handler is called
            // directly because the name did not change.
            this.kryptonTextBox1_TextChanged(null, null);
        }

        /// <summary>
        /// The type can be set after construction and still affects the later name checks, because
        /// they read currentFuse on every call.
        /// </summary>
        internal void SetFuseTyp(FuseType typ) {
            this.currentFuse = typ;
            this.fuseTyp.Text = Program.bazaDanych.Bezpieczniki.FuseTypToString(this.currentFuse);
        }

        /// <summary>
        /// Stays -1 for a new fuse and becomes the record ID only after a successful load; the name
        /// check uses it to tell the record's own name from another fuse's name.
        /// </summary>
        private long editID = -1;

        internal void LoadFuseFromID(long id) {
            string name;
            FuseType typ;
            bazaFuses.Owners owner;
            long producerID;
            DataTable dt;
            if (Program.bazaDanych.Bezpieczniki.GetFuse(id, out name, out typ, out owner, out producerID, out dt)) {
                // editID and the type are set before the name is assigned, because assigning
                // textBoxName.Text raises TextChanged, and that check needs both values.
                editID = id;
                this.SetFuseTyp(typ);
                this.LoadProducerListAndSelectProducerWithID(producerID);
                this.textBoxName.Text = name;
                // The primary key has to be set again on the loaded table, because buttonAdd_Click
                // hides characteristics already in the grid through Rows.Find, which throws if the
                // table has no key.
                dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };
                // The loaded table replaces the empty one built in the constructor, and the grid's
                // columns bind to it by DataPropertyName.
                this.dataGridViewCharacteristic.DataSource = dt;
            }
        }

        /// <summary>
        /// A null name means the user cancelled the producer dialog; otherwise the list is reloaded
        /// so that the new producer appears and is selected.
        /// </summary>
        private void buttonAddProducer_Click(object sender, EventArgs e) {
            // The producer dialog opens with an empty name.
            string nazwa = frmEditFusesProducer.SetProducerNameWindowShow(this.FindForm(), "");
            if (nazwa != null) {
                // New producers are stored with the User owner, and the returned ID is used to
                // select the new entry in the reloaded list.
                long dodaniyID = Program.bazaDanych.Bezpieczniki.AddProducer(nazwa, bazaFuses.Owners.User);
                this.LoadProducerListAndSelectProducerWithID(dodaniyID);
            }
        }

        /// <summary>
        /// Returns -1 unless the selection is a DataRowView from a bound DataTable whose key column
        /// is a long.
        /// </summary>
        private long getCurrentProducerID() {
            // Each check guards the next cast: the bound source, the selected item's type, and the
            // boxed value's type must all match before the unboxing.
            if (comboBoxProducer.DataSource is DataTable &&
                comboBoxProducer.SelectedItem is DataRowView &&
                ((DataRowView)comboBoxProducer.SelectedItem)["PROk_1_ID"] is long) {
                return (long)(((DataRowView)comboBoxProducer.SelectedItem)["PROk_1_ID"]);
            } else {
                return -1;
            }
        }

        #region Kod generowany w ramach projektanta formularzy systemu Windows

        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">ustawione na „true”, jeżeli zarządzany zasób powinien zostać zlikwidowany; 
        /// w przeciwnym wypadku ustawione na „false”.</param>
        protected override void Dispose(bool disposing) {
            // The designer container is disposed only on an explicit Dispose, and the base form
            // then releases the controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            this.kryptonPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.fuseTyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelCharacteristic = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dataGridViewCharacteristic = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelProducer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxProducer = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.buttonAddProducer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.ItemsList = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.toolStripMenuItem1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCharacteristic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxProducer)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel.AutoSize = true;
            this.kryptonPanel.ColumnCount = 2;
            this.kryptonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.kryptonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.kryptonPanel.Controls.Add(this.buttonOK);
            this.kryptonPanel.Controls.Add(this.buttonCancel);
            this.kryptonPanel.Location = new System.Drawing.Point(374, 298);
            this.kryptonPanel.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.kryptonPanel.Size = new System.Drawing.Size(225, 44);
            this.kryptonPanel.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Location = new System.Drawing.Point(3, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(97, 38);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Image = global::EvvoZa.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Location = new System.Drawing.Point(106, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 38);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Image = global::EvvoZa.Properties.Resources.cancel_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelTyp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.fuseTyp, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelCharacteristic, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelInfo, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewCharacteristic, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelProducer, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxProducer, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAddProducer, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(593, 286);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelTyp
            // 
            this.labelTyp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTyp.Location = new System.Drawing.Point(33, 3);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(56, 20);
            this.labelTyp.TabIndex = 0;
            this.labelTyp.Tag = "labelTyp";
            this.labelTyp.Values.Text = "labelTyp";
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelName.Location = new System.Drawing.Point(20, 58);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(69, 20);
            this.labelName.TabIndex = 1;
            this.labelName.Tag = "labelName";
            this.labelName.Values.Text = "labelName";
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(95, 57);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(253, 23);
            this.textBoxName.TabIndex = 2;
            this.textBoxName.TextChanged += new System.EventHandler(this.kryptonTextBox1_TextChanged);
            // 
            // fuseTyp
            // 
            this.fuseTyp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.fuseTyp, 2);
            this.fuseTyp.Location = new System.Drawing.Point(95, 3);
            this.fuseTyp.Name = "fuseTyp";
            this.fuseTyp.Size = new System.Drawing.Size(53, 20);
            this.fuseTyp.TabIndex = 3;
            this.fuseTyp.Tag = "fuseTyp";
            this.fuseTyp.Values.Text = "fuseTyp";
            // 
            // labelCharacteristic
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelCharacteristic, 2);
            this.labelCharacteristic.Location = new System.Drawing.Point(3, 86);
            this.labelCharacteristic.Name = "labelCharacteristic";
            this.labelCharacteristic.Size = new System.Drawing.Size(110, 20);
            this.labelCharacteristic.TabIndex = 4;
            this.labelCharacteristic.Tag = "labelCharacteristic";
            this.labelCharacteristic.Values.Text = "labelCharacteristic";
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.labelInfo, 2);
            this.labelInfo.Location = new System.Drawing.Point(354, 57);
            this.labelInfo.Name = "labelInfo";
            this.tableLayoutPanel1.SetRowSpan(this.labelInfo, 2);
            this.labelInfo.Size = new System.Drawing.Size(236, 49);
            this.labelInfo.StateCommon.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelInfo.StateCommon.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelInfo.StateCommon.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.labelInfo.StateCommon.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelInfo.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelInfo.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelInfo.TabIndex = 8;
            this.labelInfo.Tag = "labelInfo";
            this.labelInfo.Values.Image = global::EvvoZa.Properties.Resources.circleInfo_16;
            this.labelInfo.Values.Text = "labelInfo";
            this.labelInfo.Visible = false;
            // 
            // buttonAdd
            // 
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.Location = new System.Drawing.Point(354, 112);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(87, 24);
            this.buttonAdd.TabIndex = 6;
            this.buttonAdd.Tag = "buttonAdd";
            this.buttonAdd.Values.Image = global::EvvoZa.Properties.Resources.add_16;
            this.buttonAdd.Values.Text = "buttonAdd";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // dataGridViewCharacteristic
            // 
            this.dataGridViewCharacteristic.AllowUserToAddRows = false;
            this.dataGridViewCharacteristic.AllowUserToDeleteRows = false;
            this.dataGridViewCharacteristic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewCharacteristic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewCharacteristic.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewCharacteristic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCharacteristic.ColumnHeadersVisible = false;
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewCharacteristic, 2);
            this.dataGridViewCharacteristic.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.dataGridViewCharacteristic.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
            this.dataGridViewCharacteristic.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewCharacteristic.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewCharacteristic.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewCharacteristic.Location = new System.Drawing.Point(3, 112);
            this.dataGridViewCharacteristic.Name = "dataGridViewCharacteristic";
            this.dataGridViewCharacteristic.ReadOnly = true;
            this.dataGridViewCharacteristic.RowHeadersWidth = 4;
            this.dataGridViewCharacteristic.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tableLayoutPanel1.SetRowSpan(this.dataGridViewCharacteristic, 2);
            this.dataGridViewCharacteristic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCharacteristic.Size = new System.Drawing.Size(345, 171);
            this.dataGridViewCharacteristic.TabIndex = 5;
            this.dataGridViewCharacteristic.SelectionChanged += new System.EventHandler(this.dataGridViewCharacteristic_SelectionChanged);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Location = new System.Drawing.Point(354, 142);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 24);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Tag = "buttonDelete";
            this.buttonDelete.Values.Image = global::EvvoZa.Properties.Resources.delete_16;
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // labelProducer
            // 
            this.labelProducer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelProducer.Location = new System.Drawing.Point(3, 30);
            this.labelProducer.Name = "labelProducer";
            this.labelProducer.Size = new System.Drawing.Size(86, 20);
            this.labelProducer.TabIndex = 9;
            this.labelProducer.Tag = "labelProducer";
            this.labelProducer.Values.Text = "labelProducer";
            // 
            // comboBoxProducer
            // 
            this.comboBoxProducer.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxProducer.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonStandalone;
            this.comboBoxProducer.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.comboBoxProducer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProducer.DropDownWidth = 226;
            this.comboBoxProducer.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.comboBoxProducer.Location = new System.Drawing.Point(95, 29);
            this.comboBoxProducer.Name = "comboBoxProducer";
            this.comboBoxProducer.Size = new System.Drawing.Size(253, 21);
            this.comboBoxProducer.TabIndex = 10;
            // 
            // buttonAddProducer
            // 
            this.buttonAddProducer.AutoSize = true;
            this.buttonAddProducer.Location = new System.Drawing.Point(354, 29);
            this.buttonAddProducer.Name = "buttonAddProducer";
            this.buttonAddProducer.Size = new System.Drawing.Size(22, 22);
            this.buttonAddProducer.TabIndex = 11;
            this.buttonAddProducer.Values.Image = global::EvvoZa.Properties.Resources.add_16;
            this.buttonAddProducer.Values.Text = "";
            this.buttonAddProducer.Click += new System.EventHandler(this.buttonAddProducer_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.kryptonPanel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.kryptonGroup1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(599, 342);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 3);
            this.kryptonGroup1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(599, 292);
            this.kryptonGroup1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup1.StateCommon.Border.Rounding = 5;
            this.kryptonGroup1.TabIndex = 1;
            // 
            // frmEditFuse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(599, 342);
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(476, 379);
            this.Name = "frmEditFuse";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditFuse";
            this.Shown += new System.EventHandler(this.frmEditFuse_Shown);
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCharacteristic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxProducer)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// This plain TableLayoutPanel holds OK and Cancel in the bottom row of tableLayoutPanel2;
        /// the constructor sets its background from the palette.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel kryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTyp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel fuseTyp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCharacteristic;
        /// <summary>
        /// The grid is read-only and does not let the user add or delete rows, so its rows change
        /// only through Test, buttonDelete_Click and the table loaded in LoadFuseFromID.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewCharacteristic;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
        /// <summary>
        /// Hidden in the designer; its Visible property is the name-clash flag that CanAccept
        /// reads.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem toolStripMenuItem1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelProducer;
        /// <summary>
        /// The DropDownList style lets a producer be picked only from the bound list, and
        /// getCurrentProducerID reads PROk_1_ID from the selected row.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxProducer;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddProducer;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems ItemsList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
    }
}
