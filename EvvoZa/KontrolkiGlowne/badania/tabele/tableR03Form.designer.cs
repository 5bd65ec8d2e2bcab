using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR03Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private tableR03WarunkiOgolne tableR03WarunkiOgolne;
        private tableNextTextDateControl tableNextTextDateControl1;
        private FlowLayoutPanel flowLayoutPanel1;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableR03WarunkiOgolne = new tableR03WarunkiOgolne();
            tableNextTextDateControl1 = new tableNextTextDateControl();
            flowLayoutPanel1 = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)PanelGorny).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelGorny.Panel).BeginInit();
            PanelGorny.Panel.SuspendLayout();
            PanelGorny.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // PanelGorny.Panel
            // 
            PanelGorny.Panel.Controls.Add(flowLayoutPanel1);
            // 
            // PanelGorny
            // 
            PanelGorny.Size = new System.Drawing.Size(587, 186);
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
            // tableR03WarunkiOgolne
            // 
            tableR03WarunkiOgolne.AutoSize = true;
            tableR03WarunkiOgolne.Location = new System.Drawing.Point(3, 3);
            tableR03WarunkiOgolne.Name = "tableR03WarunkiOgolne";
            tableR03WarunkiOgolne.Size = new System.Drawing.Size(244, 75);
            tableR03WarunkiOgolne.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            tableNextTextDateControl1.AutoSize = true;
            tableNextTextDateControl1.Location = new System.Drawing.Point(3, 84);
            tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            tableNextTextDateControl1.Size = new System.Drawing.Size(405, 34);
            tableNextTextDateControl1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(tableR03WarunkiOgolne);
            flowLayoutPanel1.Controls.Add(tableNextTextDateControl1);
            flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(575, 121);
            flowLayoutPanel1.TabIndex = 2;
            // 
            // tableR03Form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "tableR03Form";

            ((System.ComponentModel.ISupportInitialize)PanelGorny.Panel).EndInit();
            PanelGorny.Panel.ResumeLayout(false);
            PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PanelGorny).EndInit();
            PanelGorny.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);

        }
        #endregion
    }
}
