/*
 * Turns meter readings into protocol table rows. A static mapper renames the keys of each reading
 * to legacy-style keys and adds those keys beside the originals in the same dictionary. Two form
 * handlers take a meter event and, for ESONEL data, first pass it through the protocol table. They
 * then read per-meter column mappings from the database and fill one default row per reading,
 * matched by index. Title readings become title rows, values are normalised through BraroraUnit,
 * and fuse columns may register fuses in the database. The rows are then stored at the end of the
 * table or before the current grid row, and the grid is rebuilt with the new position selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
		/// <summary>
		/// Rewrites each row in place and returns the same list. Known keys, compared upper-case,
		/// get a legacy key that is first collected in a side dictionary and copied into the row
		/// after the scan, because a dictionary cannot change while it is being enumerated. Unknown
		/// keys are skipped and original keys are kept. Dictionary.Add throws if a row already
		/// holds a legacy key it would produce, or if two keys of one row map to the same legacy
		/// key.
		/// </summary>
		public static List<Dictionary<string, string>> TransformEsonelToOldFormat(List<Dictionary<string, string>> data, DastawcyDanych.Protocol.TableAndElements metadata)
		{
			// With NoTableTyp the table kind is not given and is inferred from each Function
			// value; the flags then keep that value for later keys and later rows until another
			// Function entry changes them.
			bool detectTableTyp = metadata == DastawcyDanych.Protocol.TableAndElements.NoTableTyp;
			bool isR34 = metadata == DastawcyDanych.Protocol.TableAndElements.TableR34;
			bool isR10 = metadata == DastawcyDanych.Protocol.TableAndElements.TableR10;
			foreach (var dane in data)
			{
				string map = string.Empty;
				var enhance = new Dictionary<string, string>();
				foreach (var item in dane)
				{
					// Keys are matched upper-case here, but the inner RCD switch below tests
					// item.Key in its original case, so only IA, tAI, Re and Ub match there.
					var key = item.Key.ToUpperInvariant();
					switch (key)
					{
						case "FUNCTION":
							map = "MIE_Function";
							// Only keys enumerated after Function see the flags it sets.
							if (detectTableTyp)
							{
								isR34 = item.Value == "Uoc";
								isR10 = item.Value == "";
							}
							break;
						case "LOOPIK": 
							map = "MIE_ZLN_IK"; 
							break;
						case "LOOPZ": 
							map = "MIE_ZLN_ZLN";
							break;
						case "LOOPR": 
							map = "MIE_ZLN_R"; 
							break;
						case "RE": 
							// In an R10 table Re maps to MIE_RE_RE; in any other table goto case
							// passes it to the RCD branch, where it maps to MIE_RCD_RE when the
							// measure type does not start with tA.
							if (isR10)
								map = "MIE_RE_RE";
							else
								goto case "UB";
							break;
						case "UB":
						case "IA":
						case "TA":
						case "TAI":
							dane.TryGetValue("RcdWaveOptions", out var wave);
							dane.TryGetValue("RcdMeasureType", out var time);
							// A measure type starting with tA picks a time-multiplier prefix for
							// every RCD key; otherwise the prefix comes from the key. Example: key
							// IA with RcdMeasureType tAMul2 and RcdWaveOptions DcMinus gives
							// RCDAuto_ta2_ plus DCMinus, that is RCDAuto_ta2_DCMinus.
							if (time?.StartsWith("tA") == true)
								switch (time)
								{
									case "tAMul0_5": map = "RCDAuto_ta05_"; break;
									case "tAMul1": map = "RCDAuto_ta1_"; break;
									case "tAMul2": map = "RCDAuto_ta2_"; break;
									case "tAMul5": map = "RCDAuto_ta5_"; break;
									case "tAMul10": map = "RCDAuto_ta10_"; break;
									case "tAMul33": map = "RCDAuto_ta33_"; break;
									case "tAMul50": map = "RCDAuto_ta50_"; break;
								}
							else
								switch (item.Key)
								{
									case "IA": map = "RCDAuto_ia_"; break;
									case "tAI": map = "RCDAuto_ta1_"; break;
									case "Re": map = "MIE_RCD_RE"; break;
									case "Ub": map = "MIE_RCD_UB"; break;
								}
							// Ub and Re get no wave suffix; a wave option not listed leaves the
							// prefix ending in an underscore.
							if (item.Key != "Ub" && item.Key != "Re")
							{
								switch (wave)
								{
									case "SinMinus": map += "SinMinus"; break;
									case "SinPlus": map += "SinPlus"; break;
									case "SinOneDirectionPlus": map += "PulsePlus"; break;
									case "SinOneDirectionMinus": map += "PulseMinus"; break;
									case "DcPlus": map += "DCPlus"; break;
									case "DcMinus": map += "DCMinus"; break;
								}
							}
							// The RCD details are read from the same row and added once, however
							// many RCD keys it has; the ContainsKey guards keep Add from throwing
							// on the second key.
							if (enhance.ContainsKey("MIE_RCD_IDN") == false)
							{
								dane.TryGetValue("RcdIdnOptions", out var name);
								// Idn_X is stored as X; a missing RcdIdnOptions stores null.
								enhance.Add("MIE_RCD_IDN", name?.Replace("Idn_", ""));
							}
							if (enhance.ContainsKey("MIE_RCD_TYPE") == false)
							{
								dane.TryGetValue("RcdBreakerTypeOptions", out var typ);
								// Breaker types are translated to bracket codes; any other value,
								// null included, is stored unchanged.
								switch (typ)
								{
									case "GeneralPurpose": typ = "[]"; break;
									case "ShortTime": typ = "[G]"; break;
									case "Selective": typ = "[S]"; break;
								}
								enhance.Add("MIE_RCD_TYPE", typ);
							}
							if (enhance.ContainsKey("RCDAuto_results.%.RCD_EV_STANDARD") == false)
							{
								dane.TryGetValue("RcdNorm", out var norm);
								enhance.Add("RCDAuto_results.%.RCD_EV_STANDARD", norm);
							}
							break;
						case "RCONT": map = "MIE_RCONT_R"; break;
						case "EPARPP":
						case "RISOONEPAIR":
							// The pair comes from RisoPairName with dashes removed, or else from
							// EvseRisoMeasureType with its first three characters, the length of
							// Out, cut off; that value must have at least three characters or
							// Substring throws. Example: L1-PE gives L1PE, which maps to
							// MIE_RISO_R1PE.
							if (dane.TryGetValue("RisoPairName", out var my))
								my = my.Replace("-", null);
							else if (dane.TryGetValue("EvseRisoMeasureType", out my))
								my = my.Substring("Out".Length);
							// Both orders of a pair map to one column, so PEL1 and L1PE are equal;
							// with neither source key present the reading goes to MIE_RISO_RISO.
							switch (my?.ToUpperInvariant())
							{
								case null: map = "MIE_RISO_RISO"; break;
								case "L2L1":
								case "L1L2": map = "MIE_RISO_R12"; break;
								case "NL1":
								case "L1N": map = "MIE_RISO_R1N"; break;
								case "L1PE":
								case "PEL1": map = "MIE_RISO_R1PE"; break;
								case "L2L3":
								case "L3L2": map = "MIE_RISO_R23"; break;
								case "NL2":
								case "L2N": map = "MIE_RISO_R2N"; break;
								case "L2PE":
								case "PEL2": map = "MIE_RISO_R2PE"; break;
								case "L1L3":
								case "L3L1": map = "MIE_RISO_R31"; break;
								case "NL3":
								case "L3N": map = "MIE_RISO_R3N"; break;
								case "PEL3":
								case "L3PE": map = "MIE_RISO_R3PE"; break;
								case "PEN":
								case "NPE": map = "MIE_RISO_RPEN"; break;
								// Inside the switch, continue applies to the enclosing foreach, so
								// an unknown pair is only written to the console and gets no
								// legacy key.
								default: Console.WriteLine("Unsupported pair : " + my); continue;
							}
							break;
						case "RISOL1L2": map = "MIE_RISO_R12"; break;
						case "RISOL2L3": map = "MIE_RISO_R23"; break;
						case "RISOL3L1": map = "MIE_RISO_R31"; break;
						case "RISOL1N": map = "MIE_RISO_R1N"; break;
						case "RISOL2N": map = "MIE_RISO_R2N"; break;
						case "RISOL3N": map = "MIE_RISO_R3N"; break;
						case "RISONPE": map = "MIE_RISO_RPEN"; break;
						case "RISOL1PE": map = "MIE_RISO_R1PE"; break;
						case "RISOL2PE": map = "MIE_RISO_R2PE"; break;
						case "RISOL3PE": map = "MIE_RISO_R3PE"; break;
						case "RISOL1PEN": map = "MIE_RISO_R1"; break;
						case "RISOL2PEN": map = "MIE_RISO_R2"; break;
						case "RISOL3PEN": map = "MIE_RISO_R3"; break;
						case "RISOU": map = "MIE_RISO_UISO"; break;
						case "RISOI": map = "MIE_RISO_IISO"; break;

						case "RISOPLUS": map = "MIE_RISOPV_RISOPV_PLUS"; break;
						case "RISOMINUS": map = "MIE_RISOPV_RISOPV_MIN"; break;
						case "ISC": map = "MIE_ISC_ISC"; break;
						case "ISCSTC": map = "MIE_ISC_ISC_STC"; break;
						case "UOC":
						case "U": map = "MIE_UOC_UOC"; break;
						case "UOCSTC": map = "MIE_UOC_UOC_STC"; break;
						case "IMPP": map = "Isc_pvModule.Impp.formattedWithUnit"; break;
						case "UMPP": map = "Isc_pvModule.Umpp.formattedWithUnit"; break;
						case "PMPP": map = "Isc_pvModule.Pmax.formattedWithUnit"; break;
						// These PV readings go to the ISC columns unless the table is R34, where
						// they go to the UOC columns instead.
						case "IRRADIATION":
							map = "MIE_ISC_IRM_IRRADIANCE";
							if (isR34) map = "MIE_UOC_IRM_IRRADIANCE";
							break;
						case "TEMPERATUREPV":
							map = "MIE_ISC_IRM_TEMP_PV";
							if (isR34) map = "MIE_UOC_IRM_TEMP_PV";
							break;
						case "TEMPERATUREA":
							map = "MIE_ISC_IRM_TEMP_AMBIENT";
							if (isR34) map = "MIE_UOC_IRM_TEMP_AMBIENT";
							break;
						case "AZIMUTH":
							map = "MIE_ISC_IRM_AZIMUTH";
							if (isR34) map = "MIE_UOC_IRM_AZIMUTH";
							break;
						case "TILT":
							map = "MIE_ISC_IRM_ALTITUDE_ANGLE";
							if (isR34) map = "MIE_UOC_IRM_ALTITUDE_ANGLE";
							break;
						// Keys with no mapping stay in the row but get no legacy copy.
						default:
							continue;
					}
					enhance.Add(map, item.Value);
				}
				// Copied after the scan; the originals remain beside the new keys.
				foreach (var item in enhance)
				{
					dane.Add(item.Key, item.Value);
				}
			}
			// The same list instance, with its row dictionaries changed in place.
			return data;
		}
		/// <summary>
		/// Wstawia pomiary na końcu tabeli - ZAWSZE
		/// </summary>
		protected virtual void DodajPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            try
            {
                if (dane?.miernik == "ESONEL")
                {
                    // ESONEL data goes through TransformEsonel and then AgregateManyToOne, and the
                    // mappings below read keys from the resulting list.
                    dane.dane = this.protocolTable.TransformEsonel(dane.dane);
                    dane.dane = this.protocolTable.AgregateManyToOne(dane.dane);
                }
                var powiazane = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(this.protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
                if (powiazane?.Count > 0 && dane.dane.Count > 0)
                {
                    this.dataGridView.SuspendLayout();
                    this.Cursor = Cursors.WaitCursor;
                    // The undo text counts the incoming readings, not the rows that survive below.
                    var info = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                    // One default row is generated per reading, and newRows[i] is paired with
                    // dane.dane[i] throughout, so both lists must have the same length.
                    var newRows = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
					// The loop runs backwards so that RemoveAt(i) and the renumbering of later
					// rows never disturb indexes still to be visited.
					for (int i = newRows.Count - 1; i > -1; i--)
					{
						var valueFound = false;
						// A title reading becomes a row of type 2 carrying EvvoZa_Text as its
						// title; it is kept although valueFound stays false, because continue
						// skips the removal.
						if (dane.dane[i].ContainsKey("EvvoZa_TitleRow"))
						{
							var newRowDictionary = newRows[i];
							if (newRowDictionary.ContainsKey("TAB_RowTyp"))
								newRowDictionary["TAB_RowTyp"] = (long)2;
							else
								newRowDictionary.Add("TAB_RowTyp", (long)2);
							newRowDictionary[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = newRows[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
							newRowDictionary.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["EvvoZa_Text"]);
							// A title row takes no number, so every later row's number drops by
							// one. Example: indexes 1 to 3 numbered 2, 3 and 4 with a title at
							// index 1 end as the title, 2 and 3.
							newRows[i] = newRowDictionary;

							//cout numbering
							for (int j = i+1; j < newRows.Count; j++)
							{
								if (newRows[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
									newRows[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)newRows[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
							}
							continue;
						}
						StringBuilder vShape = new StringBuilder();
						StringBuilder vPomType = new StringBuilder();
						// Each mapping is one table column. For most columns the last listed meter
						// key present in the reading wins, while TAB_Score collects every present
						// key.
						foreach (var powiazana in powiazane)
						{
							string wartosc = null;
							var possibleKeys = powiazana.Value.Split(';');
							for (int a = 0; a < possibleKeys.Length; a++)
							{
								if (dane.dane[i].ContainsKey(possibleKeys[a]))
								{
									if (powiazana.Key == "TAB_Score")
									{
										// Score keys need at least three underscore parts: the
										// second gives the measurement type, the third the wave
										// shape. Example: RCDAuto_ta05_SinPlus adds SinPlus to the
										// shapes and ta 0,5 to the types, and RCDAuto_ia_DCMinus
										// adds DCMinus and Ia.
										wartosc += dane.dane[i][possibleKeys[a]] + "\n";
										var kk = possibleKeys[a].Split('_');
										vShape.Append(kk[2]).Append('\n');
										if (kk[1] == "ta05")
											vPomType.Append(kk[1].Replace("05", " 0,5")).Append('\n');
										else if (kk[1].StartsWith("ta"))
											vPomType.Append(kk[1].Replace("ta", "ta ")).Append('\n');
										else if (kk[1].StartsWith("ia"))
											vPomType.Append(kk[1].Replace("ia", "Ia")).Append('\n');
										else
											vPomType.Append(kk[1]).Append('\n');
									}
									else
										wartosc = dane.dane[i][possibleKeys[a]];
								}
							}
							// With more than three keys the column is not set from a reading
							// value: the first four keys name L-N, L-PE, L-PE (RCD) and L-L, and
							// functionOnTest with semicolons removed picks the label, or nothing
							// on no match. This branch never sets valueFound.
							if (powiazana.Key == "TAB_Pom")
							{
								if (possibleKeys.Length > 3)
								{
									var lookup = new Dictionary<string, string>();
									lookup.Add(possibleKeys[0], "L-N");
									lookup.Add(possibleKeys[1], "L-PE");
									lookup.Add(possibleKeys[2], "L-PE (RCD)");
									lookup.Add(possibleKeys[3], "L-L");
									wartosc = dane.functionOnTest.Replace(";", "");
									foreach (var zl in lookup)
									{
										if (zl.Key.Equals(wartosc))
										{
											newRows[i].Add(powiazana.Key, zl.Value);
											break;
										}
									}
								}
								else
								{
									for (int a = 0; a < possibleKeys.Length; a++)
										if (dane.dane[i].TryGetValue(possibleKeys[a], out var val))
										{
											newRows[i].Add(powiazana.Key, val);
											break;
										}
								}
							}
							else if (!string.IsNullOrEmpty(vShape.ToString()) && !string.IsNullOrEmpty(vPomType.ToString()))
                            {
								newRows[i].Add("TAB_Shape", vShape.ToString());
								newRows[i].Add("TAB_PomType", vPomType.ToString());
								newRows[i].Add("TAB_Score", wartosc);
								valueFound = true;
								vShape.Clear();
								vPomType.Clear();
							}
							else if (string.IsNullOrEmpty(wartosc) == false)
							{
                                // The column's default value is removed first, so the Add calls
                                // below do not hit an existing key.
                                if (newRows[i].ContainsKey(powiazana.Key)==true)
                                {
                                    newRows[i].Remove(powiazana.Key);
                                }
								//zamiana danych z miernika aby były zgodne z formatowaniem wartości
								if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal result))
								{
									if (wartosc.StartsWith(">"))
									{
										if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out result))
										{
											wartosc = ">" + result.ToString();
											newRows[i].Add(powiazana.Key, wartosc);
										}
									}
									else if (wartosc.StartsWith("<"))
									{
										if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out result))
										{
											wartosc = "<" + result.ToString();
											newRows[i].Add(powiazana.Key, wartosc);
										}
									}
									else
									{
										newRows[i].Add(powiazana.Key, result);
									}
								}
								else
								{
									// For text that does not parse whole, Plus becomes
									// plusminus.Plus. A > or < value keeps its sign, with the
									// remainder converted when it parses. Other text is stored as
									// converted number text, not as a decimal, or else as it came.
									if (wartosc.Equals("Plus"))
									{
										newRows[i].Add(powiazana.Key, plusminus.Plus);
									}
									else
									{
										wartosc = wartosc.Trim();
										if (wartosc.StartsWith(">"))
										{
											if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out result))
											{
												wartosc = ">" + result.ToString();
											}
											newRows[i].Add(powiazana.Key, wartosc);
										}
										else if (wartosc.StartsWith("<"))
										{
											if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out result))
											{
												wartosc = "<" + result.ToString();
											}
											newRows[i].Add(powiazana.Key, wartosc);
										}
										else if (BraroraUnit.ParseToDefaultUnit(wartosc, out result))
										{
											wartosc = result.ToString();
											newRows[i].Add(powiazana.Key, wartosc);
										}
										else
										{
											newRows[i].Add(powiazana.Key, wartosc);//Plus,Minus,ERROR,>10,<30,23,50
										}
									}

									// Fuse handling runs only for values that did not parse whole,
									// and only when the column belongs to one of the protocol
									// table's fuse groups.
									if (protocolTable.grupyFuse.Count > 0)
									{
										var grup = protocolTable.GetFuseGroupNumber(powiazana.Key);
										if (grup != -1)
										{
											var keys = protocolTable.grupyFuse[grup].Split(';');
											// A fuse type with no name gets the localised default
											// name and setup 2, so the check below has a name to
											// look up.
											if (powiazana.Key == "TAB_FuseType")
											{
												if (!newRows[i].ContainsKey("TAB_FuseName"))
												{
													newRows[i].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
												}
												if (!newRows[i].ContainsKey("TAB_FuseSetup"))
												{
													newRows[i].Add("TAB_FuseSetup", (long)2);
												}
											}
											string fuseName = null;
											if (newRows[i].ContainsKey("TAB_FuseName"))
											{
												fuseName = newRows[i]["TAB_FuseName"].ToString();
											}
											string fuseProducer = "";
											if (newRows[i].ContainsKey("TAB_FuseProducer"))
											{
												fuseProducer = newRows[i]["TAB_FuseProducer"].ToString();
											}

											// When the row has a fuse name and the database has no
											// Przetezeniowy fuse with that name and this column's
											// value, one is added with the row's producer, or an
											// empty one.
											if (!string.IsNullOrEmpty(fuseName) && false == Program.bazaDanych.Bezpieczniki.checkFuseExist(fuseName.ToString(), newRows[i][powiazana.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
											{
												Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(fuseName.ToString(), fuseProducer, DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, newRows[i][powiazana.Key].ToString());
											}
										}
									}
								}
								valueFound = true;
							}
						}
						//zapisanie infa o pomiarze
						var miernikInfo = new StringBuilder(dane.miernik + ":");
						// The row info reads meter:bank/cell with a dash for each missing part.
						// Example: ESONEL with MIE_Bank 2 and no MIE_Cell gives ESONEL:2/—.
						if (dane.dane[i].ContainsKey("MIE_Bank"))
							miernikInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
						else
							miernikInfo.Append("—/");
						if (dane.dane[i].ContainsKey("MIE_Cell"))
							miernikInfo.Append(dane.dane[i]["MIE_Cell"]);
						else
							miernikInfo.Append('—');
						if (miernikInfo.Length > 0) newRows[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, miernikInfo.ToString());
						// Rows that received no mapped value are dropped.
						if (false == valueFound)
						{
							newRows.RemoveAt(i);
						}
					}
					if (newRows.Count > 0)
					{
						// Rows go to the end of the table with the undo text, then the grid is
						// cleared and refilled with as many rows as ReLoadRow reports.
						protocolTable.AddDataRowToEnd(newRows, info);
						int ileWierszy = protocolTable.ReLoadRow();
						dataGridView.Rows.Clear();
						dataGridView.Rows.Add(ileWierszy);
						// Moves to the last row in the same column, so the grid must have a
						// current cell here.
						dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];

						DataGridViewSelectionMode trybWybieraniaKomorek = this.dataGridView.SelectionMode;
						this.dataGridView.ClearSelection();
						// The whole current row is selected in FullRowSelect mode; in any other
						// mode only the current cell is.
						if (trybWybieraniaKomorek == DataGridViewSelectionMode.FullRowSelect)
							dataGridView.CurrentRow.Selected = true;
						else
							dataGridView.CurrentCell.Selected = true;
					}
					dataGridView.ResumeLayout();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception err)
            {
                // Failures from any step above end here, with only a log entry.
                Logger.LogError(err);
            }
        }

		/// <summary>
		/// Wstawia pomiary w aktualnie zaznaczone miejsce - ZAWSZE
		/// </summary>
		protected virtual void WstawPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
		{
			if (dane?.miernik == "ESONEL")
			{
				dane.dane = this.protocolTable.TransformEsonel(dane.dane);
				dane.dane = this.protocolTable.AgregateManyToOne(dane.dane);
			}
			var powiazane = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(this.protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
			if (powiazane?.Count > 0 && dane.dane.Count > 0)
			{
                this.dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
				List<Dictionary<string, object>> newRows;
				if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
				{
					// Without a current cell or any rows there is no insertion point, so the rows
					// are prepared for the end.
					newRows = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
				}
				else
				{
					// Otherwise default rows are prepared for insertion before the current row's
					// index.
					newRows = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());
				}

				for (int i = newRows.Count - 1; i > -1; i--)
				{
					var valueFound = false;
					if (dane.dane[i].ContainsKey("EvvoZa_TitleRow"))
					{
						// The title row here is a fresh dictionary from
						// DictionaryForTitleRowOnEnd; it takes only the index of the generated row
						// it replaces, plus the title text.
						var newRowDictionary = protocolTable.DictionaryForTitleRowOnEnd(null);
						newRowDictionary[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = newRows[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
						newRowDictionary.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["EvvoZa_Text"]);
						newRows[i] = newRowDictionary;

						//cout numbering
						for (int j = i + 1; j < newRows.Count; j++)
						{
							if (newRows[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
								newRows[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)newRows[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
						}
						continue;
					}
					StringBuilder vShape = new StringBuilder();
					StringBuilder vPomType = new StringBuilder();
					foreach (var powiazana in powiazane)
					{
						string wartosc = null;
						var possibleKeys = powiazana.Value.Split(';');
						for (int a = 0; a < possibleKeys.Length; a++)
						{
							if (dane.dane[i].ContainsKey(possibleKeys[a]))
							{
								if (powiazana.Key == "TAB_Score")
								{
									wartosc += dane.dane[i][possibleKeys[a]] + "\n";
									var kk = possibleKeys[a].Split('_');
									vShape.Append(kk[2]).Append('\n');
									if (kk[1] == "ta05")
										vPomType.Append(kk[1].Replace("05", " 0,5")).Append('\n');
									else if (kk[1].StartsWith("ta"))
										vPomType.Append(kk[1].Replace("ta", "ta ")).Append('\n');
									else if (kk[1].StartsWith("ia"))
										vPomType.Append(kk[1].Replace("ia", "Ia")).Append('\n');
									else
										vPomType.Append(kk[1]).Append('\n');
								}
								else
									wartosc = dane.dane[i][possibleKeys[a]];
							}
						}
						if (powiazana.Key == "TAB_Pom")
						{
							// ESONEL picks the function column straight from the first key
							// present. Other meters with fewer than four keys do the same.
							if (dane.miernik == "ESONEL" || possibleKeys.Length < 4)
							{
								for (int a = 0; a < possibleKeys.Length; a++)
									if (dane.dane[i].TryGetValue(possibleKeys[a], out var val))
									{
										newRows[i].Add(powiazana.Key, val);
										break;
									}
							}
							else
							{
								// The first four keys name L-N, L-PE, L-PE (RCD) and L-L, and
								// functionOnTest without semicolons picks one; no match adds
								// nothing.
								var lookup = new Dictionary<string, string>();
								lookup.Add(possibleKeys[0], "L-N");
								lookup.Add(possibleKeys[1], "L-PE");
								lookup.Add(possibleKeys[2], "L-PE (RCD)");
								lookup.Add(possibleKeys[3], "L-L");
								wartosc = dane.functionOnTest.Replace(";", "");
								foreach (var zl in lookup)
								{
									if (zl.Key.Equals(wartosc))
									{
										newRows[i].Add(powiazana.Key, zl.Value);
										break;
									}
								}
							}
						}
						else if (!string.IsNullOrEmpty(vShape.ToString()) && !string.IsNullOrEmpty(vPomType.ToString()))
						{
							newRows[i].Add("TAB_Shape", vShape.ToString());
							newRows[i].Add("TAB_PomType", vPomType.ToString());
							newRows[i].Add("TAB_Score", wartosc);
							valueFound = true;
							vShape.Clear();
							vPomType.Clear();
						}
						else if (string.IsNullOrEmpty(wartosc) == false)
						{
							if (newRows[i].ContainsKey(powiazana.Key) == true)
							{
								newRows[i].Remove(powiazana.Key);
							}
							//zamiana danych z miernika aby były zgodne z formatowaniem wartości
							if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal result))
							{
								if (wartosc.StartsWith(">"))
								{
									wartosc = ">" + result.ToString();
									newRows[i].Add(powiazana.Key, wartosc);
								}
								else if (wartosc.StartsWith("<"))
								{
									wartosc = "<" + result.ToString();
									newRows[i].Add(powiazana.Key, wartosc);
								}
								else
								{
									newRows[i].Add(powiazana.Key, result);
								}
							}
							else
							{
								// Text that does not parse is trimmed. A prefixed value is added
								// only when its remainder parses, and other text, Plus included,
								// is stored as it is.
								wartosc = wartosc.Trim();
								if (wartosc.StartsWith(">"))
								{
									if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out result))
									{
										wartosc = ">" + result.ToString();
										newRows[i].Add(powiazana.Key, wartosc);
									}
								}
								else if (wartosc.StartsWith("<"))
								{
									if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out result))
									{
										wartosc = "<" + result.ToString();
										newRows[i].Add(powiazana.Key, wartosc);
									}
								}
								else
								{
									newRows[i].Add(powiazana.Key, wartosc);
								}

								// As in the append path, only text values in a fuse group column
								// can add a fuse to the database.
								if (protocolTable.grupyFuse.Count > 0)
								{
									var grup = protocolTable.GetFuseGroupNumber(powiazana.Key);
									if (grup != -1)
									{
										var keys = protocolTable.grupyFuse[grup].Split(';');
										if (powiazana.Key == "TAB_FuseType")
										{
											if (!newRows[i].ContainsKey("TAB_FuseName"))
											{
												newRows[i].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
											}
											if (!newRows[i].ContainsKey("TAB_FuseSetup"))
											{
												newRows[i].Add("TAB_FuseSetup", (long)2);
											}
										}
										string fuseName = null;
										if (newRows[i].ContainsKey("TAB_FuseName"))
										{
											fuseName = newRows[i]["TAB_FuseName"].ToString();
										}
										string fuseProducer = "";
										if (newRows[i].ContainsKey("TAB_FuseProducer"))
										{
											fuseProducer = newRows[i]["TAB_FuseProducer"].ToString();
										}

										if (!string.IsNullOrEmpty(fuseName) && false == Program.bazaDanych.Bezpieczniki.checkFuseExist(fuseName.ToString(), newRows[i][powiazana.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
										{
											Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(fuseName.ToString(), fuseProducer, DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, newRows[i][powiazana.Key].ToString());
										}
									}
								}
							}
							valueFound = true;
						}
					}
					//zapisanie infa o pomiarze
					var miernikInfo = new StringBuilder(dane.miernik + ":");
					if (dane.dane[i].ContainsKey("MIE_Bank"))
						miernikInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
					else
						miernikInfo.Append("—/");
					if (dane.dane[i].ContainsKey("MIE_Cell"))
						miernikInfo.Append(dane.dane[i]["MIE_Cell"]);
					else
						miernikInfo.Append('—');
					if (miernikInfo.Length > 0) newRows[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, miernikInfo.ToString());
					if (false == valueFound)
					{
						newRows.RemoveAt(i);
					}
				}

				// Kept rows are stored through InsertDataRow with undo text that counts the
				// incoming readings.
				if (newRows.Count > 0)
				{
					//włóż do bazy
					protocolTable.InsertDataRow(null, newRows, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));

					//wygeneruj i włącz te wiersze
					int ileWierszy = protocolTable.ReLoadRow();
					if(dataGridView.Rows.Count==0)//dane w bazie są ale do tabelki nie doszły
					{
						dataGridView.Rows.Clear();
						dataGridView.Rows.Add(ileWierszy);
						dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
					}
					else
					{
						// Inserting rows above the current one pushes it down by their count, so
						// subtracting the count lands on the first inserted row. Example: with
						// current row 4 and three new rows, the current row moves to 7 and the
						// cell moves back to row 4.
						dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, newRows.Count);
						dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - newRows.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
					}
					// Selection follows the grid mode, as in the append path.
					DataGridViewSelectionMode trybWybieraniaKomorek = this.dataGridView.SelectionMode;
					this.dataGridView.ClearSelection();
					if (trybWybieraniaKomorek == DataGridViewSelectionMode.FullRowSelect)
						dataGridView.CurrentRow.Selected = true;
					else
						dataGridView.CurrentCell.Selected = true;
				}
                // Layout and cursor are restored only inside the mappings check, the same block
                // that changed them.
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
