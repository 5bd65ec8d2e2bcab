namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    partial class Pvm_cat2_report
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
            this.labelModuleData = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonID = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxID = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelManufacturer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxManufacturer = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelModel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxModel = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelYearOfManufacture = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericYearOfManufacture = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelSafetyClass = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxSafetyClass = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelDescription = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMeasurementCycle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericCycle = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelPVInstalationGrid = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPVInstalationGrid = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPmax = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPmax = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelIsc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxIsc = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelUoc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUoc = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPmppSTC = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPmppSTC = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelIscSTC = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxIscSTC = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelUocSTC = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUocSTC = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMeasurements = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelMIsc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMIsc = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMIscSTC = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMIscSTC = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMIscSTCn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMIscSTCn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMIscResult = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMIscResult = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMUoc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMUoc = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMUocSTC = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMUocSTC = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMUocSTCn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMUocSTCn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMUocResult = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMUocResult = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMPmpp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMPmpp = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMPmppSTC = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMPmppSTC = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMPmppSTCn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMPmppSTCn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMPmppResult = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMPmppResult = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelCurves = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dataGridViewCurves = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonAddCurve = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelAttachments = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dataGridViewAttachments = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonAddAttachment = new ComponentFactory.Krypton.Toolkit.KryptonButton();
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
            this.tableLayoutPanel1.Controls.Add(this.labelModuleData, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.labelModuleData, 2);
            this.tableLayoutPanel1.Controls.Add(this.kryptonID, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxID, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelName, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxName, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelManufacturer, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxManufacturer, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelModel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxModel, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelYearOfManufacture, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.numericYearOfManufacture, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelSafetyClass, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxSafetyClass, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelDescription, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDescription, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelMeasurementCycle, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.numericCycle, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelPVInstalationGrid, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPVInstalationGrid, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelPmax, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPmax, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.labelIsc, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIsc, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.labelUoc, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUoc, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.labelPmppSTC, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPmppSTC, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.labelIscSTC, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIscSTC, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.labelUocSTC, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUocSTC, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.labelMeasurements, 0, 17);
            this.tableLayoutPanel1.SetColumnSpan(this.labelMeasurements, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMIsc, 0, 18);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMIsc, 1, 18);
            this.tableLayoutPanel1.Controls.Add(this.labelMIscSTC, 0, 19);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMIscSTC, 1, 19);
            this.tableLayoutPanel1.Controls.Add(this.labelMIscSTCn, 0, 20);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMIscSTCn, 1, 20);
            this.tableLayoutPanel1.Controls.Add(this.labelMIscResult, 0, 21);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMIscResult, 1, 21);
            this.tableLayoutPanel1.Controls.Add(this.labelMUoc, 0, 22);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMUoc, 1, 22);
            this.tableLayoutPanel1.Controls.Add(this.labelMUocSTC, 0, 23);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMUocSTC, 1, 23);
            this.tableLayoutPanel1.Controls.Add(this.labelMUocSTCn, 0, 24);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMUocSTCn, 1, 24);
            this.tableLayoutPanel1.Controls.Add(this.labelMUocResult, 0, 25);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMUocResult, 1, 25);
            this.tableLayoutPanel1.Controls.Add(this.labelMPmpp, 0, 26);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMPmpp, 1, 26);
            this.tableLayoutPanel1.Controls.Add(this.labelMPmppSTC, 0, 27);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMPmppSTC, 1, 27);
            this.tableLayoutPanel1.Controls.Add(this.labelMPmppSTCn, 0, 28);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMPmppSTCn, 1, 28);
            this.tableLayoutPanel1.Controls.Add(this.labelMPmppResult, 0, 29);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMPmppResult, 1, 29);
            this.tableLayoutPanel1.Controls.Add(this.labelCurves, 0, 30);
            this.tableLayoutPanel1.SetColumnSpan(this.labelCurves, 2);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewCurves, 0, 31);
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewCurves, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonAddCurve, 0, 32);
            this.tableLayoutPanel1.Controls.Add(this.labelAttachments, 0, 33);
            this.tableLayoutPanel1.SetColumnSpan(this.labelAttachments, 2);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewAttachments, 0, 34);
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewAttachments, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonAddAttachment, 0, 35);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 36;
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
            // labelModuleData
            // 
            this.labelModuleData.Name = "labelModuleData";
            this.labelModuleData.TabIndex = 1;
            this.labelModuleData.Values.Text = "labelModuleData";
            this.labelModuleData.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // kryptonID
            // 
            this.kryptonID.Name = "kryptonID";
            this.kryptonID.TabIndex = 2;
            this.kryptonID.Values.Text = "kryptonID";
            // 
            // textBoxID
            // 
            this.textBoxID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.TabIndex = 3;
            this.textBoxID.Tag = "ID";
            // 
            // labelName
            // 
            this.labelName.Name = "labelName";
            this.labelName.TabIndex = 4;
            this.labelName.Values.Text = "labelName";
            // 
            // textBoxName
            // 
            this.textBoxName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.TabIndex = 5;
            this.textBoxName.Tag = "Name";
            // 
            // labelManufacturer
            // 
            this.labelManufacturer.Name = "labelManufacturer";
            this.labelManufacturer.TabIndex = 6;
            this.labelManufacturer.Values.Text = "labelManufacturer";
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.TabIndex = 7;
            this.textBoxManufacturer.Tag = "Manufacturer";
            // 
            // labelModel
            // 
            this.labelModel.Name = "labelModel";
            this.labelModel.TabIndex = 8;
            this.labelModel.Values.Text = "labelModel";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.TabIndex = 9;
            this.textBoxModel.Tag = "Model";
            // 
            // labelYearOfManufacture
            // 
            this.labelYearOfManufacture.Name = "labelYearOfManufacture";
            this.labelYearOfManufacture.TabIndex = 10;
            this.labelYearOfManufacture.Values.Text = "labelYearOfManufacture";
            // 
            // numericYearOfManufacture
            // 
            this.numericYearOfManufacture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericYearOfManufacture.Name = "numericYearOfManufacture";
            this.numericYearOfManufacture.TabIndex = 11;
            this.numericYearOfManufacture.Tag = "YearOfManufacture";
            this.numericYearOfManufacture.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            // 
            // labelSafetyClass
            // 
            this.labelSafetyClass.Name = "labelSafetyClass";
            this.labelSafetyClass.TabIndex = 12;
            this.labelSafetyClass.Values.Text = "labelSafetyClass";
            // 
            // comboBoxSafetyClass
            // 
            this.comboBoxSafetyClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxSafetyClass.Name = "comboBoxSafetyClass";
            this.comboBoxSafetyClass.TabIndex = 13;
            this.comboBoxSafetyClass.Tag = "SafetyClass";
            this.comboBoxSafetyClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelDescription
            // 
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.TabIndex = 14;
            this.labelDescription.Values.Text = "labelDescription";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.TabIndex = 15;
            this.textBoxDescription.Tag = "Description";
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Size = new System.Drawing.Size(300, 60);
            // 
            // labelMeasurementCycle
            // 
            this.labelMeasurementCycle.Name = "labelMeasurementCycle";
            this.labelMeasurementCycle.TabIndex = 16;
            this.labelMeasurementCycle.Values.Text = "labelMeasurementCycle";
            // 
            // numericCycle
            // 
            this.numericCycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericCycle.Name = "numericCycle";
            this.numericCycle.TabIndex = 17;
            this.numericCycle.Tag = "Cycle";
            this.numericCycle.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // labelPVInstalationGrid
            // 
            this.labelPVInstalationGrid.Name = "labelPVInstalationGrid";
            this.labelPVInstalationGrid.TabIndex = 18;
            this.labelPVInstalationGrid.Values.Text = "labelPVInstalationGrid";
            // 
            // textBoxPVInstalationGrid
            // 
            this.textBoxPVInstalationGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPVInstalationGrid.Name = "textBoxPVInstalationGrid";
            this.textBoxPVInstalationGrid.TabIndex = 19;
            this.textBoxPVInstalationGrid.Tag = "PVInstalationGrid";
            // 
            // labelPmax
            // 
            this.labelPmax.Name = "labelPmax";
            this.labelPmax.TabIndex = 20;
            this.labelPmax.Values.Text = "labelPmax";
            // 
            // textBoxPmax
            // 
            this.textBoxPmax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPmax.Name = "textBoxPmax";
            this.textBoxPmax.TabIndex = 21;
            this.textBoxPmax.Tag = "Pmax";
            // 
            // labelIsc
            // 
            this.labelIsc.Name = "labelIsc";
            this.labelIsc.TabIndex = 22;
            this.labelIsc.Values.Text = "labelIsc";
            // 
            // textBoxIsc
            // 
            this.textBoxIsc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxIsc.Name = "textBoxIsc";
            this.textBoxIsc.TabIndex = 23;
            this.textBoxIsc.Tag = "Isc";
            // 
            // labelUoc
            // 
            this.labelUoc.Name = "labelUoc";
            this.labelUoc.TabIndex = 24;
            this.labelUoc.Values.Text = "labelUoc";
            // 
            // textBoxUoc
            // 
            this.textBoxUoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUoc.Name = "textBoxUoc";
            this.textBoxUoc.TabIndex = 25;
            this.textBoxUoc.Tag = "Uoc";
            // 
            // labelPmppSTC
            // 
            this.labelPmppSTC.Name = "labelPmppSTC";
            this.labelPmppSTC.TabIndex = 26;
            this.labelPmppSTC.Values.Text = "labelPmppSTC";
            // 
            // textBoxPmppSTC
            // 
            this.textBoxPmppSTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPmppSTC.Name = "textBoxPmppSTC";
            this.textBoxPmppSTC.TabIndex = 27;
            this.textBoxPmppSTC.Tag = "PmppSTC";
            // 
            // labelIscSTC
            // 
            this.labelIscSTC.Name = "labelIscSTC";
            this.labelIscSTC.TabIndex = 28;
            this.labelIscSTC.Values.Text = "labelIscSTC";
            // 
            // textBoxIscSTC
            // 
            this.textBoxIscSTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxIscSTC.Name = "textBoxIscSTC";
            this.textBoxIscSTC.TabIndex = 29;
            this.textBoxIscSTC.Tag = "IscSTC";
            // 
            // labelUocSTC
            // 
            this.labelUocSTC.Name = "labelUocSTC";
            this.labelUocSTC.TabIndex = 30;
            this.labelUocSTC.Values.Text = "labelUocSTC";
            // 
            // textBoxUocSTC
            // 
            this.textBoxUocSTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUocSTC.Name = "textBoxUocSTC";
            this.textBoxUocSTC.TabIndex = 31;
            this.textBoxUocSTC.Tag = "UocSTC";
            // 
            // labelMeasurements
            // 
            this.labelMeasurements.Name = "labelMeasurements";
            this.labelMeasurements.TabIndex = 32;
            this.labelMeasurements.Values.Text = "labelMeasurements";
            this.labelMeasurements.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // labelMIsc
            // 
            this.labelMIsc.Name = "labelMIsc";
            this.labelMIsc.TabIndex = 33;
            this.labelMIsc.Values.Text = "labelMIsc";
            // 
            // textBoxMIsc
            // 
            this.textBoxMIsc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMIsc.Name = "textBoxMIsc";
            this.textBoxMIsc.TabIndex = 34;
            this.textBoxMIsc.Tag = "M.Isc";
            // 
            // labelMIscSTC
            // 
            this.labelMIscSTC.Name = "labelMIscSTC";
            this.labelMIscSTC.TabIndex = 35;
            this.labelMIscSTC.Values.Text = "labelMIscSTC";
            // 
            // textBoxMIscSTC
            // 
            this.textBoxMIscSTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMIscSTC.Name = "textBoxMIscSTC";
            this.textBoxMIscSTC.TabIndex = 36;
            this.textBoxMIscSTC.Tag = "M.IscSTC";
            // 
            // labelMIscSTCn
            // 
            this.labelMIscSTCn.Name = "labelMIscSTCn";
            this.labelMIscSTCn.TabIndex = 37;
            this.labelMIscSTCn.Values.Text = "labelMIscSTCn";
            // 
            // textBoxMIscSTCn
            // 
            this.textBoxMIscSTCn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMIscSTCn.Name = "textBoxMIscSTCn";
            this.textBoxMIscSTCn.TabIndex = 38;
            this.textBoxMIscSTCn.Tag = "M.IscSTCn";
            // 
            // labelMIscResult
            // 
            this.labelMIscResult.Name = "labelMIscResult";
            this.labelMIscResult.TabIndex = 39;
            this.labelMIscResult.Values.Text = "labelMIscResult";
            // 
            // textBoxMIscResult
            // 
            this.textBoxMIscResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMIscResult.Name = "textBoxMIscResult";
            this.textBoxMIscResult.TabIndex = 40;
            this.textBoxMIscResult.Tag = "M.IscResult";
            // 
            // labelMUoc
            // 
            this.labelMUoc.Name = "labelMUoc";
            this.labelMUoc.TabIndex = 41;
            this.labelMUoc.Values.Text = "labelMUoc";
            // 
            // textBoxMUoc
            // 
            this.textBoxMUoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMUoc.Name = "textBoxMUoc";
            this.textBoxMUoc.TabIndex = 42;
            this.textBoxMUoc.Tag = "M.Uoc";
            // 
            // labelMUocSTC
            // 
            this.labelMUocSTC.Name = "labelMUocSTC";
            this.labelMUocSTC.TabIndex = 43;
            this.labelMUocSTC.Values.Text = "labelMUocSTC";
            // 
            // textBoxMUocSTC
            // 
            this.textBoxMUocSTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMUocSTC.Name = "textBoxMUocSTC";
            this.textBoxMUocSTC.TabIndex = 44;
            this.textBoxMUocSTC.Tag = "M.UocSTC";
            // 
            // labelMUocSTCn
            // 
            this.labelMUocSTCn.Name = "labelMUocSTCn";
            this.labelMUocSTCn.TabIndex = 45;
            this.labelMUocSTCn.Values.Text = "labelMUocSTCn";
            // 
            // textBoxMUocSTCn
            // 
            this.textBoxMUocSTCn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMUocSTCn.Name = "textBoxMUocSTCn";
            this.textBoxMUocSTCn.TabIndex = 46;
            this.textBoxMUocSTCn.Tag = "M.UocSTCn";
            // 
            // labelMUocResult
            // 
            this.labelMUocResult.Name = "labelMUocResult";
            this.labelMUocResult.TabIndex = 47;
            this.labelMUocResult.Values.Text = "labelMUocResult";
            // 
            // textBoxMUocResult
            // 
            this.textBoxMUocResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMUocResult.Name = "textBoxMUocResult";
            this.textBoxMUocResult.TabIndex = 48;
            this.textBoxMUocResult.Tag = "M.UocResult";
            // 
            // labelMPmpp
            // 
            this.labelMPmpp.Name = "labelMPmpp";
            this.labelMPmpp.TabIndex = 49;
            this.labelMPmpp.Values.Text = "labelMPmpp";
            // 
            // textBoxMPmpp
            // 
            this.textBoxMPmpp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMPmpp.Name = "textBoxMPmpp";
            this.textBoxMPmpp.TabIndex = 50;
            this.textBoxMPmpp.Tag = "M.Pmpp";
            // 
            // labelMPmppSTC
            // 
            this.labelMPmppSTC.Name = "labelMPmppSTC";
            this.labelMPmppSTC.TabIndex = 51;
            this.labelMPmppSTC.Values.Text = "labelMPmppSTC";
            // 
            // textBoxMPmppSTC
            // 
            this.textBoxMPmppSTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMPmppSTC.Name = "textBoxMPmppSTC";
            this.textBoxMPmppSTC.TabIndex = 52;
            this.textBoxMPmppSTC.Tag = "M.PmppSTC";
            // 
            // labelMPmppSTCn
            // 
            this.labelMPmppSTCn.Name = "labelMPmppSTCn";
            this.labelMPmppSTCn.TabIndex = 53;
            this.labelMPmppSTCn.Values.Text = "labelMPmppSTCn";
            // 
            // textBoxMPmppSTCn
            // 
            this.textBoxMPmppSTCn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMPmppSTCn.Name = "textBoxMPmppSTCn";
            this.textBoxMPmppSTCn.TabIndex = 54;
            this.textBoxMPmppSTCn.Tag = "M.PmppSTCn";
            // 
            // labelMPmppResult
            // 
            this.labelMPmppResult.Name = "labelMPmppResult";
            this.labelMPmppResult.TabIndex = 55;
            this.labelMPmppResult.Values.Text = "labelMPmppResult";
            // 
            // textBoxMPmppResult
            // 
            this.textBoxMPmppResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMPmppResult.Name = "textBoxMPmppResult";
            this.textBoxMPmppResult.TabIndex = 56;
            this.textBoxMPmppResult.Tag = "M.PmppResult";
            // 
            // labelCurves
            // 
            this.labelCurves.Name = "labelCurves";
            this.labelCurves.TabIndex = 57;
            this.labelCurves.Values.Text = "labelCurves";
            this.labelCurves.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // dataGridViewCurves
            // 
            this.dataGridViewCurves.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewCurves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCurves.Name = "dataGridViewCurves";
            this.dataGridViewCurves.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewCurves.TabIndex = 58;
            // 
            // buttonAddCurve
            // 
            this.buttonAddCurve.AutoSize = true;
            this.buttonAddCurve.Name = "buttonAddCurve";
            this.buttonAddCurve.TabIndex = 59;
            this.buttonAddCurve.Values.Text = "buttonAddCurve";
            this.buttonAddCurve.Click += new System.EventHandler(this.buttonAddCurve_Click);
            // 
            // labelAttachments
            // 
            this.labelAttachments.Name = "labelAttachments";
            this.labelAttachments.TabIndex = 60;
            this.labelAttachments.Values.Text = "labelAttachments";
            this.labelAttachments.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // dataGridViewAttachments
            // 
            this.dataGridViewAttachments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAttachments.Name = "dataGridViewAttachments";
            this.dataGridViewAttachments.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewAttachments.TabIndex = 61;
            // 
            // buttonAddAttachment
            // 
            this.buttonAddAttachment.AutoSize = true;
            this.buttonAddAttachment.Name = "buttonAddAttachment";
            this.buttonAddAttachment.TabIndex = 62;
            this.buttonAddAttachment.Values.Text = "buttonAddAttachment";
            this.buttonAddAttachment.Click += new System.EventHandler(this.buttonAddAttachment_Click);
            // 
            // Pvm_cat2_report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Pvm_cat2_report";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(760, 500);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelModuleData;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonID;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxID;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelName;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelManufacturer;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxManufacturer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelModel;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxModel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelYearOfManufacture;
        internal ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericYearOfManufacture;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSafetyClass;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxSafetyClass;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDescription;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDescription;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMeasurementCycle;
        internal ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericCycle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPVInstalationGrid;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPVInstalationGrid;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPmax;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPmax;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIsc;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxIsc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUoc;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUoc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPmppSTC;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPmppSTC;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIscSTC;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxIscSTC;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUocSTC;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUocSTC;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMeasurements;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMIsc;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMIsc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMIscSTC;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMIscSTC;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMIscSTCn;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMIscSTCn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMIscResult;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMIscResult;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMUoc;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMUoc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMUocSTC;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMUocSTC;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMUocSTCn;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMUocSTCn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMUocResult;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMUocResult;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMPmpp;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMPmpp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMPmppSTC;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMPmppSTC;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMPmppSTCn;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMPmppSTCn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMPmppResult;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMPmppResult;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCurves;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewCurves;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddCurve;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelAttachments;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewAttachments;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddAttachment;
    }
}
