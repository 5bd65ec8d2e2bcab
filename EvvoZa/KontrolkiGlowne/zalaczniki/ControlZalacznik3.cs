/*
 * Shows one attachment form as a grid of Krypton labels, text boxes and check boxes, and moves its
 * values to and from a string dictionary keyed by control name through Program.protokol. The
 * constructor builds the controls, calls ReloadLang, applies palette colors and then calls
 * LoadData. LoadData fetches the dictionary into the shared dane field and walks the control tree
 * recursively, filling fields and hooking edit_ValueChange. That handler marks an edited field by
 * setting its Tag to true and raises isModified. SaveData clears dane, refills it from the marked
 * fields in a second recursive walk, and sends it back with an optional undo label.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Attachment panel whose field values are keyed by control name. Only text boxes and check
    /// boxes are loaded and saved; labels and groups are only walked through.
    /// </summary>
    internal class ControlZalacznik3 : ControlZalacznik
    {
        public ControlZalacznik3(int TRE_ID)
            : base()
        {
            _treeID = TRE_ID;

            InitializeComponent();
            // _label is looked up from the type set on this line, so the two lines must stay in
            // this order; SaveData later appends _label to the undo text.
            _TypZalacznika =  DastawcyDanych.Protocol.ZalcznikiType.Zalacznik3;
            _label = DastawcyDanych.Protocol.ProtocolZalaczniki.ZalacznikLabel (_TypZalacznika);

            ReloadLang();

            // Both colors come from the current global palette's disabled states, so they follow
            // whatever palette is active when the panel is built.
            base.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Disabled);
            tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonStandalone, PaletteState.Disabled);
            this.Location = new System.Drawing.Point(5, 5);
            // Runs last, after the controls exist and _treeID is set, so handlers attach to the
            // real fields.
            LoadData();
        }
        internal override  void ReloadLang()
        {
            // Only the controls inside kryptonGroup1.Panel are passed, so anything placed outside
            // that panel is not covered by this call.
            Program.interfaceLang.WczytajAutoDlaKontenera(kryptonGroup1.Panel.Controls, false, this.Name);
        }
        public override void LoadData()
        {
            // dane is replaced by the dictionary stored for this attachment type and tree, and
            // LoadDataToControl then reads from it by key.
            dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary (TypZalacznika, GetTreeID);
            
            LoadDataToControl(this);
            // Assigning Text or Checked above raises the change events, which set isModified, so
            // it is cleared only after loading finishes.
            isModified = false;
        }
        private void LoadDataToControl(Control kontrolka)
        {
            switch (kontrolka)
            {
                case KryptonTextBox textbox:
                    // Detach before attaching so that repeated LoadData calls leave exactly one
                    // handler per control.
                    textbox.TextChanged -= edit_ValueChange;
                    // The handler is attached before the value is assigned below, so loading a
                    // saved text that differs from the one shown raises it and sets Tag to true;
                    // such fields are then sent again by SaveData.
                    textbox.TextChanged += edit_ValueChange;
                    // Control names are the dictionary keys. Renaming a control in the designer
                    // detaches it from its saved value. A field with no saved entry is cleared.
                    if (dane.ContainsKey(kontrolka.Name))
                        textbox.Text = dane[kontrolka.Name];
                    else
                    {
                        textbox.Text = "";
                        // Tag is cleared after the Text assignment, which may itself have marked
                        // the box through the handler, so a field with no saved entry starts
                        // unmarked.
                        textbox.Tag = null;
                    }
                    break;
                case KryptonCheckBox checkbox:
                    checkbox.CheckedChanged -= edit_ValueChange;
                    checkbox.CheckedChanged += edit_ValueChange;
                    // Only the stored string bool.TrueString, "True", checks the box.
                    // SaveDataFromControl writes Checked.ToString(), which gives "True" or
                    // "False", so saved values round-trip; any other stored text leaves it
                    // unchecked.
                    if (dane.ContainsKey(kontrolka.Name))
                        checkbox.Checked = dane[kontrolka.Name] == bool.TrueString;
                    else
                    {
                        checkbox.Checked = false;
                        checkbox.Tag = null;
                    }
                    break;
                default:
                    // Any other control, such as this panel, the groups, the table and the labels,
                    // is only searched for children.
                    for (int a = 0; a < kontrolka.Controls.Count; a++)
                        LoadDataToControl(kontrolka.Controls[a]);
                    break;
            }
        }
        private void edit_ValueChange(object sender, System.EventArgs e)
        {
            if (sender is KryptonTextBox || sender is KryptonCheckBox)
            {
                (sender as Control).Tag = true;
                // LoadData and SaveData both clear isModified again once they finish.
                isModified = true;
            }
        }
        public override void SaveData(bool AutoCreateUndo)
        {
            // Rebuilt from scratch on each save, so only fields whose Tag is true are sent.
            dane.Clear();
            SaveDataFromControl(this);
            string Komenda = null;
            // A null command saves without recording an undo step.
            if (AutoCreateUndo)
                Komenda = Program.interfaceLang.ReadString("Undo", "EditAttachment", "EditAttachment") + _label;
            // The dictionary is passed as it stands after the walk, so it holds only marked fields
            // plus any entry added by the empty-dictionary branch of SaveDataFromControl.
            Program.protokol.Zalaczniki.SaveAttachmentDictionary (TypZalacznika, GetTreeID, dane, Komenda);
            // The Tag flags are left set, so a field edited once is sent again on every later save
            // until a load clears or re-marks it.
            isModified = false;
        }
        private void SaveDataFromControl(Control kontrolka)
        {
            // Only edit_ValueChange sets a bool Tag, so untouched controls skip this block and are
            // only recursed into.
            if (kontrolka.Tag != null && kontrolka.Tag is bool)
            {
                switch (kontrolka)
                {
                    case KryptonTextBox textbox:
                        // dane.Add throws when the name is already a key, so saved control names
                        // must stay unique.
                        if ((bool)kontrolka.Tag)
                            dane.Add(kontrolka.Name, textbox.Text);
                        // Return without recursing, since the text box's inner controls hold no
                        // saved fields.
                        return;
                    case KryptonCheckBox checkbox:
                        if ((bool)kontrolka.Tag)
                            dane.Add(kontrolka.Name, checkbox.Checked.ToString());
                        return;
                    default:
                        break;
                }
            }
            else if (dane.Count == 0)
            {
                // While dane is still empty, the first control reached without a bool Tag is
                // stored under its Name with an empty value. When SaveData's panel has no bool
                // Tag, that is the panel itself, so the dictionary it sends is never empty.
                dane.Add(kontrolka.Name, "");
            }

            // Recursion walks the whole tree, so fields nested in groups, such as the text boxes
            // inside kryptonGroup11 and kryptonGroup12, are reached.
            for (int a = 0; a < kontrolka.Controls.Count; a++)
                SaveDataFromControl(kontrolka.Controls[a]);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components to it, so the check avoids
            // a null call before the base class disposes the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox_4_3_5 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_3_3_5 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_2_3_5 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_4_3_4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_3_3_4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_2_3_4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_4_3_3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_3_3_3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_2_3_3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_4_3_2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_3_3_2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_2_3_2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_4_3_1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBox_3_3_1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonGroup10 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.label_3_2_1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup9 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.label_4_2_1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup8 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.label_1_3_1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.label_2_1_1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.label_2_2_1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.label_1_1_1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup5 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.label_1_3_2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup6 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.label_1_3_3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup7 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.label_1_3_4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup11 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.textBox_1_3_5 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonGroup12 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.textBox_1_4_4 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label_1_4_3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox_1_4_2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label_1_4_1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBox_2_3_1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup10.Panel)).BeginInit();
            this.kryptonGroup10.Panel.SuspendLayout();
            this.kryptonGroup10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup9.Panel)).BeginInit();
            this.kryptonGroup9.Panel.SuspendLayout();
            this.kryptonGroup9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup8.Panel)).BeginInit();
            this.kryptonGroup8.Panel.SuspendLayout();
            this.kryptonGroup8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup4.Panel)).BeginInit();
            this.kryptonGroup4.Panel.SuspendLayout();
            this.kryptonGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).BeginInit();
            this.kryptonGroup2.Panel.SuspendLayout();
            this.kryptonGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup3.Panel)).BeginInit();
            this.kryptonGroup3.Panel.SuspendLayout();
            this.kryptonGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup5.Panel)).BeginInit();
            this.kryptonGroup5.Panel.SuspendLayout();
            this.kryptonGroup5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup6.Panel)).BeginInit();
            this.kryptonGroup6.Panel.SuspendLayout();
            this.kryptonGroup6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup7.Panel)).BeginInit();
            this.kryptonGroup7.Panel.SuspendLayout();
            this.kryptonGroup7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup11.Panel)).BeginInit();
            this.kryptonGroup11.Panel.SuspendLayout();
            this.kryptonGroup11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup12.Panel)).BeginInit();
            this.kryptonGroup12.Panel.SuspendLayout();
            this.kryptonGroup12.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderPrimary;
            this.kryptonGroup1.Location = new System.Drawing.Point(5, 5);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Panel.Controls.Add(this.labelTitle);
            this.kryptonGroup1.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonGroup1.Size = new System.Drawing.Size(551, 323);
            this.kryptonGroup1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup1.StateCommon.Border.Rounding = 5;
            this.kryptonGroup1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tableLayoutPanel1.Controls.Add(this.checkBox_4_3_5, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_3_3_5, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_2_3_5, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_4_3_4, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_3_3_4, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_2_3_4, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_4_3_3, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_3_3_3, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_2_3_3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_4_3_2, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_3_3_2, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_2_3_2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_4_3_1, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_3_3_1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup10, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup9, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup8, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup4, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup6, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup7, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup11, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup12, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_2_3_1, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 29);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(539, 285);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // checkBox_4_3_5
            // 
            this.checkBox_4_3_5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_4_3_5.Location = new System.Drawing.Point(367, 140);
            this.checkBox_4_3_5.Name = "checkBox_4_3_5";
            this.checkBox_4_3_5.Size = new System.Drawing.Size(19, 13);
            this.checkBox_4_3_5.TabIndex = 26;
            this.checkBox_4_3_5.Values.Text = "";
            // 
            // checkBox_3_3_5
            // 
            this.checkBox_3_3_5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_3_3_5.Location = new System.Drawing.Point(329, 140);
            this.checkBox_3_3_5.Name = "checkBox_3_3_5";
            this.checkBox_3_3_5.Size = new System.Drawing.Size(19, 13);
            this.checkBox_3_3_5.TabIndex = 25;
            this.checkBox_3_3_5.Values.Text = "";
            // 
            // checkBox_2_3_5
            // 
            this.checkBox_2_3_5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_2_3_5.Location = new System.Drawing.Point(279, 140);
            this.checkBox_2_3_5.Name = "checkBox_2_3_5";
            this.checkBox_2_3_5.Size = new System.Drawing.Size(19, 13);
            this.checkBox_2_3_5.TabIndex = 24;
            this.checkBox_2_3_5.Values.Text = "";
            // 
            // checkBox_4_3_4
            // 
            this.checkBox_4_3_4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_4_3_4.Location = new System.Drawing.Point(367, 112);
            this.checkBox_4_3_4.Name = "checkBox_4_3_4";
            this.checkBox_4_3_4.Size = new System.Drawing.Size(19, 13);
            this.checkBox_4_3_4.TabIndex = 23;
            this.checkBox_4_3_4.Values.Text = "";
            // 
            // checkBox_3_3_4
            // 
            this.checkBox_3_3_4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_3_3_4.Location = new System.Drawing.Point(329, 112);
            this.checkBox_3_3_4.Name = "checkBox_3_3_4";
            this.checkBox_3_3_4.Size = new System.Drawing.Size(19, 13);
            this.checkBox_3_3_4.TabIndex = 22;
            this.checkBox_3_3_4.Values.Text = "";
            // 
            // checkBox_2_3_4
            // 
            this.checkBox_2_3_4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_2_3_4.Location = new System.Drawing.Point(279, 112);
            this.checkBox_2_3_4.Name = "checkBox_2_3_4";
            this.checkBox_2_3_4.Size = new System.Drawing.Size(19, 13);
            this.checkBox_2_3_4.TabIndex = 21;
            this.checkBox_2_3_4.Values.Text = "";
            // 
            // checkBox_4_3_3
            // 
            this.checkBox_4_3_3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_4_3_3.Location = new System.Drawing.Point(367, 92);
            this.checkBox_4_3_3.Name = "checkBox_4_3_3";
            this.checkBox_4_3_3.Size = new System.Drawing.Size(19, 13);
            this.checkBox_4_3_3.TabIndex = 20;
            this.checkBox_4_3_3.Values.Text = "";
            // 
            // checkBox_3_3_3
            // 
            this.checkBox_3_3_3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_3_3_3.Location = new System.Drawing.Point(329, 92);
            this.checkBox_3_3_3.Name = "checkBox_3_3_3";
            this.checkBox_3_3_3.Size = new System.Drawing.Size(19, 13);
            this.checkBox_3_3_3.TabIndex = 19;
            this.checkBox_3_3_3.Values.Text = "";
            // 
            // checkBox_2_3_3
            // 
            this.checkBox_2_3_3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_2_3_3.Location = new System.Drawing.Point(279, 92);
            this.checkBox_2_3_3.Name = "checkBox_2_3_3";
            this.checkBox_2_3_3.Size = new System.Drawing.Size(19, 13);
            this.checkBox_2_3_3.TabIndex = 18;
            this.checkBox_2_3_3.Values.Text = "";
            // 
            // checkBox_4_3_2
            // 
            this.checkBox_4_3_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_4_3_2.Location = new System.Drawing.Point(367, 72);
            this.checkBox_4_3_2.Name = "checkBox_4_3_2";
            this.checkBox_4_3_2.Size = new System.Drawing.Size(19, 13);
            this.checkBox_4_3_2.TabIndex = 17;
            this.checkBox_4_3_2.Values.Text = "";
            // 
            // checkBox_3_3_2
            // 
            this.checkBox_3_3_2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_3_3_2.Location = new System.Drawing.Point(329, 72);
            this.checkBox_3_3_2.Name = "checkBox_3_3_2";
            this.checkBox_3_3_2.Size = new System.Drawing.Size(19, 13);
            this.checkBox_3_3_2.TabIndex = 16;
            this.checkBox_3_3_2.Values.Text = "";
            // 
            // checkBox_2_3_2
            // 
            this.checkBox_2_3_2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_2_3_2.Location = new System.Drawing.Point(279, 72);
            this.checkBox_2_3_2.Name = "checkBox_2_3_2";
            this.checkBox_2_3_2.Size = new System.Drawing.Size(19, 13);
            this.checkBox_2_3_2.TabIndex = 15;
            this.checkBox_2_3_2.Values.Text = "";
            // 
            // checkBox_4_3_1
            // 
            this.checkBox_4_3_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_4_3_1.Location = new System.Drawing.Point(367, 52);
            this.checkBox_4_3_1.Name = "checkBox_4_3_1";
            this.checkBox_4_3_1.Size = new System.Drawing.Size(19, 13);
            this.checkBox_4_3_1.TabIndex = 14;
            this.checkBox_4_3_1.Values.Text = "";
            // 
            // checkBox_3_3_1
            // 
            this.checkBox_3_3_1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_3_3_1.Location = new System.Drawing.Point(329, 52);
            this.checkBox_3_3_1.Name = "checkBox_3_3_1";
            this.checkBox_3_3_1.Size = new System.Drawing.Size(19, 13);
            this.checkBox_3_3_1.TabIndex = 13;
            this.checkBox_3_3_1.Values.Text = "";
            // 
            // kryptonGroup10
            // 
            this.kryptonGroup10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup10.AutoSize = true;
            this.kryptonGroup10.Location = new System.Drawing.Point(314, 22);
            this.kryptonGroup10.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroup10.Name = "kryptonGroup10";
            // 
            // kryptonGroup10.Panel
            // 
            this.kryptonGroup10.Panel.Controls.Add(this.label_3_2_1);
            this.kryptonGroup10.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonGroup10.Size = new System.Drawing.Size(50, 27);
            this.kryptonGroup10.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup10.TabIndex = 2;
            // 
            // label_3_2_1
            // 
            this.label_3_2_1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.label_3_2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_3_2_1.Location = new System.Drawing.Point(3, 3);
            this.label_3_2_1.Name = "label_3_2_1";
            this.label_3_2_1.Size = new System.Drawing.Size(43, 20);
            this.label_3_2_1.TabIndex = 9;
            this.label_3_2_1.Values.Text = "label_3_2_1";
            // 
            // kryptonGroup9
            // 
            this.kryptonGroup9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup9.AutoSize = true;
            this.kryptonGroup9.Location = new System.Drawing.Point(364, 22);
            this.kryptonGroup9.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroup9.Name = "kryptonGroup9";
            // 
            // kryptonGroup9.Panel
            // 
            this.kryptonGroup9.Panel.Controls.Add(this.label_4_2_1);
            this.kryptonGroup9.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonGroup9.Size = new System.Drawing.Size(175, 27);
            this.kryptonGroup9.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup9.TabIndex = 2;
            // 
            // label_4_2_1
            // 
            this.label_4_2_1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.label_4_2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_4_2_1.Location = new System.Drawing.Point(3, 3);
            this.label_4_2_1.Name = "label_4_2_1";
            this.label_4_2_1.Size = new System.Drawing.Size(168, 20);
            this.label_4_2_1.TabIndex = 1;
            this.label_4_2_1.Values.Text = "label_4_2_1";
            // 
            // kryptonGroup8
            // 
            this.kryptonGroup8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup8.AutoSize = true;
            this.kryptonGroup8.Location = new System.Drawing.Point(0, 49);
            this.kryptonGroup8.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroup8.Name = "kryptonGroup8";
            // 
            // kryptonGroup8.Panel
            // 
            this.kryptonGroup8.Panel.Controls.Add(this.label_1_3_1);
            this.kryptonGroup8.Size = new System.Drawing.Size(264, 20);
            this.kryptonGroup8.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup8.TabIndex = 6;
            // 
            // label_1_3_1
            // 
            this.label_1_3_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_1_3_1.Location = new System.Drawing.Point(0, 0);
            this.label_1_3_1.Name = "label_1_3_1";
            this.label_1_3_1.Size = new System.Drawing.Size(262, 20);
            this.label_1_3_1.TabIndex = 1;
            this.label_1_3_1.Values.Text = "label_1_3_1";
            // 
            // kryptonGroup4
            // 
            this.kryptonGroup4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup4.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonGroup4, 3);
            this.kryptonGroup4.Location = new System.Drawing.Point(264, 0);
            this.kryptonGroup4.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroup4.Name = "kryptonGroup4";
            // 
            // kryptonGroup4.Panel
            // 
            this.kryptonGroup4.Panel.Controls.Add(this.label_2_1_1);
            this.kryptonGroup4.Size = new System.Drawing.Size(275, 22);
            this.kryptonGroup4.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup4.TabIndex = 2;
            // 
            // label_2_1_1
            // 
            this.label_2_1_1.AllowDrop = true;
            this.label_2_1_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_2_1_1.Location = new System.Drawing.Point(0, 0);
            this.label_2_1_1.Name = "label_2_1_1";
            this.label_2_1_1.Size = new System.Drawing.Size(274, 20);
            this.label_2_1_1.TabIndex = 0;
            this.label_2_1_1.Values.Text = "label_2_1_1";
            // 
            // kryptonGroup2
            // 
            this.kryptonGroup2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup2.AutoSize = true;
            this.kryptonGroup2.Location = new System.Drawing.Point(264, 22);
            this.kryptonGroup2.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroup2.Name = "kryptonGroup2";
            // 
            // kryptonGroup2.Panel
            // 
            this.kryptonGroup2.Panel.Controls.Add(this.label_2_2_1);
            this.kryptonGroup2.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonGroup2.Size = new System.Drawing.Size(50, 27);
            this.kryptonGroup2.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup2.TabIndex = 0;
            // 
            // label_2_2_1
            // 
            this.label_2_2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_2_2_1.Location = new System.Drawing.Point(3, 3);
            this.label_2_2_1.Name = "label_2_2_1";
            this.label_2_2_1.Size = new System.Drawing.Size(43, 20);
            this.label_2_2_1.TabIndex = 0;
            this.label_2_2_1.Values.Text = "label_2_2_1";
            // 
            // kryptonGroup3
            // 
            this.kryptonGroup3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup3.AutoSize = true;
            this.kryptonGroup3.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup3.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroup3.Name = "kryptonGroup3";
            // 
            // kryptonGroup3.Panel
            // 
            this.kryptonGroup3.Panel.Controls.Add(this.label_1_1_1);
            this.kryptonGroup3.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel1.SetRowSpan(this.kryptonGroup3, 2);
            this.kryptonGroup3.Size = new System.Drawing.Size(264, 49);
            this.kryptonGroup3.TabIndex = 1;
            // 
            // label_1_1_1
            // 
            this.label_1_1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_1_1_1.Location = new System.Drawing.Point(3, 3);
            this.label_1_1_1.Name = "label_1_1_1";
            this.label_1_1_1.Size = new System.Drawing.Size(256, 20);
            this.label_1_1_1.TabIndex = 0;
            this.label_1_1_1.Values.Text = "label_1_1_1";
            // 
            // kryptonGroup5
            // 
            this.kryptonGroup5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup5.AutoSize = true;
            this.kryptonGroup5.Location = new System.Drawing.Point(0, 69);
            this.kryptonGroup5.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroup5.Name = "kryptonGroup5";
            // 
            // kryptonGroup5.Panel
            // 
            this.kryptonGroup5.Panel.Controls.Add(this.label_1_3_2);
            this.kryptonGroup5.Size = new System.Drawing.Size(264, 20);
            this.kryptonGroup5.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup5.TabIndex = 7;
            // 
            // label_1_3_2
            // 
            this.label_1_3_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_1_3_2.Location = new System.Drawing.Point(0, 0);
            this.label_1_3_2.Name = "label_1_3_2";
            this.label_1_3_2.Size = new System.Drawing.Size(262, 20);
            this.label_1_3_2.TabIndex = 2;
            this.label_1_3_2.Values.Text = "label_1_3_2";
            // 
            // kryptonGroup6
            // 
            this.kryptonGroup6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup6.AutoSize = true;
            this.kryptonGroup6.Location = new System.Drawing.Point(0, 89);
            this.kryptonGroup6.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroup6.Name = "kryptonGroup6";
            // 
            // kryptonGroup6.Panel
            // 
            this.kryptonGroup6.Panel.Controls.Add(this.label_1_3_3);
            this.kryptonGroup6.Size = new System.Drawing.Size(264, 20);
            this.kryptonGroup6.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup6.TabIndex = 8;
            // 
            // label_1_3_3
            // 
            this.label_1_3_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_1_3_3.Location = new System.Drawing.Point(0, 0);
            this.label_1_3_3.Name = "label_1_3_3";
            this.label_1_3_3.Size = new System.Drawing.Size(262, 20);
            this.label_1_3_3.TabIndex = 3;
            this.label_1_3_3.Values.Text = "label_1_3_3";
            // 
            // kryptonGroup7
            // 
            this.kryptonGroup7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup7.AutoSize = true;
            this.kryptonGroup7.Location = new System.Drawing.Point(0, 109);
            this.kryptonGroup7.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroup7.Name = "kryptonGroup7";
            // 
            // kryptonGroup7.Panel
            // 
            this.kryptonGroup7.Panel.Controls.Add(this.label_1_3_4);
            this.kryptonGroup7.Size = new System.Drawing.Size(264, 20);
            this.kryptonGroup7.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup7.TabIndex = 9;
            // 
            // label_1_3_4
            // 
            this.label_1_3_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_1_3_4.Location = new System.Drawing.Point(0, 0);
            this.label_1_3_4.Name = "label_1_3_4";
            this.label_1_3_4.Size = new System.Drawing.Size(262, 20);
            this.label_1_3_4.TabIndex = 4;
            this.label_1_3_4.Values.Text = "label_1_3_4";
            // 
            // kryptonGroup11
            // 
            this.kryptonGroup11.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup11.AutoSize = true;
            this.kryptonGroup11.Location = new System.Drawing.Point(0, 129);
            this.kryptonGroup11.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroup11.Name = "kryptonGroup11";
            // 
            // kryptonGroup11.Panel
            // 
            this.kryptonGroup11.Panel.Controls.Add(this.textBox_1_3_5);
            this.kryptonGroup11.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonGroup11.Size = new System.Drawing.Size(264, 35);
            this.kryptonGroup11.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup11.TabIndex = 10;
            // 
            // textBox_1_3_5
            // 
            this.textBox_1_3_5.Location = new System.Drawing.Point(6, 6);
            this.textBox_1_3_5.MaximumSize = new System.Drawing.Size(250, 0);
            this.textBox_1_3_5.MinimumSize = new System.Drawing.Size(250, 0);
            this.textBox_1_3_5.Name = "textBox_1_3_5";
            this.textBox_1_3_5.Size = new System.Drawing.Size(250, 23);
            this.textBox_1_3_5.TabIndex = 5;
            // 
            // kryptonGroup12
            // 
            this.kryptonGroup12.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup12.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonGroup12, 4);
            this.kryptonGroup12.Location = new System.Drawing.Point(0, 164);
            this.kryptonGroup12.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroup12.Name = "kryptonGroup12";
            // 
            // kryptonGroup12.Panel
            // 
            this.kryptonGroup12.Panel.Controls.Add(this.textBox_1_4_4);
            this.kryptonGroup12.Panel.Controls.Add(this.label_1_4_3);
            this.kryptonGroup12.Panel.Controls.Add(this.textBox_1_4_2);
            this.kryptonGroup12.Panel.Controls.Add(this.label_1_4_1);
            this.kryptonGroup12.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonGroup12.Size = new System.Drawing.Size(539, 121);
            this.kryptonGroup12.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup12.TabIndex = 11;
            // 
            // textBox_1_4_4
            // 
            this.textBox_1_4_4.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox_1_4_4.Location = new System.Drawing.Point(3, 93);
            this.textBox_1_4_4.MaximumSize = new System.Drawing.Size(100, 0);
            this.textBox_1_4_4.MinimumSize = new System.Drawing.Size(100, 0);
            this.textBox_1_4_4.Name = "textBox_1_4_4";
            this.textBox_1_4_4.Size = new System.Drawing.Size(100, 23);
            this.textBox_1_4_4.TabIndex = 3;
            // 
            // label_1_4_3
            // 
            this.label_1_4_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_1_4_3.Location = new System.Drawing.Point(3, 73);
            this.label_1_4_3.Name = "label_1_4_3";
            this.label_1_4_3.Size = new System.Drawing.Size(531, 20);
            this.label_1_4_3.TabIndex = 2;
            this.label_1_4_3.Values.Text = "label_1_4_3";
            // 
            // textBox_1_4_2
            // 
            this.textBox_1_4_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox_1_4_2.Location = new System.Drawing.Point(3, 23);
            this.textBox_1_4_2.MaximumSize = new System.Drawing.Size(200, 50);
            this.textBox_1_4_2.MinimumSize = new System.Drawing.Size(200, 50);
            this.textBox_1_4_2.Multiline = true;
            this.textBox_1_4_2.Name = "textBox_1_4_2";
            this.textBox_1_4_2.Size = new System.Drawing.Size(200, 50);
            this.textBox_1_4_2.TabIndex = 1;
            // 
            // label_1_4_1
            // 
            this.label_1_4_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_1_4_1.Location = new System.Drawing.Point(3, 3);
            this.label_1_4_1.Name = "label_1_4_1";
            this.label_1_4_1.Size = new System.Drawing.Size(531, 20);
            this.label_1_4_1.TabIndex = 0;
            this.label_1_4_1.Values.Text = "label_1_4_1";
            // 
            // checkBox_2_3_1
            // 
            this.checkBox_2_3_1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox_2_3_1.Location = new System.Drawing.Point(279, 52);
            this.checkBox_2_3_1.Name = "checkBox_2_3_1";
            this.checkBox_2_3_1.Size = new System.Drawing.Size(19, 13);
            this.checkBox_2_3_1.TabIndex = 12;
            this.checkBox_2_3_1.Values.Text = "";
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.labelTitle.Location = new System.Drawing.Point(3, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(539, 26);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Values.Text = "labelTitle";
            // 
            // ControlZalacznik3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "ControlZalacznik3";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(561, 333);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup10.Panel)).EndInit();
            this.kryptonGroup10.Panel.ResumeLayout(false);
            this.kryptonGroup10.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup10)).EndInit();
            this.kryptonGroup10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup9.Panel)).EndInit();
            this.kryptonGroup9.Panel.ResumeLayout(false);
            this.kryptonGroup9.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup9)).EndInit();
            this.kryptonGroup9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup8.Panel)).EndInit();
            this.kryptonGroup8.Panel.ResumeLayout(false);
            this.kryptonGroup8.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup8)).EndInit();
            this.kryptonGroup8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup4.Panel)).EndInit();
            this.kryptonGroup4.Panel.ResumeLayout(false);
            this.kryptonGroup4.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup4)).EndInit();
            this.kryptonGroup4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).EndInit();
            this.kryptonGroup2.Panel.ResumeLayout(false);
            this.kryptonGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).EndInit();
            this.kryptonGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup3.Panel)).EndInit();
            this.kryptonGroup3.Panel.ResumeLayout(false);
            this.kryptonGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup3)).EndInit();
            this.kryptonGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup5.Panel)).EndInit();
            this.kryptonGroup5.Panel.ResumeLayout(false);
            this.kryptonGroup5.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup5)).EndInit();
            this.kryptonGroup5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup6.Panel)).EndInit();
            this.kryptonGroup6.Panel.ResumeLayout(false);
            this.kryptonGroup6.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup6)).EndInit();
            this.kryptonGroup6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup7.Panel)).EndInit();
            this.kryptonGroup7.Panel.ResumeLayout(false);
            this.kryptonGroup7.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup7)).EndInit();
            this.kryptonGroup7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup11.Panel)).EndInit();
            this.kryptonGroup11.Panel.ResumeLayout(false);
            this.kryptonGroup11.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup11)).EndInit();
            this.kryptonGroup11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup12.Panel)).EndInit();
            this.kryptonGroup12.Panel.ResumeLayout(false);
            this.kryptonGroup12.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup12)).EndInit();
            this.kryptonGroup12.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The walks reach these controls through the control tree, and their Name strings, not
        /// these field names, are the dictionary keys.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup10;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup9;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_2_1_1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_1_1_1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_3_2_1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_4_2_1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_2_2_1;
        /// <summary>
        /// The text box fields hold the only three free-text values saved; textBox_1_4_2 is the
        /// multiline one, fixed at 200 by 50 by equal minimum and maximum sizes.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_1_3_5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_1_3_4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_1_3_3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_1_3_1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_1_3_2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup6;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup7;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup11;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup12;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_1_4_1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_1_4_4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_1_4_3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_1_4_2;
        /// <summary>
        /// Fifteen check boxes sit in columns 1 to 3 and rows 2 to 6 of tableLayoutPanel1, and each
        /// is saved under its own key.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_4_3_5;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_3_3_5;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_2_3_5;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_4_3_4;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_3_3_4;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_2_3_4;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_4_3_3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_3_3_3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_2_3_3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_4_3_2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_3_3_2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_2_3_2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_4_3_1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_3_3_1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox_2_3_1;

        #endregion
    }
}
