using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Picks the rows of another table of the current object to link the selected rows to.
    /// Tables link only across groups: circuits, fault loops and residual-current devices.
    /// </summary>
    public partial class frmLinkToTable : KryptonForm
    {
        internal enum GroupTable
        {
            None,
            Circuit,
            Loop,
            RCD
        }

        /// <summary>
        /// The group a table belongs to for linking; tables outside the three groups give None.
        /// </summary>
        internal static GroupTable groupTable(TableAndElements table)
        {
            switch (table)
            {
                case TableAndElements.TableR07:
                case TableAndElements.TableR08:
                case TableAndElements.TableR18:
                case TableAndElements.TableR20:
                case TableAndElements.TableR21:
                case TableAndElements.TableR29:
                case TableAndElements.TableR32:
                    return GroupTable.Circuit;
                case TableAndElements.TableR01:
                case TableAndElements.TableR02:
                case TableAndElements.TableR03:
                case TableAndElements.TableR22:
                    return GroupTable.Loop;
                case TableAndElements.TableR05:
                case TableAndElements.TableR37:
                    return GroupTable.RCD;
                default:
                    return GroupTable.None;
            }
        }

        private readonly List<TableAndElements> tabele = new List<TableAndElements>();
        private readonly long treID;
        private ProtocolTableBase wybranaTabela;

        public frmLinkToTable()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", "Title");
        }

        private frmLinkToTable(TableAndElements table, bool manySourceRows) : this()
        {
            treID = Program.protokol.ObiectTree.CurrentObject.TREk_1_ID;
            // Many source rows link to one target row; one source row may link to many.
            dataGridViewRows.MultiSelect = !manySourceRows;
            GroupTable grupa = groupTable(table);
            foreach (TableAndElements t in Program.protokol.TableAndProtocolElements.TableList())
            {
                if (groupTable(t) == GroupTable.None || groupTable(t) == grupa)
                    continue;
                tabele.Add(t);
                comboBoxTable.Items.Add(Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(t));
            }
            buttonOK.Enabled = false;
            if (comboBoxTable.Items.Count > 0)
                comboBoxTable.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns one entry: OK with the chosen table and rows, Abort when the links of the
        /// selected rows are to be removed, Cancel otherwise.
        /// </summary>
        internal static Dictionary<DialogResult, SelectedTable> EditLinktToTable(TableAndElements table, bool manySourceRows)
        {
            Dictionary<DialogResult, SelectedTable> result = new Dictionary<DialogResult, SelectedTable>();
            frmLinkToTable frm = new frmLinkToTable(table, manySourceRows);
            DialogResult dr = frm.ShowDialog(Program.mainForm);
            if (dr == DialogResult.OK && frm.wybranaTabela != null)
            {
                // The closed form is kept, not disposed: the caller reads the chosen rows from its
                // grid.
                result.Add(dr, new SelectedTable(frm.wybranaTabela.TypProtokolu, frm.dataGridViewRows, frm.treID));
            }
            else
            {
                result.Add(dr, null);
                frm.Dispose();
            }
            return result;
        }

        private void comboBoxTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTable.SelectedIndex < 0)
                return;
            wybranaTabela?.Dispose();
            wybranaTabela = ProtocolTableBase.CreateProtocolTable(tabele[comboBoxTable.SelectedIndex], treID);
            dataGridViewRows.DataSource = null;
            dataGridViewRows.AutoGenerateColumns = false;
            Program.protokol.TableAndProtocolElements.LoadColumnsInDialog(dataGridViewRows, wybranaTabela);
            dataGridViewRows.DataSource = wybranaTabela.ReLoadRowDataSource();
            dataGridViewRows.ClearSelection();
            buttonOK.Enabled = false;
        }

        private void dataGridViewRows_SelectionChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = dataGridViewRows.SelectedRows.Count > 0;
        }
    }
}
