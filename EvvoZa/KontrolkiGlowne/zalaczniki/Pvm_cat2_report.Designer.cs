using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    partial class Pvm_cat2_report
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            BeginRows();
            AddHeader("labelModuleData");
            this.textBoxID = AddRow("kryptonID", new KryptonTextBox { Name = "textBoxID", Tag = "ID" });
            this.textBoxName = AddRow("labelName", new KryptonTextBox { Name = "textBoxName", Tag = "Name" });
            this.textBoxManufacturer = AddRow("labelManufacturer", new KryptonTextBox { Name = "textBoxManufacturer", Tag = "Manufacturer" });
            this.textBoxModel = AddRow("labelModel", new KryptonTextBox { Name = "textBoxModel", Tag = "Model" });
            this.numericYearOfManufacture = AddRow("labelYearOfManufacture", new KryptonNumericUpDown { Name = "numericYearOfManufacture", Tag = "YearOfManufacture", Maximum = 3000 });
            this.comboBoxSafetyClass = AddRow("labelSafetyClass", new KryptonComboBox { Name = "comboBoxSafetyClass", Tag = "SafetyClass", DropDownStyle = ComboBoxStyle.DropDownList });
            this.textBoxDescription = AddRow("labelDescription", new KryptonTextBox { Name = "textBoxDescription", Tag = "Description", Multiline = true, Size = new Size(300, 60) });
            this.numericCycle = AddRow("labelMeasurementCycle", new KryptonNumericUpDown { Name = "numericCycle", Tag = "Cycle", Maximum = 1000 });
            this.textBoxPVInstalationGrid = AddRow("labelPVInstalationGrid", new KryptonTextBox { Name = "textBoxPVInstalationGrid", Tag = "PVInstalationGrid" });
            this.textBoxPmax = AddRow("labelPmax", new KryptonTextBox { Name = "textBoxPmax", Tag = "Pmax" });
            this.textBoxIsc = AddRow("labelIsc", new KryptonTextBox { Name = "textBoxIsc", Tag = "Isc" });
            this.textBoxUoc = AddRow("labelUoc", new KryptonTextBox { Name = "textBoxUoc", Tag = "Uoc" });
            this.textBoxPmppSTC = AddRow("labelPmppSTC", new KryptonTextBox { Name = "textBoxPmppSTC", Tag = "PmppSTC" });
            this.textBoxIscSTC = AddRow("labelIscSTC", new KryptonTextBox { Name = "textBoxIscSTC", Tag = "IscSTC" });
            this.textBoxUocSTC = AddRow("labelUocSTC", new KryptonTextBox { Name = "textBoxUocSTC", Tag = "UocSTC" });
            AddHeader("labelMeasurements");
            this.textBoxMIsc = AddRow("labelMIsc", new KryptonTextBox { Name = "textBoxMIsc", Tag = "M.Isc" });
            this.textBoxMIscSTC = AddRow("labelMIscSTC", new KryptonTextBox { Name = "textBoxMIscSTC", Tag = "M.IscSTC" });
            this.textBoxMIscSTCn = AddRow("labelMIscSTCn", new KryptonTextBox { Name = "textBoxMIscSTCn", Tag = "M.IscSTCn" });
            this.textBoxMIscResult = AddRow("labelMIscResult", new KryptonTextBox { Name = "textBoxMIscResult", Tag = "M.IscResult" });
            this.textBoxMUoc = AddRow("labelMUoc", new KryptonTextBox { Name = "textBoxMUoc", Tag = "M.Uoc" });
            this.textBoxMUocSTC = AddRow("labelMUocSTC", new KryptonTextBox { Name = "textBoxMUocSTC", Tag = "M.UocSTC" });
            this.textBoxMUocSTCn = AddRow("labelMUocSTCn", new KryptonTextBox { Name = "textBoxMUocSTCn", Tag = "M.UocSTCn" });
            this.textBoxMUocResult = AddRow("labelMUocResult", new KryptonTextBox { Name = "textBoxMUocResult", Tag = "M.UocResult" });
            this.textBoxMPmpp = AddRow("labelMPmpp", new KryptonTextBox { Name = "textBoxMPmpp", Tag = "M.Pmpp" });
            this.textBoxMPmppSTC = AddRow("labelMPmppSTC", new KryptonTextBox { Name = "textBoxMPmppSTC", Tag = "M.PmppSTC" });
            this.textBoxMPmppSTCn = AddRow("labelMPmppSTCn", new KryptonTextBox { Name = "textBoxMPmppSTCn", Tag = "M.PmppSTCn" });
            this.textBoxMPmppResult = AddRow("labelMPmppResult", new KryptonTextBox { Name = "textBoxMPmppResult", Tag = "M.PmppResult" });
            AddHeader("labelCurves");
            this.dataGridViewCurves = AddGrid("dataGridViewCurves");
            AddButton("buttonAddCurve", this.buttonAddCurve_Click);
            AddHeader("labelAttachments");
            this.dataGridViewAttachments = AddGrid("dataGridViewAttachments");
            AddButton("buttonAddAttachment", this.buttonAddAttachment_Click);
            EndRows();
        }

        #endregion

        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxID;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxName;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxManufacturer;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxModel;
        internal ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericYearOfManufacture;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxSafetyClass;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDescription;
        internal ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericCycle;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPVInstalationGrid;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPmax;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxIsc;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUoc;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPmppSTC;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxIscSTC;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUocSTC;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMIsc;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMIscSTC;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMIscSTCn;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMIscResult;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMUoc;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMUocSTC;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMUocSTCn;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMUocResult;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMPmpp;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMPmppSTC;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMPmppSTCn;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMPmppResult;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewCurves;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewAttachments;
    }
}
