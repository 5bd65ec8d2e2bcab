/*
 * Moves measurements into the protocol table shown in dataGridView, from meter readings
 * (Reader5.EventArgDaneZmiernika) and from SS rows (EventArgDaneZSS). The overwrite and append
 * paths work the same way. They build one dictionary per row, keyed by column name, and fill it
 * over defaults generated by protocolTable. They then pass the list to UpdateDataRow,
 * AddDataRowToEnd or AddNewDataRowBeforeCurrentRow. After that, ReLoadRow gives the new row count,
 * and the grid rows are cleared and re-created from it. KopiujKomorkeClick instead pushes single
 * values with ValuePush, cell by cell. The grid's current cell sets where every operation starts,
 * so it must be placed before these handlers run.
 */
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json;
using EvvoZa.DastawcyDanych;
using EvvoZa.DastawcyDanych.BazaDanych;
using static EvvoZa.DastawcyDanych.ClassDaneZTelbetorSchematic;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Overwrites rows with meter readings, one reading per row, from the current row downward.
        /// Reading keys are mapped to protocol columns through the profile's importFrom section.
        /// Readings that run past the last grid row become new rows at the end of the table. With
        /// no current cell, the readings go to DodajPomiarZMiernika instead. Nothing is changed
        /// when the profile has no mapping for this meter or no readings arrived.
        /// </summary>
        protected virtual void NadpiszPomiarClick(Reader5.EventArgDaneZmiernika dane)
        {
            try
            {
                if (dataGridView.CurrentCell == null)
                {
                    //jeżeli nie mamy zaznaczonej komórki to dodajemy tak jakbyśmy chcieli dodać komórki
                    DodajPomiarZMiernika(dane);
                    return;
                }
                //dostosowujemy dane do miernika typu Esonel
                if (dane?.miernik == "ESONEL")
                {
                    // dane.dane is replaced here, so every count and index below refers to the
                    // transformed and merged Esonel list, not to the readings as received.
                    dane.dane = protocolTable.TransformEsonel(dane.dane);
                    dane.dane = protocolTable.AgregateManyToOne(dane.dane);
                }
                //sprawdzamy czy miernik jest obsługiwany w profilu kolektora danych
                Dictionary<string, string> metryTablicy = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

                // Each metryTablicy entry maps a target column key to a semicolon-separated list
                // of reading keys. It is read from the profile for this protocol type and meter
                // under importFrom. An empty or null mapping, or an empty reading list, skips the
                // whole block, including the cursor change.
                if (metryTablicy?.Count > 0 && dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout();
                    Cursor = Cursors.WaitCursor;
                    int x = dane.dane.Count;
                    int y = 0;

                    // x is the number of readings that land on existing rows and y is the number
                    // that need new rows. Example: 10 grid rows, current row 7, 5 readings gives
                    // 10 - 7 = 3 < 5, so x = 3 (rows 7, 8, 9) and y = 2 rows appended.
                    if ((dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex) < x)
                    {
                        x = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                        y = dane.dane.Count - x;
                    }
                    //do wyliczenia tej wartości posłuży znalezione miejsce w którym zacznie się wklejenie danych
                    //w protokole            
                    List<Dictionary<string, object>> transformData = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, x, GetWarunkiOgolne());
                    // It stays null when every reading fits on existing rows. The later branches
                    // test for null to decide whether a reading index can reach an appended row.
                    List<Dictionary<string, object>> transformDataToEnd = null;
                    //sprawdzamy czy jest potrzeba stworzyć nowe wiersze na końcu tabeli
                    if (y > 0)
                    {
                        transformDataToEnd = protocolTable.GenerateDefaultDataToNewRowOnEnd(y, GetWarunkiOgolne());
                    }
                    //kończymy przetwarzanie na nowych wartościach by można było z nich korzystać przy obliczeniach

                    for (int i = dane.dane.Count - 1; i > -1; i--)
                    {
                        // Set once this reading writes the TAB_Score group or any value through
                        // the value branch. A TAB_Pom entry alone does not set it, so a reading
                        // that yields only TAB_Pom is treated as empty and its row is dropped or
                        // blanked at the end of the loop.
                        bool czyWystepowalySkojarzone = false;
                        StringBuilder stringBuilder = new StringBuilder();
                        StringBuilder stringBuilder2 = new StringBuilder();
                        StringBuilder wynikJakoTekst;
                        // Readings are split between the two lists by index. With
                        // transformData.Count = 3, readings 0 to 2 go to transformData[0..2], and
                        // reading 4 goes to transformDataToEnd[4 - 3] = transformDataToEnd[1].
                        Dictionary<string, object> docelowy = (transformDataToEnd != null && i >= transformData.Count) ? transformDataToEnd[i - transformData.Count] : transformData[i];
                        foreach (KeyValuePair<string, string> wart in metryTablicy)
                        {
                            string value = null;
                            // The reading keys are tried in listed order. For entries other than
                            // TAB_Score, each key found overwrites value, so when several listed
                            // keys are present the last one wins.
                            var kluczePomiarow = wart.Value.Split(new char[] { ';' });
                            for (int z = 0; z < kluczePomiarow.Length; z++)
                            {
                                if (dane.dane[i].ContainsKey(kluczePomiarow[z]))
                                {
                                    // TAB_Score gathers every listed key present in the reading,
                                    // one line per key. Each key is split on '_': the second part
                                    // gives the measurement type and the third gives the shape, so
                                    // a key needs at least three parts.
                                    if (wart.Key == "TAB_Score")
                                    {
                                        value = value + dane.dane[i][kluczePomiarow[z]] + "\n";
                                        var split = kluczePomiarow[z].Split('_');
                                        stringBuilder.Append(split[2]).Append('\n');
                                        // Type text rules: "ta05" becomes "ta 0,5" because only
                                        // "05" is replaced. Other "ta…" parts get a space, so
                                        // "ta1" becomes "ta 1". "ia…" becomes "Ia…", and anything
                                        // else is copied unchanged. Lines follow key order, so
                                        // shape, type and value lines stay aligned.
                                        if (split[1] == "ta05")
                                        {
                                            stringBuilder2.Append(split[1].Replace("05", " 0,5")).Append('\n');
                                        }
                                        else if (split[1].StartsWith("ta"))
                                        {
                                            stringBuilder2.Append(split[1].Replace("ta", "ta ")).Append('\n');
                                        }
                                        else if (split[1].StartsWith("ia"))
                                        {
                                            stringBuilder2.Append(split[1].Replace("ia", "Ia")).Append('\n');
                                        }
                                        else
                                        {
                                            stringBuilder2.Append(split[1]).Append('\n');
                                        }
                                    }
                                    else
                                    {
                                        value = dane.dane[i][kluczePomiarow[z]];
                                    }
                                }
                            }

                            // TAB_Pom is written straight into docelowy and skips the numeric
                            // parsing below.
                            if (wart.Key == "TAB_Pom")
                            {
                                if (dane.miernik == "ESONEL" || kluczePomiarow.Length < 4)
                                {
                                    // Esonel readings carry the loop name directly, and a profile
                                    // with fewer than four keys cannot be mapped by position, so
                                    // the first key present in the reading is used.
                                    for (int z = 0; z < kluczePomiarow.Length; z++)
                                    {
                                        string buf;
                                        if (dane.dane[i].TryGetValue(kluczePomiarow[z], out buf))
                                        {
                                            docelowy.Add(wart.Key, buf);
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    //tylko dla mierników innych niż esonel trzeba mapować funkcje na nazwy krótkie pomiarowe
                                    Dictionary<string, string> funToName = new Dictionary<string, string>();
                                    // The profile entry for TAB_Pom lists at least four keys here,
                                    // in the order L-N, L-PE, L-PE (RCD), L-L.
                                    funToName.Add(kluczePomiarow[0], "L-N");
                                    funToName.Add(kluczePomiarow[1], "L-PE");
                                    funToName.Add(kluczePomiarow[2], "L-PE (RCD)");
                                    funToName.Add(kluczePomiarow[3], "L-L");
                                    // The test function, with its semicolons removed, is matched
                                    // against the first four keys. Example: keys "K1;K2;K3;K4" and
                                    // functionOnTest "K3;" give "K3", which stores "L-PE (RCD)".
                                    // With no match, TAB_Pom is not written. The four keys must
                                    // differ, because Dictionary.Add rejects a repeated key.
                                    value = dane.functionOnTest.Replace(";", "");
                                    foreach (var funCon in funToName)
                                    {
                                        if (funCon.Key.Equals(value))
                                        {
                                            docelowy.Add(wart.Key, funCon.Value);

                                            break;
                                        }
                                    }
                                }
                            }
                            else if (!string.IsNullOrEmpty(stringBuilder.ToString()) && !string.IsNullOrEmpty(stringBuilder2.ToString()))
                            {
                                // Only TAB_Score fills the builders, so this branch stores shape,
                                // type and the joined values together. Clearing the builders keeps
                                // later mapping entries of the same reading out of this branch.
                                docelowy.Add("TAB_Shape", stringBuilder.ToString());
                                docelowy.Add("TAB_PomType", stringBuilder2.ToString());
                                docelowy.Add("TAB_Score", value);
                                czyWystepowalySkojarzone = true;
                                stringBuilder.Clear();
                                stringBuilder2.Clear();
                            }
                            else if (!string.IsNullOrEmpty(value))
                            {
                                // Each existing key is removed before Add, because the generated
                                // defaults may already hold the column and Dictionary.Add throws
                                // on a duplicate key.
                                decimal nr;
                                if (transformDataToEnd != null && i >= transformData.Count)
                                {
                                    //przestawiamy dane na nowe => na końcu tabeli czyli dopisany samodzielnie wiersz.
                                    if (transformDataToEnd[i - transformData.Count].ContainsKey(wart.Key))
                                    {
                                        transformDataToEnd[i - transformData.Count].Remove(wart.Key);
                                    }
                                    // For appended rows, text that ParseToDefaultUnit accepts is
                                    // stored as a decimal in the default unit. Other text is
                                    // trimmed and goes through the sign handling below.
                                    if (BraroraUnit.ParseToDefaultUnit(value, out nr))
                                    {
                                        transformDataToEnd[i - transformData.Count].Add(wart.Key, nr);
                                    }
                                    else
                                    {
                                        // As for existing rows, the sign is cut off before
                                        // parsing. If parsing fails, a signed value is not
                                        // written at all.
                                        value = value.Trim();
                                        if (value.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out nr))
                                            {
                                                value = ">" + nr.ToString();
                                                transformDataToEnd[i - transformData.Count].Add(wart.Key, value);
                                            }
                                        }
                                        else if (value.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out nr))
                                            {
                                                value = "<" + nr.ToString();
                                                transformDataToEnd[i - transformData.Count].Add(wart.Key, value);
                                            }
                                        }
                                        else
                                        {
                                            transformDataToEnd[i - transformData.Count].Add(wart.Key, value);
                                        }
                                        //tworzenie wartości bezpiecznika w profilu bezpieczników
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            // The fuse step runs only for text that did not parse
                                            // as a number, and only when the protocol has fuse
                                            // groups. GetFuseGroupNumber returns -1 for a key
                                            // outside every group, which skips the step.
                                            int grupaID = protocolTable.GetFuseGroupNumber(wart.Key);
                                            if (grupaID != -1)
                                            {
                                                string[] grupaKolumn = protocolTable.grupyFuse[grupaID].Split(new char[] { ';' });
                                                // A fuse type brings defaults with it: the name
                                                // comes from the language resource, with "Fuse" as
                                                // fallback, and setup is stored as long 2. Values
                                                // the row already holds are kept.
                                                if (wart.Key == "TAB_FuseType")
                                                {
                                                    if (!transformDataToEnd[i - transformData.Count].ContainsKey("TAB_FuseName"))
                                                    {
                                                        transformDataToEnd[i - transformData.Count].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                    }

                                                    if (!transformDataToEnd[i - transformData.Count].ContainsKey("TAB_FuseSetup"))
                                                    {
                                                        transformDataToEnd[i - transformData.Count].Add("TAB_FuseSetup", (long)2);
                                                    }
                                                }

                                                string fn = null;
                                                if (transformDataToEnd[i - transformData.Count].ContainsKey("TAB_FuseName"))
                                                {
                                                    fn = transformDataToEnd[i - transformData.Count]["TAB_FuseName"].ToString();
                                                }
                                                string fp = "";
                                                if (transformDataToEnd[i - transformData.Count].ContainsKey("TAB_FuseProducer"))
                                                {
                                                    fp = transformDataToEnd[i - transformData.Count]["TAB_FuseProducer"].ToString();
                                                }

                                                // With a fuse name present, the name and
                                                // characteristic pair is added to the fuse database
                                                // as FuseType.Przetezeniowy if checkFuseExist does
                                                // not find it. The producer defaults to an empty
                                                // string, and without a name nothing is registered.
                                                if (!string.IsNullOrEmpty(fn))
                                                {
                                                    if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(fn, transformDataToEnd[i - transformData.Count][wart.Key].ToString(), FuseType.Przetezeniowy))
                                                    {
                                                        Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(fn, fp, FuseType.Przetezeniowy, transformDataToEnd[i - transformData.Count][wart.Key].ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // For existing rows, when ParseToDefaultUnit accepts the text
                                    // directly and the text starts with '>' or '<', the sign is
                                    // kept as text, for example ">" + nr. Unsigned results are
                                    // stored as decimals.
                                    if (transformData[i].ContainsKey(wart.Key))
                                    {
                                        transformData[i].Remove(wart.Key);
                                    }
                                    if (BraroraUnit.ParseToDefaultUnit(value, out nr))
                                    {

                                        if (value.StartsWith(">"))
                                        {
                                            value = ">" + nr.ToString();
                                            transformData[i].Add(wart.Key, value);
                                        }
                                        else if (value.StartsWith("<"))
                                        {
                                            value = "<" + nr.ToString();
                                            transformData[i].Add(wart.Key, value);
                                        }
                                        else
                                        {
                                            transformData[i].Add(wart.Key, nr);
                                        }
                                    }
                                    else
                                    {
                                        value = value.Trim();
                                        if (value.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out nr))
                                            {
                                                value = ">" + nr.ToString();
                                                transformData[i].Add(wart.Key, value);
                                            }
                                        }
                                        else if (value.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out nr))
                                            {
                                                value = "<" + nr.ToString();
                                                transformData[i].Add(wart.Key, value);
                                            }
                                        }
                                        else
                                        {
                                            transformData[i].Add(wart.Key, value);
                                        }

                                        //tworzenie wartości bezpiecznika w profilu bezpieczników
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            // Same fuse handling as for appended rows, applied to
                                            // transformData[i].
                                            int grupaID = protocolTable.GetFuseGroupNumber(wart.Key);
                                            if (grupaID != -1)
                                            {
                                                string[] grupaKolumn = protocolTable.grupyFuse[grupaID].Split(new char[] { ';' });
                                                if (wart.Key == "TAB_FuseType")
                                                {
                                                    if (!transformData[i].ContainsKey("TAB_FuseName"))
                                                    {
                                                        transformData[i].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                    }

                                                    if (!transformData[i].ContainsKey("TAB_FuseSetup"))
                                                    {
                                                        transformData[i].Add("TAB_FuseSetup", (long)2);
                                                    }
                                                }

                                                string fn = null;
                                                if (transformData[i].ContainsKey("TAB_FuseName"))
                                                {
                                                    fn = transformData[i]["TAB_FuseName"].ToString();
                                                }
                                                string fp = "";
                                                if (transformData[i].ContainsKey("TAB_FuseProducer"))
                                                {
                                                    fp = transformData[i]["TAB_FuseProducer"].ToString();
                                                }

                                                if (!string.IsNullOrEmpty(fn))
                                                {
                                                    if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(fn, transformData[i][wart.Key].ToString(), FuseType.Przetezeniowy))
                                                    {
                                                        Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(fn, fp, FuseType.Przetezeniowy, transformData[i][wart.Key].ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // The flag is set once value is non-empty, even when a signed
                                // value failed to parse and nothing was stored for it.
                                czyWystepowalySkojarzone = true;
                            }
                        }

                        // The row info text is meter:bank/cell, with "—" for a missing part.
                        // Example: meter "M", MIE_Bank 3, no MIE_Cell gives "M:3/—".
                        wynikJakoTekst = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                        {
                            wynikJakoTekst.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        }
                        else
                        {
                            wynikJakoTekst.Append("—/");
                        }
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                        {
                            wynikJakoTekst.Append(dane.dane[i]["MIE_Cell"]);
                        }
                        else
                        {
                            wynikJakoTekst.Append('—');
                        }

                        if (wynikJakoTekst.Length > 0)
                        {
                            // The row info goes into the reading's target dictionary before the
                            // empty check. If the reading is dropped below, the info is discarded
                            // with it.
                            if (transformDataToEnd != null && i >= transformData.Count)
                            {
                                transformDataToEnd[i - transformData.Count].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, wynikJakoTekst.ToString());
                            }
                            else
                            {
                                transformData[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, wynikJakoTekst.ToString());
                            }
                        }

                        //czyściny pustych wierszy
                        if (!czyWystepowalySkojarzone)
                        {
                            // Removing row i here is why the loop runs from the end. The later
                            // mapping of i to appended rows compares against the reduced count.
                            // A reading before other rows to overwrite keeps only its row type,
                            // so its row is left as it was and the later readings keep their rows.
                            if (transformDataToEnd != null && i >= transformData.Count)
                            {
                                transformDataToEnd.RemoveAt(i - transformData.Count);
                            }
                            else if (i == transformData.Count - 1)
                            {
                                transformData.RemoveAt(i);
                            }
                            else
                            {
                                transformData[i] = new Dictionary<string, object> { { protocolTable.SpecyficzneKolumny.ColumnNameRowTyp, transformData[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp] } };
                            }
                        }
                    }
                    // After removals, both lists can be empty. In that case the table and grid are
                    // left untouched, but the row height and layout steps below still run.
                    if (transformData.Count > 0 || transformDataToEnd?.Count > 0)
                    {
                        //ładujemy zmiany w dataGridview
                        List<string> metryki = new List<string>();
                        metryki.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                        // The undo label comes from the interface language with %1% replaced by
                        // the reading count. For 5 readings it reads with "5".
                        string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                        // Only ColumnRowInfo is listed in metryki. The false flag here differs
                        // from NadpiszDaneZSS, which passes true.
                        protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, transformData, false, metryki, undoText);
                        // The undo label reaches AddDataRowToEnd only when transformData is empty.
                        if (transformDataToEnd != null)
                        {
                            //jednocześnie muszımy zmienić dane w tabeli powiązaniowej
                            protocolTable.AddDataRowToEnd(transformDataToEnd, transformData.Count > 0 ? null : undoText);
                        }
                        // ReLoadRow returns the new row count. The lastCell computation that
                        // follows still reads the old grid, which is cleared and rebuilt from that
                        // count afterwards.
                        int before = protocolTable.ReLoadRow();

                        Point lastCell;
                        // The cursor moves to the row of the last pasted reading in the same
                        // column when that row exists in the old grid, otherwise it stays on the
                        // current row. Example: current row 4, 3 readings, 20 rows gives 4 + 3 - 1
                        // = 6 < 20, so row 6.
                        if (dataGridView.CurrentCell.RowIndex + dane.dane.Count - 1 < dataGridView.Rows.Count)
                        {
                            lastCell = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex].RowIndex);
                        }
                        else
                        {
                            lastCell = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex].RowIndex);
                        }
                        dataGridView.Rows.Clear();
                        dataGridView.Rows.Add(before);

                        // The current cell is restored after the rebuild. Selection is reapplied
                        // to the whole row or to the single cell, following SelectionMode.
                        dataGridView.CurrentCell = dataGridView.Rows[lastCell.Y].Cells[lastCell.X];
                        bool fullRow = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
                        dataGridView.ClearSelection();
                        if (fullRow)
                        {
                            dataGridView.CurrentRow.Selected = true;
                        }
                        else
                        {
                            dataGridView.CurrentCell.Selected = true;
                        }
                        dataGridView.Refresh();
                    }
                    //jeżeli coś zostało wklejone to warto podmienić wysokości wierszy
                    RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1); //to nie zadziała jeżeli zostaną dodane różne całe wiersze w środku do dane
                    // Row height is recalculated for the current row only, then control passes to
                    // SzukajKolejnejKomurkiDoEdycji before layout resumes and the cursor is reset.
                    dataGridView.UpdateRowHeightInfo(dataGridView.CurrentCell.RowIndex, true);
                    dataGridView.Refresh();
                    SzukajKolejnejKomurkiDoEdycji();
                    dataGridView.ResumeLayout();
                    dataGridView.Refresh();
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception q)
            {
                // The error is logged with the method name. Later steps of the paste are skipped.
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + q.Message, true);
            }
        }

        /// <summary>
        /// Copies meter values cell by cell, starting at the current cell. Each reading goes to its
        /// own row, and its values go to consecutive visible columns to the right. The copy does
        /// nothing without a current cell or when the start row is a title row.
        /// </summary>
        protected virtual void KopiujKomorkeClick(Reader5.EventArgDaneZmiernika dane)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            Point location = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            if (protocolTable.GetRowType(location.Y) == ProtocolTableBase.rowType.TitleRow)
            {
                return;
            }
            // Only the first ValuePush receives the undo label; btKey is set to null after each
            // push, so later pushes get null.
            string btKey = Program.interfaceLang.ReadString("Undo", "CopyCellFromMeter", "CopyCellFromMeter");
            for (int rs = 0; rs < dane.dane.Count; rs++)
            {
                Point sendPonit = location;
                sendPonit.Y = sendPonit.Y + rs;
                // A row past the end of the grid is created one at a time, and each append is
                // wrapped in the bulk-insert prepare and restore calls.
                if (sendPonit.Y >= dataGridView.RowCount)
                {
                    //dodajemy kolejne wiersz od spodu
                    DataGridViewAutoSizeColumnsMode dsm;
                    DataGridViewAutoSizeRowsMode drm;
                    DataGridViewRowHeadersWidthSizeMode dhm;
                    PrepareDataGridViewForBulkInsert(out dsm, out drm, out dhm);
                    AddNewDataRowInEndTable(1);
                    RestoreDataGridViewFromBulkInsert(dsm, drm, dhm);
                }

                // A title row inside the target range is not written to. The current cell is moved
                // onto it and AddNewDataRowBeforeCurrentRow inserts one row there.
                if (protocolTable.GetRowType(sendPonit.Y) == ProtocolTableBase.rowType.TitleRow)
                {
                    dataGridView.CurrentCell = dataGridView[sendPonit.X, sendPonit.Y];
                    DataGridViewAutoSizeColumnsMode dsm;
                    DataGridViewAutoSizeRowsMode drm;
                    DataGridViewRowHeadersWidthSizeMode dhm;
                    PrepareDataGridViewForBulkInsert(out dsm, out drm, out dhm);
                    //dodajemy kolejne wiersz od spodu
                    AddNewDataRowBeforeCurrentRow(1);
                    RestoreDataGridViewFromBulkInsert(dsm, drm, dhm);
                }

                // Example: start at column 2, row 5, column 3 hidden, two readings of three values
                // each. Reading 0 fills columns 2, 4 and 5 of row 5, and reading 1 does the same
                // on row 6. Values past the last column are dropped.
                foreach (var wart in dane.dane[rs])
                {
                    //rzyjmuję tylko wartości w pierwszej kolejności
                    if (sendPonit.X >= dataGridView.Columns.Count)
                    {
                        break;
                    }

                    // Every grid column's Tag must hold a ColumnSetup, because the cast is
                    // unchecked.
                    ColumnSetup cs = (ColumnSetup)dataGridView.Columns[sendPonit.X].Tag;
                    //muszą być dwie kolekcje ponieważ różnie się dodaje wiersze - wraz z przypisaniem rodzaju formatu liczby po przecinku
                    if (cs.typ == ColumnSetup.EnumTypKolumny.Text ||
                        cs.typ == ColumnSetup.EnumTypKolumny.Value ||
                        cs.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
                    {
                        // For Text, Value and OnlyValue columns, a value that parses is pushed as
                        // a decimal in the default unit. Otherwise it is trimmed and parsed again.
                        // If that succeeds, a leading '>' or '<' is put back in front of the
                        // number and the result is pushed as text. Otherwise the trimmed text is
                        // pushed unchanged.
                        var nr = decimal.MinValue;
                        string buforewartosci = wart.Value;
                        if (BraroraUnit.ParseToDefaultUnit(buforewartosci, out nr))
                        {
                            protocolTable.ValuePush(sendPonit.Y, cs.columnName, nr, btKey);
                            btKey = null;
                        }
                        else
                        {
                            buforewartosci = buforewartosci.Trim();
                            if (BraroraUnit.ParseToDefaultUnit(buforewartosci, out nr))
                            {
                                if (buforewartosci.StartsWith(">"))
                                {
                                    buforewartosci = ">" + nr.ToString();
                                }
                                else if (buforewartosci.StartsWith("<"))
                                {
                                    buforewartosci = "<" + nr.ToString();
                                }
                            }

                            protocolTable.ValuePush(sendPonit.Y, cs.columnName, buforewartosci, btKey);
                            btKey = null;
                        }
                    }
                    else if (cs.typ == ColumnSetup.EnumTypKolumny.PunktPomirowy)
                    {
                        // PunktPomirowy columns take the raw text. Other column types receive
                        // nothing but still use up their column position.
                        protocolTable.ValuePush(sendPonit.Y, cs.columnName, wart.Value, btKey);
                        btKey = null;
                    }

                    sendPonit.X = sendPonit.X + 1;
                    //wartości nie mogą wejść jeżeli przypisane dane słupki będą niewidoczne (w przeciwnym wypadku nastąpi anulowanie i przerwanie wczytywania danych)
                    while (sendPonit.X < dataGridView.Columns.Count && !dataGridView.Columns[sendPonit.X].Visible)
                    {
                        sendPonit.X = sendPonit.X + 1;
                    }
                }
            }
            dataGridView.Refresh();
        }

        /// <summary>
        /// Lists the columns that can receive an SS value, as Key = grid column name and Value =
        /// header text, in grid column order. A column is listed when it is visible and editable,
        /// is not the symbol, title text or ocena column, and is not a Fuses, ComboBox or CheckBox
        /// column.
        /// </summary>
        protected virtual DataTable GenerateColumnListForValueFromSS()
        {
            DataTable wynik = new DataTable();
            wynik.Columns.Add("Key");
            wynik.Columns.Add("Value");
            for (int x = 0; x < dataGridView.Columns.Count; x++)
            {
                if (dataGridView.Columns[x].Visible &&
                    dataGridView.Columns[x].Name != protocolTable.SpecyficzneKolumny.ColumnSymbol &&
                    dataGridView.Columns[x].Name != protocolTable.SpecyficzneKolumny.ColumnTitleText &&
                    dataGridView.Columns[x].Name != protocolTable.SpecyficzneKolumny.ColumnOcena &&
                    ((ColumnSetup)dataGridView.Columns[x].Tag).canEdit)
                {
                    var ct = ((ColumnSetup)dataGridView.Columns[x].Tag).typ;
                    if (ct != ColumnSetup.EnumTypKolumny.Fuses
                        && ct != ColumnSetup.EnumTypKolumny.ComboBox
                        && ct != ColumnSetup.EnumTypKolumny.CheckBox)
                    {
                        DataRow row = wynik.NewRow();
                        row["Key"] = dataGridView.Columns[x].Name;
                        row["Value"] = dataGridView.Columns[x].HeaderText;
                        wynik.Rows.Add(row);
                    }
                }
            }
            return wynik;
        }

        /// <summary>
        /// Appends SS rows at the end of the table over generated defaults. Each row gets its
        /// symbol, point text and optional value, and "SS" as row info. The grid is then rebuilt
        /// and the last row becomes current in the same column.
        /// </summary>
        protected virtual void DodajDaneZSS(EventArgDaneZSS dane)
        {
            dataGridView.SuspendLayout();
            Cursor = Cursors.WaitCursor;
            //ucinamy wartości tekstowe
            List<Dictionary<string, object>> transformData = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
            //dodajemy rekordy
            for (int i = transformData.Count - 1; i > -1; i--)
            {
                // A field is set only when the SS row provides it; otherwise the generated default
                // stays. The old key is removed first, because Dictionary.Add throws on a
                // duplicate.
                if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Symbol))
                {
                    if (transformData[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnSymbol))
                    {
                        transformData[i].Remove(protocolTable.SpecyficzneKolumny.ColumnSymbol);
                    }
                    transformData[i].Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dane.dane[i][EventArgDaneZSS.EnumValueType.Symbol]);
                }

                if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Punkt))
                {
                    if (transformData[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnTitleText))
                    {
                        transformData[i].Remove(protocolTable.SpecyficzneKolumny.ColumnTitleText);
                    }
                    transformData[i].Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i][EventArgDaneZSS.EnumValueType.Punkt]);
                }

                if (!string.IsNullOrEmpty(dane.valueToColumn) && dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Value))
                {
                    if (transformData[i].ContainsKey(dane.valueToColumn))
                    {
                        transformData[i].Remove(dane.valueToColumn);
                    }

                    decimal df;
                    // The value is parsed with decimal.TryParse under the current culture and
                    // converted from the target column's prefix with EnumPrefix.NaN as the target.
                    // Text that does not parse is stored as it is.
                    if (decimal.TryParse(dane.dane[i][EventArgDaneZSS.EnumValueType.Value], out df))
                    {
                        transformData[i].Add(dane.valueToColumn, BraroraUnit.ConvertFromTo(df, ((ColumnSetup)dataGridView.Columns[dane.valueToColumn].Tag).prefix, EnumPrefix.NaN));
                    }
                    else
                    {
                        transformData[i].Add(dane.valueToColumn, (dane.dane[i][EventArgDaneZSS.EnumValueType.Value]));
                    }
                }
                // "SS" in the row info column marks the row as coming from this source, as the
                // meter paths write meter:bank/cell there.
                transformData[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, "SS");
            }
            //dodajemy dane do działającego widoku i tabeli powiązaniowej
            protocolTable.AddDataRowToEnd(transformData, Program.interfaceLang.ReadString("Undo", "AddDataFromSS", "AddDataFromSS"));
            //wczytujemy dane do widoku
            int before = protocolTable.ReLoadRow();

            // The grid is rebuilt from ReLoadRow's count, so the current cell is set again
            // afterwards.
            dataGridView.Rows.Clear();
            dataGridView.Rows.Add(before);
            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
            bool fullRow = dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
            dataGridView.ClearSelection();
            if (fullRow)
            {
                dataGridView.CurrentRow.Selected = true;
            }
            else
            {
                dataGridView.CurrentCell.Selected = true;
            }

            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Inserts SS rows before the current row in one bulk operation, wrapped in the prepare and
        /// restore calls.
        /// </summary>
        protected virtual void WstawDaneZSS(EventArgDaneZSS dane)
        {
            DataGridViewAutoSizeColumnsMode ds;
            DataGridViewAutoSizeRowsMode dr;
            DataGridViewRowHeadersWidthSizeMode dh;
            PrepareDataGridViewForBulkInsert(out ds, out dr, out dh);

            //ucinamy wartości tekstowe
            List<Dictionary<string, object>> transformData = new List<Dictionary<string, object>>();
            for (int i = 0; i < dane.dane.Count; i++)
            {
                // Each row starts empty instead of from generated defaults. Only the provided
                // fields and the "SS" marker go to AddNewDataRowBeforeCurrentRow.
                transformData.Add(new Dictionary<string, object>());
                if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Symbol))
                {
                    if (transformData[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnSymbol))
                    {
                        transformData[i].Remove(protocolTable.SpecyficzneKolumny.ColumnSymbol);
                    }
                    transformData[i].Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dane.dane[i][EventArgDaneZSS.EnumValueType.Symbol]);
                }

                if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Punkt))
                {
                    if (transformData[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnTitleText))
                    {
                        transformData[i].Remove(protocolTable.SpecyficzneKolumny.ColumnTitleText);
                    }
                    transformData[i].Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i][EventArgDaneZSS.EnumValueType.Punkt]);
                }

                // As when appending, a value is written only when valueToColumn is set. The column lookup
                // needs it to name an existing grid column.
                if (!string.IsNullOrEmpty(dane.valueToColumn) && dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Value))
                {
                    if (transformData[i].ContainsKey(dane.valueToColumn))
                    {
                        transformData[i].Remove(dane.valueToColumn);
                    }
                    decimal df;
                    if (decimal.TryParse(dane.dane[i][EventArgDaneZSS.EnumValueType.Value], out df))
                    {
                        transformData[i].Add(dane.valueToColumn, BraroraUnit.ConvertFromTo(df, ((ColumnSetup)dataGridView.Columns[dane.valueToColumn].Tag).prefix, EnumPrefix.NaN));
                    }
                    else
                    {
                        transformData[i].Add(dane.valueToColumn, (dane.dane[i][EventArgDaneZSS.EnumValueType.Value]));
                    }

                }
                transformData[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, "SS");
            }

            // The rows are passed in SS order, with true as the third argument.
            AddNewDataRowBeforeCurrentRow(transformData.Count, transformData, true);

            RestoreDataGridViewFromBulkInsert(ds, dr, dh);
        }
        /// <summary>
        /// Overwrites rows with SS data from the current row downward, one SS row per grid row.
        /// Layout and cursor are restored after the try block, so they are reset even when an
        /// exception was logged.
        /// </summary>
        protected virtual void NadpiszDaneZSS(EventArgDaneZSS dane)
        {
            dataGridView.SuspendLayout();
            Cursor = Cursors.WaitCursor;
            try
            {
                Dictionary<string, object> warOgo = null;
                // Defaults come from the row above the current one. Example: current row 5 reads
                // row 4, while current row 0 reads row 0 itself. Without
                // kontrolkaWarunkowOgolnych, warOgo stays null.
                int cz = dataGridView.CurrentRow.Index - 1;
                if (cz < 0)
                {
                    cz = 0;
                }
                if (kontrolkaWarunkowOgolnych != null)
                {
                    warOgo = kontrolkaWarunkowOgolnych.ParseDefaultValueFromRow(dataGridView.Rows[cz]);
                }
                //ucinamy wartości tekstowe
                List<Dictionary<string, object>> transformData = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, dane.dane.Count, warOgo);
                // metryki collects the name of each column written, once per row that writes it,
                // so a name can repeat. ColumnRowInfo is added once after the loop.
                List<string> metryki = new List<string>();
                //dodajemy rekordy
                for (int i = 0; i < dane.dane.Count; i++)
                {
                    if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Symbol))
                    {
                        if (transformData[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnSymbol))
                        {
                            transformData[i].Remove(protocolTable.SpecyficzneKolumny.ColumnSymbol);
                        }
                        transformData[i].Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dane.dane[i][EventArgDaneZSS.EnumValueType.Symbol]);
                        metryki.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol);
                    }

                    if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Punkt))
                    {
                        if (transformData[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnTitleText))
                        {
                            transformData[i].Remove(protocolTable.SpecyficzneKolumny.ColumnTitleText);
                        }
                        transformData[i].Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i][EventArgDaneZSS.EnumValueType.Punkt]);
                        metryki.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText);
                    }

                    if (!string.IsNullOrEmpty(dane.valueToColumn) && dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Value))
                    {
                        if (transformData[i].ContainsKey(dane.valueToColumn))
                        {
                            transformData[i].Remove(dane.valueToColumn);
                        }
                        decimal df;
                        if (decimal.TryParse(dane.dane[i][EventArgDaneZSS.EnumValueType.Value], out df))
                        {
                            transformData[i].Add(dane.valueToColumn, BraroraUnit.ConvertFromTo(df, ((ColumnSetup)dataGridView.Columns[dane.valueToColumn].Tag).prefix, EnumPrefix.NaN));

                        }
                        else
                        {
                            transformData[i].Add(dane.valueToColumn, (dane.dane[i][EventArgDaneZSS.EnumValueType.Value]));
                        }
                        metryki.Add(dane.valueToColumn);
                    }
                    transformData[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, "SS");
                }
                string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFromSS", "AddDataFromSS");

                //dodajemy dane do działającego widoku i tabeli powiązaniowej

                metryki.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                // UpdateDataRow starts at the current row with true as its flag, and the grid is
                // rebuilt from ReLoadRow's count.
                protocolTable.UpdateDataRow(dataGridView.CurrentCell.RowIndex, transformData, true, metryki, undoText);

                //wczytujemy dane do widoku
                int before = protocolTable.ReLoadRow();

                dataGridView.Rows.Clear();
                dataGridView.Rows.Add(before);
            }
            catch (Exception q)
            {
                Logger.WriteError("parentTableForm.NadpiszDaneZSS:" + q.Message, true);
            }
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// The body is empty in this class, so the call has no effect here; as a virtual method it
        /// can be overridden.
        /// </summary>
        protected virtual void KopiujKomorkiZSS(EventArgDaneZSS dane)
        {
        }
    }
}
