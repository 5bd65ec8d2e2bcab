using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne.badania;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.Pomocnicze;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Xunit;

namespace EvvoZa.Tests
{
    // The per-table forms opened from the object view (mainObiectBadania) on a new protocol in a
    // temp folder, and the rules their general-conditions panels hand to the tables.
    public class TableFormsTests : IClassFixture<StartFixture>, IDisposable
    {
        private readonly ViewsTestProtocol protokol;
        private readonly MainFormClass form;
        private readonly string plik;

        public TableFormsTests(StartFixture fixture)
        {
            protokol = ViewsTestProtocol.New(fixture);
            form = protokol.Form;
            plik = protokol.File;
        }

        public void Dispose()
        {
            protokol.Dispose();
        }

        public static IEnumerable<object[]> TableTypes()
        {
            yield return new object[] { "TableH" };
            yield return new object[] { "Table2016" };
            foreach (string typ in Enum.GetNames(typeof(TableAndElements)))
            {
                if (typ.StartsWith("TableR"))
                    yield return new object[] { typ };
            }
        }

        /// <summary>Selects the element a new protocol starts with, so the main window shows its object view.</summary>
        private mainObiectBadania ObjectView()
        {
            Program.protokol.ObiectTree.CurrentTREk_1_ID = "1";
            Application.DoEvents();
            return Assert.IsType<mainObiectBadania>(form.kontrolkaChild.oknoDziecka);
        }

        private parentTableForm OpenFromObjectView(TableAndElements typ)
        {
            mainObiectBadania widok = ObjectView();
            Assert.True(widok.TryOpenElement(typ));
            return Assert.IsAssignableFrom<parentTableForm>(widok.CurrentOpenElement());
        }

        [Theory]
        [MemberData(nameof(TableTypes))]
        public void EveryTableOpensFromTheObjectViewAndKeepsAnEditedRow(string nazwa)
        {
            TableAndElements typ = (TableAndElements)Enum.Parse(typeof(TableAndElements), nazwa);
            parentTableForm tabela = OpenFromObjectView(typ);
            Assert.Equal(typ, tabela.protocolTable.TypProtokolu);
            // The auto-fill panel of a table (R07, R08, R20, R29) is as wide and as tall as the controls it holds.
            Control autoFill = tabela.Controls.Find("headerGroupAutoFill", true).FirstOrDefault();
            Control f1 = autoFill?.Controls.Find("buttonF1", true).FirstOrDefault();
            if (f1 != null) Assert.True(autoFill.Width >= f1.Right, autoFill.Width + " < " + f1.Right);
            if (f1 != null) Assert.True(autoFill.Height >= f1.Parent.Parent.Top + f1.Parent.Bottom, autoFill.Height + " < " + f1.Parent.Bottom);
            // The top panel of the 2016 table is as tall as the description fields it holds.
            Control opis = tabela.Controls.Find("table2016PanelGorny", true).FirstOrDefault();
            if (opis != null) Assert.True(opis.Height >= 200, opis.Height.ToString());
            long id = tabela.protocolTable.TREk_1_ID;
            tabela.AddNewDataRowInEndTable(1);
            string kolumna = tabela.protocolTable.SpecyficzneKolumny.ColumnTitleText;
            tabela.protocolTable.ValuePush(0, kolumna, "Obwód 1", null);

            Program.protokol.Save(FileLocationType.Local);
            Program.protokol.Close();
            Program.protokol = new classProtokol(plik);
            Assert.Equal(classProtokol.OpenResult.OK, Program.protokol.Open(false));
            ProtocolTableBase odczyt = ProtocolTableBase.CreateProtocolTable(typ, id);
            Assert.Equal(1, odczyt.ReLoadRow());
            Assert.Equal("Obwód 1", odczyt.ValueNeed(0, kolumna).ToString());
        }
    
        // The meter import takes a table's general conditions from its panel (as the form shows
        // it) and lets the table grade each reading against them.
        [Fact]
        public void EarthingLimitFromTheGeneralConditionsGradesTheReading()
        {
            ProtocolTableBase r10 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR10, 1);
            Program.protokol.TableAndProtocolElements.LoadColumns(null, r10);
            warunkiOgolne warunki = ProtocolTableBase.CreateProtocolTableWarunki(TableAndElements.TableR10);
            warunki.PrepareLabelParameter(r10.columnOptions);
            Dictionary<string, object> limit = warunki.GetValue();
            // No limit saved by the user: 10 Ω.
            Assert.Equal(10m, (decimal)limit["TAB_Ra"]);
            string ocena = r10.SpecyficzneKolumny.ColumnOcena;

            var dane = new Dictionary<string, object>(limit) { { "TAB_Rs", "8" }, { "TAB_Kg", "1,2" } };
            r10.CalculateField(-1, dane);
            Assert.Equal(9.6m, (decimal)dane["TAB_Rsx"]);
            Assert.Equal("1", dane[ocena].ToString());

            // Rs within the limit, but the seasonal factor takes Rsx over it.
            dane = new Dictionary<string, object>(limit) { { "TAB_Rs", "9" }, { "TAB_Kg", "1,2" } };
            r10.CalculateField(-1, dane);
            Assert.Equal("2", dane[ocena].ToString());

            // A box left empty gives no limit, rather than a limit of 0 Ω.
            warunki.Controls.Find("textBoxRa", true)[0].Text = "";
            Assert.False(warunki.GetValue().ContainsKey("TAB_Ra"));
            // Nor does the insulation limit of R25.
            ProtocolTableBase r25 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR25, 1);
            Program.protokol.TableAndProtocolElements.LoadColumns(null, r25);
            warunki = ProtocolTableBase.CreateProtocolTableWarunki(TableAndElements.TableR25);
            warunki.PrepareLabelParameter(r25.columnOptions);
            warunki.Controls.Find("textBoxRa", true)[0].Text = "";
            Assert.False(warunki.GetValue().ContainsKey("TAB_Ra"));
            // Text that is no number, typed into a box of R05, R20, R22 or R25, gives no value for
            // that column either, rather than 0; the other boxes still give theirs.
            var pola = new List<Tuple<TableAndElements, string, string, string>>
            {
                Tuple.Create(TableAndElements.TableR05, "textBoxUl", "TAB_Ul", "TAB_Ta"),
                Tuple.Create(TableAndElements.TableR05, "textBoxta", "TAB_Ta", "TAB_Ul"),
                Tuple.Create(TableAndElements.TableR20, "textBoxRa", "TAB_Ra", "TAB_Uiso"),
                Tuple.Create(TableAndElements.TableR20, "textBoxUiso", "TAB_Uiso", "TAB_Ra"),
                Tuple.Create(TableAndElements.TableR22, "textBoxUn", "TAB_Un", "TAB_Uo"),
                Tuple.Create(TableAndElements.TableR22, "textBoxUo", "TAB_Uo", "TAB_Un"),
                Tuple.Create(TableAndElements.TableR22, "textBoxUl", "TAB_Ul", "TAB_Un"),
                Tuple.Create(TableAndElements.TableR22, "textBoxKo", "TAB_Ko", "TAB_Un"),
                Tuple.Create(TableAndElements.TableR25, "textBoxUiso", "TAB_Uiso", "TAB_Ra"),
            };
            foreach (var pole in pola)
            {
                ProtocolTableBase tabela = ProtocolTableBase.CreateProtocolTable(pole.Item1, 1);
                Program.protokol.TableAndProtocolElements.LoadColumns(null, tabela);
                warunki = ProtocolTableBase.CreateProtocolTableWarunki(pole.Item1);
                warunki.PrepareLabelParameter(tabela.columnOptions);
                warunki.Controls.Find(pole.Item2, true)[0].Text = "abc";
                Dictionary<string, object> wartosci = warunki.GetValue();
                Assert.False(wartosci.ContainsKey(pole.Item3), pole.Item1 + " " + pole.Item3);
                Assert.True(wartosci.ContainsKey(pole.Item4), pole.Item1 + " " + pole.Item4);
            }
        }

        // A row that holds no conditions (a title row, a row pasted in) leaves the panel showing its
        // own, in the prefix of their column, so they still grade the reading.
        [Fact]
        public void RowWithoutConditionsKeepsThoseOfThePanel()
        {
            ProtocolTableBase r17 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR17, 1);
            Program.protokol.TableAndProtocolElements.LoadColumns(null, r17);
            warunkiOgolne warunki = ProtocolTableBase.CreateProtocolTableWarunki(TableAndElements.TableR17);
            warunki.PrepareLabelParameter(r17.columnOptions);
            DataGridView siatka = new DataGridView();
            foreach (string kolumna in tableR17WarunkiOgolne.warunkiOgolneNazwy())
                siatka.Columns.Add(kolumna, kolumna);
            siatka.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
            warunki.SetValue(siatka.Rows[0]);
            Dictionary<string, object> limity = warunki.GetValue();
            // No limits saved by the user: 0,5 MΩ to 1 MΩ.
            Assert.Equal(500000m, (decimal)limity["TAB_RaMIN"]);
            Assert.Equal(1000000m, (decimal)limity["TAB_RaMAX"]);
            var dane = new Dictionary<string, object>(limity) { { "TAB_Rs", "700000" } };
            r17.CalculateField(-1, dane);
            Assert.Equal("1", dane[r17.SpecyficzneKolumny.ColumnOcena].ToString());

            // R05 shows its trip time in ms and keeps it in s.
            ProtocolTableBase r05 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR05, 1);
            Program.protokol.TableAndProtocolElements.LoadColumns(null, r05);
            warunki = ProtocolTableBase.CreateProtocolTableWarunki(TableAndElements.TableR05);
            warunki.PrepareLabelParameter(r05.columnOptions);
            siatka = new DataGridView();
            siatka.Columns.Add("TAB_Ul", "TAB_Ul");
            siatka.Columns.Add("TAB_Ta", "TAB_Ta");
            siatka.Rows.Add(DBNull.Value, DBNull.Value);
            warunki.SetValue(siatka.Rows[0]);
            Assert.Equal(0.04m, (decimal)warunki.GetValue()["TAB_Ta"]);

            // R01 keeps the trip time chosen in its list (shown in ms).
            ProtocolTableBase r01 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR01, 1);
            Program.protokol.TableAndProtocolElements.LoadColumns(null, r01);
            warunki = ProtocolTableBase.CreateProtocolTableWarunki(TableAndElements.TableR01);
            warunki.PrepareLabelParameter(r01.columnOptions);
            decimal ta = (decimal)warunki.GetValue()["TAB_Ta"];
            siatka = new DataGridView();
            foreach (string kolumna in tableR01WarunkiOgolne.warunkiOgolneNazwy())
                siatka.Columns.Add(kolumna, kolumna);
            siatka.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
            warunki.SetValue(siatka.Rows[0]);
            Assert.Equal(ta, (decimal)warunki.GetValue()["TAB_Ta"]);

            // The insulation panels of R24, R25 and R29 with their Ra column shown in MΩ keep their limit.
            foreach (TableAndElements tabela in new[] { TableAndElements.TableR24, TableAndElements.TableR25, TableAndElements.TableR29 })
            {
                ProtocolTableBase izolacja = ProtocolTableBase.CreateProtocolTable(tabela, 1);
                Program.protokol.TableAndProtocolElements.LoadColumns(null, izolacja);
                izolacja.columnOptions["TAB_Ra"].prefix = EnumPrefix.M;
                warunki = ProtocolTableBase.CreateProtocolTableWarunki(tabela);
                warunki.PrepareLabelParameter(izolacja.columnOptions);
                decimal limit = (decimal)warunki.GetValue()["TAB_Ra"];
                siatka = new DataGridView();
                siatka.Columns.Add("TAB_Ra", "Ra");
                siatka.Columns.Add("TAB_Uiso", "Uiso");
                siatka.Rows.Add();
                warunki.SetValue(siatka.Rows[0]);
                Assert.Equal(limit, (decimal)warunki.GetValue()["TAB_Ra"]);
            }
        }

        // Enter on a cell that is not being edited leaves that cell current (the table takes the key in KeyDown), so the
        // editor the key then opens, the fuse picker on Ia, is the one of the clicked row, not of the row below.
        [Fact]
        public void EnterOnACellKeepsItsRowForTheEditorItOpens()
        {
            parentTableForm tabela = OpenFromObjectView(TableAndElements.TableR01);
            tabela.AddNewDataRowInEndTable(3);
            DataGridView siatka = ViewsTestProtocol.Field<DataGridView>(tabela, "dataGridView");
            siatka.CurrentCell = siatka.Rows[0].Cells["TAB_FuseIa"];
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(siatka, new object[] { new KeyEventArgs(Keys.Enter) });
            Assert.Equal(0, siatka.CurrentCell.RowIndex);
        }
    }
}
