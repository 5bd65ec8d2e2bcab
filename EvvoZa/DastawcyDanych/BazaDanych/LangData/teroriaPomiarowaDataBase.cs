/*
 * Handles the "measurement theory" documents for each protocol table: a per-table print flag kept
 * in the user program settings, optional custom PDF files in a folder, and built-in documents
 * looked up through Zasoby. The print flag key is the fixed prefix plus the enum name, for example
 * "TeoriaPomiarowa_Print_TableR01". Custom files are named _path + enum name + ".pdf", so _path
 * must end with a directory separator. GetTeoriaPomiarowaFromDataBase builds a grid-ready table
 * that merges some tables into a single row.
 */
using CefSharp;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.resource;
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;

namespace EvvoZa.DastawcyDanych.BazaDanych.LangData
{
    internal class teroriaPomiarowaDataBase
    {
        private string _path;

        private readonly string keySettings = "TeoriaPomiarowa_Print_";

        public teroriaPomiarowaDataBase(string path)
        {
            this._path = path;
        }
        public void SetPrint(TableAndElements typ, bool print)
        {
            Program.bazaDanych.userProgramSetting.SetValue(this.keySettings + typ.ToString(), print.ToString());
        }

        public bool GetPrint(TableAndElements typ)
        {
            // Tables with no stored flag default to printing.
            return Program.bazaDanych.userProgramSetting.GetBoolValue(this.keySettings + typ.ToString(), true);
        }

        public string GetPrintKeyDictionary(TableAndElements typ)
        {
            return this.keySettings + typ.ToString();
        }
        public DataTable GetTeoriaPomiarowaFromDataBase()
        {
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("COL_Print", typeof(bool));
            dtResult.Columns.Add("COL_Type", typeof(TableAndElements));
            dtResult.Columns.Add("COL_TableName", typeof(string));
            dtResult.Columns.Add("COL_Fabrical", typeof(bool));
            dtResult.Columns.Add("COL_CustomFile", typeof(string));



            var tabele = ProtocolClassTableAndElements.GetOnlyTable();
            for (int i = 0; i < tabele.Length; i++)
            {
                // These six are skipped because their names are appended to the rows for TableR01,
                // TableR07 and TableR20 below; they get no row and no file check of their own.
                switch (tabele[i])
                {
                    case TableAndElements.TableR02:
                    case TableAndElements.TableR03:
                    case TableAndElements.TableR08:
                    case TableAndElements.TableR18:
                    case TableAndElements.TableR21:
                    case TableAndElements.TableR29:

                        continue;

                }

                DataRow dr = dtResult.NewRow();
                dr["COL_Print"] = this.GetPrint(tabele[i]);
                dr["COL_Type"] = tabele[i];


                switch (tabele[i])
                {
                   
                    case TableAndElements.TableR01:
                        // The row label joins the localized names with newlines, each using the
                        // enum name as fallback text.
                        dr["COL_TableName"] = $"{Program.Lang.ReadString("TableAndElements", "TableR01", "TableR01")}\n{Program.Lang.ReadString("TableAndElements", "TableR02", "TableR02")}\n{Program.Lang.ReadString("TableAndElements", "TableR03", "TableR03")}";
                        break;
                    case TableAndElements.TableR07:
                        dr["COL_TableName"] = $"{Program.Lang.ReadString("TableAndElements", "TableR07", "TableR07")}\n{Program.Lang.ReadString("TableAndElements", "TableR08", "TableR08")}\n{Program.Lang.ReadString("TableAndElements", "TableR18", "TableR18")}\n{Program.Lang.ReadString("TableAndElements", "TableR29", "TableR29")}";
                        break;
                    case TableAndElements.TableR20:
                        dr["COL_TableName"] = $"{Program.Lang.ReadString("TableAndElements", "TableR20", "TableR20")}\n{Program.Lang.ReadString("TableAndElements", "TableR21", "TableR21")}";
                        break;
                    default:
                        dr["COL_TableName"] = Program.Lang.ReadString("TableAndElements", tabele[i].ToString(), tabele[i].ToString());
                        break;

                }

                var uri = this._path + tabele[i].ToString() + ".pdf";
                // COL_CustomFile and COL_Fabrical are set only when a file or a built-in document
                // exists; otherwise they stay DBNull rather than null or false.
                if (File.Exists(uri) == true)
                    dr["COL_CustomFile"] = uri;

                if (Zasoby.ExistsTeoriaPomiarowa(tabele[i].ToString()))
                    dr["COL_Fabrical"] = true;

                dtResult.Rows.Add(dr);
            }


            return dtResult;
        }

        /// <summary>
        /// Sprawdza, czy istnieje plik z teorią pomiaru, pasujący do typu pomiaru - tablicy
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        public bool HaveCustomTeoria(TableAndElements typ)
        {
            if (File.Exists(this._path + typ.ToString() + ".pdf"))
                return true;

            return false;

        }

        /// <summary>
        /// Ustawia lub dodaje plik z teorią pomiaru, pasujący do typu pomiaru - tablicy
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        public bool SetTeoriaCustom(TableAndElements typ, string sourceFile)
        {
            try
            {

                // Overwrites an existing custom file for this table; any copy error is logged and
                // gives false.
                File.Copy(sourceFile, this._path + typ.ToString() + ".pdf", true);

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("teroriaPomiarowaDataBase.SetTeoriaCustom: " + ex.Message, true);

            }
            return false;
        }

        public bool DeleteTeoriaCustom(TableAndElements typ)
        {
            try
            {
                // File.Delete does not throw when the file is missing, so that case also returns
                // true.
                File.Delete(this._path + typ.ToString() + ".pdf");

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("teroriaPomiarowaDataBase.SetTeoriaCustom: " + ex.Message, true);

            }
            return false;
        }

        public string GetTeriaPomiarowaPlikPath(TableAndElements typ)
        {
            var uri = this._path + typ.ToString() + ".pdf";
            // A custom file takes priority over the built-in one.
            if (File.Exists(uri))
                return uri;

            if (Zasoby.ExistsTeoriaPomiarowa(typ.ToString()))
                return Zasoby.GetTeoriaPomiarowa(Path.GetTempPath(), typ.ToString());

            return null;
        }



    }
}
