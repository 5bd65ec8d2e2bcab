/*
 * A base table-editing control that shows one protocol table in a grid. It styles the grid from
 * print-style settings scaled by a zoom factor, loads columns and rows from the protocol, and
 * custom-paints multi-level column headers and row headers with status icons. initialiseControl
 * fixes the start-up order: it reads the stored panel and zoom settings, builds the style, loads
 * the data, and then registers for data updates. Zamknij reverses this: it unregisters, closes the
 * ribbon tab and saves the settings. protocolTable, zoom and ustawieniaStylu are the state that
 * the styling, loading and painting methods share; the row-header icons are static and are loaded
 * once for every instance.
 */
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne.badania;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.KontrolkiGlowne.OpcjeTabel;
using EvvoZa.Pomocnicze;
using EvvoZa.resource;
using System;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using EvvoZa.KontrolkiGlowne.badania.tabele.TableManager;


namespace EvvoZa.KontrolkiGlowne.badania.tabele {
    internal partial class parentTableForm : childUserControl {

        public static Fuse lastFuse;

        /// <summary>
        /// Counts grid rows, not protocol rows. The two match only after LoadData,
        /// UpdateColumnListAndConfig or RefreshTableData has added protocolTable's rows to the
        /// grid.
        /// </summary>
        public int RowCount { get { return dataGridView.Rows.Count; } }
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        public bool isRedrawable { get; set; } = true;
        protected int multiHeaderLineCount = 1;
        /// <summary>
        /// Starts at All and is read from outside through the read-only FiltrPunktowPomiarowych
        /// property.
        /// </summary>
        protected classPunktyPomiarowe.enumFiltryPunktowPomirowych filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;
        internal classPunktyPomiarowe.enumFiltryPunktowPomirowych FiltrPunktowPomiarowych
        {
            get { return filtrPunktowPomiarowych; }
        }
        protected BraroRa.Wydruki.TableStylSetting ustawieniaStylu;
        internal ProtocolTableBase protocolTable;
        /// <summary>
        /// Scale factor for header and cell fonts, and it is passed to LoadColumns; 1 means
        /// unscaled. It is stored per protocol type when the control closes.
        /// </summary>
        protected float zoom = 1f;
        /// <summary>
        /// May be null; LoadData only uses it through a null-conditional call.
        /// </summary>
        protected warunkiOgolne kontrolkaWarunkowOgolnych;
        /// <summary>
        /// May be null; both LoadControlsSetting and SaveControlsSetting guard against that before
        /// using it.
        /// </summary>
        protected tableNextTextDateControl kontrolkaDatyKolejnegoBadania;
        internal ToggleSwitchBetweenRsRaAndTest toggleSwitch;

        /// <summary>
        /// Set once in the constructor; when true, initialiseControl skips registering as a data
        /// receiver.
        /// </summary>
        private bool designTime;
        /// <summary>
        /// Holds the value returned by the latest LoadColumns call.
        /// </summary>
        private int szerokoscWiersza;
        protected bool isTableR37;

        private System.Windows.Forms.Timer searchTimer;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private System.Windows.Forms.Timer opuzniacz;
        internal DataGridViewPE5 dataGridView;
        private KryptonTrackBar trackBarZoom;
        private KryptonButton buttonZoomPlus;
        private KryptonButton buttonZoomMinus;
        private KryptonButton buttonZoom1;
        private KryptonLabel kryptonLabel1;
        protected ButtonSpecHeaderGroup buttonSaveChangePanelGorny;
        protected ButtonSpecHeaderGroup buttonCancelChangePanelGorny;
        private KryptonContextMenu parentTableFormDataGridViewcontextMenu;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem contexMenuCopy;
        private KryptonContextMenuItem contextMenuCut;
        private KryptonContextMenuItem contextMenuPast;
        private KryptonContextMenuItem contextMenuDelete;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuItem contextMenuDouble;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonContextMenuItem contextMenuDoubleMany;
        private KryptonContextMenuItem contextMenuDoubleOnEnd;
        private KryptonContextMenuItem contextMenuDoubleOnEndMany;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private KryptonContextMenuItem contextMenuUp;
        private KryptonContextMenuItem contextMenuDown;
        private KryptonContextMenuItems kryptonContextMenuItems5;
        private KryptonContextMenuItem contextMenuRenumerateRow;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private TableLayoutPanel tableLayoutPanel1;
        public KryptonHeaderGroup PanelGorny;
        private KryptonTextBox textBox_SearchText;
        private PictureBox pictureBox1;
        private KryptonContextMenuItem contextMenuAddLink;
        protected TableLayoutPanel eb;

        /// <summary>
        /// Loads the four row-header icons once for all instances; PaintNaglowekWiersza draws them
        /// from these static fields.
        /// </summary>
        static parentTableForm() {
            warning16 = Zasoby.LoadImage("Other.remark1_16.png");
            meter16 = Zasoby.LoadImage("Other.meter_16.png");
            ss16 = Zasoby.LoadImage("Other.ss_16.png");
            linkedTable = Zasoby.LoadImage("Other.linkedTable_16.png");
        }

        /// <summary>
        /// InitializeComponent must run first because tableLayoutPanel1 and eb are created there.
        /// Double buffering keeps the owner-drawn headers from flickering.
        /// </summary>
        public parentTableForm() {
            this.InitializeComponent();
            this.DoubleBuffered = true;
            this.designTime = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            // Colours come from the Krypton palette active at construction; SetPoprawkiNaStyl
            // later replaces the PanelClient colour with ControlClient.
            this.BackColor = this.tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            this.eb.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
        }

        #region Init
        /// <summary>
        /// Order matters: LoadControlsSetting sets zoom, SetStyl needs that zoom for its fonts, and
        /// LoadData loads columns with the same zoom. All three need protocolTable to be assigned
        /// already.
        /// </summary>
        protected void initialiseControl()
        {
            this.LoadControlsSetting();
            this.SetStyl();
            this.LoadData();
            Program.mainForm.ShowZakladkaEditProtocolTable(this);
            if (!designTime) {
                this.ZalogujSieJakoOdbiorcaDanych();
            }
        }

        #endregion

        #region Zdarzenie z dataGrida

        #region Sprawdzanie styli

        /// <summary>
        /// Header and cell fonts are the style fonts multiplied by zoom; for example, a 10 pt
        /// header font at zoom 1.5 becomes 15 pt. Cell selection swaps the text and background
        /// colours so selected cells appear inverted, while header selection colours equal the
        /// normal ones so headers never highlight.
        /// </summary>
        protected virtual void SetStylDataGridView() {
            this.dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // The style is set before the columns are loaded; Mono's grid refuses to size the
            // header row of a grid without columns.
            if (this.dataGridView.Columns.Count > 0)
                this.dataGridView.AutoResizeColumnHeadersHeight();

            this.dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(this.ustawieniaStylu.CzcionkaNaglowka.Name, this.ustawieniaStylu.CzcionkaNaglowka.Size * zoom, this.ustawieniaStylu.CzcionkaNaglowka.Style);
            this.dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = this.ustawieniaStylu.KolorNaglowkaText;
            this.dataGridView.ColumnHeadersDefaultCellStyle.BackColor = this.ustawieniaStylu.KolorNagowkaTlo;
            this.dataGridView.ColumnHeadersDefaultCellStyle.SelectionForeColor = this.ustawieniaStylu.KolorNaglowkaText;
            this.dataGridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = this.ustawieniaStylu.KolorNagowkaTlo;

            this.dataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView.DefaultCellStyle.Font = new Font(this.ustawieniaStylu.CzcionkaPomiarow.Name, this.ustawieniaStylu.CzcionkaPomiarow.Size * zoom, this.ustawieniaStylu.CzcionkaPomiarow.Style);
            this.dataGridView.DefaultCellStyle.ForeColor = this.ustawieniaStylu.KolorPomiarowTextOK;
            this.dataGridView.DefaultCellStyle.BackColor = this.ustawieniaStylu.KolorPomiarowTloOK;
            this.dataGridView.DefaultCellStyle.SelectionForeColor = this.ustawieniaStylu.KolorPomiarowTloOK;
            this.dataGridView.DefaultCellStyle.SelectionBackColor = this.ustawieniaStylu.KolorPomiarowTextOK;
        }

        /// <summary>
        /// Overrides the constructor's PanelClient back colour with ControlClient and makes the
        /// layout panel and grid background match it.
        /// </summary>
        protected virtual void SetPoprawkiNaStyl() {
            this.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            this.tableLayoutPanel1.BackColor = this.BackColor;
            this.dataGridView.BackgroundColor = this.BackColor;
        }
        #endregion

        protected void SetStyl() {
            // The style depends on the protocol type and on the user's UseUserPrintStyle setting,
            // which defaults to false; it is rebuilt on each call.
            this.ustawieniaStylu = new TableStylSetting(this.protocolTable.TypProtokolu, false, Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, false));
            SetPoprawkiNaStyl();
            SetStylDataGridView();
        }

        /// <summary>
        /// Reloads the columns and then appends protocolTable.RowCount empty rows. The selection
        /// handler is called directly with null sender and args, so it has to accept nulls.
        /// </summary>
        public override void UpdateColumnListAndConfig() {
            this.szerokoscWiersza = Program.protokol.TableAndProtocolElements.LoadColumns(this.dataGridView, this.protocolTable, zoom, false);
            if (this.protocolTable.RowCount > 0) {
                this.dataGridView.Rows.Add(this.protocolTable.RowCount);
            }

            this.kryptonDataGridView1_SelectionChanged(null, null);
        }

        #endregion

        #region Loading Data


        /// <summary>
        /// Tworzy formularz danych. Jeżeli projekt jest nowy to trzeba utworzyc DataGridView i ustawic dane.
        /// </summary>
        public override void LoadData() {
            // Layout is suspended for the whole rebuild and resumed at the end, after the handlers
            // have been reattached and run once.
            this.dataGridView.SuspendLayout();
            // The current cell and the first displayed cell are saved as (column, row) points,
            // with Point.Empty meaning none, so they can be restored after the columns and rows
            // are rebuilt.
            Point cc = Point.Empty;
            if (this.dataGridView.CurrentCell != null)
                cc = new Point(this.dataGridView.CurrentCell.ColumnIndex, this.dataGridView.CurrentCell.RowIndex);
            Point fdc = Point.Empty;
            if (this.dataGridView.FirstDisplayedCell != null)
                fdc = new Point(this.dataGridView.FirstDisplayedCell.ColumnIndex, this.dataGridView.FirstDisplayedCell.RowIndex);

            // Detaching both handlers stops the column and row rebuild below from firing them for
            // every intermediate selection.
            this.dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
            this.dataGridView.CurrentCellChanged -= dataGridView_CurrentCellChanged;


            this.szerokoscWiersza = Program.protokol.TableAndProtocolElements.LoadColumns(this.dataGridView, this.protocolTable, zoom, false);
            ColumnRowInfoEnable(Program.bazaDanych.userProgramSetting.showInfoRowEnable);

            // tutaj trzeba ustawic ustawienia w kolumach po ustawieniu zoom
            List<String> ll = Program.protokol.ustawienia.GetColumnsFromProgramSettingForTable(this.protocolTable.TypProtokolu);
            // TAB_Old is removed before the count comparison, so it never causes a mismatch with
            // the program settings list.
            this.protocolTable.columnOptions.Remove("TAB_Old");
            // A count mismatch, for example 12 table options against 13 in the settings, tells the
            // user, re-imports the defaults for this protocol type and loads the columns again.
            if (this.protocolTable.columnOptions.Count != ll.Count) {
                MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("parentTableForm", "restoreDefaultSetting", "restoreDefaultSetting"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Cursor = Cursors.WaitCursor;
                try {
                    Program.protokol.ustawienia.ImportFromProgramSettingForTable(this.protocolTable.TypProtokolu);
                } catch (Exception ee) {
                    // On a failed import it rolls back to undo index UNDOList.Count - 1 and shows
                    // the message; the columns are still reloaded afterwards.
                    Program.protokol.UNDORollbackTo(Program.protokol.UNDOList.Count - 1);
                    MyKryptonMessageBox.Show(ee.Message);
                }
                this.szerokoscWiersza = Program.protokol.TableAndProtocolElements.LoadColumns(this.dataGridView, this.protocolTable, zoom, false);

                this.Cursor = Cursors.Default;
            }
            this.kontrolkaWarunkowOgolnych?.PrepareLabelParameter(this.protocolTable.columnOptions);

            // Trzeba ostatnio wczytaj dane wiersze dane z Protokolu
            int rowCoout = this.protocolTable.ReLoadRow();
            if (rowCoout > 0) {
                this.dataGridView.Rows.Add(rowCoout);
            }
            // The template height is computed for a data row with row index -1 and applies to rows
            // added later.
            this.dataGridView.RowTemplate.Height = this.CalculateDefaultRowHeight(-1, ProtocolTableBase.rowType.DataRow);

            try {
                if (this.dataGridView.Rows.Count > 0) {
                    if (cc != Point.Empty) {
                        // Saved positions are clamped to the new grid. For example, a current row
                        // of 40 with only 25 rows left becomes row 24, and a column that is out of
                        // range or hidden becomes the first displayed cell's column.
                        if (this.dataGridView.Rows.Count <= cc.Y)
                            cc.Y = this.dataGridView.Rows.Count - 1;
                        if (this.dataGridView.Columns.Count <= cc.X || !this.dataGridView.Columns[cc.X].Visible)
                            cc.X = this.dataGridView.FirstDisplayedCell.ColumnIndex;
                        this.dataGridView.CurrentCell = this.dataGridView.Rows[cc.Y].Cells[cc.X];
                    }
                    if (fdc != Point.Empty) {
                        // The first displayed row falls back to ten rows before the end so the
                        // last rows stay in view. With 25 rows a saved 40 becomes 15; with 5 rows
                        // it becomes -5, which is then raised to 0.
                        if (this.dataGridView.Rows.Count <= fdc.Y)
                            fdc.Y = this.dataGridView.Rows.Count - 10;
                        if (fdc.Y < 0)
                            fdc.Y = 0;
                        if (this.dataGridView.Columns.Count <= fdc.X || !this.dataGridView.Columns[fdc.X].Visible)
                            fdc.X = this.dataGridView.FirstDisplayedCell.ColumnIndex;
                        this.dataGridView.FirstDisplayedCell = this.dataGridView.Rows[fdc.Y].Cells[fdc.X];
                    }
                }
            } catch (Exception e) {
                Logger.WriteError("parentTableform.LoadData: " + e.Message + "\n" + e.Source, true);
            }
            // After reattaching, each handler runs once so the state that depends on the selection
            // matches the restored cell.
            this.dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
            this.dataGridView.CurrentCellChanged += dataGridView_CurrentCellChanged;
            this.kryptonDataGridView1_SelectionChanged(null, null);
            this.dataGridView_CurrentCellChanged(null, null);
            this.dataGridView.ResumeLayout();
        }

        internal override void ReloadLang() {

            // Reapplies the interface-language texts to child controls and to the grid's context
            // menu.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            Program.interfaceLang.ReadKryptonContextMenu(this.parentTableFormDataGridViewcontextMenu);
        }
        #endregion

        /// <summary>
        /// Rebuilds only the rows: the columns, style and selection are left as they are. The grid
        /// handlers stay attached during the clear.
        /// </summary>
        internal void RefreshTableData() {
            this.dataGridView.SuspendLayout();
            this.dataGridView.Rows.Clear();
            int rowCoout = this.protocolTable.ReLoadRow();
            if (rowCoout > 0)
                this.dataGridView.Rows.Add(rowCoout);
            this.dataGridView.ResumeLayout();
        }

        #region Misc

        /// <summary>
        /// Unregistering comes first so no data updates arrive while the tab closes and the
        /// settings are saved.
        /// </summary>
        public override void Zamknij() {
            this.WylogujSieJakoOdbiorcaDanych();
            Program.mainForm.CloseZakladkaEditionProtocolTable();
            this.SavePanelGorny();
            this.SaveControlsSetting();
        }

        #region save controls setting
        private void LoadControlsSetting() {
            // Keys are prefixed with the protocol type. The value under the ".PanelGorny.Expand"
            // key is the Collapsed state, as SaveControlsSetting writes it, and a missing key
            // means not collapsed.
            this.PanelGorny.Collapsed = Program.bazaDanych.userProgramSetting.GetValue(this.protocolTable.TypProtokolu.ToString() + ".PanelGorny.Expand", false.ToString()) == true.ToString();
            this.kontrolkaDatyKolejnegoBadania?.setOwner(this);
            // The zoom is read per protocol type and defaults to 1.0 when nothing has been stored.
            this.SetZoom(Program.bazaDanych.userProgramSetting.GetFloatValue(this.protocolTable.TypProtokolu.ToString() + ".ZoomValue", 1.0f));
        }

        private void SaveControlsSetting() {
            
            Program.bazaDanych.userProgramSetting.SetValue(this.protocolTable.TypProtokolu.ToString() + ".PanelGorny.Expand", this.PanelGorny.Collapsed.ToString());
            // Zoom is stored for every table except tableWirtual instances.
            if (!(this is tableWirtual))
                Program.bazaDanych.userProgramSetting.SetValue(this.protocolTable.TypProtokolu.ToString() + ".ZoomValue", this.zoom.ToString());
            // The next-exam-date control is saved when the table has rows and removed when it is
            // empty.
            if (this.kontrolkaDatyKolejnegoBadania != null) {
                if (this.protocolTable.RowCount > 0)
                    this.kontrolkaDatyKolejnegoBadania.Save();
                else
                    this.kontrolkaDatyKolejnegoBadania.Remove();
            }
        }

        #endregion

        #region ekran opcje pola w tabeli
        internal void EditTableColumnOptions() {
            // Reloads the grid only when the options dialog reports a change.
            if (frmConfigTable.EditOptionsTableInProtocol(this.protocolTable.TypProtokolu)) {
                this.LoadData();
            }
        }
        #endregion

        #region DAtaGridView

        /// <summary>
        /// Only columns tagged with a ColumnSetup are persisted. An undo point is created before
        /// the new width is written into the setup and stored in the program settings for this
        /// protocol type.
        /// </summary>
        private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            if (e.Column.Tag is ColumnSetup) {
                this.Cursor = Cursors.WaitCursor;
                string undoTitle = Program.interfaceLang.ReadString("Undo", "ResizeColumn", "ResizeColumn");
                Program.protokol.UNDOSetNewPoint(undoTitle, true);
                ((ColumnSetup)e.Column.Tag).width = e.Column.Width;
                Program.protokol.ustawienia.SetColumnSetup(this.protocolTable.TypProtokolu, (ColumnSetup)e.Column.Tag);
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// The row header is 85 px wide when row info is shown, leaving room for the icons and
        /// text, and 18 px otherwise.
        /// </summary>
        internal void ColumnRowInfoEnable(bool show) {
            if (show) {
                this.dataGridView.SuspendLayout();
                this.dataGridView.RowHeadersWidth = 85;
                this.dataGridView.ResumeLayout();
            } else {
                this.dataGridView.SuspendLayout();
                this.dataGridView.RowHeadersWidth = 18;
                this.dataGridView.ResumeLayout();
            }

        }

        #region PaintPaint
        /// <summary>
        /// The header value holds levels separated by '│'. Each level is "left:right:text" or
        /// "left:right:V:text", where left and right are how many columns the band spans on each
        /// side of this one. For example, "1:1:Voltage│0:0:L1" draws a top band over three columns
        /// and then "L1" over this column alone. Levels stack downward through naglowekY, and the
        /// last level stretches to fill the remaining header height.
        /// </summary>
        private void PaintMultiHeaderColumn(DataGridView sender, DataGridViewCellPaintingEventArgs e) {
            string[] naglowki = e.Value.ToString().Split('│');
            int naglowekY = 0;
            for (int i = 0; i < naglowki.Length; i++) {
                string[] naglowek = naglowki[i].Split(':');
                int column_left = int.Parse(naglowek[0]);
                int column_right = int.Parse(naglowek[1]);
                int width = 0;
                int cellX = 0;
                bool vertical = false;
                string text = naglowek[2];
                // With four parts the third part is a flag: only "V" makes the level vertical, and
                // any other value keeps it horizontal.
                if (naglowek.Length == 4) {
                    vertical = naglowek[2] == "V";
                    text = naglowek[3];
                }
                Rectangle rect;
                int rectHeight;




                if (vertical) {
                    // A vertical level is drawn into a bitmap as wide as the cell and as tall as
                    // the measured text, then rotated -90° so the text reads bottom to top. If it
                    // is the last level, it grows to fill the remaining header height.
                    width = (int)e.Graphics.MeasureString(text, sender.ColumnHeadersDefaultCellStyle.Font, int.MaxValue, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap }).Width;
                    if (i == naglowki.Length - 1)
                        if (width < e.CellBounds.Height - naglowekY - 2)
                            width = e.CellBounds.Height - naglowekY - 2;
                    Bitmap img = new Bitmap(e.CellBounds.Width, width);
                    Graphics gx;
                    gx = Graphics.FromImage(img);
                    gx.Clear(sender.ColumnHeadersDefaultCellStyle.BackColor);

                    //define text quality
                    gx.SmoothingMode = SmoothingMode.HighQuality;
                    gx.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    gx.CompositingQuality = CompositingQuality.HighQuality;
                    gx.InterpolationMode = InterpolationMode.NearestNeighbor;
                    float x = gx.VisibleClipBounds.Width / 2;
                    float y = gx.VisibleClipBounds.Height / 2;
                    gx.TranslateTransform(x, y);
                    gx.RotateTransform(-90);
                    gx.TranslateTransform(-x, -y);
                    //rysowanie tekstu

                    // Writing Vertical text...
                    gx.DrawString(text, sender.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(sender.DefaultCellStyle.ForeColor), gx.VisibleClipBounds, new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.None, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap });

                    gx.Flush(); gx.Dispose();

                    e.Graphics.DrawImage(img, e.CellBounds.X, naglowekY + 1);
                    rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y + naglowekY + 1, e.CellBounds.Width, img.Height);
                    rectHeight = img.Height;
                    img.Dispose();
                } else {
                    // Sums the visible column widths across the span. When the loop reaches this
                    // column, width holds the spanned width to its left, so cellX is the band's
                    // left edge. For example, with a 50 px column to the left and this column at X
                    // 150, cellX is 100.
                    for (int cx = e.ColumnIndex - column_left; cx <= e.ColumnIndex + column_right; cx++) {
                        if (cx == e.ColumnIndex) cellX = e.CellBounds.X - width;
                        if (sender.Columns[cx].Visible)
                            width += sender.Columns[cx].Width;
                    }
                    // A horizontal band is one pixel taller than its wrapped text, and the last
                    // level stretches down to the bottom of the header.
                    rectHeight = TextRenderer.MeasureText(text, sender.ColumnHeadersDefaultCellStyle.Font, new Size(width, 0)).Height + 1;
                    if (i == naglowki.Length - 1)
                        if (rectHeight < e.CellBounds.Height - naglowekY - 2)
                            rectHeight = e.CellBounds.Height - naglowekY - 2;
                    rect = new Rectangle(cellX, e.CellBounds.Y + naglowekY + 1, width, rectHeight);
                    // The top level moves up one pixel and grows by one to cover the header's top
                    // edge.
                    if (naglowekY == 0) {
                        rect.Offset(0, -1);
                        rect.Height += 1;

                    }
                    e.Graphics.FillRectangle(new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor), rect);
                    TextRenderer.DrawText(e.Graphics, text, sender.ColumnHeadersDefaultCellStyle.Font, rect, sender.DefaultCellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping);
                }


                // Grid lines are drawn by hand: a separator above every level below the first, a
                // right border beside each level, and the header's bottom line after the last
                // level.
                if (i > 0)
                    e.Graphics.DrawLine(new Pen(sender.GridColor), e.CellBounds.X, rect.Y - 1, e.CellBounds.Right, rect.Y - 1);
                e.Graphics.DrawLine(new Pen(sender.GridColor), e.CellBounds.Right - 1, rect.Y - 1, e.CellBounds.Right - 1, rect.Bottom);
                if (i == naglowki.Length - 1) {
                    e.Graphics.DrawLine(new Pen(sender.GridColor), e.CellBounds.X, this.dataGridView.ColumnHeadersHeight - 1, e.CellBounds.Right, this.dataGridView.ColumnHeadersHeight - 1);
                }

                // Adds one pixel for the separator line between levels.
                naglowekY += rectHeight + 1;
            }
            // The header only grows when the levels need more height than it has; it is never
            // shrunk here.
            if (naglowekY > this.dataGridView.ColumnHeadersHeight) {
                this.dataGridView.ColumnHeadersHeight = naglowekY;
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void PaintNaglowekKolumny(DataGridView sender, DataGridViewCellPaintingEventArgs e) {


            // The rectangle is shifted up and left by one pixel so its border overlaps the
            // neighbours' borders, giving single-pixel grid lines.
            Rectangle rect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
            e.Graphics.FillRectangle(new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor), rect);
            e.Graphics.DrawRectangle(new Pen(sender.GridColor), rect);

            if ((string)e.FormattedValue != null) {
                TextRenderer.DrawText(e.Graphics, (string)e.FormattedValue, sender.ColumnHeadersDefaultCellStyle.Font, e.CellBounds, sender.ColumnHeadersDefaultCellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping);

            }
        }

        /// <summary>
        /// Icons are drawn left to right in 16 px slots: a remark icon when the remarks column is
        /// non-empty, then the row-info icons and text, then a link icon when LinkId is set.
        /// </summary>
        protected virtual void PaintNaglowekWiersza(DataGridView sender, DataGridViewCellPaintingEventArgs e) {
            Rectangle r = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
            e.Graphics.FillRectangle(new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor), r);
            e.Graphics.DrawRectangle(new Pen(sender.GridColor), r);

            Object o = this.protocolTable.ValueNeed(e.RowIndex, this.protocolTable.SpecyficzneKolumny.ColumnUwagi);
            Rectangle iconRectangle;
            iconRectangle = new Rectangle();
            iconRectangle.Height = 16;
            iconRectangle.Width = 16;
            iconRectangle.X = r.X + 2;
            // Centres the 16 px icon vertically in the header, with one extra pixel down.
            iconRectangle.Y = r.Y + (r.Height - iconRectangle.Height) / 2 + 1;
            if (o != null && o.ToString().Length > 0) {
                e.Graphics.DrawImage(parentTableForm.warning16, iconRectangle);
            }


            // A header of 20 px or less has room for the remark slot only, so the rest is skipped.
            if (r.Width <= 20)
                return;

            o = this.protocolTable.ValueNeed(e.RowIndex, this.protocolTable.SpecyficzneKolumny.ColumnRowInfo);
            if (o != null && o.ToString().Length > 0) {
                string text = o.ToString();
                // The "SS" marker adds its own icon and is stripped together with newlines. Any
                // text left adds the meter icon and is drawn beside it, cut after the first colon.
                // For example, "SS\nM1:Pt100" shows both icons and the text "Pt100".
                if (text.Contains("SS")) {
                    iconRectangle.X += iconRectangle.Width;
                    e.Graphics.DrawImage(parentTableForm.ss16, iconRectangle);
                    text = text.Replace("SS", null).Replace("\n", null);
                }
                if (text.Length > 0) {
                    iconRectangle.X += iconRectangle.Width;
                    e.Graphics.DrawImage(parentTableForm.meter16, iconRectangle);
                    r.X = iconRectangle.Right;
                    r.Width -= iconRectangle.Width;
                    StringFormat sf = new StringFormat();
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Trimming = StringTrimming.None;
                    sf.FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                    if (text.IndexOf(':') > 0)
                        text = text.Substring(text.IndexOf(':') + 1);
                    e.Graphics.DrawString(text, e.CellStyle.Font, new SolidBrush(sender.ColumnHeadersDefaultCellStyle.ForeColor), r, sf);
                }
            }

            o = this.protocolTable.ValueNeed(e.RowIndex, this.protocolTable.SpecyficzneKolumny.LinkId);
            if (o != null && o.ToString().Length > 0) {
                iconRectangle.X += iconRectangle.Width;

                e.Graphics.DrawImage(parentTableForm.linkedTable, iconRectangle);
            }
            e.Graphics.Flush();
        }
        #endregion
        /// <summary>
        /// Color.Empty means no override; SetColorForRow then takes the background colour from the
        /// style.
        /// </summary>
        protected virtual Color GetCellColorBack(DataGridViewCellPaintingEventArgs e) {
            return Color.Empty;
        }

        /// <summary>
        /// Priority order: a rating of string "2" uses the NOK text colour on the OK background;
        /// otherwise non-empty string remarks use the warning colours; otherwise the OK colours are
        /// used. A non-empty background from GetCellColorBack is always kept.
        /// </summary>
        private void SetColorForRow(DataGridViewCellPaintingEventArgs e, out Color textColor, out Color backgroundColor)
        {
            
            Object o = this.protocolTable.ValueNeed(e.RowIndex, this.protocolTable.SpecyficzneKolumny.ColumnOcena);
            Object uwagi = this.protocolTable.ValueNeed(e.RowIndex, this.protocolTable.SpecyficzneKolumny.ColumnUwagi);

            backgroundColor = this.GetCellColorBack(e);

            if (o != null && o is string && (string)o == "2") {
                textColor = this.ustawieniaStylu.KolorPomiarowTextNOK;
                if (backgroundColor == Color.Empty) backgroundColor = this.ustawieniaStylu.KolorPomiarowTloOK;
            } else if (uwagi != null && uwagi is string && ((string)uwagi).Length > 0) {
                textColor = this.ustawieniaStylu.KolorPomiarowTextWorning;
                if (backgroundColor == Color.Empty) backgroundColor = this.ustawieniaStylu.KolorPomiarowTloWorning;
            } else {
                textColor = this.ustawieniaStylu.KolorPomiarowTextOK;
                if (backgroundColor == Color.Empty) backgroundColor = this.ustawieniaStylu.KolorPomiarowTloOK;
            }
        }

        #region Prive Image
        /// <summary>
        /// Shared by all instances and loaded by the static constructor.
        /// </summary>
        private static Image warning16;
        private static Image meter16;
        private static Image ss16;
        private static Image linkedTable;
        #endregion

    }
}
