/*
 * Stores a protocol's header fields, measuring instruments, installers and attachment list in two
 * SQLite settings tables, reading and writing every value through the owning classProtokol object.
 * Single text values live in SettingShortString as key/value rows whose keys all start with the
 * Key prefix. Instrument and installer records are rows in SettingShortTable, told apart by
 * SET_Key and spread over numbered value columns. The constructor must run first because it
 * creates both tables if they are absent; after that the properties and methods can be called in
 * any order. Scanned certificates and permits are kept in the owner's Zasoby store and linked to
 * table rows by row id, so adding and deleting records touches both places.
 */
namespace EvvoZa.DastawcyDanych.Protocol
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SQLite;
	using System.Windows.Forms;
	using System.Security.Cryptography;

	/// <summary>
	/// Przygotowanie glownej tabeli bazy danych ProtocolClassMainSettings
	/// </summary>
	class ProtocolClassMainSettings
	{
		//wlasciciel
		private classProtokol owner;

		/// <summary>
		/// Prefix for every key this class writes to SettingShortString; for example, Pogoda is
		/// stored under "ProtocolClassMainSettings.Pogoda". Changing the prefix would hide all
		/// values already saved in existing databases.
		/// </summary>
		private const string Key = "ProtocolClassMainSettings.";


		public ProtocolClassMainSettings(classProtokol _owner)
		{
			owner = _owner;
			// The check runs after the assignment but before CreateTableSettings, which is the
			// first call that uses owner.
			if (owner == null) throw new Exception("ProtocolClassMainSettings:Owner is null!");
			//zakladanie tabeli do przechowywania danych
			CreateTableSettings();
		}

		private void CreateTableSettings()
		{
			SQLiteCommand command = new SQLiteCommand();
			// IF NOT EXISTS lets the constructor run against a database that already holds these
			// tables without error or data loss.
			command.CommandText = "CREATE TABLE IF NOT EXISTS`SettingShortString`(SETk_1_ID INTEGER PRIMARY KEY, SET_Key TEXT, SET_Value TEXT);";
			if (owner.CreateTable(command, "PROGRAM") == false)
				throw new Exception("ProtocolClassMainSettings.CreateTableSettings: Error in create table SettingShortString");
			command.CommandText = "CREATE TABLE IF NOT EXISTS`SettingShortTable`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT,SET_Value1 TEXT";
			// Together with SET_Value1 this yields nine generic text columns, SET_Value1 to
			// SET_Value9; instruments use the first three and installers the first six.
			for (int i = 2; i < 10; i++)
				command.CommandText += ",SET_Value" + i.ToString() + " TEXT";
			command.CommandText += ");";
			// A false result from either CreateTable call aborts construction with an exception,
			// so an instance never exists without both tables.
			if (owner.CreateTable(command, "PROGRAM") == false)
				throw new Exception("ProtocolClassMainSettings.CreateTableSettings: Error in create table SettingShortTable");
		}

		#region Dane w jednej linii tekstu NumerProtokoluValue, Contractor, NumerProtokoluMaska, TytulProtokolu, DataKolejnychPomiarow, DataPomiarow, PrzyczynaPomiarow, Wlasciciel, Obiekt

		public string NumerProtokoluValue
		{
			// Each string property reads its value with "" as the fallback when nothing is stored
			// yet, and writing replaces the stored value under the same key.
			get => owner.SettingShortStringGet(Key + "NumerProtokoluValue", "");
			set => owner.SettingShortStringZapisz(Key + "NumerProtokoluValue", value);
		}
		public string ContractorValue
		{
			get => owner.SettingShortStringGet(Key + "ContractorValue", "");
			set => owner.SettingShortStringZapisz(Key + "ContractorValue", value);
		}
		public string NumerProtokoluMaska
		{
			get => owner.SettingShortStringGet(Key + "NumerProtokoluMaska", "");
			set => owner.SettingShortStringZapisz(Key + "NumerProtokoluMaska", value);
		}
		public string manualProtocolNumber
		{
			// The stored key differs from the property name in case; existing data is found by the
			// key string, not by the property name.
			get => owner.SettingShortStringGet(Key + "ManualProtocolNumber", "");
			set => owner.SettingShortStringZapisz(Key + "ManualProtocolNumber", value);
		}
		public string TytulProtokolu
		{
			// Unlike the other fields, a protocol without a saved title shows the
			// interface-language text for Other/protocolTitle.
			get => owner.SettingShortStringGet(Key + "TytulProtokolu", Program.interfaceLang.ReadString("Other", "protocolTitle", ""));
			set => owner.SettingShortStringZapisz(Key + "TytulProtokolu", value);
		}
		public string DataKolejnychPomiarow
		{
			get => owner.SettingShortStringGet(Key + "DataKolejnychPomiarow", "");
			set => owner.SettingShortStringZapisz(Key + "DataKolejnychPomiarow", value);
		}
		public string DataPomiarow
		{
			get => owner.SettingShortStringGet(Key + "DataPomiarow", "");
			set => owner.SettingShortStringZapisz(Key + "DataPomiarow", value);
		}
		public string Pogoda
		{
			get => owner.SettingShortStringGet(Key + "Pogoda", "");
			set => owner.SettingShortStringZapisz(Key + "Pogoda", value);
		}
		public string PrzyczynaPomiarow
		{
			get => owner.SettingShortStringGet(Key + "PrzyczynaPomiarow", "");
			set => owner.SettingShortStringZapisz(Key + "PrzyczynaPomiarow", value);
		}
		public string Wlasciciel
		{
			get => owner.SettingShortStringGet(Key + "Wlasciciel", "");
			set => owner.SettingShortStringZapisz(Key + "Wlasciciel", value);
		}
		public string Obiekt
		{
			get => owner.SettingShortStringGet(Key + "Obiekt", "");
			set => owner.SettingShortStringZapisz(Key + "Obiekt", value);
		}
		public string Orzeczenie
		{
			get => owner.SettingShortStringGet(Key + "Orzeczenie", "");
			set => owner.SettingShortStringZapisz(Key + "Orzeczenie", value);
		}

		public string UwagiGlobalne
		{
			get => owner.SettingShortStringGet(Key + "UwagiGlobalne", "");
			set => owner.SettingShortStringZapisz(Key + "UwagiGlobalne", value);
		}
		public string AktyPrawne
		{
			get => owner.SettingShortStringGet(Key + "AktyPrawne", "");
			set => owner.SettingShortStringZapisz(Key + "AktyPrawne", value);
		}

		public bool Instalacja1
		{//Czy nie uszkodzono izolacji i przewody w orginalnym stanie
			get
			{
				// The setter stores values as "True" or "False". A missing key yields FalseString,
				// and any text TryParse rejects leaves logic at false, so the getter never throws
				// on bad data.
				Boolean.TryParse(owner.SettingShortStringGet(Key + "Instalacja1", Boolean.FalseString), out bool logic); return logic;
			}
			set => owner.SettingShortStringZapisz(Key + "Instalacja1", value.ToString());
		}

		public bool Instalacja2
		{//Czy eksploatujący korzysta z sieci w sposób prawidłowy
			get
			{
				Boolean.TryParse(owner.SettingShortStringGet(Key + "Instalacja2", Boolean.FalseString), out bool logic); return logic;
			}
			set => owner.SettingShortStringZapisz(Key + "Instalacja2", value.ToString());
		}
		public bool Instalacja3
		{//Czy wyniki pomiarów spełniają wymagania
			get
			{
				Boolean.TryParse(owner.SettingShortStringGet(Key + "Instalacja3", Boolean.FalseString), out bool logic); return logic;
			}
			set => owner.SettingShortStringZapisz(Key + "Instalacja3", value.ToString());
		}
		public bool Instalacja4
		{//Czy urządenia bezpieczeństwa działają sprawnie
			get
			{
				Boolean.TryParse(owner.SettingShortStringGet(Key + "Instalacja4", Boolean.FalseString), out bool logic); return logic;
			}
			set => owner.SettingShortStringZapisz(Key + "Instalacja4", value.ToString());
		}
		public string Inspektor
		{
			get => owner.SettingShortStringGet(Key + "Inspektor", "");
			set => owner.SettingShortStringZapisz(Key + "Inspektor", value);
		}
		public string OpisPrac
		{
			get => owner.SettingShortStringGet(Key + "OpisPrac", "");
			set => owner.SettingShortStringZapisz(Key + "OpisPrac", value);
		}
		public string UwagiDoOrzeczenia
		{
			get => owner.SettingShortStringGet(Key + "UwagiDoOrzeczenia", "");
			set => owner.SettingShortStringZapisz(Key + "UwagiDoOrzeczenia", value);
		}

		public string LimitationsDuringMeasurements
		{
			// The value is stored under a Polish key name rather than the property name; keep that
			// string as it is so saved protocols still load.
			get => owner.SettingShortStringGet(Key + "OgraniczeniaPrzyPomiarach", "");
			set => owner.SettingShortStringZapisz(Key + "OgraniczeniaPrzyPomiarach", value);
		}
		public string NonComplianceWithCurrentStandards
		{
			get => owner.SettingShortStringGet(Key + "NiezgodnosciZAktualnieObowiazujacymiNormami", "");
			set => owner.SettingShortStringZapisz(Key + "NiezgodnosciZAktualnieObowiazujacymiNormami", value);
		}
		#endregion



		#region MIERNIKI

		/// <summary>
		/// Odczytanie listy mierników
		/// </summary>
		/// <returns></returns>
		internal DataTable MiernikiGet()
		{
			// Returns one row per instrument, with the generic columns renamed to MIE_ names. It
			// returns null when the query fails, so callers must check for null.
			DataTable tabela = new DataTable();
			SQLiteCommand command = new SQLiteCommand();
			// The LEFT JOIN keeps instruments that have no calibration certificate in ZASOBY,
			// leaving MIE_Swiadectwo null for them; more than one matching ZASOBY row would list
			// the same instrument more than once.
			command.CommandText = "SELECT `SETk_1_ID` AS `MIEk_1_ID`,`SET_Value1` AS 'MIE_Producent',`SET_Value2` AS 'MIE_Model',`SET_Value3` AS 'MIE_SerialNumber',`ZASOBY`.`ZASk_1_ID` AS 'MIE_Swiadectwo' FROM `SettingShortTable` LEFT JOIN  `ZASOBY` ON (`ZASOBY`.`ZAS_Name`='MIEk_1_ID.SETk_1_ID'|`SettingShortTable`.`SETk_1_ID`) AND (`ZASOBY`.`ZAS_Key`='swiadectwoWzorcowania') WHERE `SET_Key`='MIERNIKI'";
			if (owner.Execute(command, tabela) == false) tabela = null;
			command.Dispose();
			return tabela;
		}

		/// <summary>
		/// Zwraca ilosc zapisanych mierników
		/// </summary>
		/// <returns></returns>
		internal long MiernikiCount()
		{
			SQLiteCommand command = new SQLiteCommand();
			command.CommandText = "SELECT COUNT(*) FROM `SettingShortTable` WHERE `SET_Key`='MIERNIKI'";
			// SQLite returns COUNT(*) as a 64-bit integer; any other result, such as null when no
			// value comes back, is reported as 0 instruments.
			object ret = owner.ExecuteScalar(command);
			if (ret is long l)
				return l;
			else return 0;
		}
		/// <summary>
		/// Dodaje miernik do tabeli
		/// </summary>
		/// <param name="producent"></param>
		/// <param name="model"></param>
		/// <param name="serialNumber"></param>
		/// <param name="undoLabel">Opis do UnDo</param>
		/// <returns></returns>
		internal bool MiernikiAdd(string producent, string model, string serialNumber, byte[] swiadectwo, string undoLabel, out long id)
		{
			id = -1;
			SQLiteCommand command = new SQLiteCommand();
			// The trailing SELECT last_insert_rowid() runs in the same command, so
			// WykonajPolecenie can hand back the new SETk_1_ID, which links the certificate to
			// this instrument.
			command.CommandText = "INSERT INTO `SettingShortTable` (`SET_Key`,`SET_Value1`,`SET_Value2`,`SET_Value3`) VALUES ('MIERNIKI',@SET_Value1,@SET_Value2,@SET_Value3);SELECT last_insert_rowid();";
			command.Parameters.Add("@SET_Value1", DbType.String);
			command.Parameters["@SET_Value1"].Value = producent;
			command.Parameters.Add("@SET_Value2", DbType.String);
			command.Parameters["@SET_Value2"].Value = model;
			command.Parameters.Add("@SET_Value3", DbType.String);
			command.Parameters["@SET_Value3"].Value = serialNumber;
			bool ret = owner.WykonajPolecenie(command, undoLabel, out var Id);
			if (Id is long l)
				if (swiadectwo != null)
				{
					// The certificate text is the localized Print/calibrationCertificat label, a
					// line break, then producer, model and serial; for example, "Acme", "X1" and
					// "123" give "<label>\nAcme -  X1 (SN: 123)".
					owner.Zasoby.SwiadectwoAdd(ProtocolZasoby.typSwiadectwa.swiadectwoWzorcowania, swiadectwo, l, Program.interfaceLang.ReadString("Print", "calibrationCertificat", "calibrationCertificat") + "\n" + producent + " -  " + model + " (SN: " + serialNumber + ")", true, null);
					id = l;
				}
			// The protocol is flagged as modified even when the insert reported failure.
			owner.isModified = true;
			command.Dispose();
			return ret;
		}
		/// <summary>
		/// Usuwa miernik z tabeli
		/// </summary>
		/// <param name="MIEk_1_ID"></param>
		/// <returns></returns>
		internal bool MiernikiDelete(long MIEk_1_ID)
		{
			SQLiteCommand command = new SQLiteCommand();
			// The certificate linked to this id is removed before the instrument row itself; both
			// deletions go through the owner.
			owner.Zasoby.SwiadectwoDelete(ProtocolZasoby.typSwiadectwa.swiadectwoWzorcowania, MIEk_1_ID, null);
			// The id is a long, so interpolating it puts only a plain number into the SQL text.
			command.CommandText = $"DELETE FROM `SettingShortTable` WHERE `SETk_1_ID`={MIEk_1_ID}";
			bool ret = owner.WykonajPolecenie(command, (string)null);
			// As in the add path, isModified is set whatever ret says.
			owner.isModified = true;
			return ret;
		}

		#endregion

		#region Instalatorzy

		/// <summary>
		/// Odczytuje ilosc insttalatorow
		/// </summary>
		/// <returns></returns>
		internal long InstalatorzyCount()
		{
			SQLiteCommand command = new SQLiteCommand();
			// Uses the same counting rule as MiernikiCount, for rows tagged INSTALATORZY.
			command.CommandText = "SELECT COUNT(*) FROM `SettingShortTable` WHERE `SET_Key`='INSTALATORZY'";
			object ret = owner.ExecuteScalar(command);
			if (ret is long l)
				return l;
			else return 0;
		}
		/// <summary>
		/// Daje table z lista instalatorow
		/// </summary>
		/// <returns></returns>
		internal DataTable InstalatorzyGet()
		{
			DataTable tabela = new DataTable();
			SQLiteCommand command = new SQLiteCommand();
			// SET_Value6 holds the signature; the CAST to BLOB returns it as bytes under
			// OSO_Podpis. The LEFT JOIN on key uprawnieniaPomiarowca leaves OSO_Uprawnienia null
			// for installers without a scanned permit.
			command.CommandText = "SELECT `SETk_1_ID` AS `OSOk_1_ID`,`SET_Value1` AS 'OSO_Imie',`SET_Value2` AS 'OSO_Nazwisko',`SET_Value3` AS 'OSO_Adres',`SET_Value4` AS 'OSO_NrUprawnien',`SET_Value5` AS 'OSO_Stanowisko',CAST(`SET_Value6` AS BLOB)AS 'OSO_Podpis',`ZASOBY`.`ZASk_1_ID` AS 'OSO_Uprawnienia' FROM `SettingShortTable` LEFT JOIN  `ZASOBY` ON (`ZASOBY`.`ZAS_Name`='OSOk_1_ID.SETk_1_ID'|`SettingShortTable`.`SETk_1_ID`) AND (`ZASOBY`.`ZAS_Key`='uprawnieniaPomiarowca') WHERE `SET_Key`='INSTALATORZY'";
			// A failed query returns null rather than an empty table.
			if (owner.Execute(command, tabela) == false) tabela = null;
			command.Dispose();
			return tabela;
		}

		/// <summary>
		/// Usuwa wskazany rekord z tabeli instalatorow
		/// </summary>
		/// <param name="OSOk_1_ID"></param>
		/// <returns></returns>
		internal bool InstalatorzyDelete(long OSOk_1_ID)
		{
			// The scanned permit tied to this installer id is deleted first, then the
			// SettingShortTable row.
			owner.Zasoby.SwiadectwoDelete(ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca, OSOk_1_ID, null);
			SQLiteCommand command = new SQLiteCommand();
			command.CommandText = $"DELETE FROM `SettingShortTable` WHERE `SETk_1_ID`={OSOk_1_ID}";
			bool ret = owner.WykonajPolecenie(command, (string)null);
			owner.isModified = true;
			return ret;
		}

		/// <summary>
		/// Dodaje rekord do tabeli instalatorow. Jesli podpis jest nullem to is nietyknieta
		/// </summary>
		/// <param name="imie"></param>
		/// <param name="nazwisko"></param>
		/// <param name="Adres"></param>
		/// <param name="uprawnienia"></param>
		/// <param name="stanowisko"></param>
		/// <param name="podpis"></param>
		/// <param name="undoLabel">Opis do UnDo</param>
		/// <returns></returns>
		internal bool InstalatorzyAdd(string imie, string nazwisko, string Adres, string uprawnienia, string stanowisko, byte[] podpis, byte[] skanUprawnien, string undoLabel, out long id)
		{
			id = -1;
			SQLiteCommand command = new SQLiteCommand();
			// Follows the same insert-then-last_insert_rowid pattern as MiernikiAdd, with six
			// columns: first name, surname, address, permit number, position and signature.
			command.CommandText = "INSERT INTO `SettingShortTable` (`SET_Key`,`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value4`,`SET_Value5`,`SET_Value6`) VALUES ('INSTALATORZY',@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value4,@SET_Value5,@SET_Value6);SELECT last_insert_rowid();";
			command.Parameters.Add("@SET_Value1", DbType.String);
			command.Parameters["@SET_Value1"].Value = imie;
			command.Parameters.Add("@SET_Value2", DbType.String);
			command.Parameters["@SET_Value2"].Value = nazwisko;
			command.Parameters.Add("@SET_Value3", DbType.String);
			command.Parameters["@SET_Value3"].Value = Adres;
			command.Parameters.Add("@SET_Value4", DbType.String);
			command.Parameters["@SET_Value4"].Value = uprawnienia;
			command.Parameters.Add("@SET_Value5", DbType.String);
			command.Parameters["@SET_Value5"].Value = stanowisko;
			// The signature is bound as binary data although the column was declared TEXT, so
			// SQLite keeps it as a blob that InstalatorzyGet can read back as bytes.
			command.Parameters.Add("@SET_Value6", DbType.Binary);
			// A null signature marks the parameter nullable and binds null, so the installer is
			// added without a signature.
			if (podpis == null)
			{
				command.Parameters["@SET_Value6"].IsNullable = true;
				command.Parameters["@SET_Value6"].Value = null;
			}
			else
				command.Parameters["@SET_Value6"].Value = podpis;
			bool ret = owner.WykonajPolecenie(command, undoLabel, out object Id);
			if (Id is long l)
				if (skanUprawnien != null)
				{
					// The permit description is the localized Print/SEPCertificat label, then the
					// permit number on the next line, then "dla:" with first name and surname on a
					// third line.
					owner.Zasoby.SwiadectwoAdd(ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca, skanUprawnien, l, Program.interfaceLang.ReadString("Print", "SEPCertificat", "SEPCertificat") + "\n" + uprawnienia + "\ndla:  " + imie + " " + nazwisko, true, null);
					id = l;
				}
			owner.isModified = true;
			command.Dispose();
			return ret;
		}
		#endregion

		#region Attachments

		/// <summary>
		/// Odczytuje liste zalacznikow
		/// </summary>
		/// <returns></returns>
		internal DataTable AttachmentsGet()
		{
			// Attachments are not kept in SettingShortTable but as several SettingShortString rows
			// sharing one key, one row per attachment. The result has the single column SET_Value,
			// or is null on failure.
			DataTable tabela = new DataTable();
			SQLiteCommand command = new SQLiteCommand();
			command.CommandText = $"SELECT `SET_Value`  FROM `SettingShortString` WHERE `SET_Key`='{Key}Attachments'";
			if (owner.Execute(command, tabela) == false) tabela = null;
			command.Dispose();
			return tabela;
		}
		/// <summary>
		/// Wpisuje nowa liste zalacznikow do bazy
		/// </summary>
		/// <param name="lista"></param>
		/// <returns></returns>
		internal bool AttachmentsSave(List<string> lista)
		{
			// Saving replaces the whole list: all existing rows are deleted first, and if that
			// delete fails nothing is inserted and false is returned.
			if (AttachmentsClear())
			{
				// Each entry gets its own INSERT; an empty list leaves the attachment list empty
				// and returns true.
				for (int i = 0; i < lista.Count; i++)
				{
					SQLiteCommand command = new SQLiteCommand();
					command.CommandText = $"INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES ('{Key}Attachments',@SET_Value);";
					command.Parameters.Add("@SET_Value", DbType.String);
					command.Parameters["@SET_Value"].Value = lista[i];
					// The loop stops at the first failed insert, so entries written before it stay
					// stored and the list is left partly saved.
					if (owner.WykonajPolecenie(command, (string)null) == false)
						return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Czysci liste zalacznikow
		/// </summary>
		/// <returns></returns>
		internal bool AttachmentsClear()
		{
			SQLiteCommand command = new SQLiteCommand();
			// Removes every row under the attachments key at once, since the entries have no
			// separate keys.
			command.CommandText = $"DELETE FROM `SettingShortString` WHERE `SET_Key`='{Key}Attachments'";
			bool ret = owner.WykonajPolecenie(command, (string)null);
			// AttachmentsSave relies on this line to mark the protocol as modified, because its
			// own inserts do not set the flag.
			owner.isModified = true;
			return ret;
		}
		#endregion
	}
}
