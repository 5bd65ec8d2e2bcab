/*
 * Sets up the general-conditions editor for table R21. The constructor declares two column
 * entries, one per text box, and hands them to SetListOfGeneralConditions from the base class,
 * along with the designer's layout panel and OK button.
 */
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using System.Collections.Generic;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// General conditions of table R21: the required insulation resistance Ra and the test voltage Uiso.
    /// </summary>
    public partial class tableR21WarunkiOgolne : tableListWarunkiOgolne
    {
        public tableR21WarunkiOgolne()
        {
            // This must run first, because the entries below refer to text boxes, labels, the
            // panel and the button that are null until the designer creates them.
            InitializeComponent();
            // The entry order follows the designer layout: Ra sits in column 0 and Uiso in column
            // 1 of tableLayoutPanel1.
            SetListOfGeneralConditions(new List<TableManager.Table>()
            {
                new TableManager.Table()
                {
                    ColumnName = "TAB_Ra",
                    TextBox = textBoxRa,
                    Label = labelRa,
                    MeasurementTable = TableAndElements.TableR21,
                    Value = userProgramSettingClass.ConstansValue.Ra,
                    DefaultValue = 1000000
                },
                new TableManager.Table()
                {
                    ColumnName = "TAB_Uiso",
                    TextBox = textBoxUiso,
                    Label = labelUiso,
                    MeasurementTable = TableAndElements.TableR21,
                    Value = userProgramSettingClass.ConstansValue.Uiso,
                    DefaultValue = 500
                },
            }, tableLayoutPanel1, buttonOk);
        }
    }
}
