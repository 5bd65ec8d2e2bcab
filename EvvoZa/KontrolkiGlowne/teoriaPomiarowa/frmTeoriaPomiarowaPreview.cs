/*
 * Shows a modal form with two grids of measurement-theory PDF documents: one read from the
 * application database and one from the currently open protocol. The constructor builds the
 * unbound grid columns. Load binds the grids to data from Program.bazaDanych and Program.protokol.
 * The buttons and checkbox clicks write changes through those same objects and then rebind the
 * grid, because the grids are read-only and keep no state of their own. Each per-row action reads
 * the enum type from the hidden COL_Type cell of the current row, so a single selected row is
 * required before anything happens.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.resource;

namespace EvvoZa.KontrolkiGlowne.teoriaPomiarowa
{
    public partial class frmTeoriaPomiarowaPreview : KryptonForm
    {
        #region Metoda tworzaca i wyswietlajaca dialog teorii pomiarowej
        //=============================================================================================
        internal static void ShowAktyPrawnePreview(System.Windows.Forms.Form owner)
        {
            // Uses the parameterless constructor, so the protocol grid's columns are never built
            // on this path.
            frmTeoriaPomiarowaPreview frm = new frmTeoriaPomiarowaPreview();
            // Leaves a 100-pixel margin on the owner's screen; for a 1920x1040 working area the
            // form becomes 1820x940.
            frm.Width = Screen.FromControl(owner).WorkingArea.Width - 100;
            frm.Height = Screen.FromControl(owner).WorkingArea.Height - 100;
            frm.Top = 50;
            frm.Left = 50;
            // Opens the form as a modal dialog, so this call blocks until the user closes the
            // form.
            frm.ShowDialog(owner);
            // A form shown with ShowDialog is only hidden when it closes, not disposed, so it is
            // released here once the dialog returns.
            frm.Dispose();
        }
        #endregion

        #region Konstruktor
        //=============================================================================================
        public frmTeoriaPomiarowaPreview()
        {
            // Must run first, because every statement after it touches controls that
            // InitializeComponent creates.
            InitializeComponent();
            // Passes the whole control tree and the form's Name, so that texts are applied by
            // control name rather than the values set in the designer.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

            //kolory
            tableLayoutPanel2.BackColor = this.pageDataBase.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

            //grid
            PreparDataGridView();

            //monitor 4k
            if (this.DeviceDpi >= 192)
            {
                // A DeviceDpi of 192 or more is 200% scaling or higher (2 x 96), and there the
                // form opens maximized instead of at its designed size.
                this.WindowState = FormWindowState.Maximized;
            }
        }

        //=============================================================================================
        public frmTeoriaPomiarowaPreview(bool showProtocol)
            : this()
        {
            // The chained this() call has already built the database grid before this branch
            // chooses whether the protocol page is used.
            if (showProtocol)
            {
                // Builds the protocol grid columns only on this path, before Load binds data, so
                // the unbound columns exist when the DataSource arrives.
                this.pageProtocol.Visible = true;
                this.kryptonNavigator1.SelectedPage = this.pageProtocol;
                this.PreparDataGridViewProtocol();
            }
            else
            {
                // With the page hidden, the Load handler skips reading protocol data entirely.
                this.pageProtocol.Visible = false;
            }
        }
        #endregion

        #region Preparacja i Wypełnienie DataGridView dane z bazy danych
        //=============================================================================================
        private void PreparDataGridView()
        {
            // Turning off auto-generation means only the columns added below appear, and each one
            // is matched to the data through its DataPropertyName.
            this.gridViewAktyFromDataBase.AutoGenerateColumns = false;
            // Clearing first means a repeated call starts again from column index 0, which the
            // Columns[n] lines below depend on.
            this.gridViewAktyFromDataBase.Columns.Clear();

            //typ okokna wyswietlania
            this.gridViewAktyFromDataBase.Columns.Add("COL_Type", "COL_Type");
            // Holds the document type used as the row key by every button handler; it is hidden
            // but stays readable through its cell value.
            this.gridViewAktyFromDataBase.Columns[0].DataPropertyName = "COL_Type";
            this.gridViewAktyFromDataBase.Columns[0].Visible = false;


            //kolumna z check box do wydruku
            KryptonDataGridViewCheckBoxColumn checkBoxColumn = new KryptonDataGridViewCheckBoxColumn();
            // The Print flag is bound here but shown read-only, because the grid is ReadOnly; the
            // value is toggled in CellContentClick instead.
            checkBoxColumn.DataPropertyName = "COL_Print";
            checkBoxColumn.Name = "COL_Print";
            checkBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.gridViewAktyFromDataBase.Columns.Add(checkBoxColumn);

            //kolumna nazwy tabelki
            this.gridViewAktyFromDataBase.Columns.Add("COL_TableName", "COL_TableName");
            // Index 2 is right only because exactly two columns were added before this one.
            this.gridViewAktyFromDataBase.Columns[2].DataPropertyName = "COL_TableName";
            this.gridViewAktyFromDataBase.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            //kolumna z okreleniem czy dokuemnt jest fabryczny
            this.gridViewAktyFromDataBase.Columns.Add("COL_Fabrical", "COL_Fabrical");
            // Hidden; read only by CellFormatting to choose the lock icon.
            this.gridViewAktyFromDataBase.Columns[3].DataPropertyName = "COL_Fabrical";
            this.gridViewAktyFromDataBase.Columns[3].Visible = false;

            //kolumna ze scierzką pliku z wygenerowanymi 
            this.gridViewAktyFromDataBase.Columns.Add("COL_CustomFile", "COL_CustomFile");
            // Hidden; a non-empty string here makes CellFormatting show the PDF icon, and that
            // check comes before the factory-document check.
            this.gridViewAktyFromDataBase.Columns[4].DataPropertyName = "COL_CustomFile";
            this.gridViewAktyFromDataBase.Columns[4].Visible = false;


            //kolumna z wyswiela z plikiem pdf
            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
            // The name "Image" is looked up by CellFormatting, so renaming this column breaks the
            // icon drawing.
            imageColumn.Name = "Image";
            imageColumn.Width = imageColumn.MinimumWidth = 42;
            imageColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            imageColumn.ReadOnly = true;
            imageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // This column has no DataPropertyName, so its value never comes from the data source
            // and is supplied at paint time by CellFormatting.
            this.gridViewAktyFromDataBase.Columns.Add(imageColumn);


            //event formatowania wyswietlanie danych
            this.gridViewAktyFromDataBase.CellFormatting += gridViewAktyFromDataBase_CellFormatting;

            //upstawienie odowiedniej wysokosci wierszy nagłówka
            this.gridViewAktyFromDataBase.AutoResizeColumnHeadersHeight();
        }

        //=============================================================================================
        private void gridViewAktyFromDataBase_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Guards the cast below.
            if (!(sender is DataGridView))
                return;

            DataGridView gridView = (DataGridView)sender;
            // A RowIndex of -1 is the header row, which has no data cells to read.
            if (e.RowIndex > -1 && e.ColumnIndex == gridView.Columns["Image"].Index)
            {
                //jeżeli wygenerowany przez program
                if (gridView["COL_CustomFile", e.RowIndex].Value is String && !string.IsNullOrEmpty(Convert.ToString(gridView["COL_CustomFile", e.RowIndex].Value)))
                {
                    // A custom file takes precedence: a row with both a custom path and
                    // COL_Fabrical set to true shows the PDF icon, not the lock.
                    e.Value = Zasoby.LoadImage("Other.PDF.png");
                }
                else if (gridView["COL_Fabrical", e.RowIndex].Value is bool && Convert.ToBoolean(gridView["COL_Fabrical", e.RowIndex].Value))
                {
                    e.Value = Zasoby.LoadImage("Other.Lock.png");
                }
                else
                {
                    // Returns a 1x1 bitmap rather than null, so the image cell does not fall back
                    // to its default placeholder picture.
                    e.Value = new Bitmap(1, 1);
                }
            }
        }

        //=============================================================================================
        private void LoadAktyPrawneFromDataBase(TableAndElements typ = TableAndElements.NoTableTyp)
        {
            // Rebinding replaces all rows and resets the current cell; the optional type argument
            // below exists to restore a selection afterwards.
            this.gridViewAktyFromDataBase.DataSource = Program.bazaDanych.teoriaPomiarowa.GetTeoriaPomiarowaFromDataBase();


            // Every call in this form passes no argument, so NoTableTyp skips the search and the
            // grid keeps whatever current cell the rebinding gives it.
            if (typ != TableAndElements.NoTableTyp)
            {
                //wyszukanie indexu okna wyszukania komenty
                for (int i = 0; i < this.gridViewAktyFromDataBase.Rows.Count; i++)
                {
                    if (this.gridViewAktyFromDataBase.Rows[i].Cells["COL_Type"].Value is TableAndElements &&
                        (TableAndElements)this.gridViewAktyFromDataBase.Rows[i].Cells["AKTk_1_ID"].Value == typ)
                    {
                        // Uses the first displayed column, because setting CurrentCell to a cell
                        // in a hidden column throws InvalidOperationException.
                        this.gridViewAktyFromDataBase.CurrentCell = this.gridViewAktyFromDataBase[this.gridViewAktyFromDataBase.FirstDisplayedCell.ColumnIndex, i];
                        break;
                    }
                }
            }
        }
        #endregion

        #region Operacje na tabeli z bazy danych
        //=============================================================================================
        private void buttonUseCustomDocumentToDataBase_Click(object sender, EventArgs e)
        {
            // The designer wires this handler to buttonUseFabricalDocument (the lock icon). It
            // removes the custom document, so the row goes back to the factory one.
            if (this.gridViewAktyFromDataBase.SelectedRows.Count == 1 && Enum.IsDefined(typeof(TableAndElements), this.gridViewAktyFromDataBase["COL_Type", this.gridViewAktyFromDataBase.CurrentCell.RowIndex].Value))
            {
                TableAndElements typ = (TableAndElements)this.gridViewAktyFromDataBase["COL_Type", this.gridViewAktyFromDataBase.CurrentCell.RowIndex].Value;

                // After this, COL_CustomFile should be empty on reload, which switches the row's
                // icon in CellFormatting.
                Program.bazaDanych.teoriaPomiarowa.DeleteTeoriaCustom(typ);

                this.LoadAktyPrawneFromDataBase();
            }
        }

        //=============================================================================================
        private void buttonUseFabricaldocumentDataBase_Click(object sender, EventArgs e)
        {
            if (this.gridViewAktyFromDataBase.SelectedRows.Count == 1)
            {
                // The type is checked before the file dialog opens, so no dialog appears for a row
                // without a valid type.
                if (Enum.IsDefined(typeof(TableAndElements), this.gridViewAktyFromDataBase["COL_Type", this.gridViewAktyFromDataBase.CurrentCell.RowIndex].Value))
                {
                    TableAndElements typ = (TableAndElements)this.gridViewAktyFromDataBase["COL_Type", this.gridViewAktyFromDataBase.CurrentCell.RowIndex].Value;

                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = "PDF file|*.pdf";
                    openFileDialog.CheckFileExists = true;
                    openFileDialog.CheckPathExists = true;
                    openFileDialog.Multiselect = false;

                    // Cancelling the dialog leaves the database and the grid unchanged.
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        Program.bazaDanych.teoriaPomiarowa.SetTeoriaCustom(typ, openFileDialog.FileName);
                        this.LoadAktyPrawneFromDataBase();
                    }
                }
            }
        }

        //=============================================================================================
        private void buttonOpenDocumentFromDataBase_Click(object sender, EventArgs e)
        {
            if (this.gridViewAktyFromDataBase.SelectedRows.Count == 1 && Enum.IsDefined(typeof(TableAndElements), this.gridViewAktyFromDataBase["COL_Type", this.gridViewAktyFromDataBase.CurrentCell.RowIndex].Value))
            {
                TableAndElements typ = (TableAndElements)this.gridViewAktyFromDataBase["COL_Type", this.gridViewAktyFromDataBase.CurrentCell.RowIndex].Value;

                // Asks the database for the path of the selected type's document. The file is
                // opened only if that path is non-empty and the file exists, so nothing happens
                // silently otherwise.
                string path = Program.bazaDanych.teoriaPomiarowa.GetTeriaPomiarowaPlikPath(typ);

                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    // Hands the document path to Process.Start, which opens it with its associated
                    // viewer when shell execution is on.
                    Process p = new Process();
                    p.StartInfo.FileName = path;
                    p.Start();
                }
            }
        }

        //=============================================================================================
        private void gridViewAktyFromDataBase_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView gridView = this.gridViewAktyFromDataBase;
            // Acts only on the Print column, and only when the row's type is a boxed int and the
            // Print value is a bool; other clicks are ignored.
            if (gridView.Columns[e.ColumnIndex].Name == "COL_Print" && gridView.Rows[e.RowIndex].Cells["COL_Type"].Value is int && gridView.Rows[e.RowIndex].Cells["COL_Print"].Value is bool)
            {
                // Holds the value before the click. The grid is read-only, so the checkbox has not
                // changed, and the new state is stored as its negation.
                bool print = (bool)gridView.Rows[e.RowIndex].Cells["COL_Print"].Value;

                Program.bazaDanych.teoriaPomiarowa.SetPrint((TableAndElements)gridView.Rows[e.RowIndex].Cells["COL_Type"].Value, !print);

                // Rebinding reloads the flag from the database, which is the only place the toggle
                // actually takes effect.
                gridView.DataSource = Program.bazaDanych.teoriaPomiarowa.GetTeoriaPomiarowaFromDataBase();

                // Rebinding resets the current cell, so this puts it back on the clicked row and
                // column, assuming the row order stays the same.
                gridView.CurrentCell = gridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
        }
        #endregion

        #region Preparacja i Wypełnienie DataGridView z progotokołu
        //=============================================================================================
        private void PreparDataGridViewProtocol()
        {
            // Mirrors the database grid's setup, but the fourth column is COL_Exists instead of
            // the factory and custom-file pair.
            this.gridViewAktyFromProtocol.AutoGenerateColumns = false;
            this.gridViewAktyFromProtocol.Columns.Clear();

            //typ okokna wyswietlania
            this.gridViewAktyFromProtocol.Columns.Add("COL_Type", "COL_Type");
            this.gridViewAktyFromProtocol.Columns[0].DataPropertyName = "COL_Type";
            this.gridViewAktyFromProtocol.Columns[0].Visible = false;


            //kolumna z check box do wydruku
            KryptonDataGridViewCheckBoxColumn checkBoxColumn = new KryptonDataGridViewCheckBoxColumn();
            checkBoxColumn.DataPropertyName = "COL_Print";
            checkBoxColumn.Name = "COL_Print";
            checkBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.gridViewAktyFromProtocol.Columns.Add(checkBoxColumn);

            //kolumna nazwy tabelki
            this.gridViewAktyFromProtocol.Columns.Add("COL_TableName", "COL_TableName");
            this.gridViewAktyFromProtocol.Columns[2].DataPropertyName = "COL_TableName";
            this.gridViewAktyFromProtocol.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            //kolumna z okreleniem czy dokuemnt jest w prtokole
            this.gridViewAktyFromProtocol.Columns.Add("COL_Exists", "COL_Exists");
            // Hidden; only the icon formatting for this grid reads it.
            this.gridViewAktyFromProtocol.Columns[3].DataPropertyName = "COL_Exists";
            this.gridViewAktyFromProtocol.Columns[3].Visible = false;


            //kolumna z wyswiela z plikiem pdf
            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
            imageColumn.Name = "Image";
            imageColumn.Width = imageColumn.MinimumWidth = 42;
            imageColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            imageColumn.ReadOnly = true;
            imageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.gridViewAktyFromProtocol.Columns.Add(imageColumn);


            //event formatowania wyswietlanie danych
            this.gridViewAktyFromProtocol.CellFormatting += gridViewAktyFromProtocole_CellFormatting;

            //upstawienie odowiedniej wysokosci wierszy nagłówka
            this.gridViewAktyFromProtocol.AutoResizeColumnHeadersHeight();
        }

        //=============================================================================================
        private void gridViewAktyFromProtocole_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!(sender is DataGridView))
                return;

            DataGridView gridView = (DataGridView)sender;
            if (e.RowIndex > -1 && e.ColumnIndex == gridView.Columns["Image"].Index)
            {
                //jeżeli dokument istnieje w protokole
                if (gridView["COL_Exists", e.RowIndex].Value is bool && Convert.ToBoolean(gridView["COL_Exists", e.RowIndex].Value))
                {
                    // A protocol row gets only one of two pictures: the PDF icon when COL_Exists
                    // is true, otherwise the blank bitmap.
                    e.Value = Zasoby.LoadImage("Other.PDF.png");
                }
                else
                {
                    e.Value = new Bitmap(1, 1);
                }
            }
        }

        //=============================================================================================
        private void LoadAktyPrawneFromProtocol(TableAndElements typ = TableAndElements.NoTableTyp)
        {
            // The rows come from the open protocol's resources, not the database, so this grid
            // shows what that protocol itself contains.
            this.gridViewAktyFromProtocol.DataSource = Program.protokol.Zasoby.GetTeoriaPomiarowaSummary();


            if (typ != TableAndElements.NoTableTyp)
            {
                //wyszukanie indexu okna wyszukania komenty
                for (int i = 0; i < this.gridViewAktyFromProtocol.Rows.Count; i++)
                {
                    // Compares as int on both sides, so the type stored as a boxed int matches the
                    // enum argument.
                    if (this.gridViewAktyFromProtocol.Rows[i].Cells["COL_Type"].Value is int &&
                        (int)this.gridViewAktyFromProtocol.Rows[i].Cells["COL_Type"].Value == (int)typ)
                    {
                        this.gridViewAktyFromProtocol.CurrentCell = this.gridViewAktyFromProtocol[this.gridViewAktyFromProtocol.FirstDisplayedCell.ColumnIndex, i];
                        break;
                    }
                }
            }
        }

        //=============================================================================================
        #endregion

        #region Operacje na tabeli z protokołu
        //===================================================================================================
        private void buttonLoadDefaultToProtocol_Click(object sender, EventArgs e)
        {
            // Resets the selected protocol entry to the document the database currently gives for
            // that type.
            if (this.gridViewAktyFromProtocol.SelectedRows.Count == 1 && Enum.IsDefined(typeof(TableAndElements), this.gridViewAktyFromProtocol["COL_Type", this.gridViewAktyFromProtocol.CurrentCell.RowIndex].Value))
            {
                TableAndElements typ = (TableAndElements)this.gridViewAktyFromProtocol["COL_Type", this.gridViewAktyFromProtocol.CurrentCell.RowIndex].Value;

                // Deletes before inserting, so the insert never meets an entry that is already
                // there. If the database path below is empty, the entry stays deleted.
                Program.protokol.Zasoby.DeleteTeoriaPomiarowa(typ);

                String oryginal = Program.bazaDanych.teoriaPomiarowa.GetTeriaPomiarowaPlikPath(typ);
                if (!String.IsNullOrEmpty(oryginal))
                {
                    Program.protokol.Zasoby.InsertTeoriaPomiarowa(typ, oryginal);
                }

                this.LoadAktyPrawneFromProtocol();
            }
        }

        //===================================================================================================
        private void buttonAddToProtocol_Click(object sender, EventArgs e)
        {
            // Attaches a PDF file chosen by the user to the open protocol under the selected type.
            if (this.gridViewAktyFromProtocol.SelectedRows.Count == 1 && Enum.IsDefined(typeof(TableAndElements), this.gridViewAktyFromProtocol["COL_Type", this.gridViewAktyFromProtocol.CurrentCell.RowIndex].Value))
            {
                TableAndElements typ = (TableAndElements)this.gridViewAktyFromProtocol["COL_Type", this.gridViewAktyFromProtocol.CurrentCell.RowIndex].Value;

                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "PDF file|*.pdf";
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                openFileDialog.Multiselect = false;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Stores the chosen file under this type in the open protocol.
                    Program.protokol.Zasoby.InsertTeoriaPomiarowa(typ, openFileDialog.FileName);
                    this.LoadAktyPrawneFromProtocol();
                }
            }
        }

        //===================================================================================================
        private void buttonDeleteFromProtocol_Click(object sender, EventArgs e)
        {
            // Removes the selected type's document from the protocol; the row then shows the blank
            // icon if COL_Exists comes back false.
            if (this.gridViewAktyFromProtocol.SelectedRows.Count == 1 && Enum.IsDefined(typeof(TableAndElements), this.gridViewAktyFromProtocol["COL_Type", this.gridViewAktyFromProtocol.CurrentCell.RowIndex].Value))
            {
                TableAndElements typ = (TableAndElements)this.gridViewAktyFromProtocol["COL_Type", this.gridViewAktyFromProtocol.CurrentCell.RowIndex].Value;

                Program.protokol.Zasoby.DeleteTeoriaPomiarowa(typ);

                this.LoadAktyPrawneFromProtocol();
            }
        }

        //===================================================================================================
        private void buttonLoadDefault_Click(object sender, EventArgs e)
        {
            // Needs no selected row; it acts on the protocol as a whole and then rebinds.
            Program.protokol.Zasoby.CopyDefaultTeoriaPmiarowa();
            this.LoadAktyPrawneFromProtocol();
        }


        //===================================================================================================
        private void buttonOpenFromProtocol_Click(object sender, EventArgs e)
        {
            // The protocol document is written out to the temp folder first, because the viewer
            // needs a real file on disk.
            if (this.gridViewAktyFromProtocol.SelectedRows.Count == 1 && Enum.IsDefined(typeof(TableAndElements), this.gridViewAktyFromProtocol["COL_Type", this.gridViewAktyFromProtocol.CurrentCell.RowIndex].Value))
            {
                TableAndElements typ = (TableAndElements)this.gridViewAktyFromProtocol["COL_Type", this.gridViewAktyFromProtocol.CurrentCell.RowIndex].Value;

                // Opening is skipped when the extract returns an empty path or no file exists at
                // the returned path.
                String path = Program.protokol.Zasoby.TeoriaPomiarowaExtract(typ, Path.GetTempPath());

                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    Process p = new Process();
                    p.StartInfo.FileName = path;
                    p.Start();
                }
            }
        }

        //===================================================================================================
        private void gridViewAktyFromProtocol_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView gridView = this.gridViewAktyFromProtocol;
            // Same toggle pattern as the database grid, but the flag is written to the protocol
            // settings instead of the database.
            if (gridView.Columns[e.ColumnIndex].Name == "COL_Print" && gridView.Rows[e.RowIndex].Cells["COL_Type"].Value is int && gridView.Rows[e.RowIndex].Cells["COL_Print"].Value is bool)
            {
                bool print = (bool)gridView.Rows[e.RowIndex].Cells["COL_Print"].Value;
                TableAndElements typ = (TableAndElements)gridView.Rows[e.RowIndex].Cells["COL_Type"].Value;

                // The key comes from the database object while the value goes to the protocol, and
                // the value is stored as the text "True" or "False".
                Program.protokol.ustawienia.SetValue(Program.bazaDanych.teoriaPomiarowa.GetPrintKeyDictionary(typ), (!print).ToString());

                // Rebinding reads the summary again, which is expected to pick up the flag just
                // written.
                gridView.DataSource = Program.protokol.Zasoby.GetTeoriaPomiarowaSummary();

                gridView.CurrentCell = gridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
        }
        #endregion

        #region Ogólne
        //=============================================================================================
        private void frmAktyPrawnePreview_Load(object sender, EventArgs e)
        {
            // The database grid is always filled, whichever constructor was used.
            this.LoadAktyPrawneFromDataBase();

            // Protocol data is read only when the protocol page is visible; its Visible value is
            // set only by the bool constructor.
            if (this.pageProtocol.Visible)
            {
                this.LoadAktyPrawneFromProtocol();
            }
        }
        #endregion
    }
}
