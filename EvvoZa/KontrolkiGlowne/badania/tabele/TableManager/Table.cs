/*
 * Holds one table column's name, its control, text box and label, its measurement table, a
 * settings value and a default decimal.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele.TableManager
{

    public class Table
    {
        public string ColumnName { get; set; }
        public Control Control { get; set; }
        public KryptonTextBox TextBox { get; set; }
        public KryptonLabel Label { get; set; }

        internal TableAndElements MeasurementTable { get; set; }

        internal userProgramSettingClass.ConstansValue Value { get; set; }
        public decimal DefaultValue { get; set; }
    }
}
