/*
 * Edits the two general-condition values TAB_Ra and TAB_Uiso for table R20, and remembers them
 * between sessions as user program settings. PrepareLabelParameter stores each column's
 * ColumnSetup in its label's Tag. It also fills each box from the stored setting, converted from
 * the default unit (EnumPrefix.NaN) into the column's prefix. GetValue and SetValue convert
 * between the box text and default-unit decimals. SaveUserValue writes the boxes back to the
 * settings through the owner grid's column tags. Typing enables OK, which calls the base
 * UpdateValueInProtocol.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public partial class tableR20WarunkiOgolne : warunkiOgolne
    {
        public tableR20WarunkiOgolne()
        {
            InitializeComponent();
            if (!designTime)
            {
                this.tableLayoutPanel1.BackColor = this.BackColor;
                
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                // Unlike the R19 control, this does not disable the button in code; the designer
                // already creates it disabled.
                acceptButton = buttonOk;
            }
        }

        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            if(kolekcjaKolumns.ContainsKey("TAB_Ra") == true)
            {
                this.labelRa.Tag = kolekcjaKolumns["TAB_Ra"].Clone();
                this.labelRa.Text = Program.interfaceLang.ReadString("tableR20WarunkiOgolne", this.labelRa.Name, this.labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Ra"].getUnit);

                // The stored Ra constant for TableR20 is read with 1000000m passed as its default,
                // and it is kept in the default unit.
                decimal w = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR20, userProgramSettingClass.ConstansValue.Ra, 1000000m);
                // The stored value is shown in the column's prefix without rounding, whereas
                // SetValue rounds.
                this.textBoxRa.Text = BraroraUnit.ConvertFromTo(w, EnumPrefix.NaN, ((ColumnSetup)this.labelRa.Tag).prefix).ToString();
            }

            if(kolekcjaKolumns.ContainsKey("TAB_Uiso") == true)
            {
                this.labelUiso.Tag = kolekcjaKolumns["TAB_Uiso"].Clone();
                this.labelUiso.Text = Program.interfaceLang.ReadString("tableR20WarunkiOgolne", this.labelUiso.Name, this.labelUiso.Name).Replace("%1%", kolekcjaKolumns["TAB_Uiso"].getUnit);

                // The Uiso constant is handled the same way as Ra, with 500m passed as its
                // default.
                decimal u = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR20, userProgramSettingClass.ConstansValue.Uiso, 500m);
                this.textBoxUiso.Text = BraroraUnit.ConvertFromTo(u, EnumPrefix.NaN, ((ColumnSetup)this.labelUiso.Tag).prefix).ToString();
            }
        }

        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> ret = new Dictionary<string, object>();

            decimal lVal;

            // The text box holds the value in the column's prefix, so the column's unit is
            // appended before parsing back to the default unit.
            if (BraroraUnit.ParseToDefaultUnit(this.textBoxRa.Text + ((ColumnSetup)this.labelRa.Tag).getUnit, out lVal))
                ret.Add("TAB_Ra", lVal);

            // Each key is parsed on its own, so an unparsable Ra still lets Uiso be returned, and
            // the reverse also holds.
            if (BraroraUnit.ParseToDefaultUnit(this.textBoxUiso.Text + ((ColumnSetup)this.labelUiso.Tag).getUnit, out lVal))
                ret.Add("TAB_Uiso", lVal);

            return ret;
        }

        internal override string GetValueAsString()
        {
            string ret = "";

            // Each value adds "<column text> = <box text> <unit>, ", so the string for two values
            // ends with a trailing comma.
            ret = ret + ((ColumnSetup)this.labelRa.Tag).text + " = " + this.textBoxRa.Text + " " + ((ColumnSetup)this.labelRa.Tag).getUnit + ", ";
            ret = ret + ((ColumnSetup)this.labelUiso.Tag).text + " = " + this.textBoxUiso.Text + " " + ((ColumnSetup)this.labelUiso.Tag).getUnit + ", ";

            return ret;
        }

        internal override void SetValue(DataGridViewRow wiersz)
        {
            decimal lValueRa;
            decimal lValueUiso;

            object lval = wiersz.Cells["TAB_Ra"].Value;

            if (lval is decimal)
            {
                decimal lValueDec = (decimal)lval;
                lValueRa = lValueDec;
            }
            else
            {
                string lValueStr = lval as string;
                decimal lValueDec;
                // A null cell falls back to the box text, which already sits in the column's
                // prefix. It is converted back to the default unit on the next line so that the
                // display conversion below restores it. Text that does not parse, such as "abc",
                // becomes 0.
                lValueRa = decimal.TryParse(lValueStr != null ? lValueStr : this.textBoxRa.Text, out lValueDec) == true ? lValueDec : decimal.Zero;
                if (lValueStr == null) lValueRa = BraroraUnit.ConvertFromTo(lValueRa, ((ColumnSetup)this.labelRa.Tag).prefix, EnumPrefix.NaN);
            }
            
            // The value is converted from the default unit to the column's prefix and rounded for
            // display.
            this.textBoxRa.Text = BraroraUnit.ConvertFromTo(lValueRa, EnumPrefix.NaN, ((ColumnSetup)this.labelRa.Tag).prefix, ((ColumnSetup)this.labelRa.Tag).round).ToString();


            // TAB_Uiso goes through the same three cases as TAB_Ra.
            lval = wiersz.Cells["TAB_Uiso"].Value;

            if(lval is decimal)
            {
                decimal lValueDec = (decimal)lval;
                lValueUiso = lValueDec;
            }
            else
            {
                string lValueStr = lval as string;
                decimal lValueDec;
                lValueUiso = decimal.TryParse(lValueStr != null ? lValueStr : this.textBoxUiso.Text, out lValueDec) == true ? lValueDec : decimal.Zero;
                if (lValueStr == null) lValueUiso = BraroraUnit.ConvertFromTo(lValueUiso, ((ColumnSetup)this.labelUiso.Tag).prefix, EnumPrefix.NaN);
            }

            this.textBoxUiso.Text = BraroraUnit.ConvertFromTo(lValueUiso, EnumPrefix.NaN, ((ColumnSetup)this.labelUiso.Tag).prefix, ((ColumnSetup)this.labelUiso.Tag).round).ToString();


            // Loading a row enables OK so that the values shown can be applied straight away.
            if (acceptButton != null) acceptButton.Enabled = true;
        }

        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            // The raw cell objects are returned unconverted, keyed by the same names that
            // warunkiOgolneNazwy lists.
            return new Dictionary<string, object>()
            {
                { "TAB_Ra", wiersz.Cells["TAB_Ra"].Value },
                { "TAB_Uiso", wiersz.Cells["TAB_Uiso"].Value },
            };
        }

        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null) acceptButton.Enabled = true;
        }
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            this.UpdateValueInProtocol();
        }

        /// <summary>
        /// This reverses the conversion in PrepareLabelParameter, from the column's prefix back to
        /// the default unit. It reads the prefix from owner.dataGridView's column Tag rather than
        /// the label Tag, so owner must be set and both columns must exist. A box that does not
        /// parse is skipped and leaves its stored setting unchanged.
        /// </summary>
        protected override void SaveUserValue()
        {
            decimal value;
            if(decimal.TryParse(this.textBoxRa.Text, out value) == true)
            {
                value = BraroraUnit.ConvertFromTo(value, ((ColumnSetup)owner.dataGridView.Columns["TAB_Ra"].Tag).prefix , EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR20, userProgramSettingClass.ConstansValue.Ra, value);
            }

            if (decimal.TryParse(this.textBoxUiso.Text, out value) == true)
            {
                value = BraroraUnit.ConvertFromTo(value, ((ColumnSetup)owner.dataGridView.Columns["TAB_Uiso"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR20, userProgramSettingClass.ConstansValue.Uiso, value);
            }
        }
        /// <summary>
        /// The list order matches the order of the two text boxes and of the dictionary keys.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string>()
            {
                "TAB_Ra",
                "TAB_Uiso",
            };
        }
    }
}
