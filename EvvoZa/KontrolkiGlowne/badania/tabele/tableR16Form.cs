/*
 * Hosts table R16 inside the shared parentTableForm frame, with only a next-date control in its
 * top panel. The parameterless constructor builds the layout, gives the base class no
 * general-conditions editor, hides the save and cancel buttons and leaves measurement points
 * unfiltered. The constructor taking an id chains to it, creates the R16 protocol table, then runs
 * initialiseControl and ReloadLang in that order. This file also holds the designer fields,
 * Dispose and InitializeComponent.
 */
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Klasa służąca za framehold dla  tabeli R16
    /// </summary>
    partial class tableR16Form : parentTableForm
    {

        /// <summary>
        /// Klasa służąca za framehold dla tabeli R16
        /// </summary>
        public tableR16Form()
        {
            InitializeComponent();
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            // Set to null explicitly, since this layout contains no conditions editor.
            kontrolkaWarunkowOgolnych = null;

            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            // All points are offered, unlike R03, which limits them to receiving points.
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;
        }

        public tableR16Form(long TREk_1_ID)
            : this()
        {
            // The table is created only after this() has wired the next-date control, and before
            // the base initialisation that follows.
            protocolTable = new ProtocolTableR16(TREk_1_ID);
            initialiseControl();
            ReloadLang();
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private tableNextTextDateControl tableNextTextDateControl1;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableNextTextDateControl1 = new tableNextTextDateControl();
            ((System.ComponentModel.ISupportInitialize)PanelGorny).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelGorny.Panel).BeginInit();
            PanelGorny.Panel.SuspendLayout();
            PanelGorny.SuspendLayout();
            SuspendLayout();
            // 
            // PanelGorny.Panel
            // 
            PanelGorny.Panel.Controls.Add(tableNextTextDateControl1);
            // 
            // PanelGorny
            // 
            PanelGorny.Size = new System.Drawing.Size(587, 99);
            PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            PanelGorny.ValuesPrimary.Image = EvvoZa.Properties.Resources.circleInfo_16;
            PanelGorny.ValuesSecondary.Heading = "";
            // 
            // buttonSaveChangePanelGorny
            // 
            buttonSaveChangePanelGorny.Image = EvvoZa.Properties.Resources.save_16;
            // 
            // buttonCancelChangePanelGorny
            // 
            buttonCancelChangePanelGorny.Image = EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableNextTextDateControl1
            // 
            tableNextTextDateControl1.AutoSize = true;
            tableNextTextDateControl1.Location = new System.Drawing.Point(3, 3);
            tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            tableNextTextDateControl1.Size = new System.Drawing.Size(405, 34);
            tableNextTextDateControl1.TabIndex = 0;
            // 
            // tableR16Form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "tableR16Form";
            ((System.ComponentModel.ISupportInitialize)PanelGorny.Panel).EndInit();
            PanelGorny.Panel.ResumeLayout(false);
            PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PanelGorny).EndInit();
            PanelGorny.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
