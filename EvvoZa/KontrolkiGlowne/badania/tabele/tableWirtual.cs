/*
 * Shows a one-row grid bound to a ProtocolTableVirtual that is built from a dictionary of
 * first-row values. setWzorzec creates that table and links its fuse events to the parent protocol
 * table. It then loads the columns and copies header height and cell styles from a pattern grid.
 * Cell reads go through ValueNeed, and each edit goes through ValuePush and then makes the parent
 * recalculate.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class tableWirtual : parentTableForm
    {
        private ProtocolTableBase Rodzic;

        /// <summary>
        /// The header panel and the eb control are hidden, so only the grid is shown.
        /// </summary>
        public tableWirtual()
        {
            InitializeComponent();
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            PanelGorny.HeaderVisiblePrimary = false;
            PanelGorny.HeaderVisibleSecondary = false;
            PanelGorny.Visible = false;
            eb.Visible = false;
        }
        internal void setWzorzec(DataGridView wzorzec,Dictionary<string, object> _pierwszyWiersz,
            ProtocolTableBase protokolRodzic)
        {
            // protocolTable and Rodzic are set before UpdateColumnListAndConfig, because
            // LoadColumns receives Rodzic.
            protocolTable = new ProtocolTableVirtual(_pierwszyWiersz);

            Rodzic = protokolRodzic;
            (((ProtocolTableVirtual)protocolTable))
                .onGetFuseFromGroup += protokolRodzic.GetFuseFromGroup;
            (((ProtocolTableVirtual)protocolTable))
                .onInsertFuseInfoField += protokolRodzic.InsertFuseIntoField;          
            SetStyl();
            UpdateColumnListAndConfig();
            dataGridView.ColumnHeadersHeight = wzorzec.ColumnHeadersHeight;
            dataGridView.DefaultCellStyle = wzorzec.DefaultCellStyle;
            dataGridView.ColumnHeadersDefaultCellStyle = wzorzec.ColumnHeadersDefaultCellStyle;
        }

        internal Dictionary<string, object> PierwszyWiersz {
            get { return ((ProtocolTableVirtual)protocolTable).PierwszyWiersz; } }

        protected override void kryptonDataGridView1_CellValueNeeded(
            object sender, DataGridViewCellValueEventArgs e)
        {
            if (protocolTable == null)
                return;

            // Each column keeps its ColumnSetup in Tag, and that setup tells ValueNeed what to
            // look up.
            var columnsProperties = ((ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag);
            var value = ((ProtocolTableVirtual)protocolTable).ValueNeed(e.RowIndex, columnsProperties);

            // A missing value leaves the cell empty.
            if (value == null)
            {
                e.Value = null;
                return;
            }

            if (columnsProperties.typ == ColumnSetup.EnumTypKolumny.Value
                || columnsProperties.typ == ColumnSetup.EnumTypKolumny.Text
                || columnsProperties.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
            {
                decimal del;
                if (value is decimal)
                {
                    del = BraroraUnit.ConvertFromTo((decimal)value,
                            EnumPrefix.NaN, columnsProperties.prefix);
                    e.Value = del.ToString(columnsProperties.round);
                }
                else if (decimal.TryParse(value.ToString(), out del))
                {
                    del = BraroraUnit.ConvertFromTo(del,
                        EnumPrefix.NaN, columnsProperties.prefix);
                    e.Value = del.ToString(columnsProperties.round);
                }
            }
            e.Value = value.ToString(); ;
        }

        protected override void kryptonDataGridView1_CellValuePushed(
            object sender, DataGridViewCellValueEventArgs e)
        {
            var oldValue = ((ProtocolTableVirtual)protocolTable).ValueNeed(e.RowIndex, dataGridView.Columns[e.ColumnIndex].Name);

            // The push goes on only when the new text differs from the stored value, or when
            // nothing was stored yet.
            if (oldValue == null || string.Compare(e.Value.ToString(), oldValue.ToString()) != 0)
            {
                decimal del;
                if (e.Value != null && decimal.TryParse(e.Value.ToString(), out del))
                {
                    var columnsProperties = ((ColumnSetup) dataGridView.Columns[e.ColumnIndex].Tag);
                    // Numbers typed in the column's prefix are converted back to the NaN base
                    // prefix before storing. For example, a value typed in a kilo-prefixed column
                    // is stored as the base-unit value.
                    del = BraroraUnit.ConvertFromTo(del,columnsProperties.prefix,EnumPrefix.NaN );
                    
                    
                    ((ProtocolTableVirtual)protocolTable).ValuePush(e.RowIndex, dataGridView.Columns[e.ColumnIndex].Name, del, null);
                }
                else
                {
                    ((ProtocolTableVirtual)protocolTable).ValuePush(e.RowIndex,
                        dataGridView.Columns[e.ColumnIndex].Name, e.Value.ToString(), null);
                }

                // Row -1 together with the first-row dictionary passes the new values to the
                // parent's field calculation.
                Rodzic.CalculateField(-1, ((ProtocolTableVirtual)protocolTable).PierwszyWiersz);
            }
        }

        protected override void PaintNaglowekWiersza(DataGridView sender, DataGridViewCellPaintingEventArgs e)
        {
            // The rectangle is moved one pixel up and left so its border lies over the
            // neighbouring cell edge.
            Rectangle rect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
            e.Graphics.FillRectangle(new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor), rect);
            using (Pen pen = new Pen(sender.GridColor))
            {
                e.Graphics.DrawRectangle(pen, rect);
            }
        }

        /// <summary>
        /// Tooltips are turned off for this grid.
        /// </summary>
        protected override void dataGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            return;
        }
        public override void UpdateColumnListAndConfig()
        {
            Program.protokol.TableAndProtocolElements.LoadColumns(dataGridView, Rodzic, zoom, false);
            // After the columns are loaded, one row is added to show the first-row values.
            dataGridView.Rows.Add(1);
        }
        /// <summary>
        /// This grid never grows, so requests to add rows at the end do nothing.
        /// </summary>
        internal override void AddNewDataRowInEndTable(int count)
        {
            return;
        }
    }
} 
