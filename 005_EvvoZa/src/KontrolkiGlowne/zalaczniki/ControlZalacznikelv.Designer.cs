namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    partial class ControlZalacznikelv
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
            this.labelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pageDeviceType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelDeviceType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxDeviceType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxType = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelFabricalNumber = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxFabricalNumber = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.pagePlugPointers = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelChargingPointsCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericChargingPointsCount = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.dataGridViewPoints = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.pageParameterInput = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelInputPower = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxInputPower = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelVoltageOfSupplyNet = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxVoltageOfSupply = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelSupplyNetSystem = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxSupplyNetSystem = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.pageDiffrentInformation = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelIP = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxIP = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelHeight = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxHeight = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelHeightAboveGround = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxHeightAboveGround = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelTemperatureRange = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTemperatureRange = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelLatitude = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxLatitude = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.dataGridViewA = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.labelMainEvaluate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxEvaluate = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelDescriptions = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.labelTitle, 2);
            this.tableLayoutPanel1.Controls.Add(this.pageDeviceType, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.pageDeviceType, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDeviceType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDeviceType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelType, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxType, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelFabricalNumber, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFabricalNumber, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.pagePlugPointers, 0, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.pagePlugPointers, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelChargingPointsCount, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.numericChargingPointsCount, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewPoints, 0, 7);
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewPoints, 2);
            this.tableLayoutPanel1.Controls.Add(this.pageParameterInput, 0, 8);
            this.tableLayoutPanel1.SetColumnSpan(this.pageParameterInput, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelInputPower, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxInputPower, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelVoltageOfSupplyNet, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVoltageOfSupply, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelSupplyNetSystem, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSupplyNetSystem, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.pageDiffrentInformation, 0, 12);
            this.tableLayoutPanel1.SetColumnSpan(this.pageDiffrentInformation, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelIP, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIP, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.labelHeight, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.textBoxHeight, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.labelHeightAboveGround, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.textBoxHeightAboveGround, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.labelTemperatureRange, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTemperatureRange, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.labelLatitude, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLatitude, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewA, 0, 18);
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewA, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMainEvaluate, 0, 19);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEvaluate, 1, 19);
            this.tableLayoutPanel1.Controls.Add(this.labelDescriptions, 0, 20);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDescription, 1, 20);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 21;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Values.Text = "labelTitle";
            this.labelTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // pageDeviceType
            // 
            this.pageDeviceType.Name = "pageDeviceType";
            this.pageDeviceType.TabIndex = 1;
            this.pageDeviceType.Values.Text = "pageDeviceType";
            this.pageDeviceType.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // labelDeviceType
            // 
            this.labelDeviceType.Name = "labelDeviceType";
            this.labelDeviceType.TabIndex = 2;
            this.labelDeviceType.Values.Text = "labelDeviceType";
            // 
            // comboBoxDeviceType
            // 
            this.comboBoxDeviceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxDeviceType.Name = "comboBoxDeviceType";
            this.comboBoxDeviceType.TabIndex = 3;
            this.comboBoxDeviceType.Tag = "DeviceType.Value";
            this.comboBoxDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelType
            // 
            this.labelType.Name = "labelType";
            this.labelType.TabIndex = 4;
            this.labelType.Values.Text = "labelType";
            // 
            // textBoxType
            // 
            this.textBoxType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxType.Name = "textBoxType";
            this.textBoxType.TabIndex = 5;
            this.textBoxType.Tag = "Type.Value";
            // 
            // labelFabricalNumber
            // 
            this.labelFabricalNumber.Name = "labelFabricalNumber";
            this.labelFabricalNumber.TabIndex = 6;
            this.labelFabricalNumber.Values.Text = "labelFabricalNumber";
            // 
            // textBoxFabricalNumber
            // 
            this.textBoxFabricalNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxFabricalNumber.Name = "textBoxFabricalNumber";
            this.textBoxFabricalNumber.TabIndex = 7;
            this.textBoxFabricalNumber.Tag = "FabricalNumber.Value";
            // 
            // pagePlugPointers
            // 
            this.pagePlugPointers.Name = "pagePlugPointers";
            this.pagePlugPointers.TabIndex = 8;
            this.pagePlugPointers.Values.Text = "pagePlugPointers";
            this.pagePlugPointers.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // labelChargingPointsCount
            // 
            this.labelChargingPointsCount.Name = "labelChargingPointsCount";
            this.labelChargingPointsCount.TabIndex = 9;
            this.labelChargingPointsCount.Values.Text = "labelChargingPointsCount";
            // 
            // numericChargingPointsCount
            // 
            this.numericChargingPointsCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericChargingPointsCount.Name = "numericChargingPointsCount";
            this.numericChargingPointsCount.TabIndex = 10;
            this.numericChargingPointsCount.Tag = "ChargingPointsCount.Value";
            this.numericChargingPointsCount.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // dataGridViewPoints
            // 
            this.dataGridViewPoints.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPoints.Name = "dataGridViewPoints";
            this.dataGridViewPoints.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewPoints.TabIndex = 11;
            // 
            // pageParameterInput
            // 
            this.pageParameterInput.Name = "pageParameterInput";
            this.pageParameterInput.TabIndex = 12;
            this.pageParameterInput.Values.Text = "pageParameterInput";
            this.pageParameterInput.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // labelInputPower
            // 
            this.labelInputPower.Name = "labelInputPower";
            this.labelInputPower.TabIndex = 13;
            this.labelInputPower.Values.Text = "labelInputPower";
            // 
            // textBoxInputPower
            // 
            this.textBoxInputPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInputPower.Name = "textBoxInputPower";
            this.textBoxInputPower.TabIndex = 14;
            this.textBoxInputPower.Tag = "InputPower.Value";
            // 
            // labelVoltageOfSupplyNet
            // 
            this.labelVoltageOfSupplyNet.Name = "labelVoltageOfSupplyNet";
            this.labelVoltageOfSupplyNet.TabIndex = 15;
            this.labelVoltageOfSupplyNet.Values.Text = "labelVoltageOfSupplyNet";
            // 
            // textBoxVoltageOfSupply
            // 
            this.textBoxVoltageOfSupply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxVoltageOfSupply.Name = "textBoxVoltageOfSupply";
            this.textBoxVoltageOfSupply.TabIndex = 16;
            this.textBoxVoltageOfSupply.Tag = "VoltageOfSupply.Value";
            // 
            // labelSupplyNetSystem
            // 
            this.labelSupplyNetSystem.Name = "labelSupplyNetSystem";
            this.labelSupplyNetSystem.TabIndex = 17;
            this.labelSupplyNetSystem.Values.Text = "labelSupplyNetSystem";
            // 
            // textBoxSupplyNetSystem
            // 
            this.textBoxSupplyNetSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSupplyNetSystem.Name = "textBoxSupplyNetSystem";
            this.textBoxSupplyNetSystem.TabIndex = 18;
            this.textBoxSupplyNetSystem.Tag = "SupplyNetSystem.Value";
            // 
            // pageDiffrentInformation
            // 
            this.pageDiffrentInformation.Name = "pageDiffrentInformation";
            this.pageDiffrentInformation.TabIndex = 19;
            this.pageDiffrentInformation.Values.Text = "pageDiffrentInformation";
            this.pageDiffrentInformation.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // labelIP
            // 
            this.labelIP.Name = "labelIP";
            this.labelIP.TabIndex = 20;
            this.labelIP.Values.Text = "labelIP";
            // 
            // textBoxIP
            // 
            this.textBoxIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.TabIndex = 21;
            this.textBoxIP.Tag = "IP.Value";
            // 
            // labelHeight
            // 
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.TabIndex = 22;
            this.labelHeight.Values.Text = "labelHeight";
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.TabIndex = 23;
            this.textBoxHeight.Tag = "Height.Value";
            // 
            // labelHeightAboveGround
            // 
            this.labelHeightAboveGround.Name = "labelHeightAboveGround";
            this.labelHeightAboveGround.TabIndex = 24;
            this.labelHeightAboveGround.Values.Text = "labelHeightAboveGround";
            // 
            // textBoxHeightAboveGround
            // 
            this.textBoxHeightAboveGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHeightAboveGround.Name = "textBoxHeightAboveGround";
            this.textBoxHeightAboveGround.TabIndex = 25;
            this.textBoxHeightAboveGround.Tag = "HeightAboveGround.Value";
            // 
            // labelTemperatureRange
            // 
            this.labelTemperatureRange.Name = "labelTemperatureRange";
            this.labelTemperatureRange.TabIndex = 26;
            this.labelTemperatureRange.Values.Text = "labelTemperatureRange";
            // 
            // textBoxTemperatureRange
            // 
            this.textBoxTemperatureRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTemperatureRange.Name = "textBoxTemperatureRange";
            this.textBoxTemperatureRange.TabIndex = 27;
            this.textBoxTemperatureRange.Tag = "TemperatureRange.Value";
            // 
            // labelLatitude
            // 
            this.labelLatitude.Name = "labelLatitude";
            this.labelLatitude.TabIndex = 28;
            this.labelLatitude.Values.Text = "labelLatitude";
            // 
            // textBoxLatitude
            // 
            this.textBoxLatitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLatitude.Name = "textBoxLatitude";
            this.textBoxLatitude.TabIndex = 29;
            this.textBoxLatitude.Tag = "Latitude.Value";
            // 
            // dataGridViewA
            // 
            this.dataGridViewA.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewA.Name = "dataGridViewA";
            this.dataGridViewA.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewA.TabIndex = 30;
            // 
            // labelMainEvaluate
            // 
            this.labelMainEvaluate.Name = "labelMainEvaluate";
            this.labelMainEvaluate.TabIndex = 31;
            this.labelMainEvaluate.Values.Text = "labelMainEvaluate";
            // 
            // comboBoxEvaluate
            // 
            this.comboBoxEvaluate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxEvaluate.Name = "comboBoxEvaluate";
            this.comboBoxEvaluate.TabIndex = 32;
            this.comboBoxEvaluate.Tag = "MainEvaluate.Value";
            this.comboBoxEvaluate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelDescriptions
            // 
            this.labelDescriptions.Name = "labelDescriptions";
            this.labelDescriptions.TabIndex = 33;
            this.labelDescriptions.Values.Text = "labelDescriptions";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.TabIndex = 34;
            this.textBoxDescription.Tag = "Descritpion.Value";
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Size = new System.Drawing.Size(300, 60);
            // 
            // ControlZalacznikelv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ControlZalacznikelv";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(760, 500);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel pageDeviceType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDeviceType;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxDeviceType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelType;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFabricalNumber;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxFabricalNumber;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel pagePlugPointers;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelChargingPointsCount;
        internal ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericChargingPointsCount;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewPoints;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel pageParameterInput;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInputPower;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxInputPower;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelVoltageOfSupplyNet;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxVoltageOfSupply;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSupplyNetSystem;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxSupplyNetSystem;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel pageDiffrentInformation;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIP;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxIP;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelHeight;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxHeight;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelHeightAboveGround;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxHeightAboveGround;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTemperatureRange;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTemperatureRange;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelLatitude;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxLatitude;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewA;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMainEvaluate;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxEvaluate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDescriptions;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDescription;
    }
}
