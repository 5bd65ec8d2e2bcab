/*
 * Shows the meters from the active data source in a grid under a ribbon, either as a browser with
 * add, edit and delete, or as a modal picker whose selected rows WybierzMiernik turns into
 * miernikTyp objects. Each load (construction, a change of search text, a source switch, or the
 * reload after add, edit or delete) binds a DataTable from Program.bazaDanych.Zasoby.DajMierniki.
 * It then overwrites certificate cells that are neither an image nor a PDF with the PDF_64
 * resource image, and rebuilds cacheImages so that entry i holds the PDF preview, or null, for
 * grid row i. CellFormatting shows those previews, and CellPainting flags past calibration dates
 * and masks the PIN column. The edit group is visible only while the EvvoZa source is active.
 */
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.Enums;
using EvvoZa.Helpers;
using EvvoZa.KontrolkiGlowne;
using EvvoZa.Pomocnicze;
using EvvoZa.Properties;
using EvvoZa.resource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    public class frmMierniki : KryptonForm
    {
        #region [ PUBLIC ]
        /// <summary>
        /// Opens the form as a plain browser, 50 px narrower and 200 px shorter than the main
        /// window. It sets trybWyboru to false, which hides the select group, and disposes the form
        /// once the modal dialog returns.
        /// </summary>
        public static void OtworzOknoMierniki()
        {
            frmMierniki frm = new frmMierniki() { trybWyboru = false };
            frm.Width = Program.mainForm.Width - 50;
            frm.Height = Program.mainForm.Height - 200;
            _ = frm.ShowDialog(Program.mainForm);
            frm.Dispose();
        }
        #endregion

        #region [ INTERNAL ]
        /// <summary>
        /// Opens the form in pick mode and returns true only when the dialog ends with OK. The list
        /// is always created, so it is empty, not null, when the user cancels. On OK there is one
        /// entry per selected row, with producer, name, serial number and an optional certificate.
        /// </summary>
        internal static bool WybierzMiernik(out List<miernikTyp> mierniki)
        {
            frmMierniki frm = new frmMierniki();
            { frm.trybWyboru = true; }
            frm.Width = Program.mainForm.Width - 200;
            frm.Height = Program.mainForm.Height - 400;
            bool result = false;
            mierniki = new List<miernikTyp>();
            if (frm.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                for (int i = 0; i < frm.dataGridView1.SelectedRows.Count; i++)
                {
                    mierniki.Add(new frmMierniki.miernikTyp());
                    mierniki[mierniki.Count - 1].producent = frm.dataGridView1.SelectedRows[i].Cells["MIE_Producent"].Value.ToString();
                    mierniki[mierniki.Count - 1].nazwa = frm.dataGridView1.SelectedRows[i].Cells["MIE_Nazwa"].Value.ToString();
                    mierniki[mierniki.Count - 1].sn = frm.dataGridView1.SelectedRows[i].Cells["MIE_SN"].Value.ToString();
                    // A DBNull certificate cell skips the block below, so swiadectwo stays null
                    // for that meter.
                    object temp = frm.dataGridView1.SelectedRows[i].Cells["MIE_CalibrationDocument"].Value;
                    if (temp != DBNull.Value)
                    {
                        // The loaded grid holds the PDF_64 resource bytes wherever
                        // DecideAboutCalibrationCertificateImage replaced an unusable value.
                        // Comparing against the same bytes tells real document data apart from
                        // that marker.
                        byte[] logoTelbetor = Helper.ImageToByteArray(Zasoby.LoadImage(@"Other.PDF_64.png"));
                        byte[] source = temp as byte[];
                        // Bytes that differ from the marker are taken from the cell as they are.
                        // Bytes equal to the marker trigger a fetch from the data store by the
                        // MIEk_1_ID value of the grid's current row.
                        if (!source.SequenceEqual(logoTelbetor))
                        {
                            mierniki[mierniki.Count - 1].swiadectwo = (byte[])frm.dataGridView1.SelectedRows[i].Cells["MIE_CalibrationDocument"].Value;
                        }
                        else
                        {
                            mierniki[mierniki.Count - 1].swiadectwo = Program.bazaDanych.Zasoby.GetCertificateCalibrationImageById(Convert.ToInt64($@"{frm.dataGridView1.CurrentRow.Cells["MIEk_1_ID"].Value}"));
                        }
                    }

                    // The null-conditional yields null when there is no certificate, and a lifted
                    // comparison with null is false, so a null stays null. A non-null array of 256
                    // bytes or fewer is discarded. For example, 200 bytes become null, while 257
                    // bytes are kept.
                    if (mierniki[mierniki.Count - 1].swiadectwo?.Length <= 256)
                    {
                        mierniki[mierniki.Count - 1].swiadectwo = null;
                    }
                }
                result = true;
            }
            frm.Dispose();
            return result;
        }
        #endregion

        #region [ PRIVATE ]
        /// <summary>
        /// Preview cache kept parallel to the grid rows: entry i belongs to row i and is null when
        /// that row's certificate is not a valid PDF. RecreatePreviews, ShouldCreatePreview and the
        /// delete handler keep it in step, and CellFormatting reads it.
        /// </summary>
        private List<Image> cacheImages = new List<Image>();
        /// <summary>
        /// Icon drawn over past calibration dates in CellPainting. The null check there skips
        /// drawing if it could not be loaded.
        /// </summary>
        private Image warning16;
        private bool _trybWyboru = false;
        /// <summary>
        /// Write-only switch between browse and pick mode. Setting it also shows or hides the
        /// select group on the ribbon.
        /// </summary>
        public bool trybWyboru { set { _trybWyboru = value; groupSelect.Visible = _trybWyboru; } }
        /// <summary>
        /// Add/edit dialog, shared by both handlers. A new instance is created per click and
        /// disposed when that handler finishes.
        /// </summary>
        private frmDodajMiernik frmDodajMiernik;

        private System.ComponentModel.IContainer components = null;
        private KryptonDataGridView dataGridView1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon KryptonRibbon;
        private KryptonRibbonTab tabMain;
        private KryptonRibbonGroup groupSelect;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton buttonSelect;
        private KryptonRibbonGroup groupFind;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private KryptonRibbonGroupLabel labelFind;
        private KryptonRibbonGroupTextBox textBox1;
        private KryptonRibbonGroup groupEdit;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton ribbonButtonDodajMiernik;
        private KryptonRibbonGroupButton ribbonButtonEdytujMiernik;
        private KryptonRibbonGroupButton ribbonButtonUsunMiernik;
        private ButtonSpecAny lblSourceData;
        private ButtonSpecAny btnPE6;
        private ButtonSpecAny btnPE5;
        private ButtonSpecAny btnFoton3;
        private ButtonSpecAny buttonClearFiltr;

        /// <summary>
        /// The steps run in a set order: controls are built, texts are loaded, the table is
        /// fetched, the source buttons are synced, and the grid is bound. Only then can the
        /// certificate cells be normalised and previews built, because both walk the bound rows.
        /// </summary>
        public frmMierniki()
        {
            // Subscribed before InitializeComponent, so the cleanup handler is attached whatever
            // happens later in the constructor.
            Disposed += FrmMierniki_Disposed;

            InitializeComponent();
            warning16 = Zasoby.LoadImage(@"Other.remark1_16.png");
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // With automatic columns off, the grid shows only the columns that exist or are added
            // from the MIERNIKI settings.
            this.dataGridView1.AutoGenerateColumns = false;
            DataTable dtMierniki = Program.bazaDanych.Zasoby.DajMierniki("");
            setControlsFromSource();
            this.dataGridView1.DataSource = dtMierniki;
            lblSourceData.Text = Program.interfaceLang.ReadString("Other", "lblSourceData", "lblSourceData");
            DataGridView dg = this.dataGridView1;
            // The grid is passed by ref as a plain DataGridView, together with the MIERNIKI key
            // and the form name.
            Program.bazaDanych.WczytajKolumny(ref dg, "MIERNIKI", this.Name);
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                DecideAboutCalibrationCertificateImage(i);

            RecreatePreviews();
            // The clear button of the search box is wired here rather than in InitializeComponent.
            buttonClearFiltr.Click += buttonClearFiltr_Click;
        }

        /// <summary>
        /// Releases the grid and the preview cache, then pumps pending messages and forces a
        /// garbage collection with finalisers, so the preview images can be reclaimed as soon as
        /// the form goes.
        /// </summary>
        private void FrmMierniki_Disposed(object sender, EventArgs e)
        {
            dataGridView1.Dispose();
            dataGridView1 = null;
            cacheImages.Clear();
            cacheImages = null;
            Application.DoEvents();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Rebuilds the whole cache in row order by appending one entry per row (id defaults to
        /// -1). The cache length therefore equals the row count afterwards.
        /// </summary>
        private void RecreatePreviews()
        {
            cacheImages.Clear();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                byte[] source = dataGridView1["MIE_CalibrationDocument", i].Value as byte[];
                ShouldCreatePreview(source);
            }
        }

        /// <summary>
        /// A valid PDF is written to a temporary file, rendered into a thumbnail sized for the
        /// attachment gallery, and the file is deleted. Any other data yields a null entry. With id
        /// -1 the entry is appended; with id of 0 or more and replace set, entry id is overwritten;
        /// otherwise the entry is inserted at id, shifting later entries.
        /// </summary>
        private void ShouldCreatePreview(byte[] data, int id = -1, bool replace = false)
        {
            if (Helper.IsValidPdf(data))
            {
                string tempFile = Helper.ExtractAttachmentFromFile(data);
                Image preview = Helper.CreatePdfPreview(tempFile, 72, frmAttachmentGallery.ThumbnailWidth, frmAttachmentGallery.ThumbnailHeight);
                if (id == -1)
                {
                    cacheImages.Add(preview);
                }
                else if ((id > -1) & replace)
                {
                    cacheImages[id] = preview;
                }
                else
                {
                    cacheImages.Insert(id, preview);
                }
                File.Delete(tempFile);
            }
            else
            {
                if (id == -1)
                {
                    cacheImages.Add(null);
                }
                else if ((id > -1) & replace)
                {
                    cacheImages[id] = null;
                }
                else
                {
                    cacheImages.Insert(id, null);
                }
            }
        }

        /// <summary>
        /// Clears the filter and adds any table columns the grid lacks, using the stored column
        /// settings.
        /// </summary>
        private void buttonClearFiltr_Click(object sender, EventArgs e)
        {
            textBox1.Text = "";
            WczytajKolumny();
        }

        /// <summary>
        /// Adds one text column per table column the grid does not have yet, using the "MIERNIKI"
        /// settings: visibility defaults to hidden and width to unset (-1).
        /// </summary>
        private void WczytajKolumny()
        {
            DataTable dtKolumny = (DataTable)dataGridView1.DataSource;
            for (int i = 0; i < dtKolumny.Columns.Count; i++)
            {
                if (dataGridView1.Columns.Contains(dtKolumny.Columns[i].ColumnName))
                    continue;
                bool visible = (Program.bazaDanych.defaultSetting.ReadSubSectionStringExactValue("MIERNIKI", "kolumny", dtKolumny.Columns[i].ColumnName, "visible", "False") == "True");
                int width;
                int.TryParse(Program.bazaDanych.defaultSetting.ReadSubSectionStringExactValue("MIERNIKI", "kolumny", dtKolumny.Columns[i].ColumnName, "width", "-1"), out width);
                DataGridViewColumn dgvTC = new DataGridViewTextBoxColumn();
                if (width > -1)
                {
                    // Stored widths are scaled by three. For example, a stored 40 gives a 120 px
                    // column, while the -1 default, or a value that fails to parse into 0, leaves
                    // the grid's default width unchanged.
                    dgvTC.Width = width * 3;
                }
                dgvTC.Name = dtKolumny.Columns[i].ColumnName;
                dgvTC.DataPropertyName = dtKolumny.Columns[i].ColumnName;
                dgvTC.Visible = visible;
                dgvTC.HeaderText = Program.interfaceLang.ReadString(this.Name, dgvTC.Name, dgvTC.Name);
                dataGridView1.Columns.Add(dgvTC);
            }
        }

        /// <summary>
        /// Shows the cached preview instead of the raw value in the column at index 6. Rows beyond
        /// the cache, and null entries, keep their normal value.
        /// </summary>
        private void DataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex > -1 && e.RowIndex < cacheImages.Count && e.ColumnIndex == 6)
            {
                Image img = cacheImages[e.RowIndex];
                if (img != null)
                {
                    e.Value = img;
                }
            }
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The date cell is painted first; calibration dates earlier than today then get a
            // warning icon over it, placed 2 px from the cell's right edge and centred vertically.
            // For example, a 22 px cell with a 16 px icon gives a top offset of 3. Setting Handled
            // here skips the rest of this handler for the date column.
            if (dataGridView1.Columns[e.ColumnIndex].Name == "MIE_DateCalibration" && e.Value is DateTime epidate)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                if (DateTime.Now.Date > epidate.Date && warning16 != null)
                {
                    Rectangle warningCellBounds = new Rectangle();
                    warningCellBounds.Width = warning16.Width;
                    warningCellBounds.Height = warning16.Height;
                    warningCellBounds.X = e.CellBounds.X + e.CellBounds.Width - warning16.Width - 2;
                    warningCellBounds.Y = e.CellBounds.Y + (e.CellBounds.Height - warning16.Height) / 2;

                    e.Graphics.DrawImage(warning16, warningCellBounds);
                }
                e.Handled = true;
            }

            if (e.Handled)
                return;

            string columnname = dataGridView1.Columns[e.ColumnIndex].Name;

            // The PIN is never drawn as text. A non-empty value is painted as three dots in the
            // fore colour that matches the selection state. An empty value gets only the
            // background, and Handled stays false so the grid paints the cell normally.
            if (columnname == "MIE_PIN")
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                e.PaintBackground(e.CellBounds, (((int)e.State & (int)DataGridViewElementStates.Selected) > 0) ? true : false);
                if (e.Value.ToString().Length > 0)
                {
                    Brush sb = new SolidBrush(e.CellStyle.ForeColor);
                    if (((int)e.State & (int)DataGridViewElementStates.Selected) > 0)
                    {
                        sb = new SolidBrush(e.CellStyle.SelectionForeColor);
                    }
                    StringFormat sf = new StringFormat();
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString("●●●", e.CellStyle.Font, sb, e.CellBounds, sf);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// przeszukiwanie miernikow w bazie
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke queries the data source again with the filter text, rebinds the
            // grid and rebuilds the previews for its rows. The current cell moves to the first
            // displayed cell, or is cleared when no rows match.
            dataGridView1.DataSource = Program.bazaDanych.Zasoby.DajMierniki(textBox1.Text);
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                DecideAboutCalibrationCertificateImage(i);
            RecreatePreviews();
            // Refreshes the source buttons and edit group after every reload, because the data
            // store decides the active source.
            setControlsFromSource();
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell;
            }
            else
            {
                dataGridView1.CurrentCell = null;
            }
        }

        /// <summary>
        /// Opens the editor in add mode. When the store accepts the new meter, it clears the
        /// filter, reloads everything and moves the current cell to the first row whose producer,
        /// name and serial number match the entered values.
        /// </summary>
        private void ribbonButtonDodajMiernik_Click(object sender, EventArgs e)
        {
            frmDodajMiernik = new frmDodajMiernik();
            frmDodajMiernik.trybEdit = false;
            frmDodajMiernik.SetButton(Program.interfaceLang.ReadString(this.Name, "DodajMiernik", "DodajMienrik"), ribbonButtonDodajMiernik.ImageLarge,
                Program.interfaceLang.ReadString(this.Name, "DodajMiernikTytul", "DodajMiernikTytul"));

            if (frmDodajMiernik.ShowDialog(this) == DialogResult.OK)
            {
                if (Program.bazaDanych.Zasoby.DodajMiernik(frmDodajMiernik.producent,
                    frmDodajMiernik.nazwa, frmDodajMiernik.SN, frmDodajMiernik.PIN, frmDodajMiernik.GetDataWzorcowania(), frmDodajMiernik.swiadectwo))
                {
                    textBox1.Text = "";
                    ShouldCreatePreview(frmDodajMiernik.swiadectwo);
                    // The explicit call makes sure the reload happens even when the search box was
                    // already empty.
                    textBox1_TextChanged(sender, e);
                    // The current cell goes to the first matching row, so if several rows share
                    // producer, name and serial number, the earliest one wins.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        DecideAboutCalibrationCertificateImage(i);
                        if (dataGridView1.Rows[i].Cells["MIE_Producent"].Value.ToString() == frmDodajMiernik.producent &&
                            dataGridView1.Rows[i].Cells["MIE_Nazwa"].Value.ToString() == frmDodajMiernik.nazwa &&
                            dataGridView1.Rows[i].Cells["MIE_SN"].Value.ToString() == frmDodajMiernik.SN)
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["MIE_Producent"];
                            break;
                        }
                    }
                }
            }
            frmDodajMiernik.Dispose();
        }

        /// <summary>
        /// Editing is only possible when the data source is EvvoZa. The other sources are
        /// read-only here, and their groupEdit is hidden.
        /// </summary>
        private void ribbonButtonEdytujMiernik_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                switch (Program.bazaDanych.Zasoby.GetCurrentSource())
                {
                    case ProgramDataSource.EvvoZa:
                        {
                            // The editor is filled from the current row. A calibration date that
                            // is not a DateTime is passed as DateTime.MinValue.
                            frmDodajMiernik = new frmDodajMiernik();
                            frmDodajMiernik.producent = dataGridView1.CurrentRow.Cells["MIE_Producent"].Value.ToString();
                            frmDodajMiernik.nazwa = dataGridView1.CurrentRow.Cells["MIE_Nazwa"].Value.ToString();
                            frmDodajMiernik.SN = dataGridView1.CurrentRow.Cells["MIE_SN"].Value.ToString();
                            frmDodajMiernik.PIN = dataGridView1.CurrentRow.Cells["MIE_PIN"].Value.ToString();
                            frmDodajMiernik.ID = dataGridView1.CurrentRow.Cells["MIEk_1_ID"].Value.ToString();
                            if (dataGridView1.CurrentRow.Cells["MIE_DateCalibration"].Value is DateTime epidate)
                            {
                                frmDodajMiernik.SetDataWzorcowania(epidate);
                            }
                            else
                            {
                                frmDodajMiernik.SetDataWzorcowania(DateTime.MinValue);
                            }
                            try
                            {
                                // The certificate handed to the editor depends on the cell: a
                                // valid PDF is passed as is, an image longer than 256 bytes is
                                // fetched again by id from the data store, and anything else
                                // becomes the PDF_64 resource bytes. A failure here is logged, and
                                // the editor still opens without a certificate.
                                if (dataGridView1.CurrentRow.Cells["MIE_CalibrationDocument"].Value is byte[] swiadectwo)
                                {
                                    if (Helper.IsValidPdf(swiadectwo))
                                    {
                                        frmDodajMiernik.swiadectwo = swiadectwo;
                                    }
                                    else if (swiadectwo.Length > 256 && Helper.IsValidImage(swiadectwo))
                                    {
                                        frmDodajMiernik.swiadectwo = Program.bazaDanych.Zasoby.GetCertificateCalibrationImageById(Convert.ToInt64($@"{dataGridView1.CurrentRow.Cells["MIEk_1_ID"].Value}"));
                                    }
                                    else
                                    {
                                        frmDodajMiernik.swiadectwo = Helper.ImageToByteArray(Zasoby.LoadImage(@"Other.PDF_64.png"));
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.WriteError("Świadectwo miernika jest uszkodzone:" + ex.Message, true);
                            }
                            frmDodajMiernik.trybEdit = true;
                            frmDodajMiernik.SetButton(Program.interfaceLang.ReadString(this.Name, "EdytujMiernik", "EdytujMiernik"), ribbonButtonEdytujMiernik.ImageLarge,
                                Program.interfaceLang.ReadString(this.Name, "EdytujMiernikTytul", "EdytujMiernikTytul"));
                            if (frmDodajMiernik.ShowDialog(this) == DialogResult.OK)
                            {

                                // A non-null FilePath from the editor takes precedence over
                                // swiadectwo as the document saved to the store.
                                byte[] document = frmDodajMiernik.FilePath != null ? frmDodajMiernik.FilePath : frmDodajMiernik.swiadectwo;
                                if (Program.bazaDanych.Zasoby.EdytujMiernik(frmDodajMiernik.ID, frmDodajMiernik.producent,
                                   frmDodajMiernik.nazwa, frmDodajMiernik.SN, frmDodajMiernik.PIN, frmDodajMiernik.GetDataWzorcowania(), document))
                                {
                                    // Replaces the current row's cache entry in place, before the
                                    // reload below rebuilds the cache from the new table.
                                    ShouldCreatePreview(frmDodajMiernik.swiadectwo, dataGridView1.CurrentRow.Index, true);
                                    textBox1.Text = "";
                                    textBox1_TextChanged(sender, e);
                                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                                    {
                                        DecideAboutCalibrationCertificateImage(i);
                                        if (dataGridView1.Rows[i].Cells["MIE_Producent"].Value.ToString() == frmDodajMiernik.producent &&
                                            dataGridView1.Rows[i].Cells["MIE_Nazwa"].Value.ToString() == frmDodajMiernik.nazwa &&
                                            dataGridView1.Rows[i].Cells["MIE_SN"].Value.ToString() == frmDodajMiernik.SN)
                                        {
                                            dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["MIE_Producent"];
                                            break;
                                        }
                                    }
                                }
                            }
                            frmDodajMiernik.Dispose();
                            break;
                        }
                    // The other sources fall through without action, matching the hidden edit
                    // group.
                    case ProgramDataSource.TelbetorPE5:
                    case ProgramDataSource.Foton3:
                        break;
                }
            }
        }

        /// <summary>
        /// Writes into the cell only when its value is neither a valid image nor a valid PDF,
        /// including null or DBNull. Such cells get the PDF_64 resource bytes, which WybierzMiernik
        /// later recognises by comparing bytes.
        /// </summary>
        private void DecideAboutCalibrationCertificateImage(int i)
        {
            if (!Helper.IsValidImage(dataGridView1.Rows[i].Cells["MIE_CalibrationDocument"].Value as byte[])
                && !Helper.IsValidPdf(dataGridView1.Rows[i].Cells["MIE_CalibrationDocument"].Value as byte[]))
            {
                byte[] logoTelbetor = Helper.ImageToByteArray(Zasoby.LoadImage(@"Other.PDF_64.png"));
                dataGridView1.Rows[i].Cells["MIE_CalibrationDocument"].Value = logoTelbetor;
            }
        }

        /// <summary>
        /// Lists every selected meter as "producer - name (SN: serial )" on its own line and puts
        /// that list in place of %%% in the localised prompt. After a Yes, it deletes each meter by
        /// MIEk_1_ID, removes its cache entry, then reloads with an empty filter.
        /// </summary>
        private void ribbonButtonUsunOsobe_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                string lista = "";
                int cur;
                for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
                {
                    lista += "\n" + dataGridView1.SelectedRows[i].Cells["MIE_Producent"].Value.ToString() + " - " + dataGridView1.SelectedRows[i].Cells["MIE_Nazwa"].Value.ToString() + " (SN: " + dataGridView1.SelectedRows[i].Cells["MIE_SN"].Value.ToString() + " )";
                }
                cur = dataGridView1.CurrentRow.Index;
                if (MyKryptonMessageBox.Show(Program.interfaceLang.ReadString(Name, "EnterDelete", "???").Replace("%%%", lista), Program.interfaceLang.ReadString(Name, "Usuwanie", "???"), MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
                    {
                        Program.bazaDanych.Zasoby.UsunMiernik(dataGridView1.SelectedRows[i].Cells["MIEk_1_ID"].Value.ToString());
                        cacheImages.RemoveAt(dataGridView1.SelectedRows[i].Index);
                    }
                    textBox1.Text = "";
                    textBox1_TextChanged(sender, e);
                    // The previous current index is clamped to the new row count. For example,
                    // with 5 rows and index 4 deleted, 4 rows remain and the cursor moves to index
                    // 3. When no rows remain the index becomes -1 and no current cell is set.
                    if (dataGridView1.Rows.Count <= cur)
                        cur = dataGridView1.Rows.Count - 1;
                    if (cur >= 0)
                        dataGridView1.CurrentCell = dataGridView1.Rows[cur].Cells["MIE_Producent"];
                }
            }
        }

        /// <summary>
        /// In pick mode this closes the dialog with OK; WybierzMiernik then reads the selected
        /// rows. A calibration date before today first asks for confirmation, with No as the
        /// default button. Answering No keeps the dialog open. Rows without a date are accepted
        /// without asking.
        /// </summary>
        private void ribbonButtonSelect_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell != null)
            {
                var current = dataGridView1.CurrentRow.Cells["MIE_DateCalibration"].Value;
                if (current is DateTime epidate)
                {
                    if (DateTime.Now.Date > epidate.Date && MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "confirmSelectNonTestedMeter", "confirmSelectNonTestedMeter")
                        , this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }

                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Marks the grid's data errors as cancelled. Because this handler exists, the grid does
        /// not show its own error dialog, for example when a certificate cell's bytes cannot be
        /// formatted for display.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // In pick mode, a double-click acts as the Select button. Otherwise it opens the
            // editor, but only on a data row and only while the EvvoZa source is checked.
            if (_trybWyboru)
            {
                this.ribbonButtonSelect_Click(buttonSelect, new EventArgs());
                return;
            }
            if ((e.RowIndex > -1) && (btnPE6.Checked == ButtonCheckState.Checked))
            {
                ribbonButtonEdytujMiernik_Click(ribbonButtonEdytujMiernik, new EventArgs());
            }
        }

        /// <summary>
        /// Header heights are sized once the form is on screen, after the columns and localised
        /// texts have been applied.
        /// </summary>
        private void frmMierniki_Shown(object sender, EventArgs e)
        {
            this.dataGridView1.AutoResizeColumnHeadersHeight();
            Program.FixDisplay(this);
        }

        /// <summary>
        /// Gives the localised expiry tooltip only to data rows of the calibration date column
        /// whose date is before today. All other cells keep the default tooltip.
        /// </summary>
        private void dataGridView1_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name == "MIE_DateCalibration")
            {
                int x = e.RowIndex;
                if (x >= 0)
                {
                    var current = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (current is DateTime epidate)
                    {
                        if (DateTime.Now.Date > epidate.Date)
                        {
                            e.ToolTipText = Program.interfaceLang.ReadString(this.Name, "DateCalibrationEnd", "DateCalibrationEnd");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edit needs exactly one selected row, while delete works with one or more. With no
        /// current row or no selection, both buttons are disabled.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null || dataGridView1.SelectedRows.Count == 0)
            {
                ribbonButtonEdytujMiernik.Enabled = false;
                ribbonButtonUsunMiernik.Enabled = false;
            }
            else
            {
                if (dataGridView1.SelectedRows.Count == 1)
                {
                    ribbonButtonEdytujMiernik.Enabled = true;
                    ribbonButtonUsunMiernik.Enabled = true;
                }
                else
                {
                    if (dataGridView1.SelectedRows.Count > 1)
                    {
                        ribbonButtonEdytujMiernik.Enabled = false;
                        ribbonButtonUsunMiernik.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Each source button passes its target source to SetPropertyAndImportElement. The button
        /// states that are shown come from setControlsFromSource after the switch.
        /// </summary>
        private void btnPE6_Click(object sender, EventArgs e)
        {
            SetPropertyAndImportElement(ProgramDataSource.EvvoZa, ButtonCheckState.NotCheckButton, ButtonCheckState.Checked, true);
        }

        private void btnPE5_Click(object sender, EventArgs e)
        {
            SetPropertyAndImportElement(ProgramDataSource.TelbetorPE5, ButtonCheckState.Checked, ButtonCheckState.NotCheckButton, false);
        }

        private void btnFoton3_Click(object sender, EventArgs e)
        {
            SetPropertyAndImportElement(ProgramDataSource.Foton3, ButtonCheckState.Checked, ButtonCheckState.NotCheckButton, false);
        }

        /// <summary>
        /// Syncs the source toggle buttons and the visibility of the edit group with the active
        /// data source. Only EvvoZa shows the edit group.
        /// </summary>
        private void setControlsFromSource()
        {
            switch (Program.bazaDanych.Zasoby.GetCurrentSource())
            {
                case ProgramDataSource.EvvoZa:
                    this.btnPE5.Checked = ButtonCheckState.NotCheckButton;
                    this.btnFoton3.Checked = ButtonCheckState.NotCheckButton;
                    this.btnPE6.Checked = ButtonCheckState.Checked;
                    this.groupEdit.Visible = true;
                    break;

                case ProgramDataSource.TelbetorPE5:
                    this.btnFoton3.Checked = ButtonCheckState.NotCheckButton;
                    this.btnPE5.Checked = ButtonCheckState.Checked;
                    this.btnPE6.Checked = ButtonCheckState.NotCheckButton;
                    this.groupEdit.Visible = false;
                    break;

                case ProgramDataSource.Foton3:
                    this.btnFoton3.Checked = ButtonCheckState.Checked;
                    this.btnPE5.Checked = ButtonCheckState.NotCheckButton;
                    this.btnPE6.Checked = ButtonCheckState.NotCheckButton;
                    this.groupEdit.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Switches the data source, rebinds the full unfiltered list, normalises certificate cells
        /// and rebuilds previews. If TelbetorPE5 fails to load, it falls back to EvvoZa. Any other
        /// failure closes the form.
        /// </summary>
        private void SetPropertyAndImportElement(ProgramDataSource programDataSource, ButtonCheckState btnPE5CheckState, ButtonCheckState btnPE6CheckState, bool editVisible)
        {
            // On success, the full list is bound without a filter, whatever the search box holds.
            // Certificates are normalised before the previews are rebuilt, so the cache matches
            // the new rows.
            if (Program.bazaDanych.Zasoby.ChangeDataSource(programDataSource))
            {
                dataGridView1.DataSource = Program.bazaDanych.Zasoby.DajMierniki("");
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    DecideAboutCalibrationCertificateImage(i);
                }
                setControlsFromSource();
                RecreatePreviews();
            }
            else
            {
                if (programDataSource == ProgramDataSource.TelbetorPE5)
                {
                    MyKryptonMessageBox.Show(this, Program.Lang.ReadString("Other", "ErrorReadSourcePE5", "ErrorReadSourcePE5"));
                    // The fallback runs this method again for the EvvoZa source. If that load also
                    // fails, it takes the else branch below and closes the form.
                    btnPE6_Click(null, null);
                    RecreatePreviews();
                }
                else
                {
                    MyKryptonMessageBox.Show(this, Program.Lang.ReadString("Other", "ErrorRead", "ErrorRead"));
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Frees designer components. Grid and cache cleanup happens in FrmMierniki_Disposed, which
        /// the base Dispose triggers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon and grid. The grid is read-only, has single full-row selection and
        /// EditProgrammatically, so only code writes cell values, as
        /// DecideAboutCalibrationCertificateImage does. The ribbon's button specs serve as source
        /// toggles next to a disabled label.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new KryptonDataGridView();
            this.KryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.lblSourceData = new ButtonSpecAny();
            this.btnPE6 = new ButtonSpecAny();
            this.btnPE5 = new ButtonSpecAny();
            this.btnFoton3 = new ButtonSpecAny();
            this.tabMain = new KryptonRibbonTab();
            this.groupSelect = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new KryptonRibbonGroupTriple();
            this.buttonSelect = new KryptonRibbonGroupButton();
            this.groupFind = new KryptonRibbonGroup();
            this.kryptonRibbonGroupLines1 = new KryptonRibbonGroupLines();
            this.labelFind = new KryptonRibbonGroupLabel();
            this.textBox1 = new KryptonRibbonGroupTextBox();
            this.buttonClearFiltr = new ButtonSpecAny();
            this.groupEdit = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new KryptonRibbonGroupTriple();
            this.ribbonButtonDodajMiernik = new KryptonRibbonGroupButton();
            this.ribbonButtonEdytujMiernik = new KryptonRibbonGroupButton();
            this.ribbonButtonUsunMiernik = new KryptonRibbonGroupButton();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.KryptonRibbon).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.GridStyles.Style = DataGridViewStyle.Sheet;
            this.dataGridView1.GridStyles.StyleBackground = PaletteBackStyle.ControlClient;
            this.dataGridView1.GridStyles.StyleColumn = GridStyle.Sheet;
            this.dataGridView1.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.dataGridView1.GridStyles.StyleRow = GridStyle.Sheet;
            this.dataGridView1.Location = new Point(0, 157);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowsDefaultCellStyle = rowsCellStyle;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(670, 227);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.dataGridView1_CellToolTipTextNeeded);
            this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGridView1_CellFormatting);
            // 
            // KryptonRibbon
            // 
            this.KryptonRibbon.AllowFormIntegrate = false;
            this.KryptonRibbon.ButtonSpecs.AddRange(new ButtonSpecAny[] {
                this.lblSourceData,
                this.btnPE6,
                this.btnPE5,
                this.btnFoton3});
            this.KryptonRibbon.InDesignHelperMode = true;
            this.KryptonRibbon.Name = "KryptonRibbon";
            this.KryptonRibbon.QATLocation = QATLocation.Hidden;
            this.KryptonRibbon.QATUserChange = false;
            this.KryptonRibbon.RibbonAppButton.AppButtonShowRecentDocs = false;
            this.KryptonRibbon.RibbonAppButton.AppButtonVisible = false;
            this.KryptonRibbon.RibbonTabs.AddRange(new KryptonRibbonTab[] {
                this.tabMain});
            this.KryptonRibbon.SelectedTab = this.tabMain;
            this.KryptonRibbon.ShowMinimizeButton = false;
            this.KryptonRibbon.Size = new Size(670, 157);
            this.KryptonRibbon.TabIndex = 2;
            // 
            // lblSourceData
            // 
            this.lblSourceData.Enabled = ButtonEnabled.False;
            this.lblSourceData.Tag = "lblSourceData";
            this.lblSourceData.Text = "lblSourceData";
            this.lblSourceData.UniqueName = "E0AC9DEE171E4A0B65B979CDC43E7FDF";
            // 
            // btnPE6
            // 
            this.btnPE6.Image = Resources.pe6_16;
            this.btnPE6.Text = "EvvoZa";
            this.btnPE6.UniqueName = "597FD72224FB49DD689974E0BD726414";
            this.btnPE6.Click += new EventHandler(this.btnPE6_Click);
            // 
            // btnPE5
            // 
            this.btnPE5.Image = Resources.PE5_16;
            this.btnPE5.Text = "TelbetorPE5";
            this.btnPE5.UniqueName = "A51C08FDD0684C7F63914EEB700AB0A6";
            this.btnPE5.Click += new EventHandler(this.btnPE5_Click);
            // 
            // btnFoton3
            // 
            this.btnFoton3.Image = Resources._16_telbetor__Analiza_32_bit;
            this.btnFoton3.Text = "Foton3";
            this.btnFoton3.UniqueName = "A51C08FDD0684C7F63914EEB700AB0A6";
            this.btnFoton3.Click += new EventHandler(this.btnFoton3_Click);
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new KryptonRibbonGroup[] {
                this.groupSelect,
                this.groupFind,
                this.groupEdit});
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            // 
            // groupSelect
            // 
            this.groupSelect.DialogBoxLauncher = false;
            this.groupSelect.Items.AddRange(new KryptonRibbonGroupContainer[] {
                this.kryptonRibbonGroupTriple1});
            this.groupSelect.Tag = "groupSelect";
            this.groupSelect.TextLine1 = "groupSelect";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new KryptonRibbonGroupItem[] {
                this.buttonSelect});
            // 
            // buttonSelect
            // 
            this.buttonSelect.ImageLarge = Resources.ok_32;
            this.buttonSelect.ImageSmall = Resources.ok_16;
            this.buttonSelect.Tag = "buttonSelect";
            this.buttonSelect.TextLine1 = "buttonSelect";
            this.buttonSelect.Click += new EventHandler(this.ribbonButtonSelect_Click);
            // 
            // groupFind
            // 
            this.groupFind.DialogBoxLauncher = false;
            this.groupFind.Items.AddRange(new KryptonRibbonGroupContainer[] {
                this.kryptonRibbonGroupLines1});
            this.groupFind.Tag = "groupFind";
            this.groupFind.TextLine1 = "groupFind";
            // 
            // kryptonRibbonGroupLines1
            // 
            this.kryptonRibbonGroupLines1.Items.AddRange(new KryptonRibbonGroupItem[] {
                this.labelFind,
                this.textBox1});
            // 
            // labelFind
            // 
            this.labelFind.ImageSmall = Resources.find_16;
            this.labelFind.Tag = "labelFind";
            this.labelFind.TextLine1 = "labelFind";
            // 
            // textBox1
            // 
            this.textBox1.ButtonSpecs.AddRange(new ButtonSpecAny[] {
                this.buttonClearFiltr});
            this.textBox1.MaximumSize = new Size(220, 0);
            this.textBox1.MinimumSize = new Size(220, 0);
            this.textBox1.Text = "";
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // buttonClearFiltr
            // 
            this.buttonClearFiltr.Style = PaletteButtonStyle.LowProfile;
            this.buttonClearFiltr.Type = PaletteButtonSpecStyle.Close;
            this.buttonClearFiltr.UniqueName = "DA233933CF774DE03A90F916F4C3034C";
            // 
            // groupEdit
            // 
            this.groupEdit.DialogBoxLauncher = false;
            this.groupEdit.Items.AddRange(new KryptonRibbonGroupContainer[] {
                this.kryptonRibbonGroupTriple2});
            this.groupEdit.Tag = "groupEdit";
            this.groupEdit.TextLine1 = "groupEdit";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new KryptonRibbonGroupItem[] {
                this.ribbonButtonDodajMiernik,
                this.ribbonButtonEdytujMiernik,
                this.ribbonButtonUsunMiernik});
            // 
            // ribbonButtonDodajMiernik
            // 
            this.ribbonButtonDodajMiernik.ImageLarge = Resources.add_32;
            this.ribbonButtonDodajMiernik.Tag = "ribbonButtonDodajMiernik";
            this.ribbonButtonDodajMiernik.TextLine1 = "ribbonButtonDodajMiernik";
            this.ribbonButtonDodajMiernik.Click += new EventHandler(this.ribbonButtonDodajMiernik_Click);
            // 
            // ribbonButtonEdytujMiernik
            // 
            this.ribbonButtonEdytujMiernik.ImageLarge = Resources.edit_32;
            this.ribbonButtonEdytujMiernik.ImageSmall = Resources.edit_16;
            this.ribbonButtonEdytujMiernik.Tag = "ribbonButtonEdytujMiernik";
            this.ribbonButtonEdytujMiernik.TextLine1 = "ribbonButtonEdytujMiernik";
            this.ribbonButtonEdytujMiernik.Click += new EventHandler(this.ribbonButtonEdytujMiernik_Click);
            // 
            // ribbonButtonUsunMiernik
            // 
            this.ribbonButtonUsunMiernik.ImageLarge = Resources.delete_32;
            this.ribbonButtonUsunMiernik.ImageSmall = Resources.delete_16;
            this.ribbonButtonUsunMiernik.Tag = "ribbonButtonUsunMiernik";
            this.ribbonButtonUsunMiernik.TextLine1 = "ribbonButtonUsunMiernik";
            this.ribbonButtonUsunMiernik.Click += new EventHandler(this.ribbonButtonUsunOsobe_Click);
            // 
            // frmMierniki
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(670, 384);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.KryptonRibbon);
            this.GroupBorderStyle = PaletteBorderStyle.ButtonStandalone;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(520, 420);
            this.Name = "frmMierniki";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.frmMierniki_Shown);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.KryptonRibbon).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One picked meter as returned by WybierzMiernik. swiadectwo is null when the row had no
        /// certificate, or when the bytes found were 256 bytes or fewer.
        /// </summary>
        internal class miernikTyp
        {
            internal string producent;
            internal string nazwa;
            internal string sn;
            internal byte[] swiadectwo;
        }
        #endregion
    }
}
