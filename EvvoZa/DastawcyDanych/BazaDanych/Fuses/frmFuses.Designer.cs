namespace EvvoZa.DastawcyDanych.BazaDanych.Fuses
{
    partial class frmFuses
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.navigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pagePrzetezeniowe = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageRCD = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageCharakterystyki = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.controlPrzetezeniowe = new EvvoZa.DastawcyDanych.BazaDanych.Fuses.controlFusesTable(EvvoZa.DastawcyDanych.BazaDanych.FuseType.Przetezeniowy);
            this.controlRCD = new EvvoZa.DastawcyDanych.BazaDanych.Fuses.controlFusesTable(EvvoZa.DastawcyDanych.BazaDanych.FuseType.RCD);
            this.controlCharakterystyki = new EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Fuses.controlCharacteristicFuseTable();
            this.panelDol = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panelWybor = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelTa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxTa = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.buttonImportPE5 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // pages
            // 
            this.controlPrzetezeniowe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPrzetezeniowe.Name = "controlPrzetezeniowe";
            this.controlPrzetezeniowe.selectedFuseChange += new EvvoZa.DastawcyDanych.BazaDanych.Fuses.controlFusesTable.DelegateSelectedFuseChange(this.control_selectedFuseChange);
            this.controlRCD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlRCD.Name = "controlRCD";
            this.controlRCD.selectedFuseChange += new EvvoZa.DastawcyDanych.BazaDanych.Fuses.controlFusesTable.DelegateSelectedFuseChange(this.control_selectedFuseChange);
            this.pagePrzetezeniowe.Controls.Add(this.controlPrzetezeniowe);
            this.pagePrzetezeniowe.Name = "pagePrzetezeniowe";
            this.pagePrzetezeniowe.Text = "pagePrzetezeniowe";
            this.pageRCD.Controls.Add(this.controlRCD);
            this.pageRCD.Name = "pageRCD";
            this.pageRCD.Text = "pageRCD";
            this.controlCharakterystyki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlCharakterystyki.Name = "controlCharakterystyki";
            this.pageCharakterystyki.Controls.Add(this.controlCharakterystyki);
            this.pageCharakterystyki.Name = "pageCharakterystyki";
            this.pageCharakterystyki.Text = "pageCharakterystyki";
            this.navigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigator.Name = "navigator";
            this.navigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] { this.pagePrzetezeniowe, this.pageRCD, this.pageCharakterystyki });
            // 
            // panelWybor: the trip time of the chosen fuse
            // 
            this.labelTa.Location = new System.Drawing.Point(6, 10);
            this.labelTa.Name = "labelTa";
            this.labelTa.Size = new System.Drawing.Size(40, 20);
            this.labelTa.Text = "ta";
            this.comboBoxTa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTa.Location = new System.Drawing.Point(50, 8);
            this.comboBoxTa.Name = "comboBoxTa";
            this.comboBoxTa.Size = new System.Drawing.Size(120, 21);
            this.panelWybor.Controls.Add(this.labelTa);
            this.panelWybor.Controls.Add(this.comboBoxTa);
            this.panelWybor.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelWybor.Name = "panelWybor";
            this.panelWybor.Size = new System.Drawing.Size(180, 40);
            // 
            // buttons
            // 
            this.buttonImportPE5.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonImportPE5.Name = "buttonImportPE5";
            this.buttonImportPE5.Size = new System.Drawing.Size(140, 40);
            this.buttonImportPE5.Values.Text = "buttonImportPE5";
            this.buttonImportPE5.Click += new System.EventHandler(this.buttonImportPE5_Click);
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(110, 40);
            this.buttonOK.Values.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 40);
            this.buttonCancel.Values.Text = "buttonCancel";
            this.panelDol.Controls.Add(this.buttonImportPE5);
            this.panelDol.Controls.Add(this.panelWybor);
            this.panelDol.Controls.Add(this.buttonOK);
            this.panelDol.Controls.Add(this.buttonCancel);
            this.panelDol.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDol.Name = "panelDol";
            this.panelDol.Size = new System.Drawing.Size(900, 40);
            // 
            // frmFuses
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.navigator);
            this.Controls.Add(this.panelDol);
            this.Name = "frmFuses";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Navigator.KryptonNavigator navigator;
        private ComponentFactory.Krypton.Navigator.KryptonPage pagePrzetezeniowe;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageRCD;
        private EvvoZa.DastawcyDanych.BazaDanych.Fuses.controlFusesTable controlPrzetezeniowe;
        private EvvoZa.DastawcyDanych.BazaDanych.Fuses.controlFusesTable controlRCD;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageCharakterystyki;
        private EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Fuses.controlCharacteristicFuseTable controlCharakterystyki;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelDol;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelWybor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTa;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxTa;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonImportPE5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
