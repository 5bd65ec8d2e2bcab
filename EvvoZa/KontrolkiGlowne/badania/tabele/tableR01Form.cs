/*
 * Sets up the R01 table editor on parentTableForm. The parameterless constructor fills the
 * base-class control slots. The ID constructor builds a ProtocolTableR01, moves the controls into
 * its own panels and seeds Uo. The Uo box and the table stay in step through two handlers:
 * TextChanged pushes each parsable edit into UoValue, and Leave rolls unparsable text back to that
 * value. A toggle switch flips useUn, recalculates and reloads; useUn is read from stored protocol
 * data on open and written back in Zamknij.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.KontrolkiGlowne.badania.tabele.TableManager;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR01Form : parentTableForm

    {
        public tableR01Form()
        {
            InitializeComponent();
            toggleSwitchR01.TableAndElements = DastawcyDanych.Protocol.TableAndElements.TableR01;

            this.kontrolkaWarunkowOgolnych = this.tableR01WarunkiOgolne1;
            kontrolkaDatyKolejnegoBadania = this.tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych.owner = this;
            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;

            this.flowLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
        }

        public tableR01Form(long TREk_1_ID)
            : this()
        {
            this.toggleSwitch = this.toggleSwitchR01;
            // The handler is attached before protocolTable is built, but it casts protocolTable to
            // ProtocolTableR01, so it depends on the next statement having run.
            this.toggleSwitchR01.toggleSwitch1.CheckedChanged += new System.EventHandler(this.KryptonComboBox1_SelectedIndexChanged);
            // A missing stored value (null) falls back to "False". Any other text must be one that
            // bool.Parse accepts, which Zamknij keeps by saving bool.ToString().
            this.protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR01(TREk_1_ID) 
            { 
                useUn = bool.Parse(Program.protokol.TableAndProtocolElements.LoadData(DastawcyDanych.Protocol.TableAndElements.TableR01, TREk_1_ID, DastawcyDanych.Protocol.FieldsAndElements.BazaDanych.ProtokolFieldsR01.useUn) ?? "False")
            };

            // Order matters here. PreperateControls lays out the top panel, then
            // TableLayoutPanelInitialize moves labelUo and textBoxUo into _tableLayoutPanel, which
            // then becomes the group box's content. A WinForms control has one parent, so each
            // Controls.Add moves the control from where it was.
            this.PreperateControls();
            this.initialiseControl();
            this.TableLayoutPanelInitialize();
            this.labelDefaultValue.Panel.Controls.Add(this._tableLayoutPanel);

            this.ReloadLang();
            // The Uo handlers read the column setup from labelUo.Tag, and only this branch sets
            // it.
            if (this.protocolTable.columnOptions.ContainsKey(DastawcyDanych.Protocol.FieldsAndElements.BazaDanych.ProtokolFieldsR01.TAB_Uo))
            {
                //napięcie testowe
                this.labelUo.Tag = this.protocolTable.columnOptions[DastawcyDanych.Protocol.FieldsAndElements.BazaDanych.ProtokolFieldsR01.TAB_Uo].Clone();
                this.labelUo.Text = Program.interfaceLang.ReadString(this.Name, this.labelUo.Name, this.labelUo.Name).Replace("%1%", this.protocolTable.columnOptions[DastawcyDanych.Protocol.FieldsAndElements.BazaDanych.ProtokolFieldsR01.TAB_Uo].getUnit);
                // This is the stored user constant for Uo, or 230 when none is set; UoValue holds
                // it with prefix NaN.
                decimal D7 = Program.bazaDanych.userProgramSetting.GetConstansValue(DastawcyDanych.Protocol.TableAndElements.TableR01, DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.ConstansValue.Uo, 230M);
                ((ProtocolTableR01)this.protocolTable).UoValue = D7;
                // Assigning Text raises TextChanged, which parses this string and writes UoValue
                // again, so Tag must already be set.
                this.textBoxUo.Text = BraroraUnit.ConvertFromTo(D7, EnumPrefix.NaN, ((DastawcyDanych.Protocol.ColumnSetup)this.labelUo.Tag).prefix).ToString();
            }
        }

        private void KryptonComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Wired to the toggle's CheckedChanged. useUn is set before RecalculateAllFields so
            // the recalculation uses the new mode, and LoadData then shows the results.
            CheckBox checkBox = sender as CheckBox;
            ((ProtocolTableR01)this.protocolTable).useUn = checkBox.Checked;
            ((ProtocolTableR01)this.protocolTable).RecalculateAllFields();
            LoadData();
        }

        /// <summary>
        /// Adding the designer controls here takes them out of flowLayoutPanel1. The flow break
        /// after the group box starts a new row. tableLayoutPanel2 ends up in the flow panel
        /// because the later Add moves it out of the group box.
        /// </summary>
        void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            _flowLayoutPanel.Controls.Add(this.tableR01WarunkiOgolne1);
            _flowLayoutPanel.Controls.Add(this.labelDefaultValue);
            _flowLayoutPanel.SetFlowBreak(labelDefaultValue, true);
            this.labelDefaultValue.Panel.Controls.Add(this.tableLayoutPanel2);

            _flowLayoutPanel.Controls.Add(tableLayoutPanel2);
            this._flowLayoutPanel.Controls.Add(this.tableNextTextDateControl1);
            this._flowLayoutPanel.Controls.Add(this.toggleSwitchR01);
            this._flowLayoutPanel.Dock = DockStyle.Fill;
            this.PanelGorny.Panel.Controls.Add(_flowLayoutPanel);

        }
        void TableLayoutPanelInitialize()
        {
            this._tableLayoutPanel.ColumnCount = 2;
            this._tableLayoutPanel.RowCount = 1;
            this._tableLayoutPanel.AutoSize = true;
            this._tableLayoutPanel.Width = 160;
            this._tableLayoutPanel.Height = 30;
            this._tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this._tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this._tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this._tableLayoutPanel.Controls.Add(this.labelUo, 0, 0);
            this._tableLayoutPanel.Controls.Add(this.textBoxUo, 1, 0);
        }

        private void toggleSwitch_LoadData()
        {
            LoadData();
        }




        /// <summary>
        /// Created at field initialization, before any constructor body runs, so the layout methods
        /// can use them.
        /// </summary>
        TableLayoutPanel _tableLayoutPanel = new TableLayoutPanel();
        FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        /// <summary>
        /// Every edit that parses is converted from the column's prefix and pushed into UoValue.
        /// Unparsable text only tints the box until the field is left.
        /// </summary>
        private void textBoxUo_TextChanged(object sender, EventArgs e)
        {
            decimal val;
            if (decimal.TryParse(this.textBoxUo.Text, out val))
            {
                ((ProtocolTableR01)this.protocolTable).UoValue = BraroraUnit.ConvertFromTo(val, ((DastawcyDanych.Protocol.ColumnSetup)this.labelUo.Tag).prefix, EnumPrefix.NaN);
                this.textBoxUo.StateCommon.Back.Color1 = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.InputControlStandalone, PaletteState.Normal);
            }

            else
            {
                this.textBoxUo.StateCommon.Back.Color1 = Color.MistyRose;
            }
        }
        public override void Zamknij()
        {
            base.Zamknij();
            Program.protokol.TableAndProtocolElements.SaveData(DastawcyDanych.Protocol.TableAndElements.TableR01, this.protocolTable.TREk_1_ID, DastawcyDanych.Protocol.FieldsAndElements.BazaDanych.ProtokolFieldsR01.useUn, ((ProtocolTableR01)this.protocolTable).useUn.ToString());
        }

        private void textBoxUo_Leave(object sender, EventArgs e)
        {
            decimal val;
            if (!decimal.TryParse(this.textBoxUo.Text, out val))
            {
                // The handler is detached while the text is restored, so the assignment does not
                // reparse and rewrite UoValue. The colour is reset here because TextChanged does
                // not run. A new delegate for the same method and target removes the existing one.
                this.textBoxUo.TextChanged -= new System.EventHandler(this.textBoxUo_TextChanged);
                this.textBoxUo.Text = BraroraUnit.ConvertFromTo(((ProtocolTableR01)this.protocolTable).UoValue, EnumPrefix.NaN, ((DastawcyDanych.Protocol.ColumnSetup)this.labelUo.Tag).prefix).ToString();
                this.textBoxUo.StateCommon.Back.Color1 = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.InputControlStandalone, PaletteState.Normal);
                this.textBoxUo.TextChanged += new System.EventHandler(this.textBoxUo_TextChanged);
            }
        }
    }
}
