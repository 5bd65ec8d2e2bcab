using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    partial class ControlZalacznikelv
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            BeginRows();
            AddHeader("pageDeviceType");
            this.comboBoxDeviceType = AddRow("labelDeviceType", new KryptonComboBox { Name = "comboBoxDeviceType", Tag = "DeviceType.Value", DropDownStyle = ComboBoxStyle.DropDownList });
            this.textBoxType = AddRow("labelType", new KryptonTextBox { Name = "textBoxType", Tag = "Type.Value" });
            this.textBoxFabricalNumber = AddRow("labelFabricalNumber", new KryptonTextBox { Name = "textBoxFabricalNumber", Tag = "FabricalNumber.Value" });
            AddHeader("pagePlugPointers");
            this.numericChargingPointsCount = AddRow("labelChargingPointsCount", new KryptonNumericUpDown { Name = "numericChargingPointsCount", Tag = "ChargingPointsCount.Value", Maximum = 20 });
            this.dataGridViewPoints = AddGrid("dataGridViewPoints");
            AddHeader("pageParameterInput");
            this.textBoxInputPower = AddRow("labelInputPower", new KryptonTextBox { Name = "textBoxInputPower", Tag = "InputPower.Value" });
            this.textBoxVoltageOfSupply = AddRow("labelVoltageOfSupplyNet", new KryptonTextBox { Name = "textBoxVoltageOfSupply", Tag = "VoltageOfSupply.Value" });
            this.textBoxSupplyNetSystem = AddRow("labelSupplyNetSystem", new KryptonTextBox { Name = "textBoxSupplyNetSystem", Tag = "SupplyNetSystem.Value" });
            AddHeader("pageDiffrentInformation");
            this.textBoxIP = AddRow("labelIP", new KryptonTextBox { Name = "textBoxIP", Tag = "IP.Value" });
            this.textBoxHeight = AddRow("labelHeight", new KryptonTextBox { Name = "textBoxHeight", Tag = "Height.Value" });
            this.textBoxHeightAboveGround = AddRow("labelHeightAboveGround", new KryptonTextBox { Name = "textBoxHeightAboveGround", Tag = "HeightAboveGround.Value" });
            this.textBoxTemperatureRange = AddRow("labelTemperatureRange", new KryptonTextBox { Name = "textBoxTemperatureRange", Tag = "TemperatureRange.Value" });
            this.textBoxLatitude = AddRow("labelLatitude", new KryptonTextBox { Name = "textBoxLatitude", Tag = "Latitude.Value" });
            this.dataGridViewA = AddGrid("dataGridViewA");
            this.comboBoxEvaluate = AddRow("labelMainEvaluate", new KryptonComboBox { Name = "comboBoxEvaluate", Tag = "MainEvaluate.Value", DropDownStyle = ComboBoxStyle.DropDownList });
            this.textBoxDescription = AddRow("labelDescriptions", new KryptonTextBox { Name = "textBoxDescription", Tag = "Descritpion.Value", Multiline = true, Size = new Size(300, 60) });
            EndRows();
        }

        #endregion

        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxDeviceType;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxType;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxFabricalNumber;
        internal ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericChargingPointsCount;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewPoints;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxInputPower;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxVoltageOfSupply;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxSupplyNetSystem;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxIP;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxHeight;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxHeightAboveGround;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTemperatureRange;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxLatitude;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewA;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxEvaluate;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDescription;
    }
}
