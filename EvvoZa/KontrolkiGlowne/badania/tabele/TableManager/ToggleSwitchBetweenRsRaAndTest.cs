/*
 * Lets the user choose whether a protocol table shows the TAB_Test column or the TAB_Rs and TAB_Ra
 * columns. Both the toggle switch and the combo box lead to SetListOfOptionsElements. That method
 * flips the visible and print flags of these columns, saves each column setup through
 * Program.protokol.ustawienia, and raises LoadData so the owner can reload. The toggle state, the
 * combo selection and the item array are static, so a new instance starts with what the last one
 * left.
 */
using System.Linq;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele.TableManager
{
    public partial class ToggleSwitchBetweenRsRaAndTest : UserControl
    {
        private TableAndElements _tableAndElements;
        internal ToggleSwitchBetweenRsRaAndTest(TableAndElements tableAndElements)
        {
            InitializeComponent();
            _tableAndElements = tableAndElements;
            // The language section name joins "ToggleSwitch" with the string form of the table, so
            // each table can have its own texts.
            var lanName = "ToggleSwitch" + _tableAndElements;
            // The combo items go in this order: index 0 is show, index 1 is the Rs/Ra label and
            // index 2 is the Test label. The selection handler relies on this order.
            items = new string[]
            {
                Program.interfaceLang.ReadString(lanName, "show", "show"),
                Program.interfaceLang.ReadString(lanName, lblRsRa.Name, lblRsRa.Name),
                Program.interfaceLang.ReadString(lanName, lblTest.Name, lblTest.Name),
            };
            InitializeToggleSwitch();
            InitializeCombobox();
            // The static field always points to the most recently built instance.
            toggleSwitch = this;
        }

        internal TableAndElements TableAndElements
        {
            get => _tableAndElements;
            set => _tableAndElements = value;
        }
        private void InitializeCombobox()
        {
            kryptonComboBox1.DataSource = items;
            if (!string.IsNullOrEmpty(selectedCombobox))
            {
                // If the stored text is not among the items, IndexOf gives -1 and the combo is
                // left with no selection.
                kryptonComboBox1.SelectedIndex = kryptonComboBox1.Items.IndexOf(selectedCombobox);
            }
        }
        private void InitializeToggleSwitch()
        {
            var lanName = "ToggleSwitch" + _tableAndElements;
            lblRsRa.Text = Program.interfaceLang.ReadString(lanName, lblRsRa.Name, lblRsRa.Name);
            lblTest.Text = Program.interfaceLang.ReadString(lanName, lblTest.Name, lblTest.Name);
            toggleSwitch1.Checked = toggleChecked;
            SetToggleSwitchEnable();
        }
        private void SetToggleSwitchEnable()
        {
            // Counts how many of the three columns are visible. When all three are shown, the
            // switch is disabled, otherwise it stays enabled.
            var count = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(_tableAndElements)
                .Where(x => x.visible &&
                x.columnName == "TAB_Rs" ||
                x.visible && x.columnName == "TAB_Ra" ||
                x.visible && x.columnName == "TAB_Test").Count();
            if (count == 3)
            {
                toggleSwitch1.Enabled = false;

            }
            else
            {
                toggleSwitch1.Enabled = true;
            }


        }

        internal static EvvoZa.DastawcyDanych.Protocol.TableAndElements tableAndElements;




        private static bool toggleChecked = false;
        private static string selectedCombobox;
        private static string[] items;
        private static ToggleSwitchBetweenRsRaAndTest toggleSwitch;
        public event EventHandler LoadData;
        private void toggleSwitch1_CheckedChanged(object sender, EventArgs e)
        {

            var ts = (ToggleSwitch)sender;
            var listOfOptions = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(_tableAndElements);
            // Unless the static tableAndElements field equals TableR01, only the Ra, Rs and Test
            // setups are passed on.
            if (tableAndElements != TableAndElements.TableR01)
            {
                listOfOptions = listOfOptions.Where(x => x.columnName == "TAB_Ra" || x.columnName == "TAB_Rs" || x.columnName == "TAB_Test").ToList();
            }
            if (ts.Checked)
            {
                SetListOfOptionsElements(listOfOptions, true);
                toggleChecked = true;
            }
            else
            {
                SetListOfOptionsElements(listOfOptions, false);
                toggleChecked = false;
            }
        }

        /// <summary>
        /// With visible true, Test is shown and printed and Rs and Ra are hidden. False does the
        /// opposite. A non-empty list must contain a TAB_Test entry. An empty list saves nothing
        /// and raises no LoadData.
        /// </summary>
        private void SetListOfOptionsElements(List<ColumnSetup> listOfOptions, bool visible)
        {
            if (listOfOptions.Count > 0)
            {

                listOfOptions.Find(x => x.columnName == "TAB_Test").visible = visible;
                listOfOptions.Find(x => x.columnName == "TAB_Test").print = visible;

                listOfOptions.Where(x => x.columnName == "TAB_Ra" || x.columnName == "TAB_Rs").ToList().ForEach(y => y.visible = !visible);
                listOfOptions.Where(x => x.columnName == "TAB_Ra" || x.columnName == "TAB_Rs").ToList().ForEach(y => y.print = !visible);
                listOfOptions.ForEach(x =>
                {
                    Program.protokol.ustawienia.SetColumnSetup(_tableAndElements, x);
                });

                LoadData?.Invoke();
            }
        }
        private void kryptonComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = sender as ComponentFactory.Krypton.Toolkit.KryptonComboBox;

            // When the text equals this literal, nothing is stored and no column changes.
            if (cmb.Text == "Pokaż")
            {
                return;
            }
            selectedCombobox = cmb.Text;
            var lista = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(_tableAndElements).Where(
                x => x.columnName == "TAB_Ra"
                || x.columnName == "TAB_Rs" ||
                x.columnName == "TAB_Test"
                ).ToList();

            // Index 2 (Test) shows Test and hides Rs/Ra. Index 1 (Rs/Ra) does the reverse, and
            // index 0 only stores the text.
            if (cmb.SelectedIndex == 2)
            {
                SetListOfOptionsElements(lista, true);
            }
            if (cmb.SelectedIndex == 1)
            {
                SetListOfOptionsElements(lista, false);
            }
        }

        private void toggleSwitch1_EnabledChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This parameterless delegate hides System.EventHandler inside the class, so LoadData
        /// handlers take no arguments.
        /// </summary>
        public delegate void EventHandler();
    }
}
