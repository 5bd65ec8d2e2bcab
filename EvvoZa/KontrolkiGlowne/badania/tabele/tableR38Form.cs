/*
 * Shows a ProtocolTableR38 record in the inherited parentTableForm layout, with one
 * tableNextTextDateControl placed in the base form's PanelGorny. The id constructor first chains
 * to the parameterless one. It then builds the protocol table from the id, docks the control into
 * the upper panel, and calls the base initialiseControl and then ReloadLang.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal class tableR38Form : parentTableForm
    {
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        /// <summary>
        /// One instance serves as kontrolkaDatyKolejnegoBadania and is also the only child of
        /// _flowLayoutPanel.
        /// </summary>
        private tableNextTextDateControl _tableNextTextDateControl = new tableNextTextDateControl();
        public tableR38Form()
        {
            this.InitializeComponent();
            this.kontrolkaDatyKolejnegoBadania = _tableNextTextDateControl;
            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;
            // The colour is read once from the global Krypton palette, as the back colour of a
            // disabled standalone button, and this class never refreshes it.
            this._flowLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonStandalone, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);
        }

        public tableR38Form(long TREk_1_ID) : this()
        {
            this.protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR38(TREk_1_ID);
            PreperateControls();
            initialiseControl();
            ReloadLang();
        }

        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;

            _flowLayoutPanel.Controls.Add(this._tableNextTextDateControl);

            _flowLayoutPanel.Dock = DockStyle.Fill;
            this.PanelGorny.Panel.Controls.Add(this._flowLayoutPanel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // tableR24Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.Name = "tableR24Form";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
