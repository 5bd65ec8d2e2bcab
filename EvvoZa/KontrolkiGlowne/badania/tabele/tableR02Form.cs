/*
 * Sets up the R02 table editor on parentTableForm. The parameterless constructor fills the
 * base-class control slots. The ID constructor builds a ProtocolTableR02, moves the controls into
 * its own flow panel and seeds Uo. There is no toggle switch, and labelUo and textBoxUo stay in
 * tableLayoutPanel2 inside the group box. TextChanged pushes each parsable Uo edit into UoValue,
 * and Leave rolls unparsable text back to that value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.BazaDanych;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR02Form : parentTableForm
    {
        public tableR02Form()
        {
            InitializeComponent();
            // Base-class slots are filled in the constructor that the ID constructor chains to, so
            // they are set before that constructor's own setup.
            kontrolkaDatyKolejnegoBadania = this.tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = this.tableR02WarunkiOgolne;
            kontrolkaWarunkowOgolnych.owner = this;
            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;

            this.flowLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
        }

        public tableR02Form(long TREk_1_ID)
            : this()
        {
            this.protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR02(TREk_1_ID);

            // PreperateControls runs before initialiseControl and ReloadLang, so the controls
            // already sit in their final panels when those run.
            this.PreperateControls();
            this.initialiseControl();

            this.ReloadLang();

            // The Uo handlers read the column setup from labelUo.Tag, and only this branch sets
            // it.
            if (this.protocolTable.columnOptions.ContainsKey(DastawcyDanych.Protocol.FieldsAndElements.BazaDanych.ProtokolFieldsR02.TAB_Uo))
            {
                //napięcie testowe

                this.labelUo.Tag = this.protocolTable.columnOptions[DastawcyDanych.Protocol.FieldsAndElements.BazaDanych.ProtokolFieldsR02.TAB_Uo].Clone();
                this.labelUo.Text = Program.interfaceLang.ReadString(this.Name, this.labelUo.Name, this.labelUo.Name).Replace("%1%", this.protocolTable.columnOptions[DastawcyDanych.Protocol.FieldsAndElements.BazaDanych.ProtokolFieldsR02.TAB_Uo].getUnit);
                // This is the stored user constant for Uo in table R02, or 230 when none is set;
                // UoValue holds it with prefix NaN.
                decimal D7 = Program.bazaDanych.userProgramSetting.GetConstansValue(DastawcyDanych.Protocol.TableAndElements.TableR02, DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.ConstansValue.Uo, 230M);
                ((ProtocolTableR02)this.protocolTable).UoValue = D7;
                // Assigning Text raises TextChanged, which parses the string and writes UoValue
                // again, so Tag must be set first.
                this.textBoxUo.Text = BraroraUnit.ConvertFromTo(D7, EnumPrefix.NaN, ((DastawcyDanych.Protocol.ColumnSetup)this.labelUo.Tag).prefix).ToString();
            }
        }

        void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            _flowLayoutPanel.Controls.Add(this.tableR02WarunkiOgolne);
            _flowLayoutPanel.Controls.Add(this.labelDefaultValue);
            // The flow break puts the next-date control on a new row. Adding controls here takes
            // them out of the designer's flowLayoutPanel1, whose Visible is false.
            _flowLayoutPanel.SetFlowBreak(labelDefaultValue, true);

            this.labelDefaultValue.Panel.Controls.Add(tableLayoutPanel2);
            _flowLayoutPanel.Controls.Add(this.tableNextTextDateControl1);
            this._flowLayoutPanel.Dock = DockStyle.Fill;
            this.PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }

        FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        /// <summary>
        /// Every edit that parses is converted from the column's prefix and pushed into UoValue. Text that does not parse leaves
        /// the last good value and only tints the box.
        /// </summary>
        private void textBoxUo_TextChanged(object sender, EventArgs e)
        {
            decimal val;
            // TryParse uses the current culture. A successful parse also clears an earlier
            // MistyRose tint.
            if (decimal.TryParse(this.textBoxUo.Text, out val))
            {
                ((ProtocolTableR02)this.protocolTable).UoValue = BraroraUnit.ConvertFromTo(val, ((DastawcyDanych.Protocol.ColumnSetup)this.labelUo.Tag).prefix, EnumPrefix.NaN);
                this.textBoxUo.StateCommon.Back.Color1 = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.InputControlStandalone, PaletteState.Normal);
            }

            else
            {
                this.textBoxUo.StateCommon.Back.Color1 = Color.MistyRose;
            }
        }

        private void textBoxUo_Leave(object sender, EventArgs e)
        {
            decimal val;
            if (!decimal.TryParse(this.textBoxUo.Text, out val))
            {
                // The handler is detached during the restore so the assignment does not reparse
                // and overwrite UoValue. The colour is reset here because TextChanged does not
                // run.
                this.textBoxUo.TextChanged -= new System.EventHandler(this.textBoxUo_TextChanged);
                this.textBoxUo.Text = BraroraUnit.ConvertFromTo(((ProtocolTableR02)this.protocolTable).UoValue, EnumPrefix.NaN, ((DastawcyDanych.Protocol.ColumnSetup)this.labelUo.Tag).prefix).ToString();
                this.textBoxUo.StateCommon.Back.Color1 = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.InputControlStandalone, PaletteState.Normal);
                this.textBoxUo.TextChanged += new System.EventHandler(this.textBoxUo_TextChanged);
            }
        }
    }
}
