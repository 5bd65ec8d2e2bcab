/*
 * Shows a small modal pick list beside a given screen rectangle and returns what the user chose.
 * Each static entry point builds the form, places it next to the rectangle within the working area
 * of the screen holding Program.mainForm, and loads a DataTable whose Key and Value columns drive
 * selection through SetData. While the form is open, typing narrows the rows by a Value prefix,
 * arrow keys move the current row, and Enter, Escape or a double-click close it. The current grid
 * row is read only after ShowDialog returns OK.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public class comboBoxForm : KryptonForm
    {
        private IContainer components;
        private KryptonTextBox kryptonTextBox1;
        private KryptonDataGridView kryptonDataGridView1;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Returns the Key text of the current row after OK, or null on cancel or when no row is
        /// current. selectedValue is compared with the Key column, not Value, to preselect a row.
        /// </summary>
        public static string ShowComboBoxForm(Form owner, Rectangle punkt, DataTable dane, string selectedValue)
        {
            string result = null;
            comboBoxForm form = new comboBoxForm();
            form.StartPosition = FormStartPosition.Manual;
            // The form goes below the rectangle when it still fits under the working-area height,
            // otherwise its bottom edge meets the rectangle's top. With a 1040 working height, a
            // rectangle bottom of 900 and a form 300 high, 1200 does not fit, so Y becomes punkt.Y
            // - 300.
            if (form.Height + punkt.Bottom < Screen.FromControl(Program.mainForm).WorkingArea.Height)
            {
                form.Location = new Point(form.Location.X, punkt.Bottom);
                if (form.Location.Y < 0)
                    form.Location = new Point(form.Location.X, 0);
            }
            else
            {
                form.Location = new Point(form.Location.X, punkt.Y - form.Height);
            }
            // The form is centred on the rectangle and clamped to 0 at the left, or aligned to the
            // working-area width if it would pass the right edge. A rectangle at X 100 and 200
            // wide with a form 402 wide gives 100 + (200 - 402) / 2 = -1, clamped to 0.
            if (punkt.X + (punkt.Width - form.Width) / 2 + form.Width < Screen.FromControl(Program.mainForm).WorkingArea.Width)
            {
                form.Location = new Point( punkt.X + (punkt.Width - form.Width) / 2, form.Location.Y);
                if (form.Location.X < 0)
                    form.Location = new Point(0, form.Location.Y);
            }
            else
            {
                form.Location = new Point(Screen.FromControl(Program.mainForm).WorkingArea.Width - form.Width, form.Location.Y);
            }
            form.SetData(dane, selectedValue);
            if (form.ShowDialog(owner) == DialogResult.OK)
            {
                result = form.SelectedKey;
            }
            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            form.Dispose();
            return result;
        }

        /// <summary>
        /// Same placement as ShowComboBoxForm but with nothing preselected, returning a one-entry
        /// dictionary of the current row's Key as an int and its Value, or null on cancel.
        /// Convert.ToInt32 throws FormatException when the Key text is not an integer.
        /// </summary>
        public static Dictionary<int, string> ShowComboBoxFuseForm(Form owner, Rectangle punkt, DataTable dane)
        {
            Dictionary<int, string> result = null;
            comboBoxForm form = new comboBoxForm();
            form.StartPosition = FormStartPosition.Manual;
            if (form.Height + punkt.Bottom < Screen.FromControl(Program.mainForm).WorkingArea.Height)
            {
                form.Location = new Point(form.Location.X, punkt.Bottom);
                if (form.Location.Y < 0)
                    form.Location = new Point(form.Location.X, 0);
            }
            else
            {
                form.Location = new Point(form.Location.X, punkt.Y - form.Height);
            }
            if (punkt.X + (punkt.Width - form.Width) / 2 + form.Width < Screen.FromControl(Program.mainForm).WorkingArea.Width)
            {
                form.Location = new Point(punkt.X + (punkt.Width - form.Width) / 2, form.Location.Y);
                if (form.Location.X < 0)
                    form.Location = new Point(0, form.Location.Y);
            }
            else
            {
                form.Location = new Point(Screen.FromControl(Program.mainForm).WorkingArea.Width - form.Width, form.Location.Y);
            }
            form.SetData(dane, "");
            if (form.ShowDialog(owner) == DialogResult.OK)
            {
                result = new Dictionary<int, string>();
                result.Add(Convert.ToInt32(form.SelectedKey), form.SelectedValue);
            }
            form.Dispose();
            return result;
        }

        /// <summary>
        /// Matches the form and layout panel background to the current Krypton palette and hands
        /// the control tree and form name to Program.interfaceLang before the static helpers read
        /// the form's size.
        /// </summary>
        public comboBoxForm()
        {
            InitializeComponent();
            this.BackColor = tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, Name);
            OnResize(null);
        }

        /// <summary>
        /// TextChanged stays detached during the load, so clearing the designer text and writing
        /// the preselected Value set no filter; otherwise the list would shrink to rows starting
        /// with that value. Tables without a Key column get no preselection and show all their
        /// columns.
        /// </summary>
        private void SetData(DataTable dane, string selectedValue)
        {
            kryptonTextBox1.TextChanged -= new EventHandler(kryptonTextBox1_TextChanged); // wyłączam event
            kryptonDataGridView1.DataSource = dane;
            kryptonTextBox1.Text = "";
            if (kryptonDataGridView1.Columns.Contains("Key")) // nie z każdej tabeli musi się dać zrobić drugą COLUMNĘ, np. z tabeli_ust_alarmow nie dostanę KEY
            {
                kryptonDataGridView1.Columns["Key"].Visible = false;
                for (int i = 0; i < kryptonDataGridView1.Rows.Count; i++)
                {
                    if (kryptonDataGridView1.Rows[i].Cells["Key"].Value.ToString() == selectedValue)
                    {
                        // The Value cell is used because a hidden cell cannot be made current;
                        // full-row selection then highlights the whole row.
                        kryptonDataGridView1.CurrentCell = kryptonDataGridView1.Rows[i].Cells["Value"];
                        kryptonTextBox1.Text = kryptonDataGridView1.Rows[i].Cells["Value"].Value.ToString();
                        break;
                    }
                }
            }
                kryptonTextBox1.TextChanged += new EventHandler(kryptonTextBox1_TextChanged); // włączam event
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Both SelectedKey and SelectedValue read the current row, which is null when the filter
        /// leaves no rows.
        /// </summary>
        private string SelectedKey
        {
            get
            {
                if (kryptonDataGridView1.CurrentRow != null)
                    return kryptonDataGridView1.CurrentRow.Cells["Key"].Value.ToString();
                return null;
            }
        }

        private string SelectedValue
        {
            get
            {
                if (kryptonDataGridView1.CurrentRow != null)
                    return kryptonDataGridView1.CurrentRow.Cells["Value"].Value.ToString();
                return null;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Wired to the form's KeyDown event, and KeyPreview is on, so it sees keys before the
        /// focused text box or grid. Escape and Enter only set DialogResult, which closes the modal
        /// form.
        /// </summary>
        private void comboBoxForm_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        this.buttonCancel_Click(null, null);
                        e.Handled = true;
                        e.SuppressKeyPress = false;
                        break;
                    }
                case Keys.Return:
                    {
                        this.buttonOK_Click(null, null);
                        e.Handled = true;
                        e.SuppressKeyPress = false;
                        break;
                    }
                // With no current row Down starts at the first row; otherwise it moves one row and
                // stops at the last without wrapping. SuppressKeyPress keeps the focused grid from
                // moving a second row.
                case Keys.Down:
                    {
                        if (kryptonDataGridView1.CurrentCell == null)
                        {
                            if (kryptonDataGridView1.Rows.Count > 0)
                                kryptonDataGridView1.CurrentCell = kryptonDataGridView1.Rows[0].Cells["Value"];
                        }
                        else if (kryptonDataGridView1.CurrentCell.RowIndex < kryptonDataGridView1.Rows.Count - 1)
                        {
                            kryptonDataGridView1.CurrentCell = kryptonDataGridView1.Rows[kryptonDataGridView1.CurrentCell.RowIndex + 1].Cells["Value"];
                        }
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        break;
                    }
                // Mirrors Down: with no current row it starts at the last row, and it stops at the
                // first.
                case Keys.Up:
                    {
                        if (kryptonDataGridView1.CurrentCell == null)
                        {
                            if (kryptonDataGridView1.Rows.Count > 0)
                                kryptonDataGridView1.CurrentCell = kryptonDataGridView1.Rows[kryptonDataGridView1.Rows.Count - 1].Cells["Value"];
                        }
                        else if (kryptonDataGridView1.CurrentCell.RowIndex > 0)
                        {
                            kryptonDataGridView1.CurrentCell = kryptonDataGridView1.Rows[kryptonDataGridView1.CurrentCell.RowIndex - 1].Cells["Value"];
                        }
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets a prefix LIKE filter on the passed table's DefaultView, which the grid shows; an
        /// empty box removes the filter.
        /// </summary>
        private void kryptonTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(kryptonTextBox1.Text))
            {
                (kryptonDataGridView1.DataSource as DataTable).DefaultView.RowFilter = "";
            }
            else
            {
                (kryptonDataGridView1.DataSource as DataTable).DefaultView.RowFilter = "Value LIKE '" + EscapeLikeValue(kryptonTextBox1.Text) + "%'";
            }
        }

        /// <summary>
        /// Wraps [, ], * and % in brackets so LIKE takes them literally, and doubles a single quote
        /// to keep it inside the quoted literal. For example, a'5% becomes a''5[%], giving Value
        /// LIKE 'a''5[%]%'.
        /// </summary>
        private static string EscapeLikeValue(string tekst)
        {
            StringBuilder filtr = new StringBuilder();
            foreach (char znak in tekst)
            {
                if (znak == '[' || znak == ']' || znak == '*' || znak == '%')
                    filtr.Append('[').Append(znak).Append(']');
                else if (znak == '\'')
                    filtr.Append("''");
                else
                    filtr.Append(znak);
            }
            return filtr.ToString();
        }

        private void comboBoxForm_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        /// <summary>
        /// A double-click on a cell accepts the current row, as OK does.
        /// </summary>
        private void kryptonDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            buttonOK_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, with single full-row selection and no headers. The layout panel
        /// stacks the text box, the grid taking the spare height, and the OK and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonTextBox1 = new KryptonTextBox();
            this.kryptonDataGridView1 = new KryptonDataGridView();
            this.buttonCancel = new KryptonButton();
            this.buttonOK = new KryptonButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonTextBox1, 2);
            this.kryptonTextBox1.Location = new Point(5, 5);
            this.kryptonTextBox1.Margin = new Padding(5);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new Size(392, 33);
            this.kryptonTextBox1.TabIndex = 0;
            this.kryptonTextBox1.Text = "kryptonTextBox1";
            this.kryptonTextBox1.TextChanged += new EventHandler(this.kryptonTextBox1_TextChanged);
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.AllowUserToDeleteRows = false;
            this.kryptonDataGridView1.AllowUserToResizeColumns = false;
            this.kryptonDataGridView1.AllowUserToResizeRows = false;
            this.kryptonDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.kryptonDataGridView1.ColumnHeadersVisible = false;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonDataGridView1, 2);
            this.kryptonDataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.kryptonDataGridView1.GridStyles.Style = DataGridViewStyle.Mixed;
            this.kryptonDataGridView1.GridStyles.StyleBackground = PaletteBackStyle.ControlClient;
            this.kryptonDataGridView1.GridStyles.StyleColumn = GridStyle.Sheet;
            this.kryptonDataGridView1.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.kryptonDataGridView1.GridStyles.StyleRow = GridStyle.Sheet;
            this.kryptonDataGridView1.Location = new Point(5, 48);
            this.kryptonDataGridView1.Margin = new Padding(5);
            this.kryptonDataGridView1.MultiSelect = false;
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.ReadOnly = true;
            this.kryptonDataGridView1.RowHeadersVisible = false;
            this.kryptonDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridView1.Size = new Size(392, 160);
            this.kryptonDataGridView1.TabIndex = 1;
            this.kryptonDataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.kryptonDataGridView1_CellDoubleClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.ButtonStyle = ButtonStyle.Alternate;
            this.buttonCancel.Location = new Point(267, 216);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(132, 45);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Image = EvvoZa.Properties.Resources.close_16;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.AutoSize = true;
            this.buttonOK.ButtonStyle = ButtonStyle.Alternate;
            this.buttonOK.Location = new Point(151, 216);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(110, 45);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Values.Image = EvvoZa.Properties.Resources.ok_16;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.kryptonTextBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonDataGridView1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(402, 264);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // comboBoxForm
            // 
            this.AutoSize = true;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.ClientSize = new Size(402, 264);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.GroupBorderStyle = PaletteBorderStyle.ControlToolTip;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "comboBoxForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "comboBoxForm";
            this.Shown += new EventHandler(this.comboBoxForm_Shown);
            this.KeyDown += new KeyEventHandler(this.comboBoxForm_KeyUp);
            ((ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
