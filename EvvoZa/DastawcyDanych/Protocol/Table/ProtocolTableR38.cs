using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR38 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableR38);
            // As in R39, the TAB_User columns are not cleared on unlinking.
            return new string[] { "TAB_PSEQUAL", "TAB_U12", "TAB_U23", "TAB_U13",
                                specyficzneKolumny.ColumnOcena, specyficzneKolumny.ColumnUwagi}; // kolumny do wyczyszczenia przy rozłączeniu Table z jakimkowiek Elementem
        }

        protected override string createString()
        {
            string stringQuery = base.createString();
            // The column list is still open from the base query, so the closing parenthesis is
            // appended last.
            stringQuery += ",TAB_PSEQUAL TEXT,TAB_U12 TEXT,TAB_U23 TEXT,TAB_U13 TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," +
                SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";

            stringQuery += ")";
            return stringQuery;
        }

        public ProtocolTableR38(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR38;

            // Throws rather than leave an instance without its table.
            if (!TRECreateTable()) throw new Exception("ProtocolTableR38: Table not exist and can't create.");
        }

        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // Jeżeli jakiekolwiek pole nie istnieje (funkcja wykonana w Esonelu nie była "DirectionPhaseEvse") to usuń resztę funkcji
            if (data.TryGetValue("Function", out string functionValue) && functionValue == "DirectionPhaseEvse")
            {
                // Wyliczenie pomocnicze
                if (data.TryGetValue("PhaseDirection", out string PhaseDirectionValue))
                {
                    // PhaseDirectionTranslated is added with Add, so the incoming data must not
                    // already contain it. Any value other than Consistent or Opposite shows "---".
                    switch (PhaseDirectionValue)
                    {
                        case "Consistent":
                            data.Add("PhaseDirectionTranslated", "1-2-3");
                            break;
                        case "Opposite":
                            data.Add("PhaseDirectionTranslated", "3-2-1");
                            break;
                        case "None":
                        default:
                            data.Add("PhaseDirectionTranslated", "---");
                            break;
                    }
                }
                // Tłumaczenie danych z Esonela
                if (data.TryGetValue("InterfaceOptions", out string InterfaceOptionsValue))
                    data["InterfaceOptions"] = Program.interfaceLang.ReadString("EsonelParameterValues", InterfaceOptionsValue, InterfaceOptionsValue);
                // SocketNumber bez obróbki
                // Socket bez obróbki

                base.TransformSingleEsonel(data);
                return;
            }
            // Rows from other functions are emptied in place, so nothing is imported from them.
            data.Clear();
        }

        /// <summary>
        /// Funkcja wywoływana w LoadingFillData. Wylicza i dodaje pola wyliczeniowe do data.
        /// </summary>
        /// <param name="rowIndex">Indeks wiersza, który ma zostać załadowany z bazy danych (wartość -1 nie istnieje w bazie danych)</param>
        /// <param name="data">Kolumny i ich wartości załadowane z Esonela i przetworzone na tekst. Bez pakietu</param>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> data)
        {
            char Ocena = '0';
            // Ocena
            if (data.TryGetValue("TAB_PSEQUAL", out object inputValue))
                Ocena = (string)inputValue == "1-2-3" ? '1' : '2';
            else if(rowIndex > -1)
                Ocena = ValueNeed(rowIndex, "TAB_PSEQUAL").ToString() == "1-2-3" ? '1' : '2';

            // The assessment is always written, even when it is still '0'. Remove comes first
            // because Add throws on an existing key.
            data.Remove(SpecyficzneKolumny.ColumnOcena);
            data.Add(SpecyficzneKolumny.ColumnOcena, Ocena);
        }
    }
}
