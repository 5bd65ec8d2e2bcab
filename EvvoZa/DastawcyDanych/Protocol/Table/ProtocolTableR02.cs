/*
 * Defines an SQLite table of PE impedance protocol rows. It builds the CREATE column list, fills
 * new rows with a default Uo, translates a device option on import, and recalculates derived
 * columns while a row is edited. CalculateField is the edit entry point: it runs CalculateFuse,
 * CalculateRa, CalculateIk and CalculateOcena in that order on one shared dictionary. Each step
 * reads an input from the edit dictionary first and from the stored row second, and writes its
 * result back, so later steps see earlier results. The fuse columns form one group registered in
 * SetGroupField, and the fuse methods read and write that group together through
 * groupFuseField[0].
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Protocol table impedance value of PE.
    /// </summary>
    class ProtocolTableR02 : ProtocolTableBase
    {        
        /// <summary>
        /// Default written to TAB_Uo in generated rows. It is not assigned in this class, so it
        /// stays 0 until a caller sets it.
        /// </summary>
        internal decimal UoValue;

        /// <summary>
        /// List of columns that are calculated.
        /// </summary>
        /// <returns>Name of Columns</returns>
        internal static string[] columnToClear()
        {
            // Built for TableR02 so the evaluation and remarks column names match this table.
            SpecificColumnNameClass specificColumnName = new SpecificColumnNameClass(TableAndElements.TableR02);

            // The fixed names are measured or derived values; the last two entries come from the
            // table-specific column names resolved above.
            return new string[] { "TAB_Rs", "TAB_Ik", "TAB_Ud", "TAB_Ub", specificColumnName.ColumnOcena, specificColumnName.ColumnUwagi };
        }

        /// <summary>
        /// Creating a command to assemble the row.
        /// </summary>
        /// <returns>Part of command</returns>
        protected override string createString()
        {
            // Every column added here is TEXT, so numbers come back as strings, and the
            // calculations below parse them with decimal.TryParse.
            string strSQLCommand = base.createString();

            strSQLCommand += ",TAB_FuseName TEXT,TAB_FuseType TEXT,TAB_FuseIn TEXT,TAB_FuseIa TEXT,TAB_FuseSetup TEXT,TAB_Rs TEXT,TAB_Ko TEXT,TAB_Ra TEXT,TAB_Ik TEXT,TAB_Ta TEXT,TAB_Ud TEXT,TAB_Ul TEXT,TAB_Ub TEXT,"+
                "TAB_Un TEXT,TAB_Uo TEXT,TAB_U TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," +
                SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";

            // The closing parenthesis ends the column list, which comes back from the base class
            // still open.
            strSQLCommand += ")";

            return strSQLCommand;
        }

        /// <summary>
        /// Creating object.
        /// </summary>
        /// <param name="TREk_1_ID">TREk_ID number, id of R test</param>
        public ProtocolTableR02(long TREk_1_ID) : base(TREk_1_ID)
        {
            // Assigned before TRECreateTable is called, so any use of the protocol type during
            // table creation sees the R02 type.
            TypProtokolu = TableAndElements.TableR02;

            // Throwing here means no instance exists unless its table exists or could be created.
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR02: Table not exist and can't create.");
        }

        /// <summary>
        /// Convert a result from the device in JSON format into a table entry.
        /// </summary>
        /// <param name="data">A single test result from the device</param>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // The base conversion runs first, then only the InterfaceOptions entry is rewritten.
            base.TransformSingleEsonel(data);

            string interfaceOption;
            if (data.TryGetValue("InterfaceOptions", out interfaceOption))
            {
                // The caller's dictionary is changed in place, so it now carries the translated
                // text. The raw option serves as both the lookup key and the fallback.
                data["InterfaceOptions"] = Program.interfaceLang.ReadString("EsonelParameterValues", interfaceOption, interfaceOption);
            }
        }

        #region Create record and add to table

        /// <summary>
        /// Generates data to added a new record of data for a set number of elements to the end of the table for a specified type.
        /// </summary>
        /// <param name="count">Number of generated records</param>
        /// <param name="startDictionary">Template to copy</param>
        /// <returns>List of dictionaries with a generated record</returns>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            // startDictionary belongs to the caller and is modified. A TAB_Uo it already holds
            // takes precedence over UoValue.
            if (!startDictionary.ContainsKey("TAB_Uo"))
                startDictionary.Add("TAB_Uo", UoValue);

            return base.GenerateDefaultDataToNewRowOnEnd(count, startDictionary);
        }

        /// <summary>
        /// Generates data for new records inserted after the given row, with the default Uo value.
        /// </summary>
        /// <param name="currentRowIndex">Row after which records are inserted</param>
        /// <param name="count">Number of generated records</param>
        /// <param name="polaOgolne">Common fields of the generated records</param>
        /// <returns>List of dictionaries with a generated record</returns>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            // This overload has no null check and no presence check, so Dictionary.Add throws if
            // polaOgolne is null or already has TAB_Uo.
            polaOgolne.Add("TAB_Uo", UoValue);

            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }

        /// <summary>
        /// Generates data for new records inserted before the given row.
        /// </summary>
        /// <param name="currentRowIndex">Row before which records are inserted</param>
        /// <param name="count">Number of generated records</param>
        /// <returns>List of dictionaries with a generated record</returns>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            // With no common fields passed, this overload adds no Uo default.
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count);
        }

        /// <summary>
        /// Generates data for new records inserted before the given row, with the default Uo value.
        /// </summary>
        /// <param name="currentRowIndex">Row before which records are inserted</param>
        /// <param name="count">Number of generated records</param>
        /// <param name="polaOgolne">Common fields of the generated records</param>
        /// <returns>List of dictionaries with a generated record</returns>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            // A null argument is replaced by an empty dictionary so the Uo default can still be
            // added.
            if (polaOgolne == null)
                polaOgolne = new Dictionary<string, object>();

            // Dictionary.Add throws ArgumentException when the caller already supplied TAB_Uo.
            polaOgolne.Add("TAB_Uo", UoValue);

            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
        }

        #endregion Create record and add to table

        #region Data validation - calculations on columns
        /// <summary>
        /// Computes Ra = U / Ia * Ko. U is Ul for an RCD setup and Uo for an overcurrent setup.
        /// Example: Uo 230, Ia 115, Ko 1 gives Ra 2.
        /// </summary>
        private void CalculateRa(int rowIndex, Dictionary<string, object> dane)
        {
            // null marks a missing or unparsable input; the final check tests each one with "is
            // decimal".
            object Ia = null;
            object U = null;
            object Ko = null;

            // The calculation runs only when the edit touches one of its inputs; otherwise the
            // stored Ra is left as it is. For each input, a value in dane (the edit) takes
            // precedence over the stored row. A rowIndex of -1 has no stored row, so only dane is
            // used.
            if (dane.ContainsKey("TAB_FuseIa") || dane.ContainsKey("TAB_Uo") || dane.ContainsKey("TAB_Ko") || dane.ContainsKey("TAB_Ul") || dane.ContainsKey("TAB_FuseSetup"))
            {
                decimal value;

                // A value in dane that fails to parse leaves Ia null, with no fallback to the
                // stored row.
                if (dane.ContainsKey("TAB_FuseIa"))
                {
                    if (decimal.TryParse(dane["TAB_FuseIa"].ToString(), out value))
                        Ia = value;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIa").ToString(), out value))
                        Ia = value;
                }

                // Stays NaN when no setup can be read; columnU then stays null and Ra is cleared.
                FuseType fuseType = FuseType.NaN;
                if (dane.ContainsKey("TAB_FuseSetup"))
                {
                    int intFuseType;
                    if (int.TryParse(dane["TAB_FuseSetup"].ToString(), out intFuseType))
                        fuseType = (FuseType)intFuseType;
                }
                else if (rowIndex > -1)
                {
                    int intFuseType;
                    if (int.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out intFuseType))
                        fuseType = (FuseType)intFuseType;
                }

                // The device value is translated through the language file. The raw value is
                // passed as the default, so an untranslated option keeps its original text.
                string columnU = null;
                // Any fuse type other than RCD or overcurrent leaves columnU null, which skips the
                // formula and clears Ra.
                if (fuseType == FuseType.RCD)
                {
                    columnU = "TAB_Ul";
                }
                else if (fuseType == FuseType.Przetezeniowy)
                {
                    columnU = "TAB_Uo";
                }

                if (columnU != null)
                {
                    if (dane.ContainsKey(columnU))
                    {
                        // TAB_Uo is added only when it is absent, so a Uo copied from the template
                        // row is kept.
                        if (decimal.TryParse(dane[columnU].ToString(), out value))
                            U = value;
                    }
                    else if (rowIndex > -1)
                    {
                        if (decimal.TryParse(ValueNeed(rowIndex, columnU).ToString(), out value))
                            U = value;
                    }

                    if (dane.ContainsKey("TAB_Ko"))
                    {
                        if (decimal.TryParse(dane["TAB_Ko"].ToString(), out value))
                            Ko = value;
                    }
                    else if (rowIndex > -1)
                    {
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ko").ToString(), out value))
                            Ko = value;
                    }

                    // Ia is checked for zero before dividing, to avoid DivideByZeroException. Ko
                    // and U only need to have parsed.
                    if (Ia is decimal && (decimal)Ia != 0 && Ko is decimal && U is decimal)
                    {
                        object value2 = ((decimal)U / (decimal)Ia) * (decimal)Ko;

                        // Remove followed by Add replaces any Ra already in the edit, including
                        // one the user typed.
                        dane.Remove("TAB_Ra");
                        dane.Add("TAB_Ra", (decimal)value2);

                        return;
                    }
                }

                // Reached when an input is missing. The empty string clears the stored Ra, and the
                // key in dane then triggers CalculateOcena.
                dane.Remove("TAB_Ra");
                dane.Add("TAB_Ra", "");
            }
        }

        /// <summary>
        /// Computes Ik = Uo / Rs. Example: Uo 230 and Rs 0.5 give Ik 460.
        /// </summary>
        private void CalculateIk(int rowIndex, Dictionary<string, object> dane)
        {
            object Rs = null;
            object U = null;

            // Only an edit to Rs or Uo triggers the recalculation; other edits leave the stored Ik
            // unchanged.
            if (dane.ContainsKey("TAB_Rs") || dane.ContainsKey("TAB_Uo"))
            {
                decimal value;

                if (dane.ContainsKey("TAB_Uo"))
                {
                    if (decimal.TryParse(dane["TAB_Uo"].ToString(), out value))
                        U = value;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Uo").ToString(), out value))
                        U = value;
                }

                if (dane.ContainsKey("TAB_Rs"))
                {
                    if (decimal.TryParse(dane["TAB_Rs"].ToString(), out value))
                        Rs = value;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rs").ToString(), out value))
                        Rs = value;
                }

                // A zero or unparsed Rs clears Ik instead of dividing.
                if (Rs is decimal && (decimal)Rs != 0 && U is decimal)
                {
                    object value2 = (decimal)U / (decimal)Rs;

                    dane.Remove("TAB_Ik");
                    dane.Add("TAB_Ik", (decimal)value2);

                    return;
                }

                dane.Remove("TAB_Ik");
                dane.Add("TAB_Ik", "");
            }
        }

        /// <summary>
        /// Evaluates two checks, Rs &lt;= Ra and Ud &lt;= Ul. Each check gives '1' for pass, '2'
        /// for fail, or '0' when an input is missing.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            object Ra = null;
            object Rs = null;
            object Ud = null;
            object Ul = null;

            // The base-class check can stop the evaluation before any input is read.
            if (!CanCalculateEvaluate(rowIndex, dane))
                return;

            // The evaluation column is itself a trigger, so a value typed into it is replaced by
            // the computed one. An Ra written by CalculateRa also triggers this step.
            if (dane.ContainsKey("TAB_Rs") || dane.ContainsKey("TAB_Ra") || dane.ContainsKey("TAB_Ul") || dane.ContainsKey("TAB_Ud") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                decimal value;

                if (dane.ContainsKey("TAB_Ra"))
                {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out value))
                        Ra = value;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ra").ToString(), out value))
                        Ra = value;
                }

                if (dane.ContainsKey("TAB_Rs"))
                {
                    if (decimal.TryParse(dane["TAB_Rs"].ToString(), out value))
                        Rs = value;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rs").ToString(), out value))
                        Rs = value;
                }

                if (dane.ContainsKey("TAB_Ul"))
                {
                    if (decimal.TryParse(dane["TAB_Ul"].ToString(), out value))
                        Ul = value;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ul").ToString(), out value))
                        Ul = value;
                }

                if (dane.ContainsKey("TAB_Ud"))
                {
                    if (decimal.TryParse(dane["TAB_Ud"].ToString(), out value))
                        Ud = value;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ud").ToString(), out value))
                        Ud = value;
                }

                // Example: Rs 0.8 with Ra 1.0 gives '1', and Ud 60 with Ul 50 gives '2'.
                char zgoda1 = '0';
                char zgoda2 = '0';

                if (Ra is decimal && Rs is decimal)
                {
                    if ((decimal)Rs <= (decimal)Ra)
                        zgoda1 = '1';
                    else
                        zgoda1 = '2';
                }

                if (Ul is decimal && Ud is decimal)
                {
                    if ((decimal)Ud <= (decimal)Ul)
                        zgoda2 = '1';
                    else
                        zgoda2 = '2';
                }

                // The old entry is removed before exactly one of the three branches adds a result.
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                // A single passing check is enough: in the example above, '1' and '2' together
                // give "1". "2" means no check passed and at least one failed, and "0" means
                // neither check could run.
                if (zgoda2 == '1' || zgoda1 == '1')
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                    return;
                }
                else if (zgoda2 == '2' || zgoda1 == '2')
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                    return;
                }
                else
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                    return;
                }
            }
        }

        /// <summary>
        /// When Ta is edited without Ia, derives Ia from the row's fuse at the new disconnection
        /// time.
        /// </summary>
        private void CalculateFuse(int rowIndex, Dictionary<string, object> dane)
        {
            // An Ia present in the same edit is kept, and no lookup is made.
            if (dane.ContainsKey("TAB_Ta") && !dane.ContainsKey("TAB_FuseIa"))
            {
                bazaFuses.taValueEnum taValueEnum = bazaFuses.taValueEnum.taValue_NaN;

                decimal value;
                if (decimal.TryParse(dane["TAB_Ta"].ToString(), out value))
                {
                    // Converts from the base unit to milli; for example 0.4 becomes 400, which is
                    // used only if taValueEnum defines 400.
                    value = BraroraUnit.ConvertFromTo(value, EnumPrefix.NaN, EnumPrefix.m);
                    // Convert.ToInt32 rounds a fractional milli value to the nearest integer, with
                    // ties going to the even number.
                    if (Enum.IsDefined(typeof(bazaFuses.taValueEnum), Convert.ToInt32(value)))
                    {
                        taValueEnum = (bazaFuses.taValueEnum)Convert.ToInt32(value);
                    }
                    else
                    {
                        taValueEnum = bazaFuses.taValueEnum.taValue_NaN;
                    }
                }

                if (taValueEnum == bazaFuses.taValueEnum.taValue_NaN)
                {
                    // Add is used without Remove because the guard above proved TAB_FuseIa is
                    // absent.
                    dane.Add("TAB_FuseIa", "");
                    return;
                }

                // The fuse is rebuilt from stored row values only, so fuse fields edited together
                // with Ta are not seen here.
                Fuse fuse = GetFuseFromGroup("TAB_FuseName", rowIndex, taValueEnum);
                // A NaN type means the row has neither a fuse name nor a characteristic.
                if (fuse.Typ == FuseType.NaN)
                {
                    dane.Add("TAB_FuseIa", "");
                    return;
                }

                // The Ia written here triggers CalculateRa, which runs next in CalculateField.
                dane.Add("TAB_FuseIa", fuse.Ia);
            }
        }

        /// <summary>
        /// Dane validation and calculation of missing columns at the time of change.
        /// </summary>
        /// <param name="rowIndex">Row index being edit.</param>
        /// <param name="dane">Dictionary of column name and value entered.</param>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Exceptions are logged and not rethrown, so dane may be left partly updated.
            try
            {
                if (!CanCalculateRow(rowIndex, dane))
                    return;

                // This order matters: the fuse step can add Ia for Ra, and Ra feeds the
                // evaluation. Ik only needs to run before the method returns.
                CalculateFuse(rowIndex, dane);
                CalculateRa(rowIndex, dane);
                CalculateIk(rowIndex, dane);
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR02Form.CalculateField:" + ex.Message, true);
            }
        }
        #endregion Data validation - calculations on columns

        #region Data validation - checking relationships
        protected override void SetGroupField()
        {
            base.SetGroupField();

            // The whole fuse group is one semicolon-separated string. The fuse methods below look
            // only at groupFuseField[0].
            groupFuseField.Add("TAB_FuseName;TAB_FuseType;TAB_FuseIn;TAB_FuseIa;TAB_FuseSetup");
        }

        internal override bazaFuses.taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            bazaFuses.taValueEnum taForFuse = bazaFuses.taValueEnum.taValue_NaN;
            // The trailing semicolon in the search makes the check match whole column names rather
            // than prefixes.
            if (groupFuseField[0].Contains(column.columnName + ";"))
            {
                // Ta comes from the stored row; if it is missing or unparsable, the result is NaN.
                object taObj = ValueNeed(rowIndex, "TAB_Ta");
                decimal taValue;
                if (taObj == null || !decimal.TryParse(taObj.ToString(), out taValue))
                    return bazaFuses.taValueEnum.taValue_NaN;
                // Converts Ta from the base unit to milli and casts the integer to the enum.
                taForFuse = (bazaFuses.taValueEnum)Convert.ToInt32(BraroraUnit.ConvertFromTo(taValue, EnumPrefix.NaN, EnumPrefix.m));
            }

            return taForFuse;
        }

        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            Dictionary<string, object> objects = new Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, objects);
            // Fills the group through the dictionary overload, then writes it to the row. The undo
            // text has %1% replaced by the fuse name, characteristic and In.
            UpdateDataRow(rowIndex, objects, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In));
        }

        /// <summary>
        /// Writes the full fuse group and Ta from one Fuse and returns true. For a column outside
        /// the group it returns false and writes nothing.
        /// </summary>
        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            if (dane == null)
                dane = new Dictionary<string, object>();

            if (groupFuseField[0].Contains(columnName + ";"))
            {
                dane.Remove("TAB_FuseName");
                dane.Add("TAB_FuseName", bezpiecznik.Name);
                dane.Remove("TAB_FuseType");
                dane.Add("TAB_FuseType", bezpiecznik.Characteristic);
                dane.Remove("TAB_FuseIn");
                dane.Add("TAB_FuseIn", bezpiecznik.In);
                dane.Remove("TAB_FuseIa");
                // Overcurrent devices store their tripping current. RCDs store In, and any other
                // type stores an empty value.
                if (bezpiecznik.Typ == FuseType.Przetezeniowy)
                    dane.Add("TAB_FuseIa", bezpiecznik.Ia);
                else if (bezpiecznik.Typ == FuseType.RCD)
                    dane.Add("TAB_FuseIa", bezpiecznik.In);
                else
                    dane.Add("TAB_FuseIa", "");
                dane.Remove("TAB_FuseSetup");
                // Stored as Int64; GetFuseFromGroup reads it back with long.TryParse, and
                // CalculateRa reads it with int.TryParse.
                dane.Add("TAB_FuseSetup", (Int64)bezpiecznik.Typ);
                dane.Remove("TAB_Ta");
                // The enum's number is a milli value, so it is converted back to the base unit,
                // the inverse of the conversion in CalculateFuse.
                dane.Add("TAB_Ta", BraroraUnit.ConvertFromTo((decimal)(int)bezpiecznik.ta, EnumPrefix.m, EnumPrefix.NaN));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Rebuilds a Fuse from the stored row. It returns null when columnName is not in the
        /// group.
        /// </summary>
        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, bazaFuses.taValueEnum newTa)
        {
            Fuse fuse = null;
            if (groupFuseField[0].Contains(columnName))
            {
                fuse = new Fuse
                {
                    Name = ValueNeed(rowIndex, "TAB_FuseName").ToString(),
                    Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString()
                };
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIn").ToString(), out fuse.In);
                // In is converted from the column's display prefix to the base unit, and Idn takes
                // the same value.
                fuse.In = BraroraUnit.ConvertFromTo(fuse.In, columnOptions["TAB_FuseIn"].prefix, EnumPrefix.NaN);
                fuse.Idn = fuse.In;
                if (string.IsNullOrEmpty(fuse.Name) && string.IsNullOrEmpty(fuse.Characteristic))
                    fuse.Typ = FuseType.NaN;

                // A NaN newTa means the stored Ta is used, converted from its column prefix to
                // milli; any other value is used as given.
                if (newTa == bazaFuses.taValueEnum.taValue_NaN)
                {
                    try
                    {
                        bazaFuses.taValueEnum valueEnumTa;
                        decimal value;
                        if (ValueNeed(rowIndex, "TAB_Ta") != null && decimal.TryParse(ValueNeed(rowIndex, "TAB_Ta").ToString(), out value))
                        {
                            value = BraroraUnit.ConvertFromTo(value, columnOptions["TAB_Ta"].prefix, EnumPrefix.m);
                            valueEnumTa = (bazaFuses.taValueEnum)Convert.ToInt32(value);
                            fuse.ta = valueEnumTa;
                        }
                        else
                            fuse.ta = bazaFuses.taValueEnum.taValue_NaN;
                    }
                    catch (Exception)
                    {
                        // A failed conversion or cast, such as an Int32 overflow, falls back to
                        // NaN.
                        fuse.ta = bazaFuses.taValueEnum.taValue_NaN;
                    }
                }
                else
                    fuse.ta = newTa;

                try
                {
                    long setup;
                    // A failed parse leaves setup at 0, which is then cast to FuseType.
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out setup);
                    fuse.Typ = (FuseType)setup;
                }
                catch (Exception)
                {
                }
                // This repeats the earlier check because the setup cast above overwrote Typ. An
                // empty name and characteristic therefore always end as NaN.
                if (string.IsNullOrEmpty(fuse.Name) && string.IsNullOrEmpty(fuse.Characteristic))
                    fuse.Typ = FuseType.NaN;
                // Ia is recomputed last, after Typ, In, Idn and ta are all set.
                fuse.RecalculateIa();
            }
            return fuse;
        }
        #endregion Data validation - checking relationships
    }
}
