namespace EvvoZa.KontrolkiGlowne.navigationBar
{
    public partial class navigationControlClass
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny być zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ComponentFactory.Krypton.Navigator.KryptonNavigator obszarNavigacji;
        private ComponentFactory.Krypton.Navigator.ButtonSpecNavigator buttonSpecNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageTree;

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.obszarNavigacji = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.buttonSpecNavigator1 = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            this.pageTree = new ComponentFactory.Krypton.Navigator.KryptonPage();
            ((System.ComponentModel.ISupportInitialize)(this.obszarNavigacji)).BeginInit();
            this.obszarNavigacji.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageTree)).BeginInit();
            this.SuspendLayout();
            // 
            // obszarNavigacji
            // 
            this.obszarNavigacji.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.StandardProfile;
            this.obszarNavigacji.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.obszarNavigacji.Button.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[] {
            this.buttonSpecNavigator1});
            this.obszarNavigacji.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.obszarNavigacji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obszarNavigacji.Location = new System.Drawing.Point(0, 0);
            this.obszarNavigacji.Name = "obszarNavigacji";
            this.obszarNavigacji.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.Group;
            this.obszarNavigacji.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlToolStrip;
            this.obszarNavigacji.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageTree});
            this.obszarNavigacji.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonCommandTab;
            this.obszarNavigacji.SelectedIndex = 0;
            this.obszarNavigacji.Size = new System.Drawing.Size(370, 535);
            this.obszarNavigacji.TabIndex = 1;
            this.obszarNavigacji.Text = "kryptonNavigator1";
            // 
            // buttonSpecNavigator1
            // 
            this.buttonSpecNavigator1.Text = "buttonSpecNavigator1";
            this.buttonSpecNavigator1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this.buttonSpecNavigator1.TypeRestricted = ComponentFactory.Krypton.Navigator.PaletteNavButtonSpecStyle.NavigatorForwardMini;
            this.buttonSpecNavigator1.UniqueName = "143139E22B50453330BCCF6962D0D0D6";
            this.buttonSpecNavigator1.Visible = false;
            // 
            // pageTree
            // 
            this.pageTree.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageTree.Flags = 65534;
            this.pageTree.LastVisibleSet = true;
            this.pageTree.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageTree.Name = "pageTree";
            this.pageTree.Size = new System.Drawing.Size(370, 535);
            this.pageTree.Tag = "pageTree";
            this.pageTree.Text = "pageTree";
            this.pageTree.ToolTipTitle = "Page ToolTip";
            this.pageTree.UniqueName = "DC2C5F23520145406D9385CA6D8C41E2";
            // 
            // navigationControlClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.obszarNavigacji);
            this.Name = "navigationControlClass";
            this.Size = new System.Drawing.Size(370, 535);
            ((System.ComponentModel.ISupportInitialize)(this.obszarNavigacji)).EndInit();
            this.obszarNavigacji.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageTree)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
