using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR39 : ProtocolTableBase
    {
        /// <summary>
        /// TAB_User1..3 are created by createString but not listed here, so unlinking a Table from
        /// an Element keeps them.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableR39);
            return new string[] { "TAB_Socket", "TAB_RC", "TAB_RCMAX", "TAB_RCMIN", "TAB_IMAX",
                                specyficzneKolumny.ColumnOcena, specyficzneKolumny.ColumnUwagi}; // kolumny do wyczyszczenia przy rozłączeniu Table z jakimkowiek Elementem
        }

        /// <summary>
        /// The base query leaves the column list open, so every column here starts with a comma and
        /// the closing parenthesis must be appended last.
        /// </summary>
        protected override string createString()
        {
            string stringQuery = base.createString();
            stringQuery += ",TAB_Socket TEXT,TAB_RC TEXT,TAB_RCMAX TEXT,TAB_RCMIN TEXT,TAB_IMAX TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," +
                SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";

            stringQuery += ")";
            return stringQuery;
        }

        public ProtocolTableR39(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR39;

            // A failed create throws, so a constructed instance always has its table.
            if (!TRECreateTable()) throw new Exception("ProtocolTableR39: Table not exist and can't create.");
        }

        /// <summary>
        /// Rows from any function other than RcEvse are emptied, which leaves nothing to import.
        /// </summary>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // Jeżeli jakiekolwiek pole nie istnieje (funkcja wykonana w Esonelu nie była "RcEvse") to usuń resztę funkcji
            if (data.TryGetValue("Function", out string functionValue) && functionValue == "RcEvse")
            {
                // Tłumaczenie danych z Esonela
                if (data.TryGetValue("InterfaceOptions", out string InterfaceOptionsValue))
                    data["InterfaceOptions"] = Program.interfaceLang.ReadString("EsonelParameterValues", InterfaceOptionsValue, InterfaceOptionsValue);
                // SocketNumber bez obróbki
                // Socket bez obróbki
                // CurMeasured nie ma sensu tłumaczyć
                // VoltMeasured nie ma sensu tłumaczyć
                // StartInd nie ma sensu tłumaczyć
                // MaxInd nie ma sensu tłumaczyć
                // EvLoaded nie ma sensu tłumaczyć
                if (data.TryGetValue("EvseRcMeasureType", out string EvseRcMeasureTypeValue))
                    data["EvseRcMeasureType"] = Program.interfaceLang.ReadString("EsonelStates", EvseRcMeasureTypeValue, EvseRcMeasureTypeValue);
                // RcEvseMeasured preferowane w szczególnościach pod RcRcd, ale to samo wartości beda w InterfaceOptions więc nie przepisuję
                // Relay1Switch nie ma sensu tłumaczyć

                base.TransformSingleEsonel(data);
                return;
            }
            // Clearing in place means the caller sees an empty dictionary, not a null.
            data.Clear();
        }

        /// <summary>
        /// Funkcja wywoływana w LoadingFillData. Wylicza i dodaje pola wyliczeniowe do data.
        /// </summary>
        /// <param name="rowIndex">Indeks wiersza, który ma zostać załadowany z bazy danych (wartość -1 nie istnieje w bazie danych)</param>
        /// <param name="data">Kolumny i ich wartości załadowane z Esonela i przetworzone na tekst. Bez pakietu</param>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> data)
        {
            // '0' means not assessed; it stays only when no RC reading can be found in data or the
            // row.
            char Ocena = '0';
            decimal? rcMin = null, rcMax = null, RC = null;
            // Wyliczenie wartości rcMin i rcMax
            // Jeżeli zmienna "TAB_IMAX" jest obecna w data, wymusza przeliczenie "TAB_RCMIN" i "TAB_RCMAX"
            if (data.TryGetValue("TAB_IMAX", out object inputValue))
            {
                // An IMAX that won't parse becomes 0, which maps to no limits.
                DecideRcMinMax(ConvertStringToDecimal(inputValue.ToString()), out rcMin, out rcMax);
                // Dictionary.Add throws on a duplicate key, hence Remove first; a null limit is
                // still stored, so the stored row value is not read back below.
                data.Remove("TAB_RCMIN");
                data.Add("TAB_RCMIN", rcMin);
                data.Remove("TAB_RCMAX");
                data.Add("TAB_RCMAX", rcMax);
            }

            // Wyliczenie oceny
            if (data.ContainsKey("TAB_IMAX") || data.ContainsKey("TAB_RCMIN") || data.ContainsKey("TAB_RCMAX") || data.ContainsKey("TAB_RC"))
            {
                // Limits from IMAX above take priority. Otherwise data is checked first, then the
                // database row.
                if (!rcMin.HasValue)
                {
                    object value = null;
                    if (!data.TryGetValue("TAB_RCMIN", out value))
                        value = ValueNeed(rowIndex, "TAB_RCMIN");
                    if (value != null)
                        rcMin = ConvertStringToDecimal(value.ToString());
                }

                if (!rcMax.HasValue)
                {
                    object value = null;
                    if (!data.TryGetValue("TAB_RCMAX", out value))
                        value = ValueNeed(rowIndex, "TAB_RCMAX");
                    if (value != null)
                        rcMax = ConvertStringToDecimal(value.ToString());
                }

                if (!RC.HasValue)
                {
                    object value = null;
                    if (!data.TryGetValue("TAB_RC", out value))
                        value = ValueNeed(rowIndex, "TAB_RC");
                    if (value != null)
                        RC = ConvertStringToDecimal(value.ToString());
                }

                // Both checks must pass: the second one overwrites the first, so a missing limit
                // on either side gives '2'. E.g. IMAX 2, RC 500 gives '1'; RC 300 gives '2'.
                if (RC.HasValue)
                {
                    if (rcMax.HasValue && RC <= rcMax) Ocena = '1';
                    else Ocena = '2';
                    if (rcMin.HasValue && RC >= rcMin && Ocena != '2') Ocena = '1';
                    else Ocena = '2';
                }

                // The assessment is written whenever any input column is present, even if it is
                // still '0'.
                data.Remove(SpecyficzneKolumny.ColumnOcena);
                data.Add(SpecyficzneKolumny.ColumnOcena, Ocena);
            }
        }

        /// <summary>
        /// Maps the rated current to the allowed RC range. E.g. 1 gives 1100..2460, 3 gives
        /// 164..308, and 4 or 5 give 80..140. Any other value, including fractions and 0, gives
        /// null limits.
        /// </summary>
        private void DecideRcMinMax(decimal iMax, out decimal? rcMin, out decimal? rcMax)
        {
            const int RCMA = 1100, RCMB = 2460,
            RCMC = 400, RCMD = 936,
            RCME = 164, RCMF = 308,
            RCMG = 80, RCMH = 140;
            switch (iMax)
            {
                case 1:
                    rcMin = RCMA;
                    rcMax = RCMB;
                    break;
                case 2:
                    rcMin = RCMC;
                    rcMax = RCMD;
                    break;
                case 3:
                    rcMin = RCME;
                    rcMax = RCMF;
                    break;
                case var expression when expression == 4 || expression == 5:
                    rcMin = RCMG;
                    rcMax = RCMH;
                    break;
                default:

                    rcMin = null;
                    rcMax = null;
                    break;
            }
        }

        /// <summary>
        /// Uses the current culture. A failed parse gives 0 instead of an exception, so bad text
        /// cannot be told apart from a real zero.
        /// </summary>
        private decimal ConvertStringToDecimal(string value)
        {
            decimal.TryParse(value, out decimal output);
            return output;
        }
    }
}
