/*
 * Builds a form for an R23 protocol table whose upper panel stacks a general-conditions control
 * and a next-date control in a flow panel. The parameterless constructor hands both controls to
 * the base form's slots. The id constructor then loads ProtocolTableR23, places the controls and
 * runs the base initialisation and language reload, in that order.
 */
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System.Drawing;
using System.Windows.Forms;


namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal class tableR23Form : parentTableForm
    {
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        private tableNextTextDateControl _tableNextTextDateControl = new tableNextTextDateControl();
        private tableR23GeneralConditions _tableR23GeneralConditions = new tableR23GeneralConditions();

        public tableR23Form()
        {
            InitializeComponent();
            kontrolkaDatyKolejnegoBadania = _tableNextTextDateControl;
            kontrolkaWarunkowOgolnych = _tableR23GeneralConditions;
            // The owner link is set through the base slot, so the slot must be assigned first.
            kontrolkaWarunkowOgolnych.owner = this;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            // The flow panel takes the Krypton palette's alternate panel back colour in normal
            // state.
            _flowLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
        }

        public tableR23Form(long TREk_1_ID)
            : this()
        {
            // The table is loaded before initialiseControl and ReloadLang run.
            protocolTable = new ProtocolTableR23(TREk_1_ID);
            PrepareControls();
            initialiseControl();
            ReloadLang();
        }

        public void PrepareControls()
        {
            // The parameterless constructor alone never places these controls; this call adds
            // them, general conditions first, and docks the panel to fill PanelGorny.
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            _flowLayoutPanel.Controls.Add(_tableR23GeneralConditions);
            _flowLayoutPanel.Controls.Add(_tableNextTextDateControl);
            _flowLayoutPanel.Dock = DockStyle.Fill;
            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // tableR23Form
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Name = "tableR23Form";
            ResumeLayout(false);
        }
    }
}
