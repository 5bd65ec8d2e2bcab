using System;
using System.Collections.Generic;
using System.Data;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Pomocnicze;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// The default settings that a new protocol copies into its own `Settings` table: the column
    /// setups of every table ("table.column.property", "table..ColumnList") and the protocol title.
    /// They come from the program's settings (programSetting.xml, the tables marked
    /// "copyAsDefaultProtocol") and may be changed by the user ("save as default").
    /// </summary>
    internal class userLangProgramSettingClass : defaultSettingSQLite
    {
        /// <summary>The settings version this program writes into protocols (see protocolOptions.UpdateIfNeed).</summary>
        internal const int VersionSettinValue = 37;

        private readonly Napisy _defaultSetting;

        internal enum settingElement
        {
            protocolTitle
        }

        public userLangProgramSettingClass(string manualLoacalisation, Napisy defaultSetting)
            : base(false, manualLoacalisation)
        {
            _defaultSetting = defaultSetting;
            FillDefaultSetting();
        }

        internal int VersionSettin
        {
            get { return VersionSettinValue; }
        }

        /// <summary>
        /// Adds the defaults of every table the program marks "copyAsDefaultProtocol" that are not
        /// stored yet; values the user saved stay.
        /// </summary>
        internal override void FillDefaultSetting()
        {
            if (_defaultSetting == null)
            {
                return;
            }
            foreach (TableAndElements table in Enum.GetValues(typeof(TableAndElements)))
            {
                string sectionName = table.ToString();
                if (_defaultSetting.ReadSectionOpcje(sectionName, "copyAsDefaultProtocol", bool.FalseString) != bool.TrueString)
                {
                    continue;
                }
                string columns = "";
                for (int j = 0; j < _defaultSetting.GetSectionItemsCount(sectionName); j++)
                {
                    Dictionary<string, string> values = _defaultSetting.ReadeAllValues(sectionName, j);
                    string value = _defaultSetting.ReadeNameField(sectionName, j);
                    if (values == null || value == null)
                    {
                        continue;
                    }
                    columns += value + "\n";
                    values["text"] = Program.interfaceLang != null ? Program.interfaceLang.ReadString(sectionName, value, value) : value;
                    values["hint"] = Program.interfaceLang != null ? Program.interfaceLang.ReadStringFromValue(sectionName, value, "hint", value) : value;
                    foreach (var item in values)
                    {
                        AddValue(sectionName + "." + value + "." + item.Key, item.Value, false);
                    }
                }
                AddValue(sectionName + "." + "." + "ColumnList", columns.Trim(new char[] { '\n' }), false);
            }
        }

        public string GetValue(settingElement key, string defaultValue) { return GetValue("THIS." + key.ToString(), defaultValue); }

        /// <summary>Every default, as rows SET_Key, SET_Value.</summary>
        internal DataTable GetAllDefaultSetting()
        {
            return GetRows("");
        }

        /// <summary>The defaults of one table (keys "Table.").</summary>
        internal DataTable GetDefaultSettingForTable(TableAndElements table)
        {
            return GetRows(table.ToString() + ".");
        }

        /// <summary>The stored column list ("table..ColumnList"), or null.</summary>
        internal string GetColumnsForTable(string key)
        {
            return GetValue(key, null);
        }

        /// <summary>The default setup of a column, read as protocolOptions reads a protocol's.</summary>
        internal ColumnSetup GetColumnSetup(string tableName, string kolumnName, int defIndex)
        {
            string k = tableName + "." + kolumnName + ".";
            ColumnSetup kolumna = new ColumnSetup();
            kolumna.columnName = kolumnName;
            string value = GetValue(k + "typ", "");
            if (value == "PunktyPomiarowe")
            {
                value = ColumnSetup.EnumTypKolumny.PunktPomirowy.ToString();
            }
            kolumna.typ = string.IsNullOrEmpty(value) ? ColumnSetup.EnumTypKolumny.NaN : (ColumnSetup.EnumTypKolumny)Enum.Parse(typeof(ColumnSetup.EnumTypKolumny), value, true);
            kolumna.dataSource = GetValue(k + "source", null);
            if (kolumna.typ == ColumnSetup.EnumTypKolumny.Fuses)
            {
                string fu = GetValue(k + "fusesTyp", "1;2;");
                foreach (FuseType item in Enum.GetValues(typeof(FuseType)))
                {
                    if (fu.Contains(((int)item).ToString()))
                    {
                        kolumna.fuseTyp.Add(item);
                    }
                }
            }
            kolumna.index = GetIntValue(k + "index", defIndex);
            kolumna.canEdit = GetValue(k + "readOnly", bool.FalseString) != bool.TrueString;
            kolumna.visible = GetValue(k + "visible", bool.FalseString) == bool.TrueString;
            kolumna.print = GetValue(k + "print", bool.FalseString) == bool.TrueString;
            kolumna.printLegend = GetValue(k + "print_legend", bool.FalseString) == bool.TrueString;
            kolumna.lockStatus = GetIntValue(k + "lock", 0);
            EnumUnit unit;
            kolumna.unit = Enum.TryParse(GetValue(k + "unit", ""), out unit) ? unit : EnumUnit.NaN;
            EnumPrefix prefix;
            kolumna.prefix = Enum.TryParse(GetValue(k + "prefix", ""), out prefix) ? prefix : EnumPrefix.NaN;
            kolumna.round = GetValue(k + "round", null);
            kolumna.text = GetValue(k + "text", kolumnName);
            kolumna.headerText = kolumna.text;
            kolumna.hint = GetValue(k + "hint", kolumnName);
            // Width is stored in millimetres, as in the protocol.
            kolumna.width = BraroRaTools.ConvertToPixelX(GetIntValue(k + "width", 0));
            return kolumna;
        }

        /// <summary>Stores a column setup as the default for new protocols.</summary>
        internal void SaveColumnSetting(TableAndElements tableName, ColumnSetup opcje)
        {
            string mainKey = tableName.ToString() + "." + opcje.columnName + ".";
            SetValue(mainKey + "typ", opcje.typ.ToString());
            SetOrDelete(mainKey + "source", opcje.dataSource);
            string fuses = "";
            if (opcje.fuseTyp != null)
            {
                foreach (FuseType item in opcje.fuseTyp)
                {
                    fuses += ((int)item).ToString() + ';';
                }
            }
            SetOrDelete(mainKey + "fusesTyp", fuses);
            SetValue(mainKey + "index", opcje.index.ToString());
            SetValue(mainKey + "readOnly", (!opcje.canEdit).ToString());
            SetValue(mainKey + "visible", opcje.visible.ToString());
            SetValue(mainKey + "print", opcje.print.ToString());
            SetValue(mainKey + "print_legend", opcje.printLegend.ToString());
            SetValue(mainKey + "lock", opcje.lockStatus.ToString());
            SetOrDelete(mainKey + "unit", opcje.unit == EnumUnit.NaN ? null : opcje.unit.ToString());
            SetOrDelete(mainKey + "prefix", opcje.prefix == EnumPrefix.NaN ? null : opcje.prefix.ToString());
            SetOrDelete(mainKey + "round", opcje.round);
            SetValue(mainKey + "text", opcje.text);
            SetValue(mainKey + "hint", opcje.hint);
            SetValue(mainKey + "width", BraroRaTools.ConvertPixelXToMM(opcje.width).ToString());
        }

        private void SetOrDelete(string key, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                DeleteValue(key);
            }
            else
            {
                SetValue(key, value);
            }
        }
    }
}
