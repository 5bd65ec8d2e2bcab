namespace EvvoZa.KontrolkiGlowne.badania.tabele.TableManager
{
    partial class ToggleSwitchBetweenRsRaAndTest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblRsRa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTest = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.toggleSwitch1 = new EvvoZa.KontrolkiGlowne.badania.tabele.TableManager.ToggleSwitch();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.Controls.Add(this.lblRsRa, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.lblTest, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.toggleSwitch1, 0, 1);
            // 
            // lblRsRa
            // 
            this.lblRsRa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRsRa.Name = "lblRsRa";
            this.lblRsRa.Size = new System.Drawing.Size(65, 26);
            this.lblRsRa.TabIndex = 1;
            this.lblRsRa.Tag = "lblRsRa";
            this.lblRsRa.Values.Text = "lblRsRa";
            // 
            // lblTest
            // 
            this.lblTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(59, 26);
            this.lblTest.TabIndex = 2;
            this.lblTest.Tag = "lblTest";
            this.lblTest.Values.Text = "lblTest";
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.kryptonComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBox1.DropDownWidth = 121;
            this.kryptonComboBox1.Location = new System.Drawing.Point(160, 32);
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.Size = new System.Drawing.Size(121, 31);
            this.kryptonComboBox1.TabIndex = 3;
            this.kryptonComboBox1.Visible = false;
            this.kryptonComboBox1.SelectedIndexChanged += new System.EventHandler(this.kryptonComboBox1_SelectedIndexChanged);
            // 
            // toggleSwitch1
            // 
            this.tableLayoutPanel.SetColumnSpan(this.toggleSwitch1, 2);
            this.toggleSwitch1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleSwitch1.AutoSize = true;
            this.toggleSwitch1.Name = "toggleSwitch1";
            this.toggleSwitch1.Padding = new System.Windows.Forms.Padding(6);
            this.toggleSwitch1.Size = new System.Drawing.Size(105, 29);
            this.toggleSwitch1.TabIndex = 0;
            this.toggleSwitch1.Text = "toggleSwitch1";
            this.toggleSwitch1.UseVisualStyleBackColor = true;
            this.toggleSwitch1.CheckedChanged += new System.EventHandler(this.toggleSwitch1_CheckedChanged);
            // 
            // ToggleSwitchBetweenRsRaAndTest
            // 
            this.Controls.Add(this.kryptonComboBox1);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ToggleSwitchBetweenRsRaAndTest";
            this.Size = new System.Drawing.Size(302, 80);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        public ToggleSwitch toggleSwitch1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRsRa;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTest;
        public ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
    }
}
