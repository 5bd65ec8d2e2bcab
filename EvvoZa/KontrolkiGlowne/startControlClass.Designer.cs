namespace EvvoZa.KontrolkiGlowne
{
    partial class startControlClass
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelProgram = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonNew = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOpen = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonNewFromOld = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelRecent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelNoRecent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panelRecent = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelProgram, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelRecent, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelNoRecent, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelRecent, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 500);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelProgram
            // 
            this.labelProgram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelProgram.Name = "labelProgram";
            this.labelProgram.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonNew);
            this.panelButtons.Controls.Add(this.buttonOpen);
            this.panelButtons.Controls.Add(this.buttonNewFromOld);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.TabIndex = 1;
            // 
            // buttonNew
            // 
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(200, 45);
            this.buttonNew.TabIndex = 0;
            this.buttonNew.Text = "buttonNew";
            this.buttonNew.Values.Image = global::EvvoZa.Properties.Resources.new_32;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(200, 45);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "buttonOpen";
            this.buttonOpen.Values.Image = global::EvvoZa.Properties.Resources.open_32;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonNewFromOld
            // 
            this.buttonNewFromOld.Name = "buttonNewFromOld";
            this.buttonNewFromOld.Size = new System.Drawing.Size(200, 45);
            this.buttonNewFromOld.TabIndex = 2;
            this.buttonNewFromOld.Text = "buttonNewFromOld";
            this.buttonNewFromOld.Values.Image = global::EvvoZa.Properties.Resources.copy_32;
            this.buttonNewFromOld.Click += new System.EventHandler(this.buttonNewFromOld_Click);
            // 
            // labelRecent
            // 
            this.labelRecent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRecent.Name = "labelRecent";
            this.labelRecent.TabIndex = 2;
            this.labelRecent.Text = "labelRecent";
            // 
            // labelNoRecent
            // 
            this.labelNoRecent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNoRecent.Name = "labelNoRecent";
            this.labelNoRecent.TabIndex = 3;
            this.labelNoRecent.Text = "labelNoRecent";
            // 
            // panelRecent
            // 
            this.panelRecent.AutoScroll = true;
            this.panelRecent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRecent.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelRecent.Name = "panelRecent";
            this.panelRecent.TabIndex = 4;
            this.panelRecent.WrapContents = false;
            // 
            // startControlClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "startControlClass";
            this.Size = new System.Drawing.Size(800, 500);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelProgram;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonNew;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOpen;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonNewFromOld;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRecent;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNoRecent;
        private System.Windows.Forms.FlowLayoutPanel panelRecent;
    }
}
