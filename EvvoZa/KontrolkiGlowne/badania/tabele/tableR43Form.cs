using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Table view for one R43 protocol (output voltage test). Like R38..R42 it shows only the
    /// next-inspection date field in the top panel, without save and cancel buttons.
    /// </summary>
    internal partial class tableR43Form : parentTableForm
    {
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        private tableNextTextDateControl _tableNextTextDateControl = new tableNextTextDateControl();

        public tableR43Form()
        {
            this.InitializeComponent();
            this.kontrolkaDatyKolejnegoBadania = _tableNextTextDateControl;
            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;
            this._flowLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonStandalone, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);
        }

        public tableR43Form(long TREk_1_ID) : this()
        {
            this.protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR43(TREk_1_ID);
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
    }
}
