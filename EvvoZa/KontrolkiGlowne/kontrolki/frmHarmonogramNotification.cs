/*
 * Shows a small notification window in the bottom-right corner of the primary screen and closes it
 * about five seconds later. It has no border, no icon and no taskbar entry. Callers set Title and
 * InfoText, then call SetTexst, which puts two numbers into the InfoText template and shows the
 * result in the body label. InfoText must be set before SetTexst, because the template is only
 * stored when InfoText is assigned.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System;
using BraroRa.Controls;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.KontrolkiGlowne.kontrolki
{
    class frmHarmonogramNotification : TransDialog
    {
        private string infoText;
        #region Initialization

        public frmHarmonogramNotification()
            : base(false)
        {
            InitializeComponent();
        }

        #endregion

        #region Clean Up

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Winform Events
        private void frmHarmonogramNotification_Load(object sender, System.EventArgs e)
        {
            int iScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int iScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            // The 10-pixel offsets keep the form off the working-area edge: with a 1920-wide
            // working area and the 315-wide form, Left = 1920 - 315 - 10 = 1595.
            Left = iScreenWidth - Width - 10;
            Top = iScreenHeight - Height - 10;
            timer1.Enabled = true;
        }
        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The form closes on the first tick, so it stays visible for roughly one timer
            // interval (5000 ms) after Load.
            Close();
            timer1.Enabled = false;
        }
        internal string Title { set { labelTitle.Text = value; } }
        internal string InfoText { set { infoText = value; } }
        internal void SetTexst(long value1, long value2)
        {
            // Every %1% becomes value1 and every %2% becomes value2: the template "%1% of %2%"
            // with 3 and 7 shows "3 of 7".
            labelList.Text = infoText.Replace("%1%", value1.ToString()).Replace("%2%", value2.ToString());
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.labelList = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonAlternate;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonBorderEdge1);
            this.kryptonGroup1.Panel.Controls.Add(this.labelList);
            this.kryptonGroup1.Panel.Controls.Add(this.labelTitle);
            this.kryptonGroup1.Size = new System.Drawing.Size(315, 111);
            this.kryptonGroup1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonGroup1.StateCommon.Border.Rounding = 0;
            this.kryptonGroup1.TabIndex = 0;
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonAlternate;
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 34);
            this.kryptonBorderEdge1.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(313, 1);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // labelList
            // 
            this.labelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelList.Location = new System.Drawing.Point(0, 34);
            this.labelList.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.labelList.Name = "labelList";
            this.labelList.Size = new System.Drawing.Size(313, 75);
            this.labelList.TabIndex = 1;
            this.labelList.Tag = "labelList";
            this.labelList.Values.Text = "labelList";
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(313, 34);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Tag = "labelTitle";
            this.labelTitle.Values.Image = global::EvvoZa.Properties.Resources.Calendar_info_WF_32;
            this.labelTitle.Values.Text = "labelTitle";
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmHarmonogramNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 111);
            this.Controls.Add(this.kryptonGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmHarmonogramNotification";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmHarmonogramNotification";
            this.Load += new System.EventHandler(this.frmHarmonogramNotification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private System.Windows.Forms.Timer timer1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelList;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
    }
}
