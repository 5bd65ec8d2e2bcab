using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    partial class ControlZalacznik6
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            BeginRows();
            this.textBox1 = AddRow("label1", new KryptonTextBox { Name = "textBox1", Tag = "textBox1" });
            this.textBox2 = AddRow("label2", new KryptonTextBox { Name = "textBox2", Tag = "textBox2" });
            this.textBox3 = AddRow("label3", new KryptonTextBox { Name = "textBox3", Tag = "textBox3" });
            this.textBox4 = AddRow("label4", new KryptonTextBox { Name = "textBox4", Tag = "textBox4" });
            this.textBox5 = AddRow("label5", new KryptonTextBox { Name = "textBox5", Tag = "textBox5" });
            this.textBox6 = AddRow("label6", new KryptonTextBox { Name = "textBox6", Tag = "textBox6" });
            AddHeader("label7");
            this.label7_1 = AddRow(new KryptonCheckBox { Name = "label7_1", Tag = "label7_1", Text = "label7_1" });
            this.textBox7_1 = AddRow(null, new KryptonTextBox { Name = "textBox7_1", Tag = "textBox7_1" });
            this.label7_1_a = AddRow(new KryptonCheckBox { Name = "label7_1_a", Tag = "label7_1_a", Text = "label7_1_a" });
            this.label7_1_b = AddRow(new KryptonCheckBox { Name = "label7_1_b", Tag = "label7_1_b", Text = "label7_1_b" });
            this.label7_2 = AddRow(new KryptonCheckBox { Name = "label7_2", Tag = "label7_2", Text = "label7_2" });
            this.label7_3 = AddRow(new KryptonCheckBox { Name = "label7_3", Tag = "label7_3", Text = "label7_3" });
            this.textBox8 = AddRow("label8", new KryptonTextBox { Name = "textBox8", Tag = "textBox8" });
            this.textBox9 = AddRow("label9", new KryptonTextBox { Name = "textBox9", Tag = "textBox9" });
            this.textBox10 = AddRow("label10", new KryptonTextBox { Name = "textBox10", Tag = "textBox10" });
            this.textBox11 = AddRow("label11", new KryptonTextBox { Name = "textBox11", Tag = "textBox11" });
            this.textBox12a = AddRow("label12a", new KryptonTextBox { Name = "textBox12a", Tag = "textBox12a" });
            this.textBox12b = AddRow("label12b", new KryptonTextBox { Name = "textBox12b", Tag = "textBox12b" });
            this.textBox13 = AddRow("label13", new KryptonTextBox { Name = "textBox13", Tag = "textBox13" });
            this.textBox14 = AddRow("label14", new KryptonTextBox { Name = "textBox14", Tag = "textBox14" });
            this.textBox15 = AddRow("label15", new KryptonTextBox { Name = "textBox15", Tag = "textBox15" });
            this.textBox15_1 = AddRow("label15_1", new KryptonTextBox { Name = "textBox15_1", Tag = "textBox15_1" });
            this.textBox17 = AddRow("label17", new KryptonTextBox { Name = "textBox17", Tag = "textBox17" });
            this.textBox18 = AddRow("label18", new KryptonTextBox { Name = "textBox18", Tag = "textBox18" });
            this.textBox19 = AddRow("label19", new KryptonTextBox { Name = "textBox19", Tag = "textBox19" });
            this.dataGridViewTable1 = AddGrid("dataGridViewTable1");
            EndRows();
        }

        #endregion

        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox1;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox3;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox4;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox5;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox6;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox label7_1;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox7_1;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox label7_1_a;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox label7_1_b;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox label7_2;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox label7_3;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox8;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox9;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox10;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox11;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox12a;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox12b;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox13;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox14;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox15;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox15_1;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox17;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox18;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox19;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewTable1;
    }
}
