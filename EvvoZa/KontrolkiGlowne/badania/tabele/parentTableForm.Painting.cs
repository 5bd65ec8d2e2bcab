/*
 * Paints, sizes, formats and edits a virtual-mode grid whose values come from protocolTable, and
 * adds new data rows to both. Each row's height is kept in the referedHeight of the RowSetup in
 * its Tag: RowHeightInfoNeeded hands that value to the grid, and the paint handlers and the
 * Recalculate methods change it and then call UpdateRowHeightInfo to apply it. CellValueNeeded
 * reads raw values from the table. CellFormatting turns numbers into the column's unit prefix for
 * display, and CellValuePushed turns edited numbers back to the base unit before writing them with
 * undo text. Title rows get their background in CellPainting and their text in RowPostPaint, which
 * draws across the whole visible width. The add-row methods write defaults to protocolTable,
 * reload it, and only then add the matching grid rows.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BraroRa;
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using System.Drawing.Drawing2D;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Handles every cell in four cases: column headers, row headers, data rows, and all
        /// remaining rows, which are painted as title rows. A data cell whose text needs more
        /// height than its row's RowSetup allows raises referedHeight and returns without drawing.
        /// The cell is then drawn on a later paint at the new height. Heights only grow in the data
        /// branch, while the title branch corrects them in both directions.
        /// </summary>
        private void kryptonDataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Favours speed over quality because this runs for every visible cell on every
                // repaint.
                e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

                //rysowanie nagłowka kolumn
                if (e.RowIndex == -1)
                {
                    // When FormattedValue is null, the null-conditional gives a null int?, the
                    // comparison is false, and the header takes the plain path.
                    if (e.FormattedValue?.ToString().IndexOf('│') >= 0)
                    {
                        PaintMultiHeaderColumn((DataGridView)sender, e);
                        e.Handled = true;
                        return;
                    }

                    PaintNaglowekKolumny((DataGridView)sender, e);
 
                    e.Handled = true;
                    return;
                }

                //rysowanie nagłówków rzędów
                if (e.ColumnIndex == -1 && e.RowIndex > -1)
                {
                    PaintNaglowekWiersza((DataGridView) sender, e);
                    e.Handled = true;
                    return;
                }
                // The row type comes from the protocol table, not the grid. A value that is not a
                // long, or any type other than DataRow, falls to the title-row branch below.
                var rowType = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                if ((rowType is long) && ((long)rowType == (long) ProtocolTableBase.rowType.DataRow))
                {
                    if (e.FormattedValue != null)
                    {
                        var flagi = TextFormatFlags.NoPrefix |
                                    TextFormatFlags.TextBoxControl |
                                    TextFormatFlags.VerticalCenter |
                                    TextFormatFlags.WordBreak |
                                    TextFormatFlags.WordEllipsis |
                                    TextFormatFlags.PreserveGraphicsClipping;
                        // Measures at the cell's own size so wrapped text counts, then adds 2 px
                        // of margin. For example, text measuring 30 px needs a 32 px row.
                        var wysokoscKomorki = TextRenderer.MeasureText(e.FormattedValue.ToString(), e.CellStyle.Font, e.CellBounds.Size, flagi).Height + 2;
                        // As for title rows: a row without its RowSetup (MoveRow clears the Tag)
                        // gets it from RowHeightInfoNeeded, which Mono raises only from
                        // UpdateRowHeightInfo, not when the grid paints.
                        if (dataGridView.Rows[e.RowIndex].Tag == null)
                        {
                            dataGridView.UpdateRowHeightInfo(e.RowIndex, false);
                        }

                        // Uses a strict greater-than, so this branch can only enlarge a row.
                        // Shrinking happens through RecalculateRowHeight or
                        // NewRecalculateRowHeight.
                        if (wysokoscKomorki > ((RowSetup)dataGridView.Rows[e.RowIndex].Tag).referedHeight)
                        {
                            dataGridView.SuspendLayout();

                            ((RowSetup)dataGridView.Rows[e.RowIndex].Tag).referedHeight = wysokoscKomorki;
                            dataGridView.UpdateRowHeightInfo(e.RowIndex, false);

                            dataGridView.ResumeLayout();
                            e.Handled = true;
                            return;
                        }

                        //malowanie tła komórki
                        Color kolorZewnetrzny, wewnetrzny;
                        SetColorForRow(e, out kolorZewnetrzny, out wewnetrzny);
                        // Colours are swapped only when this cell is selected and at least two
                        // cells are selected. A lone selected cell keeps its normal colours and is
                        // marked by the orange frame below.
                        if ((e.State & DataGridViewElementStates.Selected) == 0 || dataGridView.SelectedCells.Count < 2)
                        {
                            e.CellStyle.ForeColor = kolorZewnetrzny;
                            e.CellStyle.BackColor = wewnetrzny;
                            e.PaintBackground(e.CellBounds, false);
                        }
                        else
                        {
                            e.CellStyle.ForeColor = wewnetrzny;
                            e.CellStyle.BackColor = kolorZewnetrzny;
                            e.CellStyle.SelectionForeColor = wewnetrzny;
                            e.CellStyle.SelectionBackColor = kolorZewnetrzny;
                            e.PaintBackground(e.CellBounds, true);
                        }


                        //malowanie tesktu komórki komórke
                        object value = e.FormattedValue;
                        // Empty text draws nothing, so only the background shows.
                        if (value != null && value.ToString()?.Length != 0)
                        {
                            // MiddleRight is set by CellFormatting for numeric values, and this is
                            // how numbers end up right-aligned.
                            if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                            {
                                flagi |= TextFormatFlags.Right;
                            }
                            TextRenderer.DrawText(e.Graphics, value.ToString(), e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor, e.CellStyle.BackColor, flagi);
                        }

                        // Draws the current cell as a 2 px orange frame inset by 1 px so it stays
                        // inside the cell bounds.
                        if (dataGridView.CurrentCell != null && dataGridView.CurrentCell.ColumnIndex == e.ColumnIndex && dataGridView.CurrentCell.RowIndex == e.RowIndex)
                        {
                            e.Graphics.DrawRectangle(new Pen(Color.Orange, 2), e.CellBounds.X + 1, e.CellBounds.Y + 1, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
                        }
                        // Columns whose ColumnSetup forbids editing get a white overlay at alpha
                        // 150, which lightens them. This cast requires every column Tag to be a
                        // ColumnSetup.
                        if (!((ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag).canEdit)
                        {
                            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(150, Color.White)), e.CellBounds.X,
                                e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                        }
                    }
                    else
                    {
                        // A null formatted value paints the background only, using the selected
                        // look when the cell is selected.
                        e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) > 0);
                    }

                    e.Handled = true;
                }
                else
                {
                    //malowanie head.rzedów
                    e.Handled = true;
                    // Builds the title from ColumnTitleText, plus a newline and ColumnSymbol when
                    // the symbol is not empty. A title "T" with symbol "S" becomes "T\nS", and
                    // with no symbol it stays "T".
                    string tekstStworzony = dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].FormattedValue.ToString();


                    if (!string.IsNullOrEmpty(tekstStworzony))
                    {
                        tekstStworzony = "\n" + tekstStworzony;
                    }
                    tekstStworzony = dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].FormattedValue.ToString() + tekstStworzony;
                    // Measures without a width limit, so only explicit newlines add lines. The
                    // result is never allowed below the template height.
                    var potrzebnaWysokosc = TextRenderer.MeasureText(tekstStworzony, e.CellStyle.Font).Height;
                    if (potrzebnaWysokosc < dataGridView.RowTemplate.Height)
                    {
                        potrzebnaWysokosc = dataGridView.RowTemplate.Height;
                    }

                    // A missing Tag is created by RowHeightInfoNeeded, which UpdateRowHeightInfo
                    // raises.
                    if (dataGridView.Rows[e.RowIndex].Tag == null || dataGridView.Rows[e.RowIndex].Tag.GetType() != typeof(RowSetup))
                    {
                        dataGridView.UpdateRowHeightInfo(e.RowIndex, false);
                    }

                    // Any difference, larger or smaller, updates the stored height. The method
                    // returns with Handled already true, so nothing is painted until the next
                    // pass.
                    if (potrzebnaWysokosc != ((RowSetup)dataGridView.Rows[e.RowIndex].Tag).referedHeight)
                    {
                        //znaleziono nowa wysokość

                        DataGridViewRow row = dataGridView.Rows[e.RowIndex];
                        dataGridView.SuspendLayout(); 
                        ((RowSetup)dataGridView.Rows[e.RowIndex].Tag).referedHeight = potrzebnaWysokosc;
                        dataGridView.UpdateRowHeightInfo(e.RowIndex, false);
                        dataGridView.ResumeLayout();
                        
                        return;
                    }

                    // Fills the background only; the text is drawn later by
                    // dataGridView_RowPostPaint. A selected title row uses KolorTitleText as its
                    // fill, so the two style colours swap.
                    Color kolorTlo;
                    if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                    {
                        kolorTlo = ustawieniaStylu.KolorTitleText;
                    }
                    else
                    {
                        kolorTlo = ustawieniaStylu.KolorTitleTlo;
                    }

                    e.Graphics.FillRectangle(new SolidBrush(kolorTlo), e.CellBounds);
                }
            }
            catch (Exception ex)
            {
                // Logs the exception before throwing it again, so the error still reaches the
                // grid's paint path.
                Logger.LogError(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Draws title-row text once per row after the cells are painted. This lets the text span
        /// all visible columns instead of being cut at each cell border.
        /// </summary>
        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                var rowType = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                if ((rowType is long) && ((long)rowType == (long)ProtocolTableBase.rowType.TitleRow))
                {
                    //tworzymy stringa
                    // malujemy title colume
                    e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    // Scales the title font by the current zoom factor.
                    var czcionka = new Font(ustawieniaStylu.CzcionkaTytul.Name, ustawieniaStylu.CzcionkaTytul.Size * zoom, ustawieniaStylu.CzcionkaTytul.Style);
                    // Starts the rectangle after the row headers, and sets its width to the sum of
                    // visible column widths minus the scroll offset, plus 1. With headers of 40,
                    // columns of 100 and 150, and an offset of 30, this gives X 40 and width 221.
                    var prostokat = new Rectangle(dataGridView.RowHeadersWidth, e.RowBounds.Top,
                        (dataGridView.Columns.Cast<DataGridViewColumn>().Where(k => k.Visible).Sum(k => k.Width) -
                         dataGridView.HorizontalScrollingOffset) + 1, e.RowBounds.Height);

                    // Builds the same combined title text as the title branch of CellPainting, so
                    // what is drawn matches what was measured.
                    string tekstStworzony =
                        dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].FormattedValue.ToString();
                    if (!string.IsNullOrEmpty(tekstStworzony))
                    {
                        tekstStworzony = "\n"+tekstStworzony;
                    }
                    tekstStworzony = dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].FormattedValue.ToString() + tekstStworzony;
                    var flagi = TextFormatFlags.VerticalCenter |
                                TextFormatFlags.WordBreak |
                                TextFormatFlags.WordEllipsis |
                                TextFormatFlags.PreserveGraphicsClipping;

                    Color kolorTlo, kolorTekst;
                    // DrawText below receives kolorTlo as the foreground and kolorTekst as the
                    // background. A selected row gets KolorTitleTlo text on KolorTitleText, and an
                    // unselected row gets the reverse, which matches the fill chosen in
                    // CellPainting.
                    if ((e.State & DataGridViewElementStates.Selected) != 0 ||
                        dataGridView.Rows[e.RowIndex].Selected)
                    {
                        kolorTlo = ustawieniaStylu.KolorTitleTlo;
                        kolorTekst = ustawieniaStylu.KolorTitleText;
                    }
                    else
                    {
                        kolorTekst = ustawieniaStylu.KolorTitleTlo;
                        kolorTlo = ustawieniaStylu.KolorTitleText;
                    }

                    // Moves the text origin left by the scroll offset and widens it by the same
                    // amount, so the title scrolls with the columns. Continuing the example, this
                    // gives X 10 and width 251.
                    var tempProstokat = prostokat;
                    tempProstokat.X -= dataGridView.HorizontalScrollingOffset;
                    tempProstokat.Width += dataGridView.HorizontalScrollingOffset;

                    // Clips the drawing to start at the row-header edge so scrolled text never
                    // covers the headers. In the example, the width becomes 251 - (40 + 1 - 10) =
                    // 220 and X becomes 40.
                    var clipingRect = (RectangleF) tempProstokat;
                    clipingRect.Width -= dataGridView.RowHeadersWidth + 1 - clipingRect.X;
                    clipingRect.X = dataGridView.RowHeadersWidth;

                    // Saves the previous clip so it can be restored after drawing. Later painting
                    // on the same Graphics would otherwise stay clipped.
                    RectangleF oldClip = e.Graphics.ClipBounds;
                    e.Graphics.SetClip(clipingRect);

                    TextRenderer.DrawText(e.Graphics, tekstStworzony, czcionka, tempProstokat, kolorTlo,
                        kolorTekst, flagi);

                    e.Graphics.SetClip(oldClip);
                }

            }
        }
        /// <summary>
        /// Draws an overlay only while the grid is disabled and isRedrawable is true; LockForm
        /// clears isRedrawable while the main form is locked. The overlay is a white gradient, a
        /// localized message right-aligned over most of the width, and an arrow with a bar in a
        /// strip at the right edge.
        /// </summary>
        private void kryptonDataGridView1_Paint(object sender, PaintEventArgs e)
        {
            if (!dataGridView.Enabled && isRedrawable)
            {
                Rectangle prostokat = new Rectangle(0, 0, dataGridView.Size.Width, dataGridView.Size.Height);

                e.Graphics.FillRectangle(new LinearGradientBrush(prostokat, Color.White, Color.FromArgb(50, Color.White), LinearGradientMode.Vertical), e.ClipRectangle);
                // Reserves a strip as wide as the two upper-panel buttons' client areas plus 10
                // px. The message area loses that width.
                var szerokośćGuziczków = buttonCancelChangePanelGorny.GetView().ClientWidth + buttonSaveChangePanelGorny.GetView().ClientWidth + 10;
                prostokat.Width -= szerokośćGuziczków;

                StringFormat formaTekstu = new StringFormat();
                formaTekstu.Alignment = StringAlignment.Far;
                formaTekstu.LineAlignment = StringAlignment.Near;

                e.Graphics.DrawString(Program.interfaceLang.ReadString("Other", "clickHearEndEditPanelGorny", ""), new Font("Arial", 24.0f, FontStyle.Bold),
                    new SolidBrush(Color.FromArgb(100, Color.Black)), prostokat, formaTekstu);

                // Moves the rectangle onto the reserved strip at the right so the arrow sits
                // there.
                prostokat.X = prostokat.X + prostokat.Width;
                prostokat.Width = szerokośćGuziczków;

                formaTekstu.Alignment = StringAlignment.Center;
                e.Graphics.DrawString("▲", new Font("Arial", 24.0f, FontStyle.Bold),
                    new SolidBrush(Color.FromArgb(100, Color.Black)), prostokat, formaTekstu);

                // Draws a 4 px bar 4 px below the top of the strip, across its full width.
                e.Graphics.DrawLine(new Pen(Color.FromArgb(100, Color.Black), 4.0f), prostokat.X, prostokat.Y + 4, prostokat.Right, prostokat.Y + 4);
            }
        }


        private int CalculateRowHeight(int rowIndex)
        {
            // Only a row type stored as a long is measured. Anything else gets the
            // template height.
            var typeData = protocolTable.ValueNeed(rowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
            if (typeData is long)
            {
                return CalculateRowHeight(rowIndex, (ProtocolTableBase.rowType) typeData);
            }

            return dataGridView.RowTemplate.Height;
        }

        /// <summary>
        /// For a title row it returns on the first loop pass: the title text measured at the full
        /// grid width with the default font, plus 2. For other rows it returns the tallest visible
        /// cell with a non-null formatted value, each measured at its column width minus 2, plus 2.
        /// With no columns, or no qualifying cell, it returns 0.
        /// </summary>
        private int CalculateRowHeight(int rowIndex, ProtocolTableBase.rowType typ)
        {
            var biggest = 0;
            for (var i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (typ == ProtocolTableBase.rowType.TitleRow)
                {
                    //tworzymy title

                    string wartoscSymbol =
                        protocolTable.ValueNeed(rowIndex, protocolTable.SpecyficzneKolumny.ColumnSymbol).ToString();

                    // A newline is added only before a non-empty symbol, so a title without a
                    // symbol takes one line.
                    if (!string.IsNullOrEmpty(wartoscSymbol))
                    {
                        wartoscSymbol = "\n"+wartoscSymbol;
                    }

                    string tekstStworzony =
                        protocolTable.ValueNeed(rowIndex, protocolTable.SpecyficzneKolumny.ColumnTitleText).ToString()+wartoscSymbol;

                    return TextRenderer.MeasureText(tekstStworzony, dataGridView.DefaultCellStyle.Font,
                        new Size(dataGridView.Width, 0), TextFormatFlags.VerticalCenter |
                                                         TextFormatFlags.WordBreak |
                                                         TextFormatFlags.WordEllipsis |
                                                         TextFormatFlags.PreserveGraphicsClipping).Height + 2;
                }

                if (dataGridView.Columns[i].Visible && dataGridView.Rows[rowIndex].Cells[i].FormattedValue != null)
                {
                    string tekstStworzony = dataGridView.Rows[rowIndex].Cells[i].FormattedValue.ToString();
                    // Empty text is measured as a single space so an empty cell still counts as
                    // one line of height.
                    tekstStworzony = string.IsNullOrEmpty(tekstStworzony) ? " " : tekstStworzony;

                    var wysokoscTegoTekstu = TextRenderer.MeasureText(
                        tekstStworzony,
                        dataGridView.DefaultCellStyle.Font,
                        new Size(dataGridView.Columns[i].Width - 2, 0),
                        TextFormatFlags.TextBoxControl |
                        TextFormatFlags.VerticalCenter |
                        TextFormatFlags.WordBreak |
                        TextFormatFlags.WordEllipsis |
                        TextFormatFlags.PreserveGraphicsClipping).Height + 2;

                    if (wysokoscTegoTekstu > biggest)
                    {
                        biggest = wysokoscTegoTekstu;
                    }
                }
            }

            return biggest;
        }


        /// <summary>
        /// Measures like CalculateRowHeight(int, rowType) but also works for a row index outside
        /// the grid. An empty or missing value is measured as "A", so each visible column
        /// contributes at least one line of height even when there are no rows.
        /// </summary>
        private int CalculateDefaultRowHeight(int rowIndex, ProtocolTableBase.rowType typ)
        {
            var biggest = 0;
            for (var i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (typ == ProtocolTableBase.rowType.TitleRow)
                {
                    //tworzymy title

                    string wartoscSymbol =
                        protocolTable.ValueNeed(rowIndex, protocolTable.SpecyficzneKolumny.ColumnSymbol).ToString();

                    if (!string.IsNullOrEmpty(wartoscSymbol))
                    {
                        wartoscSymbol = "\n"+wartoscSymbol;
                    }

                    string tekstStworzony =
                        protocolTable.ValueNeed(rowIndex, protocolTable.SpecyficzneKolumny.ColumnTitleText).ToString() +
                        wartoscSymbol;

                    return TextRenderer.MeasureText(tekstStworzony, dataGridView.DefaultCellStyle.Font,
                        new Size(dataGridView.Width, 0), TextFormatFlags.VerticalCenter |
                                                         TextFormatFlags.WordBreak |
                                                         TextFormatFlags.WordEllipsis |
                                                         TextFormatFlags.PreserveGraphicsClipping).Height + 2;
                }

                if (dataGridView.Columns[i].Visible)
                {
                    string tekstStworzony = null;
                    // The bounds check lets this run on an empty grid. For row 0 with no rows,
                    // every visible column simply measures "A".
                    if (rowIndex >= 0 && rowIndex < dataGridView.RowCount &&
                        dataGridView.Rows[rowIndex].Cells[i].FormattedValue != null)
                    {
                        tekstStworzony = dataGridView.Rows[rowIndex].Cells[i].FormattedValue.ToString();
                    }
                    tekstStworzony = string.IsNullOrEmpty(tekstStworzony) ? "A" : tekstStworzony;

                    var wysokoscTegoTekstu = TextRenderer.MeasureText(
                        tekstStworzony,
                        dataGridView.DefaultCellStyle.Font,
                        new Size(dataGridView.Columns[i].Width - 2, 0),
                        TextFormatFlags.TextBoxControl |
                        TextFormatFlags.VerticalCenter |
                        TextFormatFlags.WordBreak |
                        TextFormatFlags.WordEllipsis |
                        TextFormatFlags.PreserveGraphicsClipping).Height + 2;

                    if (wysokoscTegoTekstu > biggest)
                    {
                        biggest = wysokoscTegoTekstu;
                    }
                }
            }

            return biggest;
        }

        /// <summary>
        /// Re-measures rows rowIndex through rowIndex + count - 1. Each changed row gets its
        /// Height, MinimumHeight and stored referedHeight set to the same value. A single
        /// UpdateRowHeightInfo call with updateToEnd then refreshes the layout from the first row
        /// on. The range must lie inside the grid, and those rows must already hold a RowSetup Tag.
        /// </summary>
        public void NewRecalculateRowHeight(int rowIndex, int count)
        {
            // Sets the template height first because it is the fallback for rows without a long
            // row type, the starting height of each new RowSetup, and the minimum height of title
            // rows.
            dataGridView.RowTemplate.Height = CalculateDefaultRowHeight(0, ProtocolTableBase.rowType.DataRow);

            int wysokoscTablicy = 0;
            for (var i = rowIndex; i < rowIndex + count; i++)
            {
                // Uses the row-type-aware overload, so title and data rows are measured
                // differently.
                int wysokoscRzedu = CalculateRowHeight(i);
                wysokoscTablicy += wysokoscRzedu;
                if (wysokoscRzedu != dataGridView.Rows[i].Height)
                {
                    dataGridView.Rows[i].Height = wysokoscRzedu;
                    dataGridView.Rows[i].MinimumHeight = wysokoscRzedu;
                    ((RowSetup)dataGridView.Rows[i].Tag).referedHeight = wysokoscRzedu;
                }
            }
            // Skips the layout refresh when the grid is empty or the start index is past its end.
            if (dataGridView.Rows.Count > 0 && rowIndex < dataGridView.Rows.Count)
                dataGridView.UpdateRowHeightInfo(rowIndex, true); //metoda powoduję przeliczenie wielkości tablicy.
        }

        /// <summary>
        /// Changes only the stored referedHeight of rows whose measured height differs from their
        /// current one. Each change is followed by UpdateRowHeightInfo, so the grid reads the new
        /// value through RowHeightInfoNeeded.
        /// </summary>
        public void RecalculateRowHeight(int rowIndex, int count)
        {
            for (var i = rowIndex; i < rowIndex + count; i++)
            {
                int wysokoscRzedu = CalculateRowHeight(i);
                if (wysokoscRzedu != dataGridView.Rows[i].Height)
                {
                    ((RowSetup)dataGridView.Rows[i].Tag).referedHeight = wysokoscRzedu;
                    dataGridView.UpdateRowHeightInfo(i, true); //metoda powoduję przeliczenie wielkości tablicy.
                }
            }
        }

        /// <summary>
        /// Supplies every row's height from its RowSetup. A row seen for the first time gets a
        /// RowSetup at the template height. Setting MinimumHeight to the same value keeps the row
        /// from being resized below it. Any exception leaves the event arguments as they were.
        /// </summary>
        private void kryptonDataGridView1_RowHeightInfoNeeded(object sender, DataGridViewRowHeightInfoNeededEventArgs e)
        {
            try
            {
                if (dataGridView.Rows[e.RowIndex].Tag == null)
                {
                    dataGridView.Rows[e.RowIndex].Tag = new RowSetup(dataGridView.RowTemplate.Height);
                }
                e.Height = e.MinimumHeight = ((RowSetup) dataGridView.Rows[e.RowIndex].Tag).referedHeight;
            }
            catch (Exception)
            {
            }
        }
         
        private void parentTableForm_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Converts numeric values from the base prefix (EnumPrefix.NaN) to the column's prefix and
        /// rounding, then right-aligns them. When isTableR37 is true, FormattingApplied stays
        /// false, so the grid still applies its own cell-style formatting to the converted value.
        /// </summary>
        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                var columnSetup = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
                if (e.Value is Int32)
                {
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    e.Value = BraroraUnit.ConvertFromTo((Decimal)(Int32)e.Value, EnumPrefix.NaN, columnSetup.prefix,columnSetup.round);
                    e.FormattingApplied = !isTableR37;
                }
                else if (e.Value is string)
                    {
                        decimal result;
                    string porównania = null;
                    // A leading '>' or '<' marks a limit value: the sign is removed, the number is
                    // converted, and the sign is put back. For example, "<0.5" is displayed as "<"
                    // followed by 0.5 in the column's prefix.
                    if (((string)e.Value).StartsWith(">"))
                        porównania = ">";
                    else if (((string)e.Value).StartsWith("<"))
                        porównania = "<";

                    // A signed string whose remainder does not parse is left as is. Because of the
                    // else-if, a signed string never reaches the plain parse below.
                    if (porównania != null)
                        {
                            if (decimal.TryParse(((string)e.Value).Substring(1), out result))
                            {
                                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                e.Value = porównania + BraroraUnit.ConvertFromTo(result, EnumPrefix.NaN, columnSetup.prefix, columnSetup.round);
                                e.FormattingApplied = !isTableR37;
                            return;
                            }
                        }
                    else if (decimal.TryParse((string)e.Value, out result))
                    {
                        // A plain numeric string is replaced by its decimal, which the decimal
                        // branch below then converts and aligns.
                        e.Value = result;
                    }
                }
                if (e.Value is decimal)
                {
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    e.Value = BraroraUnit.ConvertFromTo((Decimal)e.Value,EnumPrefix.NaN,columnSetup.prefix,columnSetup.round);
                    e.FormattingApplied = !isTableR37;
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("dataGridView_CellFormatting" + ex);
            }
        }
        /// <summary>
        /// Virtual-mode value source: each cell is read from protocolTable using the column's
        /// ColumnSetup. Nothing is supplied while no table is attached.
        /// </summary>
        protected virtual void kryptonDataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if(protocolTable==null)
                return;
            e.Value = protocolTable.ValueNeed(e.RowIndex, (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag);
        }
        /// <summary>
        /// Writes an edit back to protocolTable with a localized undo label, skipping edits that
        /// change nothing. A null value clears the cell to "". A numeric value, ignoring leading
        /// '&lt;' and '&gt;', is converted from the column's prefix back to the base unit. Any
        /// other text is stored as a string.
        /// </summary>
        protected virtual void kryptonDataGridView1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var jakieMamyJuzDaneWKomórce = protocolTable.ValueNeed(e.RowIndex, dataGridView.Columns[e.ColumnIndex].Name);
            // On object-typed values, == compares references, so two separately boxed equal
            // numbers do not match here. Strings get a value comparison next.
            if (jakieMamyJuzDaneWKomórce == e.Value)
                return;
            if (jakieMamyJuzDaneWKomórce is string && e.Value is string)
                {
                if (e.Value.ToString() == jakieMamyJuzDaneWKomórce.ToString())
                    return;
            }
            if (jakieMamyJuzDaneWKomórce is string)
            {
                // An empty stored string edited to null counts as no change.
                if (jakieMamyJuzDaneWKomórce.ToString()?.Length == 0 && e.Value == null)
                    return;
            }

            decimal wartosc;
            string textzcofania;

            if (e.Value == null)
            {
                textzcofania = Program.interfaceLang.ReadString("Undo", "deleteCellValue", "deleteCellValue");

                var znalezionaKolumna = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
                var nowaKolumna = new Dictionary<string, object>();
                nowaKolumna.Add(znalezionaKolumna.columnName, "");
                protocolTable.UpdateDataRow(e.RowIndex, nowaKolumna, false, null, textzcofania);                
                return;
            }

            // TrimStart removes every leading '<' and '>', so both "<0.321" and ">85,96" parse as
            // numbers. Which decimal separator is accepted depends on the current culture.
            if (decimal.TryParse(e.Value.ToString().TrimStart(new []{'>', '<'}), out wartosc))// "<0.321", ">85,96", "0.1"
            {
                textzcofania = Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", e.Value.ToString());

                var columnSetup = (ColumnSetup) dataGridView.Columns[e.ColumnIndex].Tag;

                // This is the reverse of the CellFormatting conversion: from the column's display
                // prefix back to the base unit that is stored.
                wartosc = BraroraUnit.ConvertFromTo(wartosc, columnSetup.prefix, EnumPrefix.NaN);

                var newValue = new Dictionary<string, object>();

                // A limit value is stored as a string with its sign put back in front of the
                // converted number, while a plain number is stored as a decimal.
                if(e.Value.ToString().StartsWith("<"))
                    newValue.Add(columnSetup.columnName, wartosc.ToString().Insert(0, "<"));
                else if(e.Value.ToString().StartsWith(">"))
                    newValue.Add(columnSetup.columnName, wartosc.ToString().Insert(0, ">"));
                else
                    newValue.Add(columnSetup.columnName, wartosc);
                protocolTable.UpdateDataRow(e.RowIndex, newValue, false, null, textzcofania);                
            }
            else
            {
                textzcofania = Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", e.Value.ToString());                
                var newValue = new Dictionary<string, object>();
                newValue.Add(dataGridView.Columns[e.ColumnIndex].Name, e.Value.ToString());
                protocolTable.UpdateDataRow(e.RowIndex, newValue, false, null, textzcofania);
            }
          
        }

        /// <summary>
        /// Returns null when there is no general-conditions control. For a row inside the grid it
        /// parses that row. For any other index it uses the parameterless overload.
        /// </summary>
        protected Dictionary<string, object> GetWarunkiOgolne(int rowIndex)
        {
            if (kontrolkaWarunkowOgolnych != null)
            {
                if (rowIndex > -1 && rowIndex < dataGridView.Rows.Count)
                    return kontrolkaWarunkowOgolnych.ParseDefaultValueFromRow(dataGridView.Rows[rowIndex]);
                else
                    return GetWarunkiOgolne();
            }
            return null;
        }

        /// <summary>
        /// Locking disables the main form and clears isRedrawable, which turns off the
        /// disabled-grid overlay drawn in kryptonDataGridView1_Paint. Unlocking reverses both,
        /// enabling the form first.
        /// </summary>
        public void LockForm(bool toLock)
        {
            if (toLock)
            {
                isRedrawable = false;
                Program.mainForm.Enabled = false;
            }
            else
            {
                Program.mainForm.Enabled = true;
                isRedrawable = true;
            }
        }

        /// <summary>
        /// Funkcja usuwa wszystkie powiązania uniemażliwiające dodania dużo danych do tablic
        /// </summary>
        internal void PrepareDataGridViewForBulkInsert(out DataGridViewAutoSizeColumnsMode oldColumnsMode, out DataGridViewAutoSizeRowsMode oldRowsMode, out DataGridViewRowHeadersWidthSizeMode oldRowHeadersMode)
        {
            // The three modes are handed back unchanged for the caller to pass to
            // RestoreDataGridViewFromBulkInsert. The only change made to the grid here is
            // SuspendLayout, which that method undoes with ResumeLayout, so the two calls must be
            // paired.
            oldColumnsMode = dataGridView.AutoSizeColumnsMode;
            oldRowsMode = dataGridView.AutoSizeRowsMode;
            oldRowHeadersMode = dataGridView.RowHeadersWidthSizeMode;
            dataGridView.SuspendLayout();
        }

        /// <summary>
        /// Funkcja przywraca standardowy tryb calego dataGridView po dodaniu wielu wierszy
        /// </summary>
        internal void RestoreDataGridViewFromBulkInsert(DataGridViewAutoSizeColumnsMode oldColumnsMode, DataGridViewAutoSizeRowsMode oldRowsMode, DataGridViewRowHeadersWidthSizeMode oldRowHeadersMode)
        {
            dataGridView.ResumeLayout();
        }

        /// <summary>
        /// Predefined values given through this overload only fill keys the generated defaults
        /// lack.
        /// </summary>
        private void AddNewDataRowInEndTable(int count, List<Dictionary<string, object>> danePredefiniowane)
        {
            AddNewDataRowInEndTable(count, danePredefiniowane, false);
        }

        /// <summary>
        /// Appends rows to the end of the table and the grid. A predefined list overrides count
        /// with its own length, so the -1 passed by one overload is replaced. Generated defaults
        /// are merged with the predefined values, written to protocolTable with undo text, and the
        /// table is reloaded. Only then are the grid rows added, and the current cell moves to the
        /// last row.
        /// </summary>
        private void AddNewDataRowInEndTable(int count, List<Dictionary<string, object>> danePredefiniowane, bool danePredefiniowaneIsMain)
        {
            if (danePredefiniowane != null)
            {
                count = danePredefiniowane.Count;
            }
            // On an empty grid this passes -1, which GetWarunkiOgolne sends to its parameterless
            // overload.
            var warunkiOgolne = GetWarunkiOgolne(dataGridView.Rows.Count - 1);
            var ktoferaWartoscStala = protocolTable.GenerateDefaultDataToNewRowOnEnd(count, warunkiOgolne);

            if (danePredefiniowane != null)
            {
                for (var i = 0; i < count; i++)
                {
                    foreach (var wartoscPredefiniowana in danePredefiniowane[i])
                    {
                        if (danePredefiniowaneIsMain)
                        {
                            // In main mode, predefined values replace the generated ones, except
                            // the ID, index and row-type keys, which keep the generated values.
                            if (!(wartoscPredefiniowana.Key == protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID || wartoscPredefiniowana.Key == protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index||
                                    wartoscPredefiniowana.Key == protocolTable.SpecyficzneKolumny.ColumnNameRowTyp))
                            {
                                if (ktoferaWartoscStala[i].ContainsKey(wartoscPredefiniowana.Key))
                                {
                                    ktoferaWartoscStala[i].Remove(wartoscPredefiniowana.Key);
                                }
                                ktoferaWartoscStala[i].Add(wartoscPredefiniowana.Key, wartoscPredefiniowana.Value);
                            }
                        }
                        else if (!ktoferaWartoscStala[i].ContainsKey(wartoscPredefiniowana.Key))
                        {
                            ktoferaWartoscStala[i].Add(wartoscPredefiniowana.Key, wartoscPredefiniowana.Value);
                        }
                    }
                }
            }

            string text = Program.interfaceLang.ReadString("Undo", "AddDataRowOnEnd", "").Replace("%1%", count.ToString());
            protocolTable.AddDataRowToEnd(ktoferaWartoscStala, text);
            // The table is reloaded before grid rows are added, so the virtual-mode value requests
            // for the new rows read the updated table.
            protocolTable.ReLoadRow();
            dataGridView.Rows.Add(count);

            // Only when there is a current cell does selection follow the new rows. The column is
            // kept, the last row becomes current, and the grid scrolls to it.
            if (dataGridView.CurrentCell != null)
            {
                dataGridView.CurrentCell =
                    dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                dataGridView.FirstDisplayedScrollingRowIndex = dataGridView.Rows.Count - 1;
                // Rebuilds the selection to match the selection mode: the whole current row, or
                // only the current cell.
                var oldFullRow = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
                dataGridView.ClearSelection();
                if (oldFullRow)
                {
                    dataGridView.CurrentRow.Selected = true;
                }
                else
                {
                    dataGridView.CurrentCell.Selected = true;
                }
            }

            var sumHeight = dataGridView.Rows.GetRowsHeight(DataGridViewElementStates.None);
        }
        /// <summary>
        /// Passes count -1; the list length replaces it inside the worker.
        /// </summary>
        internal void AddNewDataRowInEndTable(List<Dictionary<string, object>> danePredefiniowane)
        {
            AddNewDataRowInEndTable(-1, danePredefiniowane);
        }
        internal virtual void AddNewDataRowInEndTable(int count)
        {
            AddNewDataRowInEndTable(count, null);
        }
        /// <summary>
        /// Inserts count rows directly after the current row, with defaults based on that row's
        /// general conditions. Without a current row it appends to the end instead. As when
        /// appending, the table is updated and reloaded before the grid rows are inserted.
        /// </summary>
        internal void AddNewDataRowAfterCurrentRow(int count)
        {
            if (dataGridView.CurrentRow == null)
            {
                AddNewDataRowInEndTable(count);
                return;
            }

            Dictionary<string, object> warunkiOgolne = null;
            if (kontrolkaWarunkowOgolnych != null)
            {
                warunkiOgolne = kontrolkaWarunkowOgolnych.ParseDefaultValueFromRow(dataGridView.CurrentRow);
            }
            var ktoferaWartoscStala = protocolTable.GenerateDefaultDataToNewDataRowAfter(dataGridView.CurrentRow.Index, count, warunkiOgolne);

            string text = Program.interfaceLang.ReadString("Undo", "InsertDataRow", "").Replace("%1%", count.ToString());
            protocolTable.InsertDataRow(null, ktoferaWartoscStala, text);

            protocolTable.ReLoadRow();
            // CurrentRow still refers to the original row, so the new rows start at its index + 1.
            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, count);

            // Makes the first inserted row current, keeping the same column.
            dataGridView.CurrentCell =
                dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];

            var oldFullRow = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
            dataGridView.ClearSelection();
            if (oldFullRow)
            {
                dataGridView.CurrentRow.Selected = true;
            }
            else
            {
                dataGridView.CurrentCell.Selected = true;
            }
        }

        /// <summary>
        /// Delegates with danePredefiniowaneIsMain false, so generated defaults take priority over
        /// predefined values.
        /// </summary>
        private void AddNewDataRowBeforeCurrentRow(int count, List<Dictionary<string, object>> danePredefiniowane)
        {
            AddNewDataRowBeforeCurrentRow(count, danePredefiniowane, false);
        }
    }
}
