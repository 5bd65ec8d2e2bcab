using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using System.Collections.Generic;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// General conditions of a table whose result is graded against one resistance limit Ra
    /// (R06, R10, R27, R30, R31); each table's panel names its table and the default limit.
    /// </summary>
    public partial class tableRaWarunkiOgolne : tableListWarunkiOgolne
    {
        /// <summary>Only for the designer.</summary>
        public tableRaWarunkiOgolne() : this(TableAndElements.TableR06, 1)
        {
        }

        private protected tableRaWarunkiOgolne(TableAndElements table, decimal defaultRa)
        {
            InitializeComponent();
            Name = GetType().Name;
            Tag = Name;
            SetListOfGeneralConditions(new List<TableManager.Table>()
            {
                new TableManager.Table()
                {
                    ColumnName = "TAB_Ra",
                    TextBox = textBoxRa,
                    Label = labelRa,
                    MeasurementTable = table,
                    Value = userProgramSettingClass.ConstansValue.Ra,
                    DefaultValue = defaultRa
                },
            }, tableLayoutPanel1, buttonOk);
        }
    }
}
