/*
 * Keeps the R03 protocol table: it builds the table's SQLite column list, fills the fuse columns
 * of a row, and recomputes derived cells when cells change. CalculateField runs the derived values
 * in a fixed order: the fuse Ia from the trip time, Ra from Ul and Id, the U/Uo pair, Za from Uo
 * and Ia, then the assessment. Each calculation first reads changed values from the dane
 * dictionary. A value missing there is read from the stored row through ValueNeed when rowIndex is
 * non-negative. Results are written back into dane. The fuse columns form one ';'-separated group
 * string in groupFuseField, which the fuse methods use to decide whether a column belongs to the
 * fuse group.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using EvvoZa.DastawcyDanych.BazaDanych;
using static EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;

namespace EvvoZa.DastawcyDanych.Protocol.Table {
    internal class ProtocolTableR03 : ProtocolTableBase {
        /// <summary>
        /// Returns the measured and result columns. The assessment and remarks names come from
        /// SpecificColumnNameClass for TableR03, not from fixed strings.
        /// </summary>
        internal static string[] columnToClear() {
            var klasa = new SpecificColumnNameClass(TableAndElements.TableR03);
            return new string[]{"TAB_Id","TAB_Rs","TAB_Zs",
            "TAB_Ud", "TAB_Uo", "TAB_U", klasa.ColumnOcena,
            klasa.ColumnUwagi};
        }

        /// <summary>
        /// Appends the R03 columns, all TEXT, to the base definition and then closes it with ")".
        /// The base string must therefore leave the column list open.
        /// </summary>
        protected override string createString() {
            String str = base.createString();
            str += ",TAB_FuseName TEXT,TAB_FuseType TEXT,TAB_FuseIn TEXT,TAB_Id TEXT,TAB_FuseIa TEXT,TAB_FuseSetup TEXT"+",TAB_Ta TEXT,TAB_PN TEXT" +
                ",TAB_Rs TEXT,TAB_Ra TEXT"+
                ",TAB_Zs TEXT" + ",TAB_Za TEXT" + 
                ",TAB_Ud TEXT"+",TAB_Ul TEXT" + 
                ",TAB_Uo TEXT,TAB_U TEXT" + 
                ",TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT" +
                 "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                 "," + SpecyficzneKolumny.ColumnUwagi+ " TEXT";
            str += ")";
            return str;
        }
        /// <summary>
        /// TypProtokolu is set before TRECreateTable, so the creation call sees the R03 table type.
        /// If the table neither exists nor can be created, construction fails with an exception.
        /// </summary>
        public ProtocolTableR03(long TREk_1_ID) : base(TREk_1_ID) {
            // necessary change if external data is different
            TypProtokolu = TableAndElements.TableR03;
            if (!this.TRECreateTable())
                throw new Exception("ProtocolTableR03: Table not exist and can't create.");
        }
        /// <summary>
        /// After the base transform, the InterfaceOptions value is replaced by its entry in the
        /// EsonelParameterValues section of the interface language. The raw value is the fallback
        /// when no entry is found.
        /// </summary>
        public override void TransformSingleEsonel(Dictionary<string, string> data) {
            base.TransformSingleEsonel(data);
            string chkString;
            if (data.TryGetValue("InterfaceOptions", out chkString))
                data["InterfaceOptions"] = Program.interfaceLang.ReadString("EsonelParameterValues", chkString, chkString);
        }
        // column setup default data
        // call only when row is added on the end
        internal override List<Dictionary<string, object>>
        GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary) {
            return base.GenerateDefaultDataToNewRowOnEnd(count, startDictionary);
        }
        // column setup default data
        // insert data to empty '- -' cell
        internal override List<Dictionary<string, object>>
        GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count,
                         Dictionary<string, object> polaOgolne) {
            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }
        // column setup default data
        // insert data BEEFORE if can't set after
        internal override List<Dictionary<string, object>>
        GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count) {
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count);
        }
        internal override List<Dictionary<string, object>>
                GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count,
                             Dictionary<string, object> polaOgolne) {
                                 // A null polaOgolne is replaced with an empty dictionary, so the
                                 // base method always receives a dictionary.
                                 if (polaOgolne == null)
                                 polaOgolne = new Dictionary<string, object>();
                                 return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
                             }
        /// <summary>
        /// Ra is recomputed only when dane holds TAB_Id or TAB_Ul. A missing partner is read from
        /// the stored row, but with a negative rowIndex there is no row, so TAB_Ra is set to "". Ra
        /// = Ul / Id; for example, Ul 50 and Id 0.5 give 100.
        /// </summary>
        void CalculateRa(int rowIndex, Dictionary<string, object> dane) {
            Object Id = null;
            Object Ul = null;
            if (dane.ContainsKey("TAB_Id") || dane.ContainsKey("TAB_Ul")) {
                decimal value;
                if (dane.ContainsKey("TAB_Id")) {
                    if (decimal.TryParse(dane["TAB_Id"].ToString(), out value))
                        Id = value;
                } else {
                    if (rowIndex <= -1) {
                        dane.Remove("TAB_Ra");
                        dane.Add("TAB_Ra", "");
                        return;
                    }
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Id").ToString(), out value))
                        Id = value;
                }
                if (dane.ContainsKey("TAB_Ul")) {
                    if (decimal.TryParse(dane["TAB_Ul"].ToString(), out value))
                        Ul = value;
                } else {
                    if (rowIndex <= -1) {
                        dane.Remove("TAB_Ra");
                        dane.Add("TAB_Ra", "");
                        return;
                    }
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ul").ToString(), out value))
                        Ul = value;
                }
                // A zero or unparsable Id, or an unparsable Ul, falls through and leaves TAB_Ra
                // empty rather than dividing.
                if (Id is decimal) {
                    if ((decimal)Id != (decimal)0 && Ul is decimal) {
                        Object Ra = decimal.Divide((decimal)Ul, (decimal)Id);
                        // Remove followed by Add overwrites TAB_Ra whether or not it was already
                        // present.
                        dane.Remove("TAB_Ra");
                        dane.Add("TAB_Ra", (decimal)Ra);
                        return;
                    }
                }
                dane.Remove("TAB_Ra");
                dane.Add("TAB_Ra", "");
            }
        }
        /// <summary>
        /// Za is recomputed when TAB_FuseIa, TAB_Uo or TAB_PN is in dane. A missing Ia or Uo with a
        /// negative rowIndex clears TAB_Za.
        /// </summary>
        void CalculateZa(int rowIndex, Dictionary<string, object> dane) {
            Object FuseIa = null;
            Object Uo = null;
            Object PN = null;
            if (dane.ContainsKey("TAB_FuseIa") || dane.ContainsKey("TAB_Uo") || dane.ContainsKey("TAB_PN")) {
                decimal value;
                if (dane.ContainsKey("TAB_FuseIa")) {
                    if (decimal.TryParse(dane["TAB_FuseIa"].ToString(), out value))
                        FuseIa = value;
                } else {
                    if (rowIndex <= -1) {
                        dane.Remove("TAB_Za");
                        dane.Add("TAB_Za", "");
                        return;
                    }
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIa").ToString(), out value))
                        FuseIa = value;
                }
                if (dane.ContainsKey("TAB_Uo")) {
                    if (decimal.TryParse(dane["TAB_Uo"].ToString(), out value))
                        Uo = value;
                } else {
                    if (rowIndex <= -1) {
                        dane.Remove("TAB_Za");
                        dane.Add("TAB_Za", "");
                        return;
                    }
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Uo").ToString(), out value))
                        Uo = value;
                }
                if (dane.ContainsKey("TAB_PN"))
                    PN = dane["TAB_PN"];
                else if (rowIndex > -1)
                    PN = ValueNeed(rowIndex, "TAB_PN");
                // A PN that is absent or not a string becomes "", which selects the √3 formula
                // below.
                if (!(PN is String))
                    PN = "";
                if (FuseIa is decimal) {
                    if ((decimal)FuseIa != (decimal)0 && PN is String) {
                        if (Uo is decimal) {
                            Object Za;
                            // With the "✔" mark, Za = Uo / (2·Ia): Uo 230 and Ia 115 give 1.0.
                            // Otherwise Uo is scaled by √3: 230·1.732 / 230 ≈ 1.732.
                            if (PN.ToString() == "✔") {
                                Za = decimal.Divide((decimal)Uo, 2M * (decimal)FuseIa);
                            } else {
                                Za = decimal.Divide(Convert.ToDecimal(Math.Sqrt(3)) * (decimal)Uo, 2M * (decimal)FuseIa);
                            }
                            dane.Remove("TAB_Za");
                            dane.Add("TAB_Za", (decimal)Za);
                            return;
                        }
                    }
                }
                dane.Remove("TAB_Za");
                dane.Add("TAB_Za", "");
            }
        }
        /// <summary>
        /// The assessment code is "1" for OK, "2" for not OK and "0" for unknown, as the inline
        /// notes say. The resistance pair Rs/Ra and the impedance pair Zs/Za are both required. The
        /// voltage pair Ud/Ul is used only when both values parse.
        /// </summary>
        void CalculateOcena(int rowIndex, Dictionary<string, object> dane) {
            Object Ra=null; // TAB_Ra
            Object Rs=null; // TAB_Rs
            Object Za=null; // TAB_Za
            Object Zs = null; // TAB_ZS
            Object Ud=null; // TAB_Ud
            Object Ul=null; // TAB_Ul
            // When CanCalculateEvaluate refuses the row, dane keeps whatever assessment value it
            // already has.
            if (!CanCalculateEvaluate(rowIndex, dane)) return;
            // The assessment is recomputed only if one of its inputs, or the assessment column
            // itself, is among the changed values.
            if (dane.ContainsKey("TAB_Rs") || dane.ContainsKey("TAB_Ra")
                || dane.ContainsKey("TAB_Zs") || dane.ContainsKey("TAB_Za")
                || dane.ContainsKey("TAB_Ul") || dane.ContainsKey("TAB_PN")
                || dane.ContainsKey("TAB_U") || dane.ContainsKey("TAB_Ud")
                || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena)) {
                decimal value;
                if (dane.ContainsKey("TAB_Ra")) {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out value))
                        Ra = value;
                } else if (rowIndex > -1)
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ra").ToString(), out value)) Ra = value;
                if (dane.ContainsKey("TAB_Rs")) {
                    if (decimal.TryParse(dane["TAB_Rs"].ToString(), out value))
                        Rs = value;
                } else if (rowIndex > -1)
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rs").ToString(), out value)) Rs = value;
                if (dane.ContainsKey("TAB_Za")) {
                    if (decimal.TryParse(dane["TAB_Za"].ToString(), out value))
                        Za = value;
                } else if (rowIndex > -1)
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Za").ToString(), out value)) Za = value;
                if (dane.ContainsKey("TAB_Zs")) {
                    if (decimal.TryParse(dane["TAB_Zs"].ToString(), out value))
                        Zs = value;
                } else if (rowIndex > -1)
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Zs").ToString(), out value)) Zs = value;
                if (dane.ContainsKey("TAB_Ul")) {
                    if (decimal.TryParse(dane["TAB_Ul"].ToString(), out value))
                        Ul = value;
                } else if (rowIndex>-1)
                   if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ul").ToString(), out value)) Ul = value;
                if (dane.ContainsKey("TAB_Ud")) {
                    if (decimal.TryParse(dane["TAB_Ud"].ToString(), out value))
                        Ud = value;
                } else if (rowIndex > -1)
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ud").ToString(), out value)) Ud = value;
                char bufor = '0';
                char buforZa;
                char buforZ;
                //      0  nie ma pojęcia
                //      1  OK
                //      2  NIE OK
                //R03
                if ((Ra is decimal) && (Rs is decimal)) {
                    // The resistance check passes when Rs does not exceed Ra, for example Rs 80
                    // with Ra 100.
                    if ((decimal)Rs <= (decimal)Ra) buforZ = '1';else buforZ = '2';
                } else {
                    // Missing Ra or Rs yields "0" only when the caller has not already put an
                    // assessment into dane. A value the caller supplied is kept.
                    if (!dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
                        dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                    return;
                }
                // The impedance check works the same way: it passes when Zs ≤ Za. If either value
                // is missing, the "0" default applies under the same rule.
                if (Za is decimal) {
                    decimal Za1 = (decimal)Za;
                    if (Zs is decimal) {
                        decimal Zs1 = (decimal)Zs;
                        if (Zs1 <= Za1) { buforZa = '1'; } else buforZa = '2';
                    } else {
                        if (!dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
                            dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                        return;
                    }
                } else {
                    if (!dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
                        dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                    return;
                }
                // bufor stays '0' unless both Ul and Ud parse; it then passes when Ud ≤ Ul.
                if (Ul is decimal) {
                    decimal Ul1 = (decimal)Ul;
                    if (Ud is decimal) {
                        decimal Ud1 = (decimal)Ud;
                        if (Ud1 <= Ul1) { bufor = '1'; } else bufor = '2';
                    }
                }
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                // Any failed check gives "2". For example, Rs 80 ≤ Ra 100 passes, but Zs 1.2 > Za
                // 1.0 fails, so the row gets "2".
                if ((bufor == '2') || (buforZa == '2') || (buforZ == '2')) {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                } else if ((bufor == '1') || ((buforZa == '1') && (buforZ == '1'))) {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                } else {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                }
            }
        }
        /// <summary>
        /// Runs only when TAB_Ta changed and the caller did not supply TAB_FuseIa, so an explicit
        /// Ia is never replaced. The time is converted to the milli prefix and must be a defined
        /// taValueEnum value.
        /// </summary>
        void CalculateFuse(int rowIndex, Dictionary<string, object> dane) {
            if (dane.ContainsKey("TAB_Ta") && !dane.ContainsKey("TAB_FuseIa")) {
                taValueEnum enumTa = taValueEnum.taValue_NaN;
                decimal bufor;
                if (decimal.TryParse(dane["TAB_Ta"].ToString(), out bufor)) {
                    bufor = BraroraUnit.ConvertFromTo(bufor, EnumPrefix.NaN, EnumPrefix.m);
                    if (Enum.IsDefined(typeof(taValueEnum), Convert.ToInt32(bufor)))
                        enumTa = (taValueEnum)Convert.ToInt32(bufor);
                    else
                        enumTa = taValueEnum.taValue_NaN;    // NaN - unknow us forbiden time
                }
                // An unknown time, or a fuse whose type resolves to NaN, gives an empty Ia. The
                // empty Ia still lets CalculateZa run and clear Za.
                if (enumTa == taValueEnum.taValue_NaN) {
                    dane.Add("TAB_FuseIa", "");
                    return;
                }
                // The fuse is rebuilt from the row's fuse columns with the new time. Its Ia then
                // reflects that time.
                var fuse = GetFuseFromGroup("TAB_FuseName", rowIndex, enumTa);
                if (fuse.Typ == FuseType.NaN) {
                    dane.Add("TAB_FuseIa", "");
                    return;
                }
                dane.Add("TAB_FuseIa", fuse.Ia);
            }
        }
        /// <summary>
        /// Uo takes priority when both values are present: U = Uo·√3, so Uo 230 gives U ≈ 398.37.
        /// Only when Uo is absent or unparsable is U converted back as U / √3.
        /// </summary>
        void CalculateU(int rowIndex, Dictionary<string, object> dane) {
            decimal Uo;
            if (dane.ContainsKey("TAB_Uo") && decimal.TryParse(dane["TAB_Uo"].ToString(), out Uo)) {
                dane["TAB_U"] = Uo * (decimal)Math.Sqrt(3);
                return;
            }
            decimal U;
            if (dane.ContainsKey("TAB_U") && decimal.TryParse(dane["TAB_U"].ToString(), out U)) {
                dane["TAB_Uo"] = U / (decimal)Math.Sqrt(3);
                return;
            }
        }
        // dane - names need to test
        internal override void CalculateField(int rowIndex,
                                Dictionary<string, object> dane) {
            // Exceptions are only logged. dane may then hold results from the steps that finished
            // before the failure.
            try {
                if (!CanCalculateRow(rowIndex, dane)) return;
                // CalculateFuse goes first, so the TAB_FuseIa it adds counts as a changed value
                // for CalculateZa.
                CalculateFuse(rowIndex, dane);
                CalculateRa(rowIndex, dane);
                // CalculateU runs before CalculateZa, so Za also uses the Uo derived from an
                // edited TAB_U.
                CalculateU(rowIndex, dane);
                CalculateZa(rowIndex, dane);
                // The assessment is computed last, so it reads the Ra and Za just written into
                // dane instead of the stored ones.
                CalculateOcena(rowIndex, dane);
            } catch (Exception e) { Logger.WriteError("tableR02Form.CalculateField:" + e.Message, true); }
        }
        // need group;bind;name name1;name2
        // when off group setup do Strenght Keys
        // nie będę używał tego co wyżej bo nie ma wyszukiwarki na bazę ale tylko na raport X
        // charakterystyga;prąd/wyzwolenia;nominal;setup;ta
        protected override void SetGroupField() {
            // The group string lists the fuse columns in order: name, characteristic, In, Ia,
            // setup. The fuse methods below test column membership against this first group entry.
            base.SetGroupField();
            groupFuseField.Add("TAB_FuseName;TAB_FuseType;TAB_FuseIn;TAB_FuseIa;TAB_FuseSetup");
        }
        // return taValue_NaN when not found
        internal override taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex) {
            // Columns outside the fuse group, and a missing or non-numeric TAB_Ta, give
            // taValue_NaN. Otherwise the stored time is converted to the milli prefix and cast to
            // the enum.
            taValueEnum taValue = taValueEnum.taValue_NaN;
            if (groupFuseField[0].Contains(column.columnName + ";"))
            {
                object bufor = ValueNeed(rowIndex, "TAB_Ta");// bezpiecznik.ta
                decimal ta;
                if (bufor == null || !decimal.TryParse(bufor.ToString(), out ta)) return taValueEnum.taValue_NaN;
                taValue = (taValueEnum)Convert.ToInt32(BraroraUnit.ConvertFromTo(ta, EnumPrefix.NaN, EnumPrefix.m));
            }

            return taValue;
        }
        // can use when choose fuse by user
        // bezpiecznik can by null
        internal override void InsertFuseIntoField(string columnName,
                    Fuse bezpiecznik, int rowIndex) {
            // A fresh dictionary is filled by the dictionary overload and then applied as one row
            // update. The undo label's %1% is replaced by the fuse name, characteristic and In.
            Dictionary<string, object> dane = new Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, dane);
            UpdateDataRow(rowIndex, dane, false, null,
                Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").
                Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic +
                             " " + bezpiecznik.In.ToString()));
        }
        // when group for fuse exist then insert data into list in new dit
        internal override bool InsertFuseIntoField(string columnName,
                                 Fuse bezpiecznik, Dictionary<string, object> dane) {
            // A null dane is replaced by a local dictionary that the caller never sees. The return
            // value still tells whether the column belongs to the fuse group.
            if (dane == null)
                dane = new Dictionary<string, object>();
            if (groupFuseField[0].Contains(columnName + ";")) {
                dane.Remove("TAB_FuseName");
                dane.Add("TAB_FuseName", bezpiecznik.Name);
                //
                dane.Remove("TAB_FuseType");
                dane.Add("TAB_FuseType", bezpiecznik.Characteristic);
                //
                dane.Remove("TAB_FuseIn");
                dane.Add("TAB_FuseIn", bezpiecznik.In);
                // przy charakterystyce 'Ir' bezpiecznik jest nullem
                // należy wstawić zmienną In
                dane.Remove("TAB_FuseIa");
                // Ia depends on the fuse type: an overcurrent device stores its Ia, an RCD stores
                // its In, and any other type stores an empty value.
                if (bezpiecznik.Typ == FuseType.Przetezeniowy)
                    dane.Add("TAB_FuseIa", bezpiecznik.Ia);
                else if (bezpiecznik.Typ == FuseType.RCD)
                    dane.Add("TAB_FuseIa", bezpiecznik.In);
                else
                    dane.Add("TAB_FuseIa", "");
                dane.Remove("TAB_FuseSetup");
                // TAB_FuseSetup stores the numeric FuseType value, which GetFuseFromGroup reads
                // back as the type. TAB_Ta is converted from the milli prefix, the inverse of the
                // conversion used when reading it.
                dane.Add("TAB_FuseSetup", ((long)bezpiecznik.Typ));
                dane.Remove("TAB_Ta");
                dane.Add("TAB_Ta", BraroraUnit.ConvertFromTo((decimal)bezpiecznik.ta, EnumPrefix.m, EnumPrefix.NaN));
                return true;
            }
            return false;
        }
        // get selected fuse based only on group and data from row
        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex,
                                 taValueEnum newTa) {
            // Returns null for a column outside the group. Otherwise it builds a Fuse from the
            // row's stored columns; an unparsable In leaves 0, and Idn is set equal to In.
            Fuse bezpiecznik = null;
            if (groupFuseField[0].Contains(columnName)) {
                bezpiecznik = new Fuse();
                bezpiecznik.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                bezpiecznik.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIn").ToString(),out bezpiecznik.In);
                bezpiecznik.Idn = bezpiecznik.In; // fake need to be equal
                // if column name is empty then this is temporary fuse for em_ForYourBezpiecznik
                if (String.IsNullOrEmpty(bezpiecznik.Name) && String.IsNullOrEmpty(bezpiecznik.Characteristic))
                    bezpiecznik.Typ = FuseType.NaN;
                // nie wyszukuję tu bezpiecznika bezpośrednio ale z zespołu miarodajnego
                // robię tak bo os może sterować tym wyszukiwaniem ta
                if (newTa == taValueEnum.taValue_NaN) {
                    decimal bufor;
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ta").ToString(), out bufor))
                        bezpiecznik.ta = (taValueEnum)(int)BraroraUnit.ConvertFromTo(bufor, EnumPrefix.NaN, EnumPrefix.m);
                    else
                        bezpiecznik.ta = taValueEnum.taValue_NaN;
                } else
                    bezpiecznik.ta = newTa;
                 // Ia is recalculated after ta is set, so it matches the chosen time.
                 bezpiecznik.RecalculateIa();// tylko jeśli naprawdę na zmianę czasu trzeba przeliczenie
                try {
                    long typLong;
                    // The final type comes from TAB_FuseSetup, replacing the NaN set above for an
                    // empty name and characteristic. An unparsable setup value gives type 0.
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out typLong);
                    bezpiecznik.Typ = (FuseType)(int)typLong;
                } catch (Exception) {
                }
            }
            return bezpiecznik;
        }
    }
}
