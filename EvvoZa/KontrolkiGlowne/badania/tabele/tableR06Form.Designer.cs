using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader5;
using System.Linq;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal class tableR06Form : parentTableForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private tableR06WarunkiOgolne tableR06WarunkiOgolne;
        private tableNextTextDateControl tableNextTextDateControl1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private TableManager.ToggleSwitchBetweenRsRaAndTest toggleSwitchR06;

        public tableR06Form()
        {
            InitializeComponent();
            TableManager.ToggleSwitchBetweenRsRaAndTest.tableAndElements = TableAndElements.TableR06;
            kontrolkaDatyKolejnegoBadania = this.tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = this.tableR06WarunkiOgolne;
            kontrolkaWarunkowOgolnych.owner = this;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            //panel z guzikami
            filtrPunktowPomiarowych = EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;

            //kontener na wszystkie kontrolki
            this.flowLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelCustom1,
                 ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
        }
        public tableR06Form(Int64 TREk_1_ID) : this()
        {
            this.protocolTable = new ProtocolTableR06(TREk_1_ID);
            this.toggleSwitch = this.toggleSwitchR06;
            PreperateControls();
            toggleSwitchR06.TableAndElements = TableAndElements.TableR06;
            _TREk_1_ID = TREk_1_ID;
            initialiseControl();
            ReloadLang();
        }

        private void PreperateControls()
        {

            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Height = 100;
            //warunki
            flowLayoutPanel1.Controls.Add(this.tableR06WarunkiOgolne);
            //data kolejnego badania
            flowLayoutPanel1.Controls.Add(this.tableNextTextDateControl1);
            //toggleSwitch
            flowLayoutPanel1.Controls.Add(this.toggleSwitchR06);
            //ustawianie dockowania
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            //dodawanie na panel
            PanelGorny.Panel.Controls.Add(this.flowLayoutPanel1);
        }


        private long _TREk_1_ID;
        #region Obsługa toggle switch
        //ownded method
        private void toggleSwitch_LoadData()
        {
            LoadData();
        }
        #endregion

        protected void DataGridView_RowDataBound(object sender, DataGridViewRowEventArgs e)
        {
        }

        //metoda wstawia pomiar pod obecny  wiersz, wykorzystywane do wczytywania z miernika
        protected override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            if (dane?.miernik == "ESONEL")//ta lina potwierdza że czytamy dane z miernika Esonel, i uzupełnia wymagane brakujace pola tak by pasowaly do bazy IWiOR
            {
                dane.dane = protocolTable.TransformEsonel(dane.dane);
            }
            Dictionary<string, string> zamianaNazw = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");//sprawdzanie czy jest import z miernika
            if (zamianaNazw?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                string komenta = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                List<Dictionary<string, object>> dataToAdd = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                for (int i = dataToAdd.Count - 1; i > -1; i--)
                {
                    bool dodac = false;
                    if (dane.dane[i].ContainsKey("EvvoZa_TitleRow"))
                    {
                        Dictionary<string, object> slownik = dataToAdd[i];
                        if (slownik.ContainsKey("TAB_RowTyp"))
                            slownik["TAB_RowTyp"] = 2L;
                        else
                            slownik.Add("TAB_RowTyp", 2L);
                        slownik[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = dataToAdd[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        slownik.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["EvvoZa_Text"]);
                        dataToAdd[i] = slownik;

                        for (int j = i + 1; j < dataToAdd.Count; j++)
                        {
                            if (dataToAdd[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                dataToAdd[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)dataToAdd[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1L;
                        }

                    }
                    else
                    {
                        foreach (var element in zamianaNazw)
                        {
                            string wartosc = null;
                            string[] kolumny = element.Value.Split(';');
                            for (int kolumna = 0; kolumna < kolumny.Length; ++kolumna)
                            {
                                if (dane.dane[i].ContainsKey(kolumny[kolumna]))
                                {
                                    if (element.Key == "TAB_Symbol")
                                    {
                                        if (wartosc == null)
                                            wartosc = dane.dane[i][kolumny[kolumna]];
                                        else
                                            wartosc = wartosc + "; " + dane.dane[i][kolumny[kolumna]];
                                    }
                                    else
                                        wartosc = dane.dane[i][kolumny[kolumna]];
                                }
                            }
                            if (!string.IsNullOrEmpty(wartosc))
                            {
                                if (dataToAdd[i].ContainsKey(element.Key))
                                    dataToAdd[i].Remove(element.Key);

                                if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal result))
                                {
                                    if (wartosc.StartsWith(">"))
                                    {
                                        wartosc = ">" + result.ToString();
                                        dataToAdd[i].Add(element.Key, wartosc);
                                    }
                                    else if (wartosc.StartsWith("<"))
                                    {
                                        wartosc = "<" + result.ToString();
                                        dataToAdd[i].Add(element.Key, wartosc);
                                    }
                                    else
                                        dataToAdd[i].Add(element.Key, result);
                                }
                                else
                                {
                                    wartosc = wartosc.Trim();
                                    if (wartosc.Length > 0 && BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out result))
                                    {
                                        if (wartosc.StartsWith(">"))
                                            wartosc = ">" + result.ToString();
                                        else if (wartosc.StartsWith("<"))
                                            wartosc = "<" + result.ToString();
                                    }
                                    dataToAdd[i].Add(element.Key, wartosc);
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        int fuseGroup = protocolTable.GetFuseGroupNumber(element.Key);
                                        if (fuseGroup != -1)//kolumna jest bezpiecznikiem 
                                        {
                                            string[] kolumnyFuse = protocolTable.grupyFuse[fuseGroup].Split(';');
                                            if (element.Key == "TAB_FuseType")
                                            {
                                                dataToAdd[i].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                dataToAdd[i].Add("TAB_FuseSetup", 2L);
                                            }
                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(dataToAdd[i]["TAB_FuseName"].ToString(), dataToAdd[i][element.Key].ToString(), FuseType.Przetezeniowy))
                                                Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(dataToAdd[i]["TAB_FuseName"].ToString(), dataToAdd[i]["TAB_FuseProducer"].ToString(), FuseType.Przetezeniowy, dataToAdd[i][element.Key].ToString());
                                        }
                                    }
                                }
                                dodac = true;
                            }
                        }
                        System.Text.StringBuilder tr = new System.Text.StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                            tr.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else
                            tr.Append('ׯ');
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                            tr.Append(dane.dane[i]["MIE_Cell"]);
                        else
                            tr.Append('ע');

                        if (tr.Length > 0)
                        {
                            dataToAdd[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, tr.ToString());
                        }

                        if (!dodac)
                            dataToAdd.RemoveAt(i);

                    }
               }

                if (dataToAdd.Count > 0)
                {
                    //wstawianie danych
                    protocolTable.AddDataRowToEnd(dataToAdd, komenta);//wstawiamy dataToAdd.Count razy wiersz
                    //czytanie wstawionego wiersza
                    protocolTable.ReLoadRow();
                    //dodawanie wiersza na koniec
                    dataGridView.Rows.Add(dataToAdd.Count);
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            if (dane?.miernik == "ESONEL")//ta lina potwierdza że czytamy dane z miernika Esonel, i uzupełnia wymagane brakujace pola tak by pasowaly do bazy IWiOR
            {
                dane.dane = protocolTable.TransformEsonel(dane.dane);
            }

            Dictionary<string, string> zamianaNazw = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");//sprawdzanie czy jest import z miernika
            if (zamianaNazw?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                //podstawowe dane do każdego wiersza
                List<Dictionary<string, object>> dataToInsert;
                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                    dataToInsert = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                else
                    dataToInsert = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());

                for (int i = dataToInsert.Count - 1; i > -1; i--)
                {
                    bool dodac = false;
                    if (dane.dane[i].ContainsKey("EvvoZa_TitleRow"))
                    {
                        Dictionary<string, object> slownik = protocolTable.DictionaryForTitleRowOnEnd(null);
                        slownik[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = dataToInsert[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        slownik.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["EvvoZa_Text"]);
                        dataToInsert[i] = slownik;//dodajemy tytuł

                        //przesuwamy tytuly o 1 w dół
                        for (int j = i + 1; j < dataToInsert.Count; j++)
                        {
                            if (dataToInsert[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                dataToInsert[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)dataToInsert[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1L;
                        }

                    }
                    else
                    {
                        foreach (var element in zamianaNazw)
                        {
                            string wartosc = null;
                            string[] kolumny = element.Value.Split(';');
                            for (int kolumna = 0; kolumna < kolumny.Length; ++kolumna)
                            {
                                if (dane.dane[i].ContainsKey(kolumny[kolumna]))
                                {
                                    if (element.Key == "TAB_Symbol")
                                    {
                                        if (wartosc == null)
                                            wartosc = dane.dane[i][kolumny[kolumna]];
                                        else
                                            wartosc = wartosc + "; " + dane.dane[i][kolumny[kolumna]];
                                    }
                                    else
                                        wartosc = dane.dane[i][kolumny[kolumna]];
                                }
                            }
                            if (!string.IsNullOrEmpty(wartosc))
                            {
                                if (dataToInsert[i].ContainsKey(element.Key))//ta sama kolumna dwa razy nie powinna wystepowac
                                    dataToInsert[i].Remove(element.Key);

                                if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal result))
                                    dataToInsert[i].Add(element.Key, result);
                                else
                                {
                                    wartosc = wartosc.Trim();
                                    //next try - może co mają < lub >
                                    if (wartosc.Length > 0 && BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out result))
                                    {
                                        if (wartosc.StartsWith(">"))
                                            wartosc = ">" + result.ToString();
                                        else if (wartosc.StartsWith("<"))
                                            wartosc = "<" + result.ToString();
                                    }
                                    dataToInsert[i].Add(element.Key, wartosc);
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        int fuseGroup = protocolTable.GetFuseGroupNumber(element.Key);
                                        if (fuseGroup != -1)//kolumna jest bezpiecznikiem 
                                        {
                                            string[] kolumnyFuse = protocolTable.grupyFuse[fuseGroup].Split(';');
                                            if (element.Key == "TAB_FuseType")
                                            {
                                                dataToInsert[i].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                dataToInsert[i].Add("TAB_FuseSetup", 2L);
                                            }
                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(dataToInsert[i]["TAB_FuseName"].ToString(), dataToInsert[i][element.Key].ToString(), FuseType.Przetezeniowy))
                                                Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(dataToInsert[i]["TAB_FuseName"].ToString(), dataToInsert[i]["TAB_FuseProducer"].ToString(), FuseType.Przetezeniowy, dataToInsert[i][element.Key].ToString());
                                        }
                                    }
                                }
                                dodac = true;
                            }
                        }
                        System.Text.StringBuilder tr = new System.Text.StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                            tr.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else
                            tr.Append('ׯ');
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                            tr.Append(dane.dane[i]["MIE_Cell"]);
                        else
                            tr.Append('ע');

                        if (tr.Length > 0)
                        {
                            dataToInsert[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, tr.ToString());
                        }

                        if (!dodac)
                            dataToInsert.RemoveAt(i);
                    }
                }

                if (dataToInsert.Count > 0)
                {
                    //wstawianie danych
                    protocolTable.InsertDataRow(null, dataToInsert, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));//wstawiamy dataToAdd.Count razy wiersz
                    //czytanie wstawionego wiersza
                    protocolTable.ReLoadRow();
                    if (dataGridView.Rows.Count == 0)
                    {
                        //dodawanie wiersza na koniec
                        dataGridView.Rows.Add(dataToInsert.Count);
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;//zaznaczamy nowy wiersz
                    }
                    else
                    {
                        //dodawanie wiersza przed obecnym
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, dataToInsert.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - dataToInsert.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;//zaznaczamy nowy wiersz
                    }
                }
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            try
            {
                if (dane?.miernik == "ESONEL")//ta lina potwierdza że czytamy dane z miernika Esonel, i uzupełnia wymagane brakujace pola tak by pasowaly do bazy IWiOR
                {
                    dane.dane = protocolTable.TransformEsonel(dane.dane);
                }

                Dictionary<string, string> zamianaNazw = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");//sprawdzanie czy jest import z miernika
                if (zamianaNazw?.Count > 0 && dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout();
                    this.Cursor = Cursors.WaitCursor;
                    //Sprawdzamy ile wierszyl będziemy nadpisywać
                    int iloscWierszyDoNadpisania = dane.dane.Count;
                    int iloscWierszyDoDodania = 0;
                    if (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex < iloscWierszyDoNadpisania)
                    {//nadpisujemy wszyskie wierszyle do końca 
                        iloscWierszyDoNadpisania = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                        iloscWierszyDoDodania = dane.dane.Count - iloscWierszyDoNadpisania;
                    }


                    //podstawowe dane do każdego wiersza
                    //generujemy wiersze do nadpisania
                    List<Dictionary<string, object>> dataToReplace = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, iloscWierszyDoNadpisania, GetWarunkiOgolne());
                    //generujemy wiersze do wstawienia na sam koniec
                    List<Dictionary<string, object>> dataToInsertAtEnd = null;
                    if (iloscWierszyDoDodania > 0)
                        dataToInsertAtEnd = protocolTable.GenerateDefaultDataToNewRowOnEnd(iloscWierszyDoDodania, GetWarunkiOgolne());


                    for (int i = dane.dane.Count - 1; i > -1; i--)
                    {
                        bool dodac = false;
                        //---------------------------------------getele-i-wartosci-z-miernika----------------------------------
                        foreach (var element in zamianaNazw)
                        {
                            string wartosc = null;
                            string[] kolumny = element.Value.Split(';');
                            for (int kolumna = 0; kolumna < kolumny.Length; ++kolumna)
                            {
                                if (dane.dane[i].ContainsKey(kolumny[kolumna]))
                                {
                                    if (element.Key == "TAB_Symbol")
                                    {
                                        if (wartosc == null)
                                            wartosc = dane.dane[i][kolumny[kolumna]];
                                        else
                                            wartosc = wartosc + "; " + dane.dane[i][kolumny[kolumna]];
                                    }
                                    else
                                        wartosc = dane.dane[i][kolumny[kolumna]];
                                }
                            }
                            if (!string.IsNullOrEmpty(wartosc))
                            {  //jakaś wartosc jest w kolumnie
                                if (i >= dataToReplace.Count)
                                {//wstawienie wierszy
                                    if (dataToInsertAtEnd[i - dataToReplace.Count].ContainsKey(element.Key))
                                        dataToInsertAtEnd[i - dataToReplace.Count].Remove(element.Key);
                                    //---------Nadpisywanie wiersza
                                    if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal result))
                                        dataToInsertAtEnd[i - dataToReplace.Count].Add(element.Key, result);
                                    else
                                    {
                                        wartosc = wartosc.Trim();
                                        //next try - może co mają < lub >
                                        if (wartosc.Length > 0 && BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out result))
                                        {
                                            if (wartosc.StartsWith(">"))
                                                wartosc = ">" + result.ToString();
                                            else if (wartosc.StartsWith("<"))
                                                wartosc = "<" + result.ToString();
                                        }
                                        dataToInsertAtEnd[i - dataToReplace.Count].Add(element.Key, wartosc);
                                        //------------Bezpieczniki
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int fuseGroup = protocolTable.GetFuseGroupNumber(element.Key);
                                            if (fuseGroup != -1)//kolumna jest bezpiecznikiem 
                                            {
                                                string[] kolumnyFuse = protocolTable.grupyFuse[fuseGroup].Split(';');
                                                if (element.Key == "TAB_FuseCharacteristic")
                                                {
                                                    dataToInsertAtEnd[i - dataToReplace.Count].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }
                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(dataToInsertAtEnd[i - dataToReplace.Count]["TAB_Fuse"].ToString(), dataToInsertAtEnd[i - dataToReplace.Count][element.Key].ToString(), FuseType.Przetezeniowy))
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(dataToInsertAtEnd[i - dataToReplace.Count]["TAB_Fuse"].ToString(), dataToInsertAtEnd[i - dataToReplace.Count]["TAB_FuseProducer"].ToString(), FuseType.Przetezeniowy, dataToInsertAtEnd[i - dataToReplace.Count][element.Key].ToString());
                                            }
                                        }
                                    }
                                }
                                else
                                {//nadpisywanie wierszy
                                    if (dataToReplace[i].ContainsKey(element.Key))
                                        dataToReplace[i].Remove(element.Key);
                                    //---------Nadpisywanie wiersza
                                    if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal result))
                                        dataToReplace[i].Add(element.Key, result);
                                    else
                                    {
                                        wartosc = wartosc.Trim();
                                        //next try - może co mają < lub >
                                        if (wartosc.Length > 0 && BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out result))
                                        {
                                            if (wartosc.StartsWith(">"))
                                                wartosc = ">" + result.ToString();
                                            else if (wartosc.StartsWith("<"))
                                                wartosc = "<" + result.ToString();
                                        }
                                        dataToReplace[i].Add(element.Key, wartosc);
                                        //------------Bezpieczniki
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int fuseGroup = protocolTable.GetFuseGroupNumber(element.Key);
                                            if (fuseGroup != -1)//kolumna jest bezpiecznikiem 
                                            {
                                                string[] kolumnyFuse = protocolTable.grupyFuse[fuseGroup].Split(';');
                                                if (element.Key == "TAB_FuseCharacteristic")
                                                {
                                                    dataToReplace[i].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }
                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(dataToReplace[i]["TAB_Fuse"].ToString(), dataToReplace[i][element.Key].ToString(), FuseType.Przetezeniowy))
                                                    Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(dataToReplace[i]["TAB_Fuse"].ToString(), dataToReplace[i]["TAB_FuseProducer"].ToString(), FuseType.Przetezeniowy, dataToReplace[i][element.Key].ToString());
                                            }
                                        }
                                    }

                                }
                                dodac = true;
                            }
                        }
                        System.Text.StringBuilder tr = new System.Text.StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                            tr.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else
                            tr.Append('ׯ');
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                            tr.Append(dane.dane[i]["MIE_Cell"]);
                        else
                            tr.Append('ע');

                        if (tr.Length > 0)
                        {
                            if (i >= dataToReplace.Count)
                                dataToInsertAtEnd[i - dataToReplace.Count].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, tr.ToString());
                            else
                                dataToReplace[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, tr.ToString());
                        }

                        if (!dodac)
                        {
                            // A reading before other rows to overwrite keeps only its row type,
                            // so its row is left as it was and the later readings keep their rows.
                            if (i >= dataToReplace.Count)
                                dataToInsertAtEnd.RemoveAt(i - dataToReplace.Count);
                            else if (i == dataToReplace.Count - 1)
                                dataToReplace.RemoveAt(i);
                            else
                                dataToReplace[i] = new Dictionary<string, object> { { protocolTable.SpecyficzneKolumny.ColumnNameRowTyp, dataToReplace[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp] } };
                        }
                    }
                    //nadpisanie wybranych wierszy
                    if (dataToReplace.Count > 0 || dataToInsertAtEnd?.Count > 0)
                    {
                        //wstawianie danych
                        List<string> kolumnyDoIgnorowania = new List<string>();
                        kolumnyDoIgnorowania.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                        string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                        protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, dataToReplace, false, kolumnyDoIgnorowania, undoText);
                        //wstawienia wierszy na koniecw
                        if (dataToInsertAtEnd != null)
                        {
                            protocolTable.AddDataRowToEnd(dataToInsertAtEnd, dataToReplace.Count > 0 ? null : undoText);
                        }
                        //przeładowanie tabeli
                        int lastDataIndex = protocolTable.ReLoadRow();
                        if (lastDataIndex > dataGridView.Rows.Count)
                            dataGridView.Rows.Add(lastDataIndex - dataGridView.Rows.Count);
                        if (dataGridView.CurrentRow.Index + dane.dane.Count - 1 < dataGridView.Rows.Count)
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        else
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                        dataGridView.Refresh();
                    }
                    dataGridView.ResumeLayout();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + e.Message, true);
            }
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableR06WarunkiOgolne = new EvvoZa.KontrolkiGlowne.badania.tabele.tableR06WarunkiOgolne();
            this.tableNextTextDateControl1 = new EvvoZa.KontrolkiGlowne.badania.tabele.tableNextTextDateControl();
            this.toggleSwitchR06 = new TableManager.ToggleSwitchBetweenRsRaAndTest(TableAndElements.TableR06);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.buttonSaveChangePanelGorny.Image = EvvoZa.Properties.Resources.save_16;
            this.buttonCancelChangePanelGorny.Image = EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableR06WarunkiOgolne
            // 
            this.tableR06WarunkiOgolne.AutoSize = true;
            this.tableR06WarunkiOgolne.Location = new System.Drawing.Point(3, 3);
            this.tableR06WarunkiOgolne.Name = "tableR06WarunkiOgolne";
            this.tableR06WarunkiOgolne.Size = new System.Drawing.Size(338, 65);
            this.tableR06WarunkiOgolne.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 74);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(396, 29);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // toggleSwitchR06
            // 
            this.toggleSwitchR06.LoadData += new EvvoZa.KontrolkiGlowne.badania.tabele.TableManager.ToggleSwitchBetweenRsRaAndTest.EventHandler(this.toggleSwitch_LoadData);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.tableR06WarunkiOgolne);
            this.flowLayoutPanel1.Controls.Add(this.tableNextTextDateControl1);
            this.flowLayoutPanel1.Controls.Add(this.toggleSwitchR06);
            this.flowLayoutPanel1.SetFlowBreak(this.tableR06WarunkiOgolne, true);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(587, 115);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // tableR06Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR06Form";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
