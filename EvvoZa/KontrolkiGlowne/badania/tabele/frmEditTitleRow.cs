/*
 * Shows a modal dialog where the user picks or types a row title from a named dictionary kept in
 * the database, and optionally edits a parameter on a cloned copy of a caller-supplied
 * warunkiOgolne panel. EditTitle builds the form and embeds the clone through SetWarunkiOgolne. It
 * shows the dialog and, on OK, packs the parameter values, the symbol and the title into a
 * dictionary keyed by the protocol's column names. The add and delete buttons write to the
 * database dictionary and reload the combo items. OK sends an unknown title through
 * TryAddNewPunkt, which follows two mutually exclusive context-menu options loaded from and saved
 * to user settings.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Pomocnicze;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal class frmEditTitleRow : KryptonForm
    {
        /// <summary>
        /// Embedded clone of the caller's panel; stays null when EditTitle gets no panel, and is
        /// only read when one was given.
        /// </summary>
        private warunkiOgolne lokalnyPanelWartosciStalych;

        private IContainer components;
        private KryptonComboBox comboBoxTitle;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;
        private KryptonLabel labelInfo;
        private KryptonDropButton kryptonDropButton1;
        private KryptonContextMenu contextMenuOptionsPunkty;
        private KryptonContextMenuHeading contextMenuHeadingPunktyOptions;
        private KryptonContextMenuCheckBox contextMenuAskIfNew;
        private KryptonContextMenuCheckBox contextMenuAddAutoIfNew;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private KryptonGroup kryptonGroup1;
        private KryptonCheckBox checkBoxShowParameter;
        private KryptonPanel panelParameter;
        private KryptonButton buttonDelete;
        private KryptonButton buttonAdd;

        /// <summary>
        /// Returns null when the dialog is cancelled. On OK without a panel, the result holds just
        /// the symbol key (empty string) and the title key. With a panel, the result starts from
        /// the clone's GetValue() and then gets both keys through Add, so that dictionary must not
        /// already contain ColumnSymbol or ColumnTitleText.
        /// </summary>
        internal static Dictionary<string, object> EditTitle(string oldTitle, string symbol, ProtocolTableBase protokol, warunkiOgolne panel)
        {
            frmEditTitleRow ftd = new frmEditTitleRow();
            ftd.SetWarunkiOgolne(panel);
            ftd.ActiveControl = ftd.comboBoxTitle;
            Dictionary<string, object> zwroc = null;

            ftd.comboBoxTitle.Text = oldTitle;

            if (panel != null)
            {
                // A non-empty symbol means the row already had a parameter. Setting Checked in
                // code does not raise Click, so the handler is called by hand to sync the clone's
                // Enabled state.
                ftd.checkBoxShowParameter.Checked = !string.IsNullOrEmpty(symbol);
                ftd.checkBoxShowParameter_Click(null, null);
            }

            if (ftd.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                if (zwroc == null)
                {
                    zwroc = new Dictionary<string, object>();
                }
                if (panel != null)
                {
                    // Replaces the freshly created empty dictionary with the panel's own values.
                    zwroc = ftd.lokalnyPanelWartosciStalych.GetValue();
                }
                if (panel != null && ftd.checkBoxShowParameter.Checked)
                {
                    zwroc.Add(protokol.SpecyficzneKolumny.ColumnSymbol, ftd.lokalnyPanelWartosciStalych.GetValueAsString());
                }
                else
                {
                    zwroc.Add(protokol.SpecyficzneKolumny.ColumnSymbol, "");
                }
                zwroc.Add(protokol.SpecyficzneKolumny.ColumnTitleText, ftd.comboBoxTitle.Text);
            }
            // A form shown with ShowDialog is not disposed on close, so it is disposed here after
            // every control value has been read.
            ftd.Dispose();
            return zwroc;
        }

        public frmEditTitleRow()
        {
            InitializeComponent();

            BackColor = tableLayoutPanel2.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.FormMainClient, PaletteState.Normal);
            tableLayoutPanel3.BackColor = tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);

            LoadSettingAndText();

            OnResize(null);
        }

        /// <summary>
        /// Texts are looked up by the form Name and each menu item's Tag. Title suggestions come
        /// from the dictionary stored under the same Name. Without a stored setting, auto-add
        /// defaults to off and ask-if-new to on; settings are strings compared against
        /// bool.TrueString.
        /// </summary>
        private void LoadSettingAndText()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);

            comboBoxTitle.StateCommon.ComboBox.Content.Font =
                new System.Drawing.Font(comboBoxTitle.Font.FontFamily, comboBoxTitle.Font.Size + 4, FontStyle.Bold);

            comboBoxTitle.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik(Name, true));

            contextMenuAddAutoIfNew.Text = Program.interfaceLang.ReadString(Name, contextMenuAddAutoIfNew.Tag.ToString(), (string)contextMenuAddAutoIfNew.Tag);
            contextMenuAddAutoIfNew.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmEditTitleRow_tytuly_Opcje_AddAutomaticIfNew, bool.FalseString) == bool.TrueString;

            contextMenuAskIfNew.Text = Program.interfaceLang.ReadString(Name, contextMenuAskIfNew.Tag.ToString(), (string)contextMenuAskIfNew.Tag);
            contextMenuAskIfNew.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmEditTitleRow_Tytuly_Opcje_AskIfNew, bool.TrueString) == bool.TrueString;

            contextMenuHeadingPunktyOptions.Text = Program.interfaceLang.ReadString(Name, contextMenuHeadingPunktyOptions.Tag.ToString(), (string)contextMenuHeadingPunktyOptions.Tag);
        }
        private void frmEditTitleRow_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        /// <summary>
        /// Add is enabled only for non-empty text that exactly matches no list item. For new text,
        /// Delete keeps whatever state it had.
        /// </summary>
        private void comboBoxTitle_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxTitle.Text))
            {
                buttonAdd.Enabled = false;
                buttonDelete.Enabled = false;
                return;
            }
            if (comboBoxTitle.Items.IndexOf(comboBoxTitle.Text) != -1)
            {
                buttonAdd.Enabled = false;
                buttonDelete.Enabled = false;
                return;
            }
            buttonAdd.Enabled = true;
        }
        /// <summary>
        /// Choosing a list item allows deleting it and forbids adding it again; losing the
        /// selection only disables Delete.
        /// </summary>
        private void comboBoxTitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTitle.SelectedIndex == -1)
            {
                buttonDelete.Enabled = false;
                return;
            }
            buttonDelete.Enabled = true;
            buttonAdd.Enabled = false;
        }
        /// <summary>
        /// A title already in the list is accepted at once. A new title is accepted unless
        /// TryAddNewPunkt returns false. Options are saved only when the dialog is accepted.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxTitle.Items.Contains(comboBoxTitle.Text) == false && TryAddNewPunkt() == false)
            {
                return;
            }
            SaveSettings();
            DialogResult = DialogResult.OK;
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Returns false only when the user presses Cancel at the prompt, which keeps the dialog
        /// open. Auto-add stores the title silently. With ask-if-new, Yes stores it and No accepts
        /// it without storing. With neither option, the title is accepted without storing. The %1%
        /// marker in the prompt is replaced by the typed title.
        /// </summary>
        private bool TryAddNewPunkt()
        {
            if (contextMenuAddAutoIfNew.Checked == true)
            {
                Program.bazaDanych.slowniki.DodajDoSlownika(Name, comboBoxTitle.Text);
            }
            else
        if (contextMenuAskIfNew.Checked == true)
            {
                DialogResult dr = MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "ConfirmAdNewPointToDataBase", "ConfirmAdNewPointToDataBase").Replace("%1%", comboBoxTitle.Text), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    Program.bazaDanych.slowniki.DodajDoSlownika(Name, comboBoxTitle.Text);
                }
                else
            if (dr == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Stores "True"/"False", the same strings LoadSettingAndText compares against.
        /// </summary>
        private void SaveSettings()
        {
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmEditTitleRow_Tytuly_Opcje_AskIfNew, contextMenuAskIfNew.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmEditTitleRow_tytuly_Opcje_AddAutomaticIfNew, contextMenuAddAutoIfNew.Checked.ToString());
        }

        /// <summary>
        /// This handler and the next make the two options mutually exclusive. Both may still be off
        /// together.
        /// </summary>
        private void contextMenuAddAutoIfNew_CheckedChanged(object sender, EventArgs e)
        {
            if (contextMenuAddAutoIfNew.Checked == true)
            {
                contextMenuAskIfNew.Checked = false;
            }
        }
        private void contextMenuAskIfNew_CheckedChanged(object sender, EventArgs e)
        {
            if (contextMenuAskIfNew.Checked == true)
            {
                contextMenuAddAutoIfNew.Checked = false;
            }
        }

        /// <summary>
        /// Enables or disables each warunkiOgolne child to match the checkbox. The checkbox itself
        /// stays enabled so the user can turn the parameter back on.
        /// </summary>
        private void checkBoxShowParameter_Click(object sender, EventArgs e)
        {
            for (int loop = 0; loop < panelParameter.Controls.Count; loop++)
            {
                if (panelParameter.Controls[loop] is warunkiOgolne)
                {
                    panelParameter.Controls[loop].Enabled = checkBoxShowParameter.Checked;
                }
            }
        }
        /// <summary>
        /// With no panel, the parameter area is hidden and the form shrinks to 10 pixels below the
        /// combo. Otherwise the dialog edits a clone, not the passed panel.
        /// </summary>
        private void SetWarunkiOgolne(warunkiOgolne panel)
        {
            if (panel == null)
            {
                panelParameter.Visible = false;
                Height = comboBoxTitle.Top + comboBoxTitle.Height + 10;
                return;
            }
            warunkiOgolne lokalnyPanelWartosciStalych = (warunkiOgolne)panel.Clone();
            lokalnyPanelWartosciStalych.Dock = DockStyle.Fill;
            panelParameter.Controls.Add(lokalnyPanelWartosciStalych);
            // Index 0 puts the clone at the front of the z-order, so the Top-docked checkbox is
            // laid out first and the Fill-docked clone takes the remaining space.
            panelParameter.Controls.SetChildIndex(lokalnyPanelWartosciStalych, 0);
            panelParameter.AutoSize = true;
            // The height is computed from the original panel's height, since the clone has not
            // been laid out yet.
            Height = panelParameter.Top + panelParameter.Height + panel.Height + 10;

            this.lokalnyPanelWartosciStalych = lokalnyPanelWartosciStalych;

            // The clone's own accept button is hidden; the dialog's OK button does the accepting.
            lokalnyPanelWartosciStalych.ShowAcceptButton = false;
            checkBoxShowParameter_Click(null, null);
        }

        /// <summary>
        /// Enter takes the same path as the OK button, including the new-title check.
        /// </summary>
        private void comboBoxTitle_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonOK_Click(buttonOK, new EventArgs());
            }
        }

        /// <summary>
        /// Writes the typed title to the database, then reloads the whole list so the combo shows
        /// what is actually stored.
        /// </summary>
        private void buttonAddNewItem_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.DodajDoSlownika(Name, comboBoxTitle.Text);
            comboBoxTitle.Items.Clear();
            comboBoxTitle.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik(Name, true));
        }
        private void buttonDeleteItem_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.UsunZeSlownika(Name, comboBoxTitle.Text);
            // Clearing the text first fires TextChanged, which disables both Add and Delete before
            // the list is rebuilt.
            comboBoxTitle.Text = "";
            comboBoxTitle.Items.Clear();
            comboBoxTitle.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik(Name, true));
        }

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the label, the combo with its add and delete buttons, and the parameter panel
        /// spanning three columns into tableLayoutPanel1 inside a rounded group. Below them sits a
        /// strip with the options drop button, OK and Cancel. The combo is sorted with list-item
        /// autocomplete, and the parameter checkbox starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            comboBoxTitle = new KryptonComboBox();
            labelInfo = new KryptonLabel();
            kryptonDropButton1 = new KryptonDropButton();
            contextMenuOptionsPunkty = new KryptonContextMenu();
            contextMenuHeadingPunktyOptions = new KryptonContextMenuHeading();
            contextMenuAskIfNew = new KryptonContextMenuCheckBox();
            contextMenuAddAutoIfNew = new KryptonContextMenuCheckBox();
            buttonCancel = new KryptonButton();
            buttonOK = new KryptonButton();
            tableLayoutPanel1 = new TableLayoutPanel();
            buttonDelete = new KryptonButton();
            buttonAdd = new KryptonButton();
            panelParameter = new KryptonPanel();
            checkBoxShowParameter = new KryptonCheckBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            kryptonGroup1 = new KryptonGroup();
            ((ISupportInitialize)comboBoxTitle).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)panelParameter).BeginInit();
            panelParameter.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)kryptonGroup1).BeginInit();
            ((ISupportInitialize)kryptonGroup1.Panel).BeginInit();
            kryptonGroup1.Panel.SuspendLayout();
            kryptonGroup1.SuspendLayout();
            SuspendLayout();
            //
            // comboBoxTitle
            //
            comboBoxTitle.Anchor = AnchorStyles.Left;
            comboBoxTitle.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxTitle.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxTitle.DropButtonStyle = ButtonStyle.LowProfile;
            comboBoxTitle.DropDownWidth = 344;
            comboBoxTitle.Location = new Point(8, 41);
            comboBoxTitle.Margin = new Padding(8, 3, 3, 3);
            comboBoxTitle.MaxDropDownItems = 20;
            comboBoxTitle.Name = "comboBoxTitle";
            comboBoxTitle.Size = new Size(397, 31);
            comboBoxTitle.Sorted = true;
            comboBoxTitle.TabIndex = 0;
            comboBoxTitle.SelectedIndexChanged += new EventHandler(comboBoxTitle_SelectedIndexChanged);
            comboBoxTitle.TextChanged += new EventHandler(comboBoxTitle_TextChanged);
            comboBoxTitle.KeyUp += new KeyEventHandler(comboBoxTitle_KeyUp);
            //
            // labelInfo
            //
            labelInfo.LabelStyle = LabelStyle.TitlePanel;
            labelInfo.Location = new Point(5, 3);
            labelInfo.Margin = new Padding(5, 3, 3, 3);
            labelInfo.Name = "labelInfo";
            labelInfo.Size = new Size(90, 29);
            labelInfo.TabIndex = 2;
            labelInfo.Values.Text = "labelInfo";
            //
            // kryptonDropButton1
            //
            kryptonDropButton1.Anchor = AnchorStyles.Left;
            kryptonDropButton1.AutoSize = true;
            kryptonDropButton1.KryptonContextMenu = contextMenuOptionsPunkty;
            kryptonDropButton1.Location = new Point(3, 13);
            kryptonDropButton1.Name = "kryptonDropButton1";
            kryptonDropButton1.Size = new Size(50, 38);
            kryptonDropButton1.Splitter = false;
            kryptonDropButton1.TabIndex = 2;
            kryptonDropButton1.Values.Image = EvvoZa.Properties.Resources.options_16;
            kryptonDropButton1.Values.Text = "";
            //
            // contextMenuOptionsPunkty
            //
            contextMenuOptionsPunkty.Items.AddRange(new KryptonContextMenuItemBase[] {
                contextMenuHeadingPunktyOptions,
                contextMenuAskIfNew,
                contextMenuAddAutoIfNew});
            //
            // contextMenuHeadingPunktyOptions
            //
            contextMenuHeadingPunktyOptions.ExtraText = "";
            contextMenuHeadingPunktyOptions.Tag = "contextMenuHeadingPunktyOptions";
            contextMenuHeadingPunktyOptions.Text = "contextMenuHeadingPunktyOptions";
            //
            // contextMenuAskIfNew
            //
            contextMenuAskIfNew.ExtraText = "";
            contextMenuAskIfNew.Tag = "contextMenuAskIfNew";
            contextMenuAskIfNew.Text = "contextMenuAskIfNew";
            contextMenuAskIfNew.CheckedChanged += new EventHandler(contextMenuAskIfNew_CheckedChanged);
            //
            // contextMenuAddAutoIfNew
            //
            contextMenuAddAutoIfNew.ExtraText = "";
            contextMenuAddAutoIfNew.Tag = "contextMenuAddAutoIfNew";
            contextMenuAddAutoIfNew.Text = "contextMenuAddAutoIfNew";
            contextMenuAddAutoIfNew.CheckedChanged += new EventHandler(contextMenuAddAutoIfNew_CheckedChanged);
            //
            // buttonCancel
            //
            buttonCancel.AutoSize = true;
            buttonCancel.ButtonStyle = ButtonStyle.Alternate;
            buttonCancel.Location = new Point(358, 3);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(148, 58);
            buttonCancel.TabIndex = 1;
            buttonCancel.Values.Image = EvvoZa.Properties.Resources.cancel_32;
            buttonCancel.Values.Text = "buttonCancel";
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            //
            // buttonOK
            //
            buttonOK.Anchor = AnchorStyles.Right;
            buttonOK.AutoSize = true;
            buttonOK.ButtonStyle = ButtonStyle.Alternate;
            buttonOK.Location = new Point(226, 3);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(126, 58);
            buttonOK.TabIndex = 2;
            buttonOK.Values.Image = EvvoZa.Properties.Resources.ok_32;
            buttonOK.Values.Text = "buttonOK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(buttonDelete, 2, 1);
            tableLayoutPanel1.Controls.Add(buttonAdd, 1, 1);
            tableLayoutPanel1.Controls.Add(comboBoxTitle, 0, 1);
            tableLayoutPanel1.Controls.Add(labelInfo, 0, 0);
            tableLayoutPanel1.Controls.Add(panelParameter, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(503, 242);
            tableLayoutPanel1.TabIndex = 3;
            //
            // buttonDelete
            //
            buttonDelete.Anchor = AnchorStyles.Left;
            buttonDelete.AutoSize = true;
            buttonDelete.Location = new Point(455, 38);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(38, 38);
            buttonDelete.TabIndex = 27;
            buttonDelete.Values.Image = EvvoZa.Properties.Resources.delete_16;
            buttonDelete.Values.Text = "";
            buttonDelete.Click += new EventHandler(buttonDeleteItem_Click);
            //
            // buttonAdd
            //
            buttonAdd.Anchor = AnchorStyles.Left;
            buttonAdd.AutoSize = true;
            buttonAdd.Location = new Point(411, 38);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(38, 38);
            buttonAdd.TabIndex = 26;
            buttonAdd.Values.Image = EvvoZa.Properties.Resources.add_16;
            buttonAdd.Values.Text = "";
            buttonAdd.Click += new EventHandler(buttonAddNewItem_Click);
            //
            // panelParameter
            //
            panelParameter.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(panelParameter, 3);
            panelParameter.Controls.Add(checkBoxShowParameter);
            panelParameter.Dock = DockStyle.Fill;
            panelParameter.Location = new Point(3, 82);
            panelParameter.Name = "panelParameter";
            panelParameter.Padding = new Padding(5);
            panelParameter.PanelBackStyle = PaletteBackStyle.PanelClient;
            panelParameter.Size = new Size(497, 157);
            panelParameter.TabIndex = 3;
            //
            // checkBoxShowParameter
            //
            checkBoxShowParameter.Checked = true;
            checkBoxShowParameter.CheckState = CheckState.Checked;
            checkBoxShowParameter.Dock = DockStyle.Top;
            checkBoxShowParameter.Location = new Point(5, 5);
            checkBoxShowParameter.Name = "checkBoxShowParameter";
            checkBoxShowParameter.Size = new Size(487, 32);
            checkBoxShowParameter.TabIndex = 0;
            checkBoxShowParameter.Tag = "checkBoxShowParameter";
            checkBoxShowParameter.Values.Text = "checkBoxShowParameter";
            checkBoxShowParameter.Click += new EventHandler(checkBoxShowParameter_Click);
            //
            // tableLayoutPanel2
            //
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel2.Controls.Add(kryptonGroup1, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(509, 322);
            tableLayoutPanel2.TabIndex = 4;
            //
            // tableLayoutPanel3
            //
            tableLayoutPanel3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.Controls.Add(buttonCancel, 2, 0);
            tableLayoutPanel3.Controls.Add(buttonOK, 1, 0);
            tableLayoutPanel3.Controls.Add(kryptonDropButton1, 0, 0);
            tableLayoutPanel3.Location = new Point(0, 258);
            tableLayoutPanel3.Margin = new Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.Size = new Size(509, 64);
            tableLayoutPanel3.TabIndex = 0;
            tableLayoutPanel3.Paint += new PaintEventHandler(tableLayoutPanel3_Paint);
            //
            // kryptonGroup1
            //
            kryptonGroup1.AutoSize = true;
            kryptonGroup1.Dock = DockStyle.Fill;
            kryptonGroup1.Location = new Point(0, 5);
            kryptonGroup1.Margin = new Padding(0, 5, 0, 5);
            kryptonGroup1.Name = "kryptonGroup1";
            kryptonGroup1.Panel.Controls.Add(tableLayoutPanel1);
            kryptonGroup1.Size = new Size(509, 248);
            kryptonGroup1.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kryptonGroup1.StateCommon.Border.Rounding = 5;
            kryptonGroup1.TabIndex = 1;
            //
            // frmEditTitleRow
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new Size(509, 322);
            Controls.Add(tableLayoutPanel2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEditTitleRow";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmEditTitleRow";
            Shown += new EventHandler(frmEditTitleRow_Shown);
            ((ISupportInitialize)comboBoxTitle).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)panelParameter).EndInit();
            panelParameter.ResumeLayout(false);
            panelParameter.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((ISupportInitialize)kryptonGroup1.Panel).EndInit();
            kryptonGroup1.Panel.ResumeLayout(false);
            kryptonGroup1.Panel.PerformLayout();
            ((ISupportInitialize)kryptonGroup1).EndInit();
            kryptonGroup1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
