using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    partial class ControlZalacznik4
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            BeginRows();
            this.textBox1 = AddRow("label1", new KryptonTextBox { Name = "textBox1", Tag = "textBox1" });
            this.dateTime2 = AddRow("label2", new DateTimePicker { Name = "dateTime2", Tag = "dateTime2", Format = DateTimePickerFormat.Short });
            this.textBox3 = AddRow("label3", new KryptonTextBox { Name = "textBox3", Tag = "textBox3", Multiline = true, Size = new Size(300, 60) });
            this.textBox4 = AddRow("label4", new KryptonTextBox { Name = "textBox4", Tag = "textBox4", Multiline = true, Size = new Size(300, 60) });
            AddHeader("page1");
            this.comboBox1a = AddRow("label1Point_a", new KryptonComboBox { Name = "comboBox1a", Tag = "comboBox1a" });
            this.comboBox1b = AddRow("label1Point_b", new KryptonComboBox { Name = "comboBox1b", Tag = "comboBox1b" });
            this.comboBox1c = AddRow("label1Point_c", new KryptonComboBox { Name = "comboBox1c", Tag = "comboBox1c" });
            this.comboBox1d = AddRow("label1Point_d", new KryptonComboBox { Name = "comboBox1d", Tag = "comboBox1d" });
            AddHeader("page2");
            this.textBox2a = AddRow("label2Point_a", new KryptonTextBox { Name = "textBox2a", Tag = "textBox2a" });
            this.textBox2b = AddRow("label2Point_b", new KryptonTextBox { Name = "textBox2b", Tag = "textBox2b" });
            this.textBox2c = AddRow("label2Point_c", new KryptonTextBox { Name = "textBox2c", Tag = "textBox2c" });
            this.textBox2d = AddRow("label2Point_d", new KryptonTextBox { Name = "textBox2d", Tag = "textBox2d" });
            this.textBox2e = AddRow("label2Point_e", new KryptonTextBox { Name = "textBox2e", Tag = "textBox2e" });
            AddHeader("page3");
            this.textBox3a = AddRow("label3a", new KryptonTextBox { Name = "textBox3a", Tag = "textBox3a", Multiline = true, Size = new Size(300, 60) });
            EndRows();
        }

        #endregion

        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox1;
        internal System.Windows.Forms.DateTimePicker dateTime2;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox3;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox4;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBox1a;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBox1b;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBox1c;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBox1d;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2a;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2b;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2c;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2d;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2e;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox3a;
    }
}
