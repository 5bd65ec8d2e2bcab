/*
 * Prints the attachments added to one protocol element onto printed pages, and can resume after a
 * page break. PrintAllZalaczniki walks eleven attachment kinds in a fixed order that JestCoRysowac
 * supplies. Each attachment printer returns false when the page runs out, so the caller can start
 * a new page and call again. Static fields keep the position between those calls:
 * currentZalacznik, zal1Etap, startRow, lastI, tabela, dane and the helper printer objects. Every
 * drawing step reads and advances the shared PrintInstruction.CursorY inside
 * PrintInstruction.obszarZadruku. When a run completes, currentZalacznik stays above 10 and later
 * calls print nothing until Reset is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.KontrolkiGlowne.zalaczniki.elv_point_properties_control;
using EvvoZa.Wydruk.WzorceTabel;
using static BraroRa.Wydruki.PrintInstruction;

namespace EvvoZa.Wydruk
{
	/// <summary>
	/// Static, page-resumable printer for the norm attachments; all of its state is static, so only
	/// one element's attachments can be in progress at a time.
	/// </summary>
	internal class printZalacznikiZNormy
	{
		/// <summary>
		/// Shared fonts: 12, 10 and 8 point Arial, used for headings, body lines and small table or
		/// checkbox text.
		/// </summary>
		private static Font czcionkaBig = new Font("Arial", 12f);
		private static Font czcionkaMiddle = new Font("Arial", 10f);
		private static Font czcionkaSmall = new Font("Arial", 8f);

		/// <summary>
		/// Index into the order used by JestCoRysowac and CurrentZalacznik. -1 means the sequence
		/// has not started, 0 to 10 name the attachment in progress, and 11 means everything has
		/// been printed.
		/// </summary>
		private static int currentZalacznik = -1;

		/// <summary>
		/// Table currently being printed. It is kept between calls so that a table split across
		/// pages resumes at the row stored in startRow.
		/// </summary>
		private static DataTable tabela = null;

		/// <summary>
		/// Attachment dictionary shared by PrintZalacznik2, 3, 4 and 6. Those methods load it only
		/// when it is null, and set it back to null or clear it when they finish.
		/// </summary>
		private static Dictionary<string, string> dane = null;

		/// <summary>
		/// Next table row to print after a page break. PrintZalacznik10 also reuses it as a
		/// sub-step counter (0 to 3 for device data, 0 to 2 for the closing sections).
		/// </summary>
		private static int startRow = 0;

		/// <summary>
		/// Stage counter shared by PrintZalacznik1, 7, 8 and 10. Each of them sets it back to 0
		/// when it completes, so the next attachment starts at its own stage 0.
		/// </summary>
		private static int zal1Etap = 0;

		/// <summary>
		/// Helper for attachment 5. It is kept across pages until its Print returns true, then
		/// disposed and cleared.
		/// </summary>
		private static printZalacznik5 printerZalacznika5 = null;

		/// <summary>
		/// Helper for attachment 9. It is kept across pages in the same way as the attachment 5
		/// helper.
		/// </summary>
		private static printZalacznik9 printerZalacznika9 = null;

		/// <summary>
		/// Next charging point to print in PrintZalacznik10. -1 means the points heading has not
		/// been printed yet.
		/// </summary>
		private static int lastI = 0;

		/// <summary>
		/// Helper for the PVM_Cat2 attachment. It is kept until its PrintTable reports completion.
		/// </summary>
		private static Print_PVM_Cat2 printerPVM_Cat2 = null;

		/// <summary>
		/// Starts the attachment sequence over: currentZalacznik returns to -1, the table is
		/// disposed and the dictionary is dropped. zal1Etap, startRow, lastI and the helper
		/// printers keep their values.
		/// </summary>
		internal static void Reset()
		{
			currentZalacznik = -1;
			if (tabela != null)
			{
				tabela.Dispose();
				tabela = null;
			}
			if (dane != null)
			{
				dane.Clear();
				dane = null;
			}
		}

		/// <summary>
		/// Minimum free height, in millimetres, that an attachment needs before it may start on the
		/// current page. Zalacznik4 and Zalacznik6 need 400, the other listed types 100, and Empty
		/// or any other value 0.
		/// </summary>
		internal static int MinimalFreeHeightForZalacznikInMM(ZalcznikiType typ)
		{
			switch (typ)
			{
				case ZalcznikiType.Ogledziny:
					return 100;
				case ZalcznikiType.Zalacznik2:
					return 100;
				case ZalcznikiType.Zalacznik3:
					return 100;
				case ZalcznikiType.Zalacznik4:
					return 400;
				case ZalcznikiType.Zalacznik5:
					return 100;
				case ZalcznikiType.Zalacznik6:
					return 400;
				case ZalcznikiType.Zalacznik7:
					return 100;
				case ZalcznikiType.Zalacznik8:
					return 100;
				case ZalcznikiType.Zalacznik9:
					return 100;
				case ZalcznikiType.Zalacznikelv:
					return 100;
				case ZalcznikiType.PVM_Cat2:
					return 100;
				default:
					return 0;
			}
		}

		/// <summary>
		/// True when the space between the cursor and the bottom of the print area is larger than
		/// the current attachment's minimum height converted to vertical pixels. Example: if
		/// Zalacznik4 is next, the remaining space must exceed 400 mm converted; otherwise
		/// PrintAllZalaczniki defers that attachment to a new page.
		/// </summary>
		private static bool CzyZmiesciSieCurrentZalacznik()
		{
			return (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY) > BraroRaTools.ConvertToPixelYf(MinimalFreeHeightForZalacznikInMM(CurrentZalacznik));
		}

		/// <summary>
		/// Maps currentZalacznik to its attachment type using the same order as the kolejnosc array
		/// in JestCoRysowac. Index 8 is Zalacznikelv and index 9 is Zalacznik9. Values outside 0 to
		/// 10, including -1 and 11, give Empty.
		/// </summary>
		private static ZalcznikiType CurrentZalacznik
		{
			get
			{
				switch (currentZalacznik)
				{
					case 0:
						return ZalcznikiType.Ogledziny;
					case 1:
						return ZalcznikiType.Zalacznik2;
					case 2:
						return ZalcznikiType.Zalacznik3;
					case 3:
						return ZalcznikiType.Zalacznik4;
					case 4:
						return ZalcznikiType.Zalacznik5;
					case 5:
						return ZalcznikiType.Zalacznik6;
					case 6:
						return ZalcznikiType.Zalacznik7;
					case 7:
						return ZalcznikiType.Zalacznik8;
					case 8:
						return ZalcznikiType.Zalacznikelv;
					case 9:
						return ZalcznikiType.Zalacznik9;
					case 10:
						return ZalcznikiType.PVM_Cat2;
					default:
						return ZalcznikiType.Empty;
				}
			}
		}

		/// <summary>
		/// Returns the index of the next attachment after currentZalacznik that was added for this
		/// element, or 11 when none is left. Example: currentZalacznik is 3 and only Zalacznik6 and
		/// PVM_Cat2 were added; the scan starts at 4, skips Zalacznik5 and returns 5. When
		/// currentZalacznik is already 10, the range check fails and the method returns 11
		/// directly.
		/// </summary>
		internal static int JestCoRysowac(long idElement)
		{
			// Print order. Its indices must match the cases in CurrentZalacznik and the numbered
			// blocks in PrintAllZalaczniki, or attachments would be printed by the wrong method.
			ZalcznikiType[] kolejnosc = new ZalcznikiType[]
			{
				ZalcznikiType.Ogledziny,
				ZalcznikiType.Zalacznik2,
				ZalcznikiType.Zalacznik3,
				ZalcznikiType.Zalacznik4,
				ZalcznikiType.Zalacznik5,
				ZalcznikiType.Zalacznik6,
				ZalcznikiType.Zalacznik7,
				ZalcznikiType.Zalacznik8,
				ZalcznikiType.Zalacznikelv,
				ZalcznikiType.Zalacznik9,
				ZalcznikiType.PVM_Cat2
			};
			// Only -1 to 9 can have a successor; for -1 the scan starts at index 0.
			if (currentZalacznik >= -1 && currentZalacznik <= 9)
			{
				for (int i = currentZalacznik + 1; i < kolejnosc.Length; i++)
				{
					if (Program.protokol.Zalaczniki.CzyDodanoZalacznik(kolejnosc[i], idElement))
						return i;
				}
			}
			// 11 is the finished marker that PrintAllZalaczniki tests with > 10.
			return 11;
		}

		/// <summary>
		/// Prints as many attachments as fit on the current page, starting from currentZalacznik.
		/// It returns false when a new page is needed and true when the sequence is complete. The
		/// blocks are checked in ascending order, so one call can fall through several short
		/// attachments on the same page. A block returns false either because its printer ran out
		/// of space, or because the next attachment does not meet its minimum height. In both cases
		/// currentZalacznik already holds the index to resume at.
		/// </summary>
		internal static bool PrintAllZalaczniki(long idElement)
		{
			// 11 means everything has been printed; later calls do nothing until Reset.
			if (currentZalacznik > 10)
			{
				return true;
			}
			// On the first call, jump to the first attachment that was added. This one is not
			// checked against its minimum height.
			if (currentZalacznik == -1)
			{
				currentZalacznik = JestCoRysowac(idElement);
			}
			// Attachment 0 may span pages. On false, currentZalacznik stays 0 and the next call
			// resumes inside PrintZalacznik1 using zal1Etap and startRow.
			if (currentZalacznik == 0)
			{
				if (!PrintZalacznik1(idElement))
				{
					return false;
				}
				currentZalacznik = JestCoRysowac(idElement);
				// The fit check runs only for indices below 10, so PVM_Cat2 (10) and the finished
				// marker (11) never cause an early return here. Example: after Zalacznik3,
				// JestCoRysowac gives 3 (Zalacznik4, which needs 400 mm). If less space remains,
				// the method returns false and the next page starts Zalacznik4.
				if (currentZalacznik < 10 && !CzyZmiesciSieCurrentZalacznik())
				{
					return false;
				}
			}
			if (currentZalacznik == 1)
			{
				// PrintZalacznik2 draws its whole grid in one call and does no page check of its
				// own.
				PrintZalacznik2(idElement);
				currentZalacznik = JestCoRysowac(idElement);
				if (currentZalacznik < 10 && !CzyZmiesciSieCurrentZalacznik())
				{
					return false;
				}
			}
			if (currentZalacznik == 2)
			{
				PrintZalacznik3(idElement);
				currentZalacznik = JestCoRysowac(idElement);
				if (currentZalacznik < 10 && !CzyZmiesciSieCurrentZalacznik())
				{
					return false;
				}
			}
			if (currentZalacznik == 3)
			{
				PrintZalacznik4(idElement);
				currentZalacznik = JestCoRysowac(idElement);
				if (currentZalacznik < 10 && !CzyZmiesciSieCurrentZalacznik())
				{
					return false;
				}
			}
			if (currentZalacznik == 4)
			{
				// If the attachment 5 helper runs out of page, currentZalacznik stays 4 and the
				// next call continues with the same helper object.
				if (PrintZalacznik5(idElement) == true)
				{
					currentZalacznik = JestCoRysowac(idElement);
					if (currentZalacznik < 10 && !CzyZmiesciSieCurrentZalacznik())
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			if (currentZalacznik == 5)
			{
				// False here means the attachment 6 table stopped mid-way; startRow holds the next
				// row.
				if (!PrintZalacznik6(idElement))
				{
					return false;
				}
				currentZalacznik = JestCoRysowac(idElement);
				if (currentZalacznik < 10 && !CzyZmiesciSieCurrentZalacznik())
				{
					return false;
				}
			}
			if (currentZalacznik == 6)
			{
				if (!PrintZalacznik7(idElement))
				{
					return false;
				}
				currentZalacznik = JestCoRysowac(idElement);
				if (currentZalacznik < 10 && !CzyZmiesciSieCurrentZalacznik())
				{
					return false;
				}
			}
			if (currentZalacznik == 7)
			{
				PrintZalacznik8(idElement);
				currentZalacznik = JestCoRysowac(idElement);
				if (currentZalacznik < 10 && !CzyZmiesciSieCurrentZalacznik())
				{
					return false;
				}
			}
			// Index 8 is the charging-station attachment, printed by PrintZalacznik10.
			if (currentZalacznik == 8)
			{
				if (!PrintZalacznik10(idElement))
				{
					return false;
				}
				currentZalacznik = JestCoRysowac(idElement);
				if (currentZalacznik < 10 && !CzyZmiesciSieCurrentZalacznik())
				{
					return false;
				}
			}
			// Index 9 is Zalacznik9. Its helper object resumes on the next call when Print returns
			// false.
			if (currentZalacznik == 9)
			{
				if (PrintZalacznik9(idElement) == true)
				{
					currentZalacznik = JestCoRysowac(idElement);
					if (currentZalacznik < 10 && !CzyZmiesciSieCurrentZalacznik())
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			// Index 10 is PVM_Cat2, printed by PrintZalacznik11. After it, JestCoRysowac returns
			// 11.
			if (currentZalacznik == 10)
			{
				if (PrintZalacznik11(idElement) == true)
				{
					currentZalacznik = JestCoRysowac(idElement);
					if (currentZalacznik < 10 && !CzyZmiesciSieCurrentZalacznik())
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Prints up to three tables (A, B, C), each enabled by a checkbox in the attachment data,
		/// followed by the legend, the main evaluation and the description. zal1Etap records which
		/// section is next, so a call after a page break skips the sections already printed.
		/// startRow records the next row of a table that was cut at the page end. The method
		/// returns true at once when this attachment was not added for the element.
		/// </summary>
		internal static bool PrintZalacznik1(long idElement)
		{
			if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Ogledziny, idElement))
			{
				return true;
			}
			PrintTextParameter title = new PrintTextParameter();
			// The attachment title is printed on every call, including calls that resume on a new
			// page.
			PrintTitleForAttachment(idElement, "ControlZalacznik1", title);
			// This local dictionary hides the static dane field and is reloaded on each call.
			Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Ogledziny, idElement);
			if (zal1Etap == 0)
			{
				// Checkbox states are stored as strings; the section prints only when the value
				// equals bool.TrueString.
				if (dane.ContainsKey("CheckBox1.Checked") && dane["CheckBox1.Checked"] == bool.TrueString.ToString())
				{
					PrintInstruction.CursorY += 10f;
					// A section needs about 20 units (converted to pixels) below its gap before it
					// starts. Otherwise the method returns with zal1Etap unchanged, so the whole
					// section, heading included, starts again on the next page.
					if (PrintInstruction.CursorY > PrintInstruction.obszarZadruku.Bottom - BraroRaTools.ConvertToPixelY(20))
					{
						return false;
					}
					title.text = "A      " + PrintInstruction.printLang.ReadStringFromValue("ControlZalacznik1", "page1", "Text", "page1").Replace('\n', ' ');
					title.format.Alignment = StringAlignment.Near;
					title.font = czcionkaMiddle;
					PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title, BorderTyp.Empty, 0f, 0f);
					List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
					Program.bazaDanych.WczytajKolumny(columns, "ZALACZNIK_1_A", "ControlZalacznik1", 1);
					// The table is reloaded on each call for this stage, so adding the A_Lp column
					// again does not clash with an earlier call.
					tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Ogledziny, idElement, "Table_A");
					tabela.Columns.Add("A_Lp");
					// Fills the numbering column with ToRomaValueString of the 1-based row number:
					// row index 0 gets ToRomaValueString(1), and so on.
					for (int i = 0; i < tabela.Rows.Count; i++)
					{
						tabela.Rows[i]["A_Lp"] = BraroRaTools.ToRomaValueString(i + 1);
					}
					Dictionary<string, string[]> comboboxes = new Dictionary<string, string[]>();
					// Options for the A_Value column come from a ';'-separated interface-language
					// entry and are handed to PrintStaticTable2 with the table.
					comboboxes.Add("A_Value", Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "A_Value", "ComboBox", "").Split(new char[1] { ';' }));
					PrintInstruction.CursorY += 10f;
					// PrintStaticTable2 draws the rows from startRow onward that fit, returns the
					// new cursor and reports the index of the last row it drew.
					PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(columns, tabela, comboboxes, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, -1f, startRow, out var lastPrintedRow);
					// Example: 30 rows, and the page holds rows 0 to 17. lastPrintedRow is 17, so
					// startRow becomes 18 and the method returns false. The next call prints the
					// heading again and continues at row 18.
					if (lastPrintedRow < tabela.Rows.Count - 1)
					{
						startRow = lastPrintedRow + 1;
						return false;
					}
					// The table is complete; the next table starts at row 0.
					startRow = 0;
				}
				// The stage advances even when checkbox 1 is off, so that table is simply skipped.
				zal1Etap = 1;
			}
			if (zal1Etap == 1)
			{
				// Table B follows the same pattern as table A, with two option columns (B_Dobor,
				// B_Montaz) and its own page check.
				if (dane.ContainsKey("CheckBox2.Checked") && dane["CheckBox2.Checked"] == bool.TrueString.ToString())
				{
					PrintInstruction.CursorY += 10f;
					if (PrintInstruction.CursorY > PrintInstruction.obszarZadruku.Bottom - BraroRaTools.ConvertToPixelY(20))
					{
						return false;
					}
					title.text = "B     " + PrintInstruction.printLang.ReadStringFromValue("ControlZalacznik1", "page2", "Text", "page2").Replace('\n', ' ');
					title.format.Alignment = StringAlignment.Near;
					title.font = czcionkaMiddle;
					PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title, BorderTyp.Empty, 0f, 0f);
					List<DataGridViewColumn> columns2 = new List<DataGridViewColumn>();
					Program.bazaDanych.WczytajKolumny(columns2, "ZALACZNIK_1_B", "ControlZalacznik1", 1);
					tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Ogledziny, idElement, "Table_B");
					tabela.Columns.Add("B_Lp");
					for (int j = 0; j < tabela.Rows.Count; j++)
					{
						tabela.Rows[j]["B_Lp"] = BraroRaTools.ToRomaValueString(j + 1);
					}
					PrintInstruction.CursorY += 10f;
					Dictionary<string, string[]> comboboxes2 = new Dictionary<string, string[]>();
					comboboxes2.Add("B_Dobor", Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "B_Dobor", "ComboBox", "").Split(new char[1] { ';' }));
					comboboxes2.Add("B_Montaz", Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "B_Montaz", "ComboBox", "").Split(new char[1] { ';' }));
					PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(columns2, tabela, comboboxes2, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, -1f, startRow, out var lastPrintedRow2);
					if (lastPrintedRow2 < tabela.Rows.Count - 1)
					{
						startRow = lastPrintedRow2 + 1;
						return false;
					}
					startRow = 0;
				}
				zal1Etap = 2;
			}
			if (zal1Etap == 2)
			{
				// Table C follows the same pattern, with three option columns.
				if (dane.ContainsKey("CheckBox3.Checked") && dane["CheckBox3.Checked"] == bool.TrueString.ToString())
				{
					PrintInstruction.CursorY += 10f;
					if (PrintInstruction.CursorY > PrintInstruction.obszarZadruku.Bottom - BraroRaTools.ConvertToPixelY(20))
					{
						return false;
					}
					title.text = "C     " + PrintInstruction.printLang.ReadStringFromValue("ControlZalacznik1", "page3", "Text", "page3").Replace('\n', ' ');
					title.format.Alignment = StringAlignment.Near;
					title.font = czcionkaMiddle;
					PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title, BorderTyp.Empty, 0f, 0f);
					List<DataGridViewColumn> columns3 = new List<DataGridViewColumn>();
					Program.bazaDanych.WczytajKolumny(columns3, "ZALACZNIK_1_C", "ControlZalacznik1", 1);
					tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Ogledziny, idElement, "Table_C");
					tabela.Columns.Add("C_Lp");
					for (int k = 0; k < tabela.Rows.Count; k++)
					{
						tabela.Rows[k]["C_Lp"] = BraroRaTools.ToRomaValueString(k + 1);
					}
					PrintInstruction.CursorY += 10f;
					Dictionary<string, string[]> comboboxes3 = new Dictionary<string, string[]>();
					comboboxes3.Add("C_Obecnosc", Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "C_Obecnosc", "ComboBox", "").Split(new char[1] { ';' }));
					comboboxes3.Add("C_Umiejscowienie", Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "C_Umiejscowienie", "ComboBox", "").Split(new char[1] { ';' }));
					comboboxes3.Add("C_Sformulowanie", Program.interfaceLang.ReadStringFromValue("ControlZalacznik1", "C_Sformulowanie", "ComboBox", "").Split(new char[1] { ';' }));
					PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(columns3, tabela, comboboxes3, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, -1f, startRow, out var lastPrintedRow3);
					if (lastPrintedRow3 < tabela.Rows.Count - 1)
					{
						startRow = lastPrintedRow3 + 1;
						return false;
					}
					startRow = 0;
				}
				zal1Etap = 3;
			}
			// The closing sections need about 50 units (converted) before they start. Otherwise
			// the method waits for a new page with zal1Etap unchanged.
			if (zal1Etap >= 3)
			{
				if (PrintInstruction.CursorY > PrintInstruction.obszarZadruku.Bottom - BraroRaTools.ConvertToPixelY(50))
				{
					return false;
				}
				if (zal1Etap == 3)
				{
					PrintLegendForAttachment(title, "ControlZalacznik1");
					zal1Etap = 4;
				}
				if (zal1Etap == 4)
				{
					PrintDegreeForAttachment(title, "ControlZalacznik1", dane);
					zal1Etap = 5;
				}
				// PrintDescriptionForAttachment sets zal1Etap to 6 and prints nothing when the
				// whole description does not fit on the first try. This method then returns false.
				// On the next page zal1Etap is 6, so the description is printed and truncated to
				// fit if needed.
				if (zal1Etap == 5 || zal1Etap == 6)
				{
					bool pierwszaProba = zal1Etap == 5;
					PrintDescriptionForAttachment(title, "ControlZalacznik1", dane);
					if (pierwszaProba && zal1Etap == 6)
					{
						return false;
					}
				}
			}
			// Completion: the stage resets to 0 for the next attachment that uses zal1Etap, and
			// the table reference is dropped.
			zal1Etap = 0;
			tabela = null;
			PrintInstruction.CursorY += 10f;
			return true;
		}

		/// <summary>
		/// True only when the key exists and its value is exactly bool.TrueString. The comparison
		/// is case-sensitive, so a stored "true" reads as false.
		/// </summary>
		private static bool GetBool(Dictionary<string, string> dane, string key)
		{
			if (!dane.TryGetValue(key, out var val))
			{
				return false;
			}
			return bool.TrueString == val;
		}

		/// <summary>
		/// Returns defaultValue both when the key is missing and when the stored value is null or
		/// empty. Callers pass " --- " or "---" to show a placeholder, or null to detect an absent
		/// optional entry.
		/// </summary>
		private static string GetString(Dictionary<string, string> dane, string key, string defaultValue)
		{
			if (!dane.TryGetValue(key, out var val))
			{
				return defaultValue;
			}
			if (string.IsNullOrEmpty(val))
			{
				return defaultValue;
			}
			return val;
		}

		/// <summary>
		/// Draws a four-column bordered grid, with columns of 20, 40, 20 and 20 percent of the
		/// print width. There is a header row and one content row, and the whole grid is drawn in a
		/// single call with no page-break check. Each column is drawn downward from oldLimitY, and
		/// max keeps the tallest column's height, so the row height and the border follow the
		/// longest column. Example: a width of 600 gives columns of 120, 240, 120 and 120.
		/// </summary>
		internal static void PrintZalacznik2(long idElement)
		{
			if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik2, idElement))
			{
				return;
			}
			PrintTextParameter title = new PrintTextParameter();
			PrintTitleForAttachment(idElement, "ControlZalacznik2", title);
			PrintInstruction.CursorY += 10f;
			// The static dictionary is loaded only if empty, and is cleared and nulled at the end
			// so the next attachment loads its own data.
			if (dane == null)
			{
				dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik2, idElement);
			}
			PrintTextParameter tekst = new PrintTextParameter();
			// limitY keeps the top of the grid for the final border; oldLimitY moves down to the
			// top of each row.
			float limitX = PrintInstruction.obszarZadruku.X;
			float limitY = PrintInstruction.CursorY;
			float oldLimitY = limitY;
			float col1_width = PrintInstruction.obszarZadruku.Width * 0.2f;
			float col2_width = PrintInstruction.obszarZadruku.Width * 0.4f;
			float col3_width = PrintInstruction.obszarZadruku.Width * 0.2f;
			float col4_width = PrintInstruction.obszarZadruku.Width * 0.2f;
			tekst.font = czcionkaSmall;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_1_1", "label_1_1_1");
			tekst.width_pix = col1_width;
			// start2 is the running y inside the current column. Each PrintText or PrintCheckBox
			// returns the y below what it drew.
			float start2 = PrintInstruction.PrintText(limitX, oldLimitY, tekst);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_1_2", "label_1_1_2");
			start2 = PrintInstruction.PrintCheckBox(limitX, start2, tekst, GetBool(dane, "label_1_1_2"), col1_width);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_1_3", "label_1_1_3");
			start2 = PrintInstruction.PrintCheckBox(limitX, start2, tekst, GetBool(dane, "label_1_1_3"), col1_width);
			float max = start2 - oldLimitY;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_1_1", "label_2_1_1");
			tekst.format.LineAlignment = StringAlignment.Center;
			tekst.width_pix = col2_width;
			// The current max is passed as the height argument, and max grows if this cell ends
			// lower, so later cells can match the tallest one.
			start2 = PrintInstruction.PrintText(limitX + col1_width, oldLimitY, tekst, BorderTyp.Empty, max);
			if (start2 - oldLimitY > max)
			{
				max = start2 - oldLimitY;
			}
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_3_1_1", "label_3_1_1");
			tekst.format.LineAlignment = StringAlignment.Center;
			tekst.width_pix = col3_width;
			start2 = PrintInstruction.PrintText(limitX + col1_width + col2_width, oldLimitY, tekst, BorderTyp.Empty, max);
			if (start2 - oldLimitY > max)
			{
				max = start2 - oldLimitY;
			}
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_4_1_1", "label_4_1_1");
			tekst.format.LineAlignment = StringAlignment.Center;
			tekst.width_pix = col4_width;
			start2 = PrintInstruction.PrintText(limitX + col1_width + col2_width + col3_width, oldLimitY, tekst, BorderTyp.Empty, max);
			if (start2 - oldLimitY > max)
			{
				max = start2 - oldLimitY;
			}
			// Horizontal line under the header row, at the height of its tallest cell.
			PrintInstruction.PrintLine(new RectangleF(limitX, oldLimitY + max, PrintInstruction.obszarZadruku.Width, 0f));
			oldLimitY += max;
			// A fresh StringFormat drops the vertical centring used in the header cells.
			tekst.format = new StringFormat();
			tekst.width_pix = col1_width;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_2_1", "label_1_2_1");
			start2 = PrintInstruction.PrintText(limitX, oldLimitY, tekst);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_2_2", "label_1_2_2");
			start2 = PrintInstruction.PrintCheckBox(limitX, start2, tekst, GetBool(dane, "label_1_2_2"), col1_width);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_2_3", "label_1_2_3");
			start2 = PrintInstruction.PrintCheckBox(limitX, start2, tekst, GetBool(dane, "label_1_2_3"), col1_width);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_2_4", "label_1_2_4");
			start2 = PrintInstruction.PrintCheckBox(limitX, start2, tekst, GetBool(dane, "label_1_2_4"), col1_width);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_2_5", "label_1_2_5");
			start2 = PrintInstruction.PrintCheckBox(limitX, start2, tekst, GetBool(dane, "label_1_2_5"), col1_width);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_2_6", "label_1_2_6");
			start2 = PrintInstruction.PrintCheckBox(limitX, start2, tekst, GetBool(dane, "label_1_2_6"), col1_width);
			// A short rule inside the first column, with 3 units of padding on each side,
			// separates option 1_3_1 from the options above it.
			start2 += 3f;
			PrintInstruction.PrintLine(new RectangleF(limitX, start2, col1_width, 0f));
			start2 += 3f;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_1_3_1", "label_1_3_1");
			start2 = PrintInstruction.PrintCheckBox(limitX, start2, tekst, GetBool(dane, "label_1_3_1"), col1_width);
			max = start2 - oldLimitY;
			tekst.format = new StringFormat();
			// The second column is split into two half-width sub-columns, each filled downward
			// from the row top.
			float temp_col2_width = col2_width / 2f;
			float limitX_Temp = limitX + col1_width;
			tekst.width_pix = temp_col2_width;
			start2 = oldLimitY;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_1", "label_2_2_1");
			start2 = PrintInstruction.PrintCheckBox(limitX_Temp, start2, tekst, GetBool(dane, "label_2_2_1"), temp_col2_width);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_2", "label_2_2_2");
			start2 = PrintInstruction.PrintCheckBox(limitX_Temp, start2, tekst, GetBool(dane, "label_2_2_2"), temp_col2_width);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_3", "label_2_2_3");
			start2 = PrintInstruction.PrintCheckBox(limitX_Temp, start2, tekst, GetBool(dane, "label_2_2_3"), temp_col2_width);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_4", "label_2_2_4");
			start2 = PrintInstruction.PrintCheckBox(limitX_Temp, start2, tekst, GetBool(dane, "label_2_2_4"), temp_col2_width);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_5", "label_2_2_5");
			start2 = PrintInstruction.PrintCheckBox(limitX_Temp, start2, tekst, GetBool(dane, "label_2_2_5"), temp_col2_width);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_6", "label_2_2_6");
			start2 = PrintInstruction.PrintCheckBox(limitX_Temp, start2, tekst, GetBool(dane, "label_2_2_6"), temp_col2_width);
			if (max < start2 - oldLimitY)
			{
				max = start2 - oldLimitY;
			}
			limitX_Temp = limitX + col1_width + temp_col2_width;
			start2 = oldLimitY;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_7", "label_2_2_7");
			start2 = PrintInstruction.PrintCheckBox(limitX_Temp, start2, tekst, GetBool(dane, "label_2_2_7"), temp_col2_width);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_8", "label_2_2_8");
			start2 = PrintInstruction.PrintCheckBox(limitX_Temp, start2, tekst, GetBool(dane, "label_2_2_8"), temp_col2_width);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_2_2_9", "label_2_2_9");
			start2 = PrintInstruction.PrintCheckBox(limitX_Temp, start2, tekst, GetBool(dane, "label_2_2_9"), temp_col2_width);
			// Entries 10 to 12 are free-text options. Each is drawn only when its text box has
			// text, using the checkbox state stored under the matching label_2_2_N key.
			tekst.text = GetString(dane, "textBox_2_2_10", null);
			if (!string.IsNullOrEmpty(tekst.text))
			{
				start2 = PrintInstruction.PrintCheckBox(limitX_Temp, start2, tekst, GetBool(dane, "label_2_2_10"), temp_col2_width);
			}
			tekst.text = GetString(dane, "textBox_2_2_11", null);
			if (!string.IsNullOrEmpty(tekst.text))
			{
				start2 = PrintInstruction.PrintCheckBox(limitX_Temp, start2, tekst, GetBool(dane, "label_2_2_11"), temp_col2_width);
			}
			tekst.text = GetString(dane, "textBox_2_2_12", null);
			if (!string.IsNullOrEmpty(tekst.text))
			{
				start2 = PrintInstruction.PrintCheckBox(limitX_Temp, start2, tekst, GetBool(dane, "label_2_2_12"), temp_col2_width);
			}
			if (max < start2 - oldLimitY)
			{
				max = start2 - oldLimitY;
			}
			// Third column: pairs of label and value, where a missing or empty value prints " ---
			// ".
			limitX_Temp = limitX + col1_width + col2_width;
			temp_col2_width = col3_width;
			tekst.width_pix = temp_col2_width;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_3_2_1", "label_3_2_1");
			start2 = PrintInstruction.PrintText(limitX_Temp, oldLimitY, tekst);
			tekst.text = GetString(dane, "textBox_3_2_1", " --- ");
			start2 = PrintInstruction.PrintText(limitX_Temp, start2, tekst);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_3_2_2", "label_3_2_2");
			start2 = PrintInstruction.PrintText(limitX_Temp, start2, tekst);
			tekst.text = GetString(dane, "textBox_3_2_2", " --- ");
			start2 = PrintInstruction.PrintText(limitX_Temp, start2, tekst);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_3_2_3", "label_3_2_3");
			start2 = PrintInstruction.PrintText(limitX_Temp, start2, tekst);
			tekst.text = GetString(dane, "textBox_3_2_3", " --- ");
			start2 = PrintInstruction.PrintText(limitX_Temp, start2, tekst);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_3_2_4", "label_3_2_4");
			start2 = PrintInstruction.PrintText(limitX_Temp, start2, tekst);
			tekst.text = GetString(dane, "textBox_3_2_4", " --- ");
			start2 = PrintInstruction.PrintText(limitX_Temp, start2, tekst);
			if (max < start2 - oldLimitY)
			{
				max = start2 - oldLimitY;
			}
			limitX_Temp = limitX + col1_width + col2_width + col3_width;
			// The fourth column's width is taken from col3_width, which has the same 20 percent as
			// col4_width.
			temp_col2_width = col3_width;
			tekst.width_pix = temp_col2_width;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_4_2_1", "label_4_2_1");
			start2 = PrintInstruction.PrintText(limitX_Temp, oldLimitY, tekst);
			tekst.text = GetString(dane, "textBox_4_2_1", " --- ");
			start2 = PrintInstruction.PrintText(limitX_Temp, start2, tekst);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_4_2_2", "label_4_2_2");
			start2 = PrintInstruction.PrintText(limitX_Temp, start2, tekst);
			tekst.text = GetString(dane, "textBox_4_2_2", " --- ");
			start2 = PrintInstruction.PrintText(limitX_Temp, start2, tekst);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik2", "label_4_2_3", "label_4_2_3");
			start2 = PrintInstruction.PrintText(limitX_Temp, start2, tekst);
			tekst.text = GetString(dane, "textBox_4_2_3", " --- ");
			start2 = PrintInstruction.PrintText(limitX_Temp, start2, tekst);
			if (max < start2 - oldLimitY)
			{
				max = start2 - oldLimitY;
			}
			oldLimitY += max;
			// The border and the three vertical dividers are drawn last, because the full height
			// (oldLimitY - limitY) is known only after every column is drawn.
			PrintInstruction.PrintBorder(new RectangleF(limitX, limitY, PrintInstruction.obszarZadruku.Width, oldLimitY - limitY));
			PrintInstruction.PrintLine(new RectangleF(limitX + col1_width, limitY, 0f, oldLimitY - limitY));
			PrintInstruction.PrintLine(new RectangleF(limitX + col1_width + col2_width, limitY, 0f, oldLimitY - limitY));
			PrintInstruction.PrintLine(new RectangleF(limitX + col1_width + col2_width + col3_width, limitY, 0f, oldLimitY - limitY));
			dane.Clear();
			dane = null;
			// 10 units of space after the grid.
			PrintInstruction.CursorY = oldLimitY + 10f;
		}

		/// <summary>
		/// Draws a check table with a 55 percent label column and three 15 percent checkbox
		/// columns. A heading spans the three check columns above their three sub-headings. Below
		/// come four fixed rows and an optional fifth row; each row is a label and three checkboxes
		/// at the label's height. A separate bordered block then prints two labelled free-text
		/// values. Everything is drawn in one call.
		/// </summary>
		internal static void PrintZalacznik3(long idElement)
		{
			if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik3, idElement))
			{
				return;
			}
			PrintTextParameter title = new PrintTextParameter();
			PrintTitleForAttachment(idElement, "ControlZalacznik3", title);
			PrintInstruction.CursorY += 10f;
			if (dane == null)
			{
				dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik3, idElement);
			}
			float limitX = PrintInstruction.obszarZadruku.X;
			float oldLimitY = PrintInstruction.CursorY;
			float col1_width = PrintInstruction.obszarZadruku.Width * 0.55f;
			float col2_width = PrintInstruction.obszarZadruku.Width * 0.15f;
			float limitY = oldLimitY;
			float start = limitY;
			PrintTextParameter tekst = new PrintTextParameter();
			tekst.font = czcionkaSmall;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_2_1_1", "label_2_1_1");
			tekst.width_pix = col2_width * 3f;
			// The spanning heading is three check-columns wide, and end is the y below it where
			// the sub-headings start.
			float end = PrintInstruction.PrintText(limitX + col1_width, start, tekst, BorderTyp.Normal);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_2_2_1", "label_2_2_1");
			tekst.width_pix = col2_width;
			float colEnd = PrintInstruction.PrintText(limitX + col1_width, end, tekst, BorderTyp.Normal);
			// From here max holds an absolute y: the lowest point reached so far in the current
			// band.
			float max = colEnd;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_3_2_1", "label_3_2_1");
			colEnd = PrintInstruction.PrintText(limitX + col1_width + col2_width, end, tekst, BorderTyp.Normal);
			if (max < colEnd)
			{
				max = colEnd;
			}
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_4_2_1", "label_4_2_1");
			colEnd = PrintInstruction.PrintText(limitX + col1_width + col2_width * 2f, end, tekst, BorderTyp.Normal);
			if (max < colEnd)
			{
				max = colEnd;
			}
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_1_1", "label_1_1_1");
			tekst.width_pix = col1_width;
			// The first-column heading is drawn last and given the height max - start, so its cell
			// reaches the bottom of the taller two-level heading on the right.
			end = PrintInstruction.PrintText(limitX, start, tekst, BorderTyp.Normal, max - start);
			if (max < end)
			{
				max = end;
			}
			limitY = max;
			start = limitY;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_3_1", "label_1_3_1");
			tekst.width_pix = col1_width;
			end = PrintInstruction.PrintText(limitX, start, tekst);
			if (max < end)
			{
				max = end;
			}
			tekst.text = "";
			// The checkboxes sit 10 units inside each column with empty text and take the label's
			// height (end - start), so the boxes line up with their row.
			PrintInstruction.PrintCheckBox(limitX + col1_width + 10f, start, tekst, GetBool(dane, "checkBox_2_3_1"), col2_width - 10f, BorderTyp.Empty, end - start);
			PrintInstruction.PrintCheckBox(limitX + col1_width + col2_width + 10f, start, tekst, GetBool(dane, "checkBox_3_3_1"), col2_width - 10f, BorderTyp.Empty, end - start);
			end = PrintInstruction.PrintCheckBox(limitX + col1_width + col2_width * 2f + 10f, start, tekst, GetBool(dane, "checkBox_4_3_1"), col2_width - 10f, BorderTyp.Empty, end - start);
			if (max < end)
			{
				max = end;
			}
			start = max;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_3_2", "label_1_3_2");
			tekst.width_pix = col1_width;
			end = PrintInstruction.PrintText(limitX, start, tekst, BorderTyp.Empty, max - limitY);
			if (max < end)
			{
				max = end;
			}
			tekst.text = "";
			PrintInstruction.PrintCheckBox(limitX + col1_width + 10f, start, tekst, GetBool(dane, "checkBox_2_3_2"), col2_width - 10f, BorderTyp.Empty, end - start);
			PrintInstruction.PrintCheckBox(limitX + col1_width + col2_width + 10f, start, tekst, GetBool(dane, "checkBox_3_3_2"), col2_width - 10f, BorderTyp.Empty, end - start);
			end = PrintInstruction.PrintCheckBox(limitX + col1_width + col2_width * 2f + 10f, start, tekst, GetBool(dane, "checkBox_4_3_2"), col2_width - 10f, BorderTyp.Empty, end - start);
			if (max < end)
			{
				max = end;
			}
			start = max;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_3_3", "label_1_3_3");
			tekst.width_pix = col1_width;
			end = PrintInstruction.PrintText(limitX, start, tekst);
			if (max < end)
			{
				max = end;
			}
			tekst.text = "";
			PrintInstruction.PrintCheckBox(limitX + col1_width + 10f, start, tekst, GetBool(dane, "checkBox_2_3_3"), col2_width - 10f, BorderTyp.Empty, end - start);
			PrintInstruction.PrintCheckBox(limitX + col1_width + col2_width + 10f, start, tekst, GetBool(dane, "checkBox_3_3_3"), col2_width - 10f, BorderTyp.Empty, end - start);
			end = PrintInstruction.PrintCheckBox(limitX + col1_width + col2_width * 2f + 10f, start, tekst, GetBool(dane, "checkBox_4_3_3"), col2_width - 10f, BorderTyp.Empty, end - start);
			if (max < end)
			{
				max = end;
			}
			start = max;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_3_4", "label_1_3_4");
			tekst.width_pix = col1_width;
			end = PrintInstruction.PrintText(limitX, start, tekst);
			if (max < end)
			{
				max = end;
			}
			tekst.text = "";
			PrintInstruction.PrintCheckBox(limitX + col1_width + 10f, start, tekst, GetBool(dane, "checkBox_2_3_4"), col2_width - 10f, BorderTyp.Empty, end - start);
			PrintInstruction.PrintCheckBox(limitX + col1_width + col2_width + 10f, start, tekst, GetBool(dane, "checkBox_3_3_4"), col2_width - 10f, BorderTyp.Empty, end - start);
			end = PrintInstruction.PrintCheckBox(limitX + col1_width + col2_width * 2f + 10f, start, tekst, GetBool(dane, "checkBox_4_3_4"), col2_width - 10f, BorderTyp.Empty, end - start);
			if (max < end)
			{
				max = end;
			}
			// The fifth row appears only when textBox_1_3_5 has text; that text becomes the row
			// label.
			tekst.text = GetString(dane, "textBox_1_3_5", null);
			if (!string.IsNullOrEmpty(tekst.text))
			{
				start = max;
				tekst.width_pix = col1_width;
				end = PrintInstruction.PrintText(limitX, start, tekst);
				if (max < end)
				{
					max = end;
				}
				tekst.text = "";
				PrintInstruction.PrintCheckBox(limitX + col1_width + 10f, start, tekst, GetBool(dane, "checkBox_2_3_5"), col2_width - 10f, BorderTyp.Empty, end - start);
				PrintInstruction.PrintCheckBox(limitX + col1_width + col2_width + 10f, start, tekst, GetBool(dane, "checkBox_3_3_5"), col2_width - 10f, BorderTyp.Empty, end - start);
				end = PrintInstruction.PrintCheckBox(limitX + col1_width + col2_width * 2f + 10f, start, tekst, GetBool(dane, "checkBox_4_3_5"), col2_width - 10f, BorderTyp.Empty, end - start);
				if (max < end)
				{
					max = end;
				}
			}
			// Border around the check table. Its bottom is the lowest y reached by any row.
			PrintInstruction.PrintBorder(new RectangleF(limitX, limitY, PrintInstruction.obszarZadruku.Width, max - limitY));
			limitY = max;
			start = limitY;
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_4_1", "label_1_4_1");
			tekst.width_pix = PrintInstruction.obszarZadruku.Width;
			start = PrintInstruction.PrintText(limitX, start, tekst);
			// Free-text values are indented 10 units and show " --- " when empty.
			tekst.text = GetString(dane, "textBox_1_4_2", " --- ");
			tekst.width_pix = PrintInstruction.obszarZadruku.Width - 10f;
			start = PrintInstruction.PrintText(limitX + 10f, start, tekst);
			tekst.text = PrintInstruction.printLang.ReadString("ControlZalacznik3", "label_1_4_3", "label_1_4_3");
			tekst.width_pix = PrintInstruction.obszarZadruku.Width;
			start = PrintInstruction.PrintText(limitX, start, tekst);
			tekst.text = GetString(dane, "textBox_1_4_4", " --- ");
			tekst.width_pix = PrintInstruction.obszarZadruku.Width - 10f;
			start = PrintInstruction.PrintText(limitX + 10f, start, tekst);
			// A second border encloses the free-text block from the end of the table to the last
			// value.
			PrintInstruction.PrintBorder(new RectangleF(limitX, limitY, PrintInstruction.obszarZadruku.Width, start - limitY));
			PrintInstruction.CursorY = start + 10f;
			dane = null;
		}

		/// <summary>
		/// Prints attachment 4 as a sequence of bold labels and small-font values, all taken from
		/// the interface-language file. Any missing key prints "---------". The text runs downward
		/// in three numbered groups separated by group headings. Last, if a schema image can be
		/// obtained for the element, it is drawn scaled to the remaining page height.
		/// </summary>
		internal static void PrintZalacznik4(long idElement)
		{
			if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik4, idElement))
			{
				return;
			}
			PrintTextParameter title = new PrintTextParameter();
			PrintTitleForAttachment(idElement, "ControlZalacznik4", title);
			PrintInstruction.CursorY += 10f;
			if (dane == null)
			{
				dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik4, idElement);
			}
			PrintTextParameter tekst = new PrintTextParameter();
			tekst.font = new Font(czcionkaMiddle, FontStyle.Bold);
			PrintTextParameter wartosc = new PrintTextParameter();
			wartosc.font = czcionkaSmall;
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label1", "label1");
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst);
			if (dane.ContainsKey("textBox1"))
			{
				wartosc.text = dane["textBox1"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, wartosc) + 5f;
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label2", "label2");
			if (dane.ContainsKey("dateTime2"))
			{
				wartosc.text = dane["dateTime2"];
			}
			else
			{
				wartosc.text = "---------";
			}
			// Label and date value are printed together on one line through PrintLabelAndText.
			PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst, wartosc, PrintInstruction.obszarZadruku.Width, BorderTyp.Empty, 0f, true) + 5f;
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label3", "label3");
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst);
			if (dane.ContainsKey("textBox3"))
			{
				wartosc.text = dane["textBox3"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, wartosc) + 5f;
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label4", "label4");
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst);
			if (dane.ContainsKey("textBox4"))
			{
				wartosc.text = dane["textBox4"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, wartosc) + 5f;
			tekst.text = Program.interfaceLang.ReadStringFromValue("ControlZalacznik4", "page1", "Text", "page1").Replace('\n', ' ');
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst) + 5f;
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label1Point_a", "label1Point_a");
			if (dane.ContainsKey("comboBox1a"))
			{
				wartosc.text = dane["comboBox1a"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, tekst, wartosc, PrintInstruction.obszarZadruku.Width, BorderTyp.Empty, 0f, true);
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label1Point_b", "label1Point_b");
			if (dane.ContainsKey("comboBox1b"))
			{
				wartosc.text = dane["comboBox1b"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, tekst, wartosc, PrintInstruction.obszarZadruku.Width, BorderTyp.Empty, 0f, true);
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label1Point_c", "label1Point_c");
			if (dane.ContainsKey("comboBox1c"))
			{
				wartosc.text = dane["comboBox1c"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, tekst, wartosc, PrintInstruction.obszarZadruku.Width, BorderTyp.Empty, 0f, true);
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label1Point_d", "label1Point_d");
			if (dane.ContainsKey("comboBox1d"))
			{
				wartosc.text = dane["comboBox1d"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, tekst, wartosc, PrintInstruction.obszarZadruku.Width, BorderTyp.Empty, 0f, true);
			tekst.text = Program.interfaceLang.ReadStringFromValue("ControlZalacznik4", "page2", "Text", "page2").Replace('\n', ' ');
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst) + 5f;
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label2Point_a", "label2Point_a");
			if (dane.ContainsKey("textBox2a"))
			{
				wartosc.text = dane["textBox2a"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, tekst, wartosc, PrintInstruction.obszarZadruku.Width, BorderTyp.Empty, 0f, true);
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label2Point_b", "label2Point_b");
			if (dane.ContainsKey("textBox2b"))
			{
				wartosc.text = dane["textBox2b"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, tekst, wartosc, PrintInstruction.obszarZadruku.Width, BorderTyp.Empty, 0f, true);
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label2Point_c", "label2Point_c");
			if (dane.ContainsKey("textBox2c"))
			{
				wartosc.text = dane["textBox2c"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, tekst, wartosc, PrintInstruction.obszarZadruku.Width, BorderTyp.Empty, 0f, true);
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label2Point_d", "label2Point_d");
			if (dane.ContainsKey("textBox2d"))
			{
				wartosc.text = dane["textBox2d"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, tekst, wartosc, PrintInstruction.obszarZadruku.Width, BorderTyp.Empty, 0f, true);
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label2Point_e", "label2Point_e");
			if (dane.ContainsKey("textBox2e"))
			{
				wartosc.text = dane["textBox2e"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, tekst, wartosc, PrintInstruction.obszarZadruku.Width, BorderTyp.Empty, 0f, true);
			tekst.text = Program.interfaceLang.ReadStringFromValue("ControlZalacznik4", "page3", "Text", "page3").Replace('\n', ' ');
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst) + 5f;
			tekst.text = Program.interfaceLang.ReadString("ControlZalacznik4", "label3a", "label3a");
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst);
			if (dane.ContainsKey("textBox3a"))
			{
				wartosc.text = dane["textBox3a"];
			}
			else
			{
				wartosc.text = "---------";
			}
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 5f, PrintInstruction.CursorY, wartosc) + 5f;
			// CanGetImageFromObiekt leaves the image in a temporary file whose path is read from
			// tempImgLocation.
			if (Program.protokol.Zasoby.CanGetImageFromObiekt(idElement, "MetrykaSchemat"))
			{
				string zrzut = Program.protokol.Zasoby.tempImgLocation;
				using (Image image = Image.FromFile(zrzut))
				{
					// The image is scaled to fit between the cursor and the bottom of the print
					// area, and the cursor moves down by the height actually drawn.
					RectangleF obraz = PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, image, new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY));
					PrintInstruction.CursorY += obraz.Height;
				}
				// The delete follows the using block because Image.FromFile keeps the file open
				// until the image is disposed.
				System.IO.File.Delete(zrzut);
			}
			PrintInstruction.CursorY += 10f;
			dane = null;
		}

		/// <summary>
		/// Delegates attachment 5 to a printZalacznik5 object kept in a static field, so a call
		/// after a page break continues the same object. It first drops the shared table and
		/// dictionary so no leftover state reaches the helper. The title is printed on every call,
		/// and the helper is disposed and cleared only after its Print returns true.
		/// </summary>
		internal static bool PrintZalacznik5(long idElement)
		{
			tabela = null;
			dane = null;
			if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik5, idElement))
			{
				return true;
			}
			PrintTextParameter title = new PrintTextParameter();
			PrintTitleForAttachment(idElement, "ControlZalacznik5", title);
			PrintInstruction.CursorY += 10f;
			if (printerZalacznika5 == null)
			{
				printerZalacznika5 = new printZalacznik5(idElement);
			}
			bool zwroc = printerZalacznika5.Print();
			if (zwroc)
			{
				printerZalacznika5.Dispose();
				printerZalacznika5 = null;
			}
			return zwroc;
		}

		/// <summary>
		/// Prints attachment 6: a block of label and value lines, then a table that may span pages.
		/// The first call loads the dictionary and discards any leftover table with its row
		/// position. After the header block is printed the dictionary is cleared but not nulled. On
		/// a resumed call dane.Count is therefore 0, the header block is skipped, and only the rest
		/// of the table is printed from startRow.
		/// </summary>
		internal static bool PrintZalacznik6(long idElement)
		{
			if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik6, idElement))
			{
				return true;
			}
			if (dane == null)
			{
				dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik6, idElement);
				if (tabela != null)
				{
					tabela.Dispose();
					tabela = null;
					startRow = 0;
				}
			}
			PrintTextParameter title = new PrintTextParameter();
			PrintTitleForAttachment(idElement, "ControlZalacznik6", title);
			PrintInstruction.CursorY += 10f;
			// True only on the first call for this attachment, because the dictionary is cleared
			// after the header lines are printed.
			if (dane.Count > 0)
			{
				title.format.Alignment = StringAlignment.Near;
				title.font = czcionkaMiddle;
				title.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.WstepDoTabeli.fontColor;
				// Each line joins an interface label with its value, and GetString substitutes
				// "---" when the value is missing or empty.
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label1", "label1") + "  " + GetString(dane, "textBox1", "---") + "   " + Program.interfaceLang.ReadString("ControlZalacznik6", "label2", "label2") + "  " + GetString(dane, "textBox2", "---");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label3", "label3") + "  " + GetString(dane, "textBox3", "---");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label4", "label4") + "  " + GetString(dane, "textBox4", "---");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label5", "label5") + "  " + GetString(dane, "textBox5", "---");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label6", "label6") + "  " + GetString(dane, "textBox6", "---");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label4", "label4") + "  " + GetString(dane, "textBox4", "---");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label7", "label7");
				// Continuation indent: a newline followed by two spaces per character of the
				// label7 text, so later options start roughly under the first one. Example: a
				// 10-character label gives a newline plus 20 spaces.
				string tabString = "\n" + string.Join("", ((IEnumerable<char>)title.text).Select((char x) => "  ").ToArray());
				// Option 7_1 adds its text-box value and then at most one sub-option; 7_1_a is
				// preferred over 7_1_b when both are "True".
				if (dane.ContainsKey("label7_1") && dane["label7_1"] == bool.TrueString.ToString())
				{
					title.text = title.text + "   " + Program.interfaceLang.ReadString("ControlZalacznik6", "label7_1", "label7_1") + "  " + GetString(dane, "textBox7_1", "---");
					if (dane.ContainsKey("label7_1_a") && dane["label7_1_a"] == bool.TrueString.ToString())
					{
						title.text = title.text + "  " + Program.interfaceLang.ReadString("ControlZalacznik6", "label7_1_a", "label7_1_a");
					}
					else if (dane.ContainsKey("label7_1_b") && dane["label7_1_b"] == bool.TrueString.ToString())
					{
						title.text = title.text + "  " + Program.interfaceLang.ReadString("ControlZalacznik6", "label7_1_b", "label7_1_b");
					}
				}
				if (dane.ContainsKey("label7_2") && dane["label7_2"] == bool.TrueString.ToString())
				{
					// A line break with indent is inserted only when an earlier option has already
					// been written on this line.
					if (dane.ContainsKey("label7_1") && dane["label7_1"] == bool.TrueString.ToString())
					{
						title.text += tabString;
					}
					title.text = title.text + "  " + Program.interfaceLang.ReadString("ControlZalacznik6", "label7_2", "label7_2");
				}
				if (dane.ContainsKey("label7_3") && dane["label7_3"] == bool.TrueString.ToString())
				{
					if ((dane.ContainsKey("label7_1") && dane["label7_1"] == bool.TrueString.ToString()) || (dane.ContainsKey("label7_2") && dane["label7_2"] == bool.TrueString.ToString()))
					{
						title.text += tabString;
					}
					title.text = title.text + "  " + Program.interfaceLang.ReadString("ControlZalacznik6", "label7_3", "label7_3");
				}
				// If no option was checked the text is still the bare label, so "   ---" is
				// appended.
				if (title.text.Equals(Program.interfaceLang.ReadString("ControlZalacznik6", "label7", "label7")))
				{
					title.text += "   ---";
				}
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label8", "label8") + "  " + GetString(dane, "textBox8", "---");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label9", "label9") + "  " + GetString(dane, "textBox9", "---");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label10", "label10") + "  " + GetString(dane, "textBox10", "---");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label11", "label11");
				// textBox11 stores an index into a newline-separated list from the
				// interface-language file. Example: the stored value "2" with a four-entry list
				// prints entry 2. A non-numeric or out-of-range value leaves "   ---".
				string back = "   ---";
				if (dane.ContainsKey("textBox11"))
				{
					string[] arr = Program.interfaceLang.ReadString("ControlZalacznik6", "textBox11", "").Split(new char[1] { '\n' });
					int val = -1;
					if (int.TryParse(dane["textBox11"], out val) && val >= 0 && val < arr.Length)
					{
						back = arr[val];
					}
				}
				title.text = title.text + "   " + back;
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label12", "label12") + "  " + Program.interfaceLang.ReadString("ControlZalacznik6", "label12a", "label12a") + "   " + GetString(dane, "textBox12a", "---") + "  " + Program.interfaceLang.ReadString("ControlZalacznik6", "label12b", "label12b") + "   " + GetString(dane, "textBox12b", "---");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label13", "label13") + "  " + GetString(dane, "textBox13", "---");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label14", "label14");
				back = "   ---";
				if (dane.ContainsKey("textBox14"))
				{
					string[] arr2 = Program.interfaceLang.ReadString("ControlZalacznik6", "textBox14", "").Split(new char[1] { '\n' });
					int val2 = -1;
					if (int.TryParse(dane["textBox14"], out val2) && val2 >= 0 && val2 < arr2.Length)
					{
						back = arr2[val2];
					}
				}
				title.text = title.text + "   " + back;
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label15", "label15") + "   " + GetString(dane, "textBox15", "---") + "  " + Program.interfaceLang.ReadString("ControlZalacznik6", "label15_1", "label15_1") + "   " + GetString(dane, "textBox15_1", "---");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label17", "label17");
				back = "   ---";
				if (dane.ContainsKey("textBox17"))
				{
					string[] arr3 = Program.interfaceLang.ReadString("ControlZalacznik6", "textBox17", "").Split(new char[1] { '\n' });
					int val3;
					if (int.TryParse(dane["textBox17"], out val3) && val3 >= 0 && val3 < arr3.Length)
					{
						back = arr3[val3];
					}
				}
				title.text = title.text + "   " + back;
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				PrintInstruction.CursorY += 15f;
				// The last two lines (label18 and label19) are printed in bold 12 point after a
				// 15-unit gap.
				title.font = new Font(czcionkaBig.Name, czcionkaBig.Size, FontStyle.Bold);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label18", "label18");
				back = "   ---";
				if (dane.ContainsKey("textBox18"))
				{
					string[] arr4 = Program.interfaceLang.ReadString("ControlZalacznik6", "textBox18", "").Split(new char[1] { '\n' });
					int val4;
					if (int.TryParse(dane["textBox18"], out val4) && val4 >= 0 && val4 < arr4.Length)
					{
						back = arr4[val4];
					}
				}
				title.text = title.text + "   " + back;
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				PrintInstruction.CursorY += 15f;
				title.font = new Font(czcionkaBig.Name, czcionkaBig.Size, FontStyle.Bold);
				title.text = Program.interfaceLang.ReadString("ControlZalacznik6", "label19", "label19");
				back = "   ---";
				// The stored date is parsed with the invariant culture and printed with
				// ToShortDateString, which formats it in the current culture. A failed parse
				// leaves "   ---".
				if (dane.ContainsKey("textBox19") && DateTime.TryParse(GetString(dane, "textBox19", "---"), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var time))
				{
					back = time.ToShortDateString();
				}
				title.text = title.text + "   " + back;
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
				// Clearing rather than nulling marks the header as done, so resumed calls skip
				// straight to the table.
				dane.Clear();
			}
			List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
			Program.bazaDanych.WczytajKolumny(columns, "ZALACZNIK_6_Table1", "ControlZalacznik6", 1);
			Dictionary<string, string[]> comboboxes = new Dictionary<string, string[]>();
			comboboxes.Add("COL_State", Program.interfaceLang.ReadStringFromValue("ControlZalacznik6", "COL_State", "ComboBox", "").Split(new char[1] { ';' }));
			comboboxes.Add("COL_Evaluate", Program.interfaceLang.ReadStringFromValue("ControlZalacznik6", "COL_Evaluate", "ComboBox", "").Split(new char[1] { ';' }));
			// The table is loaded and prepared only once and then kept across page breaks. Empty
			// rows at the end are removed, checking from the last row upward and stopping at the
			// first row that has content. A row counts as empty when every column from index 1 on
			// is empty; column 0 is not checked.
			if (tabela == null)
			{
				tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Zalacznik6, idElement, "ZALACZNIK_6_Table1");
				for (int j = tabela.Rows.Count - 1; j >= 0; j--)
				{
					bool any = true;
					object[] items = tabela.Rows[j].ItemArray;
					for (int i2 = 1; i2 < items.Length; i2++)
					{
						if (!string.IsNullOrEmpty(items[i2].ToString()))
						{
							any = false;
							i2 = items.Length;
						}
					}
					if (any)
					{
						tabela.Rows.RemoveAt(j);
					}
					else
					{
						j = -1;
					}
				}
				// After trimming, COL_Lp is renumbered 1, 2, 3 and so on.
				for (int i = 0; i < tabela.Rows.Count; i++)
				{
					tabela.Rows[i]["COL_Lp"] = (i + 1).ToString();
				}
			}
			// With no rows, or a single row whose columns from index 1 on are all empty, no table
			// is printed and the attachment completes.
			if (tabela.Rows.Count < 2)
			{
				bool any2 = true;
				if (tabela.Rows.Count == 1)
				{
					object[] items2 = tabela.Rows[0].ItemArray;
					for (int j = 1; j < items2.Length; j++)
					{
						if (!string.IsNullOrEmpty(items2[j].ToString()))
						{
							any2 = false;
							j = items2.Length;
						}
					}
				}
				if (any2)
				{
					clearTable();
					return true;
				}
			}
			PrintInstruction.CursorY += 10f;
			// Example: 40 rows, and the page holds rows 0 to 24. startRow becomes 25 and the
			// method returns false. The next call prints the title, skips the header block and
			// continues from row 25.
			PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(columns, tabela, comboboxes, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, -1f, startRow, out var lastPrintedRow);
			if (lastPrintedRow < tabela.Rows.Count - 1)
			{
				startRow = lastPrintedRow + 1;
				return false;
			}
			clearTable();
			return true;
		}

		/// <summary>
		/// Ends the attachment 6 table: the row position resets, the table is disposed and 10 units
		/// of space are added. tabela must not be null here.
		/// </summary>
		private static void clearTable()
		{
			startRow = 0;
			tabela.Dispose();
			tabela = null;
			PrintInstruction.CursorY += 10f;
		}

		/// <summary>
		/// Prints attachment 7 as table A followed by the legend, main evaluation and description.
		/// It uses the same staging as PrintZalacznik1 and takes its column layout from the
		/// ZALACZNIK_1_A definition under section ControlZalacznik7. After the legend, the stage
		/// jumps from 1 to 4. That way the description is reached at stage 5, the value
		/// PrintDescriptionForAttachment tests when deciding to defer the description to a new
		/// page.
		/// </summary>
		internal static bool PrintZalacznik7(long idElement)
		{
			if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik7, idElement))
			{
				return true;
			}
			PrintTextParameter title = new PrintTextParameter();
			PrintTitleForAttachment(idElement, "ControlZalacznik7", title);
			Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik7, idElement);
			if (zal1Etap == 0)
			{
				PrintInstruction.CursorY += 10f;
				// Needs about 20 units (converted) after the gap before the table starts;
				// otherwise it waits for a new page at stage 0.
				if (PrintInstruction.CursorY > PrintInstruction.obszarZadruku.Bottom - BraroRaTools.ConvertToPixelY(20))
				{
					return false;
				}
				List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
				Program.bazaDanych.WczytajKolumny(columns, "ZALACZNIK_1_A", "ControlZalacznik7", 1);
				tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Zalacznik7, idElement, "Table_A");
				tabela.Columns.Add("A_Lp");
				for (int i = 0; i < tabela.Rows.Count; i++)
				{
					tabela.Rows[i]["A_Lp"] = BraroRaTools.ToRomaValueString(i + 1);
				}
				Dictionary<string, string[]> comboboxes = new Dictionary<string, string[]>();
				comboboxes.Add("A_Value", Program.interfaceLang.ReadStringFromValue("ControlZalacznik7", "A_Value", "ComboBox", "").Split(new char[1] { ';' }));
				PrintInstruction.CursorY += 10f;
				PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(columns, tabela, comboboxes, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, -1f, startRow, out var lastPrintedRow);
				// Same split as in attachment 1: the next row is stored and false is returned,
				// then the next call reloads the table and resumes at startRow.
				if (lastPrintedRow < tabela.Rows.Count - 1)
				{
					startRow = lastPrintedRow + 1;
					return false;
				}
				startRow = 0;
				zal1Etap = 1;
			}
			if (zal1Etap >= 1)
			{
				if (PrintInstruction.CursorY > PrintInstruction.obszarZadruku.Bottom - BraroRaTools.ConvertToPixelY(50))
				{
					return false;
				}
				if (zal1Etap == 1)
				{
					PrintLegendForAttachment(title, "ControlZalacznik7");
					zal1Etap = 4;
				}
				if (zal1Etap == 4)
				{
					PrintDegreeForAttachment(title, "ControlZalacznik7", dane);
					zal1Etap = 5;
				}
				if (zal1Etap == 5 || zal1Etap == 6)
				{
					// Stage 5 is the first try; if the description was deferred (stage now 6),
					// return false so it is printed on the next page.
					bool pierwszaProba = zal1Etap == 5;
					PrintDescriptionForAttachment(title, "ControlZalacznik7", dane);
					if (pierwszaProba && zal1Etap == 6)
					{
						return false;
					}
				}
			}
			zal1Etap = 0;
			tabela = null;
			PrintInstruction.CursorY += 10f;
			return true;
		}

		/// <summary>
		/// Prints attachment 8 with the same table, legend, evaluation and description sequence as
		/// attachment 7. Here the stages after the table are 1, 2 and 3, so
		/// PrintDescriptionForAttachment is called at stage 3. Its deferral test (zal1Etap == 5)
		/// does not match, and the description is printed on this call, cut to the remaining space.
		/// </summary>
		internal static bool PrintZalacznik8(long idElement)
		{
			if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik8, idElement))
			{
				return true;
			}
			PrintTextParameter title = new PrintTextParameter();
			PrintTitleForAttachment(idElement, "ControlZalacznik8", title);
			Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik8, idElement);
			if (zal1Etap == 0)
			{
				PrintInstruction.CursorY += 10f;
				if (PrintInstruction.CursorY > PrintInstruction.obszarZadruku.Bottom - BraroRaTools.ConvertToPixelY(20))
				{
					return false;
				}
				List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
				Program.bazaDanych.WczytajKolumny(columns, "ZALACZNIK_1_A", "ControlZalacznik8", 1);
				tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Zalacznik8, idElement, "Table_A");
				tabela.Columns.Add("A_Lp");
				for (int i = 0; i < tabela.Rows.Count; i++)
				{
					tabela.Rows[i]["A_Lp"] = BraroRaTools.ToRomaValueString(i + 1);
				}
				Dictionary<string, string[]> comboboxes = new Dictionary<string, string[]>();
				comboboxes.Add("A_Value", Program.interfaceLang.ReadStringFromValue("ControlZalacznik8", "A_Value", "ComboBox", "").Split(new char[1] { ';' }));
				PrintInstruction.CursorY += 10f;
				PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(columns, tabela, comboboxes, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, -1f, startRow, out var lastPrintedRow);
				if (lastPrintedRow < tabela.Rows.Count - 1)
				{
					startRow = lastPrintedRow + 1;
					return false;
				}
				startRow = 0;
				zal1Etap = 1;
			}
			if (zal1Etap >= 1)
			{
				// The closing sections need about 50 units (converted) below the cursor before
				// they start.
				if (PrintInstruction.CursorY > PrintInstruction.obszarZadruku.Bottom - BraroRaTools.ConvertToPixelY(50))
				{
					return false;
				}
				if (zal1Etap == 1)
				{
					PrintLegendForAttachment(title, "ControlZalacznik8");
					zal1Etap = 2;
				}
				if (zal1Etap == 2)
				{
					PrintDegreeForAttachment(title, "ControlZalacznik8", dane);
					zal1Etap = 3;
				}
				if (zal1Etap == 3 || zal1Etap == 4)
				{
					PrintDescriptionForAttachment(title, "ControlZalacznik8", dane);
				}
			}
			// The stage resets to 0 and the table is dropped whether the description ran at stage
			// 3 or 4.
			zal1Etap = 0;
			tabela = null;
			PrintInstruction.CursorY += 10f;
			return true;
		}

		/// <summary>
		/// Prints an attachment heading: the labelTitle text of the given section in the Header1
		/// style, with alignment, font, colour and background taken from the print parameters. It
		/// is drawn with a Normal border and moves the cursor below it. PrintInstruction.parametry
		/// must be a PE5ParametryDrukuClass for the casts to succeed. The caller's title object
		/// keeps these style settings until the caller changes them.
		/// </summary>
		internal static void PrintTitleForAttachment(long idElement, string section, PrintTextParameter title)
		{
			title.text = PrintInstruction.printLang.ReadString(section, "labelTitle", "labelTitle");
			title.format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
			title.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
			title.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
			BorderTyp bordery = BorderTyp.Normal;
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title, bordery, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);
		}

		/// <summary>
		/// Prints the main evaluation as a bold label and value on one line. MainEvaluate.Value is
		/// stored as an index into a ';'-separated option list. That list is read from the
		/// ControlZalacznik8 MainOverride entry, whichever section is passed. Example: "1" with
		/// three options prints option 1. A value that is not a number or is out of range is
		/// printed as stored. A missing key leaves the value text unset.
		/// </summary>
		internal static void PrintDegreeForAttachment(PrintTextParameter title, string section, Dictionary<string, string> data)
		{
			PrintInstruction.CursorY += 10f;
			title.text = PrintInstruction.printLang.ReadString(section, "labelMainEvaluate", "labelMainEvaluate");
			title.format.Alignment = StringAlignment.Near;
			title.color = Color.Black;
			title.font = new Font(czcionkaMiddle, FontStyle.Bold);
			PrintTextParameter warotsc = new PrintTextParameter();
			if (data.ContainsKey("MainEvaluate.Value"))
			{
				string[] arr = Program.interfaceLang.ReadStringFromValue("ControlZalacznik8", "MainOverride", "ComboBox", "").Split(new char[1] { ';' });
				warotsc.text = data["MainEvaluate.Value"];
				if (int.TryParse(warotsc.text, out var val) && val > -1 && val < arr.Length)
				{
					warotsc.text = arr[val];
				}
			}
			warotsc.font = new Font(czcionkaMiddle, FontStyle.Bold);
			warotsc.color = Color.Black;
			PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title, warotsc, PrintInstruction.obszarZadruku.Width, BorderTyp.Empty, 0f, false);
		}

		/// <summary>
		/// Prints the description heading and the bordered description text. It first measures
		/// both. If the full text does not fit below the heading and zal1Etap is 5, it sets
		/// zal1Etap to 6 and prints nothing, so the caller can return false and retry on a new
		/// page. Otherwise it counts how many characters fit in the remaining height minus 20 units
		/// and shortens longer text. Example: 500 characters of which 180 fit become the first 177
		/// followed by "...".
		/// </summary>
		internal static void PrintDescriptionForAttachment(PrintTextParameter title, string section, Dictionary<string, string> data)
		{
			PrintInstruction.CursorY += 10f;
			title.text = PrintInstruction.printLang.ReadString(section, "labelDescriptions", "labelDescriptions");
			title.font = czcionkaMiddle;
			float titleHeight = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, title);
			PrintTextParameter warotsc = new PrintTextParameter();
			warotsc.text = "";
			if (data.ContainsKey("Descritpion.Value"))
			{
				warotsc.text = data["Descritpion.Value"];
			}
			warotsc.font = czcionkaSmall;
			float warotscFull = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, warotsc, BorderTyp.Normal);
			// The deferral applies only on stage 5. On any other stage the text is truncated to
			// fit, however little space remains.
			if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY - titleHeight < warotscFull && zal1Etap == 5)
			{
				zal1Etap = 6;
				return;
			}
			PrintInstruction.MeasureTextCharacterCount(PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY - titleHeight - 20f, warotsc, BorderTyp.Normal, 0f, out var number);
			if (number < warotsc.text.Length)
			{
				warotsc.text = warotsc.text.Substring(0, number - 3) + "...";
			}
			// Heading and text are drawn only after the fit decision, so a deferred call leaves
			// the cursor where it was apart from the 10-unit gap.
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, warotsc, BorderTyp.Normal);
		}

		/// <summary>
		/// Prints the section's legend text in small black, left-aligned type, after a 10-unit gap.
		/// It reuses and restyles the caller's title object.
		/// </summary>
		internal static void PrintLegendForAttachment(PrintTextParameter title, string section)
		{
			PrintInstruction.CursorY += 10f;
			title.text = PrintInstruction.printLang.ReadString(section, "labelLegend", "labelLegend");
			title.color = Color.Black;
			title.format.Alignment = StringAlignment.Near;
			title.font = czcionkaSmall;
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title);
		}

		/// <summary>
		/// Delegates attachment 9 to a printZalacznik9 object kept across page breaks, after
		/// dropping the shared table and dictionary. The title is drawn only when at least 400
		/// units remain below the cursor, compared directly with no millimetre conversion. The
		/// helper is disposed and cleared once its Print returns true.
		/// </summary>
		internal static bool PrintZalacznik9(long idElement)
		{
			tabela = null;
			dane = null;
			if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznik9, idElement))
			{
				return true;
			}
			if (CalculateFreeSpace(400))
			{
				PrintTextParameter title = new PrintTextParameter();
				PrintTitleForAttachment(idElement, "ControlZalacznik9", title);
			}
			PrintInstruction.CursorY += 10f;
			if (printerZalacznika9 == null)
			{
				printerZalacznika9 = new printZalacznik9(idElement);
			}
			bool zwroc = printerZalacznika9.Print(idElement);
			if (zwroc)
			{
				printerZalacznika9.Dispose();
				printerZalacznika9 = null;
			}
			return zwroc;
		}

		/// <summary>
		/// Prints the charging-station attachment in three stages held in zal1Etap. Stage 0 prints
		/// device data, charging points, input parameters and other information. Within stage 0,
		/// startRow marks the sub-step (0 to 3) and lastI marks the next charging point. Stage 1
		/// prints table A, and stage 2 the legend, evaluation and description, again using startRow
		/// as a sub-step counter. Each sub-step first checks for 100 free units and returns false
		/// to resume there on the next page.
		/// </summary>
		internal static bool PrintZalacznik10(long idElement)
		{
			if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.Zalacznikelv, idElement))
			{
				return true;
			}
			PrintTextParameter warotsc = new PrintTextParameter();
			warotsc.format.Alignment = StringAlignment.Near;
			warotsc.font = czcionkaMiddle;
			warotsc.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.WstepDoTabeli.fontColor;
			PrintTextParameter title = new PrintTextParameter();
			PrintTitleForAttachment(idElement, "ControlZalacznikelv", title);
			// A local dictionary, reloaded on every call; it hides the static dane field.
			Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznikelv, idElement);
			PrintInstruction.CursorY += 10f;
			PrintTextParameter title2 = new PrintTextParameter();
			title2.format.Alignment = StringAlignment.Near;
			title2.font = new Font(czcionkaBig, FontStyle.Bold);
			title2.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.WstepDoTabeli.fontColor;
			if (zal1Etap == 0)
			{
				// With no stored data, stage 0 prints nothing and goes straight to the table
				// stage.
				if (dane.Count > 0)
				{
					if (startRow == 0)
					{
						if (!CalculateFreeSpace(100))
						{
							return false;
						}
						title2.text = Program.interfaceLang.ReadStringFromValue("ControlZalacznikelv", "pageDeviceType", "Text", "pageDeviceType").Replace('\n', ' ');
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title2);
						string[] items = Program.interfaceLang.ReadStringFromValue("ControlZalacznikelv", "DevicesComboBox", "ComboBox", "").Split(new char[1] { ';' });
						// The device type is stored as an index into the ';'-separated
						// DevicesComboBox list; a missing or empty value gives index 0.
						int index = int.Parse(GetString(dane, "DeviceType.Value", "0"));
						// An index outside the list prints the label followed by " ---".
						if (index > -1 && index < items.Length)
						{
							warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelDeviceType", "labelDeviceType") + "  " + items[index];
						}
						else
						{
							warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelDeviceType", "labelDeviceType") + " ---";
						}
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, PrintInstruction.CursorY, warotsc);
						warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelType", "labelType") + "  " + GetString(dane, "Type.Value", "---");
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, PrintInstruction.CursorY, warotsc);
						warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelFabricalNumber", "labelFabricalNumber") + "  " + GetString(dane, "FabricalNumber.Value", "---");
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, PrintInstruction.CursorY, warotsc);
						PrintInstruction.CursorY += 10f;
						// The device block is done. lastI = -1 makes the next sub-step print the
						// charging-points heading before the first point.
						startRow = 1;
						lastI = -1;
					}
					if (startRow == 1)
					{
						if (!CalculateFreeSpace(100))
						{
							return false;
						}
						// When the points count is missing ("---") or not a number, the points
						// section is skipped and the sub-step still advances.
						if (int.TryParse(GetString(dane, "ChargingPointsCount.Value", "---"), out var liczbaPunktow))
						{
							if (lastI == -1)
							{
								title2.text = Program.interfaceLang.ReadStringFromValue("ControlZalacznikelv", "pagePlugPointers", "Text", "pagePlugPointers").Replace('\n', ' ');
								PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title2);
								PrintInstruction.CursorY += 10f;
								warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelChargingPointsCount", "labelChargingPointsCount") + "  " + liczbaPunktow.ToString();
								PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, PrintInstruction.CursorY, warotsc);
								PrintInstruction.CursorY += 10f;
								lastI = 0;
							}
							// Resumes from lastI. Each point needs 150 free units, and on shortage
							// its index is saved so the next page continues with that point.
							for (int nrPunktu = lastI; nrPunktu < liczbaPunktow; nrPunktu++)
							{
								if (!CalculateFreeSpace(150))
								{
									lastI = nrPunktu;
									return false;
								}
								// Each point's settings are stored as JSON under
								// elv_point_properties_control_N with N starting at 0, and are
								// printed with the number N + 1.
								PrintInstruction.CursorY = PrintelectrikParameterForPoint(GetString(dane, "elv_point_properties_control_" + nrPunktu, ""), nrPunktu + 1);
								PrintInstruction.CursorY += 10f;
							}
						}
						startRow = 2;
					}
					if (startRow == 2)
					{
						if (!CalculateFreeSpace(100))
						{
							return false;
						}
						title2.text = Program.interfaceLang.ReadStringFromValue("ControlZalacznikelv", "pageParameterInput", "Text", "pageParameterInput").Replace('\n', ' ');
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title2);
						PrintInstruction.CursorY += 10f;
						warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelInputPower", "labelInputPower") + "  " + GetString(dane, "InputPower.Value", "---");
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, PrintInstruction.CursorY, warotsc);
						warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelVoltageOfSupplyNet", "labelVoltageOfSupplyNet") + "  " + GetString(dane, "VoltageOfSupply.Value", "---");
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, PrintInstruction.CursorY, warotsc);
						warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelSupplyNetSystem", "labelSupplyNetSystem") + "  " + GetString(dane, "SupplyNetSystem.Value", "---");
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, PrintInstruction.CursorY, warotsc);
						startRow = 3;
					}
					if (startRow == 3)
					{
						if (!CalculateFreeSpace(100))
						{
							return false;
						}
						title2.text = Program.interfaceLang.ReadStringFromValue("ControlZalacznikelv", "pageDiffrentInformation", "Text", "pageDiffrentInformation").Replace('\n', ' ');
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, title2);
						PrintInstruction.CursorY += 10f;
						warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelIP", "labelIP") + "  " + GetString(dane, "IP.Value", "---");
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, PrintInstruction.CursorY, warotsc);
						warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelHeight", "labelHeight") + "  " + GetString(dane, "Height.Value", "---");
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, PrintInstruction.CursorY, warotsc);
						warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelHeightAboveGround", "labelHeightAboveGround") + "  " + GetString(dane, "HeightAboveGround.Value", "---");
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, PrintInstruction.CursorY, warotsc);
						warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelTemperatureRange", "labelTemperatureRange") + "  " + GetString(dane, "TemperatureRange.Value", "---");
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, PrintInstruction.CursorY, warotsc);
						warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelLatitude", "labelLatitude") + "  " + GetString(dane, "Latitude.Value", "---");
						PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, PrintInstruction.CursorY, warotsc);
						PrintInstruction.CursorY += 10f;
					}
				}
				// Also reached when stage 0 had no data. startRow is reset so the table stage
				// begins at row 0.
				zal1Etap = 1;
				startRow = 0;
			}
			if (zal1Etap == 1)
			{
				// The table is reloaded on each call to this stage, so adding A_Lp again does not
				// clash with an earlier call.
				tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.Zalacznikelv, idElement, "Table_A");
				// Starts at 0 so an empty table passes the split test (0 < -1 is false) and the
				// stage completes.
				int lastPrintedRow = 0;
				if (tabela.Rows.Count > 0)
				{
					PrintInstruction.CursorY += 10f;
					List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
					Program.bazaDanych.WczytajKolumny(columns, "ZALACZNIK_1_A", "ControlZalacznikelv", 1);
					tabela.Columns.Add("A_Lp");
					for (int i = 0; i < tabela.Rows.Count; i++)
					{
						tabela.Rows[i]["A_Lp"] = BraroRaTools.ToRomaValueString(i + 1);
					}
					Dictionary<string, string[]> comboboxes = new Dictionary<string, string[]>();
					comboboxes.Add("A_Value", Program.interfaceLang.ReadStringFromValue("ControlZalacznikelv", "A_Value", "ComboBox", "").Split(new char[1] { ';' }));
					PrintInstruction.CursorY += 10f;
					PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(columns, tabela, comboboxes, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, -1f, startRow, out lastPrintedRow);
				}
				// Example: 12 rows, and the page ends after row 7. startRow becomes 8, false is
				// returned, and the next call resumes the table at row 8.
				if (lastPrintedRow < tabela.Rows.Count - 1)
				{
					startRow = lastPrintedRow + 1;
					return false;
				}
				startRow = 0;
				zal1Etap = 2;
			}
			if (zal1Etap >= 2)
			{
				if (PrintInstruction.CursorY > PrintInstruction.obszarZadruku.Bottom - BraroRaTools.ConvertToPixelY(50))
				{
					return false;
				}
				// startRow is reused as the closing sub-step: 0 is the legend (only when the table
				// has rows), 1 the evaluation and 2 the description.
				if (startRow == 0)
				{
					if (tabela.Rows.Count > 0)
					{
						PrintLegendForAttachment(warotsc, "ControlZalacznikelv");
					}
					startRow = 1;
				}
				if (startRow == 1)
				{
					PrintDegreeForAttachment(warotsc, "ControlZalacznikelv", dane);
					startRow = 2;
				}
				// zal1Etap is 2 here, so the description is never deferred and is printed cut to
				// the remaining space.
				if (startRow == 2)
				{
					PrintDescriptionForAttachment(warotsc, "ControlZalacznikelv", dane);
				}
			}
			// Completion resets both counters and drops the table, so the next attachment starts
			// clean.
			startRow = 0;
			zal1Etap = 0;
			tabela = null;
			PrintInstruction.CursorY += 10f;
			return true;
		}

		/// <summary>
		/// True when the space left below the cursor is at least freeSpace, measured in the same
		/// units as CursorY. There is no millimetre conversion of the kind used in
		/// CzyZmiesciSieCurrentZalacznik.
		/// </summary>
		private static bool CalculateFreeSpace(int freeSpace)
		{
			return PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= freeSpace;
		}

		/// <summary>
		/// Prints one charging point from its JSON settings, starting at the current cursor, and
		/// returns the y below what was drawn. An empty string prints nothing and returns the
		/// starting y. If deserialising or printing throws, the exception is caught and the y
		/// reached so far is returned, so the lines already drawn still take their space.
		/// </summary>
		private static float PrintelectrikParameterForPoint(string configString, int number)
		{
			float start = PrintInstruction.CursorY;
			if (string.IsNullOrEmpty(configString))
			{
				return start;
			}
			try
			{
				// The JSON is deserialised with Newtonsoft.Json into the properties-control
				// configuration type.
				elv_point_properties_control_config extendedProp = Newtonsoft.Json.JsonConvert.DeserializeObject<elv_point_properties_control_config>(configString);
				PrintTextParameter warotsc = new PrintTextParameter();
				warotsc.format.Alignment = StringAlignment.Near;
				warotsc.font = czcionkaMiddle;
				warotsc.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.WstepDoTabeli.fontColor;
				PrintTextParameter title2 = new PrintTextParameter();
				title2.format.Alignment = StringAlignment.Near;
				title2.font = new Font(czcionkaBig, FontStyle.Bold);
				title2.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.WstepDoTabeli.fontColor;
				title2.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelPointParametersTitle", "labelPointParametersTitle").Replace('\n', ' ') + " " + number.ToString();
				start = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, start, title2);
				warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelEipaIdendity", "labelEipaIdendity") + "  " + extendedProp.textBoxEipaIdendity;
				start = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, start, warotsc);
				warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelOutputVoltageRange", "labelOutputVoltageRange") + "  " + extendedProp.textBoxOutputVoltageRange;
				start = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, start, warotsc);
				warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelOutputVoltageType", "labelOutputVoltageType") + "  " + extendedProp.comboBoxOutputVoltageType;
				start = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, start, warotsc);
				warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelChargingMaximumCurrent", "labelChargingMaximumCurrent") + "  " + extendedProp.textBoxChargingMaximumCurrent;
				start = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, start, warotsc);
				warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "labelConnectionType", "labelConnectionType");
				start = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10f, start, warotsc);
				warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "checkBoxPlug", "checkBoxPlug");
				// The left checkbox's returned y is not kept, so the right checkbox, drawn at half
				// the page width, shares the same line and sets start for the next pair.
				PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X + 10f, start, warotsc, extendedProp.checkBoxPlug);
				warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "checkBoxSocket", "checkBoxSocket");
				start = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X + 10f + PrintInstruction.obszarZadruku.Width / 2f, start, warotsc, extendedProp.checkBoxSocket);
				warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "checkBoxTYP2Connector", "checkBoxTYP2Connector");
				PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X + 10f, start, warotsc, extendedProp.checkBoxTYP2Connector);
				warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "checkBoxCOMBO2", "checkBoxCOMBO2");
				start = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X + 10f + PrintInstruction.obszarZadruku.Width / 2f, start, warotsc, extendedProp.checkBoxCOMBO2);
				warotsc.text = Program.interfaceLang.ReadString("ControlZalacznikelv", "checkBoxAnotherConnector", "checkBoxAnotherConnector") + " " + extendedProp.textBoxAnotherConnector;
				start = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X + 10f, start, warotsc, extendedProp.checkBoxAnotherConnector);
			}
			catch (Exception)
			{
			}
			return start;
		}

		/// <summary>
		/// Delegates the PVM_Cat2 attachment to a Print_PVM_Cat2 object kept across page breaks and
		/// dropped once PrintTable reports completion. The table control returned through the out
		/// parameter is not used here.
		/// </summary>
		internal static bool PrintZalacznik11(long idElement)
		{
			if (!Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.PVM_Cat2, idElement))
			{
				return true;
			}
			if (printerPVM_Cat2 == null)
			{
				printerPVM_Cat2 = new Print_PVM_Cat2(idElement);
			}
			bool zwroc = printerPVM_Cat2.PrintTable(out TableAndElements control);
			if (zwroc)
			{
				printerPVM_Cat2 = null;
			}
			return zwroc;
		}
	}
}
