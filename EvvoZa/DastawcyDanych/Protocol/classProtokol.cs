using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Microsoft.Graph.Models;
using Application = System.Windows.Forms.Application;
using static Reader5.ReaderSettings;
using EvvoZa.DastawcyDanych.BazaDanych.LangData;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Pomocnicze;

namespace EvvoZa.DastawcyDanych.Protocol
{
	/// <summary>
	/// Every part is built with this instance. Each Execute-style helper here binds its command to
	/// the current _Connection, so after Close sets it to null those helpers log the error and
	/// return false or null.
	/// </summary>
	internal class classProtokol : IDisposable
	{
		/// <summary>
		/// One entry returned by GetAllTestPoinfOfObiectMPI540, holding the TAB_Symbol and TAB_Name
		/// values of a row whose TAB_RowTyp is not 2.
		/// </summary>
		internal class MPI540TestPoint
		{
			internal string symbol;

			internal string name;
		}

		public enum OpenResult
		{
			/// <summary>
			/// Start value inside Open. Open never returns it, because each of its paths sets
			/// another result.
			/// </summary>
			NaN,
			OK,
			/// <summary>
			/// Returned only by CheckIntegrity, when integrity_check does not give exactly one "ok"
			/// row.
			/// </summary>
			IntegrityDamage,
			OpenError,
			/// <summary>
			/// Returned by Open only when protocolOptions.TryCreate gives null.
			/// </summary>
			OpenAbort
		}

		/// <summary>
		/// Undo engine on the current connection. It is null before an open and after Close, and
		/// UNDORollbackTo, UNDORollbackLast and UNDOSaveAllPoint need it to be set.
		/// </summary>
		private UndoEngine saveObject;

		/// <summary>
		/// Structure version read from the settings during a full open. The value -1 fails the open
		/// with OpenError.
		/// </summary>
		private int _fileVersion = -1;

		private SQLiteConnection _Connection;

		/// <summary>
		/// Path of the protocol file itself. Edits go to the working copy at PlikKopi, and this
		/// file changes only on Save, SaveAs or Close with saveChange.
		/// </summary>
		public string plik;

		/// <summary>
		/// Set by the setting writers and by a version upgrade. Cleared by a successful Save or
		/// SaveAs and at the end of CreateProtocolElement.
		/// </summary>
		public bool isModified = false;

		private const int actualVersionProtocol = 2;

		internal ProtocolClassMainSettings mainInformationData;

		/// <summary>
		/// Protocol options. Its ProtocolVersionStructure holds the structure version that Open and
		/// the import read and write.
		/// </summary>
		internal protocolOptions ustawienia;

		internal ProtocolClassLinkedTable linkedTable;

		internal ProtocolZalaczniki Zalaczniki;

		internal ProtocolClassTree ObiectTree;

		internal ProtocolClassTableAndElements TableAndProtocolElements;

		internal ProtocolZasoby Zasoby;

		internal ProtocolAktyPrawne AktyPrawne;

		/// <summary>
		/// One-shot warning flags for the tree-depth limit. GetklientStructure reloads them from
		/// user settings, and generateKlientChildren clears each flag after showing its message
		/// once.
		/// </summary>
		private bool shoComunicat;

		private bool shoComunicat540;

		private bool shoComunicat540PV;

		public SQLiteConnection Conneciton => _Connection;

		internal string FileName => plik;

		public LastOpenFile LastOpenFile { get; set; }

		public DriveItem Folder { get; set; }

		/// <summary>Where the open protocol lives (set with it in Program.fileLocationType).</summary>
		internal FileLocationType FileLocationType => Program.fileLocationType;

		/// <summary>
		/// Only stores the path. Nothing is opened until CreateNew, Open or the integrity helpers
		/// run.
		/// </summary>
		public classProtokol(string _plik)
		{
			plik = _plik;
		}

		/// <summary>
		/// Counts sqlite_master entries of any type with that name, so an index or view with the
		/// name also gives true. A failed query makes ExecuteScalar return null, which gives false.
		/// </summary>
		internal bool TableExist(string tableName)
		{
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name";
			cmd.Parameters.Add("@name", DbType.String, 255);
			cmd.Parameters["@name"].Value = tableName;
			object obj = ExecuteScalar(cmd);
			if (obj == null)
			{
				return false;
			}
			if (obj.ToString() == "0")
			{
				return false;
			}
			return true;
		}

		public void UNDOSetNewPoint(string label)
		{
			if (saveObject != null)
			{
				saveObject.CreateNewUndoPoint(label);
			}
		}

		/// <summary>
		/// With cancelIfLastIsSame, a label equal to the last undo text adds no new point, so
		/// repeated edits under one label share one undo point.
		/// </summary>
		public void UNDOSetNewPoint(string label, bool cancelIfLastIsSame)
		{
			if (saveObject != null)
			{
				if (cancelIfLastIsSame && saveObject.CompareLastUndoText(label))
				{
					return;
				}
				saveObject.CreateNewUndoPoint(label);
			}
		}

		/// <summary>
		/// Gives an empty list when no undo engine exists, so callers can read it before an open or
		/// after Close.
		/// </summary>
		public List<string> UNDOList
		{
			get
			{
				if (saveObject != null)
				{
					return saveObject.GetUndoList();
				}
				return new List<string>();
			}
		}

		public bool UNDORollbackTo(int undoKey)
		{
			return saveObject.Undo(undoKey);
		}

		public bool UNDORollbackLast()
		{
			return saveObject.UndoLast();
		}

		public bool UNDOSaveAllPoint()
		{
			return saveObject.CommitAll();
		}

		/// <summary>
		/// Fills the mask placeholders: %%%1%%% becomes the prefix, %%%3%%% the number and %%%2%%%
		/// the current year.
		/// </summary>
		public static string GenerujNowyNumerProtokolu(string struktora, string przedrostek, string numer)
		{
			string tekst = struktora;
			tekst = tekst.Replace("%%%1%%%", przedrostek);
			// A numeric number is incremented and padded to at least four digits, so "7" becomes
			// "0008" and "9999" becomes "10000". Non-numeric text is inserted unchanged.
			if (int.TryParse(numer, out var result))
			{
				result++;
				numer = result.ToString("D4");
			}
			tekst = tekst.Replace("%%%3%%%", numer);
			string text = DateTime.Now.Year.ToString();
			tekst = tekst.Replace("%%%2%%%", text);
			return tekst;
		}

		/// <summary>
		/// Builds the matching mask. Each character of the prefix and of the year gets a backslash
		/// in front, and the number part becomes "####".
		/// </summary>
		public static string GenerujMaskeNumerProtokolu(string struktora, string przedrostek, string numer)
		{
			string tekst = struktora;
			// Inserting from the last index backwards keeps earlier indexes valid: "RAP" goes to
			// "RA\P", then "R\A\P", then "\R\A\P".
			for (int num = przedrostek.Length - 1; num >= 0; num--)
			{
				przedrostek = przedrostek.Insert(num, "\\");
			}
			tekst = tekst.Replace("%%%1%%%", przedrostek);
			tekst = tekst.Replace("%%%3%%%", "####");
			string text = DateTime.Now.Year.ToString();
			for (int num2 = text.Length - 1; num2 >= 0; num2--)
			{
				text = text.Insert(num2, "\\");
			}
			tekst = tekst.Replace("%%%2%%%", text);
			return tekst;
		}

		/// <summary>
		/// Reads the mask, prefix and counter from user settings, with "%%%1%%% - %%%2%%% -
		/// %%%3%%%", "RAP" and 1 as defaults, and writes both the number and its mask into the main
		/// settings.
		/// </summary>
		public void WygenerujIZapiszNowyNumerProtokolu()
		{
			string value = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberProtocolMask, "%%%1%%% - %%%2%%% - %%%3%%%");
			string value2 = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, "RAP");
			int nr = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberNextProtocol, 1);
			string maska = GenerujMaskeNumerProtokolu(value, value2, nr.ToString());
			string wartoscNumeru = GenerujNowyNumerProtokolu(value, value2, nr.ToString());
			// The counter moves on before the fields are set. With a stored 1, the protocol gets
			// number 0002 and 2 is stored, so the next call gives 0003.
			Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.NumberNextProtocol, nr + 1);
			mainInformationData.NumerProtokoluValue = wartoscNumeru;
			mainInformationData.NumerProtokoluMaska = maska;
		}

		/// <summary>
		/// Working copy next to the file: "a.pe6" gives "a.pe6_".
		/// </summary>
		public string PlikKopi => plik + "_";

		public bool ExistsCopyProtocol()
		{
			return File.Exists(PlikKopi);
		}

		public bool CreateNew()
		{
			return CreateNew(notGenerateNewNumber: false, createDefaultTreeStructure: true);
		}

		/// <summary>
		/// Builds the schema directly in plik, closes that connection and then runs a full Open
		/// with asNew. The Open makes the working copy and rebuilds every part on it, replacing the
		/// parts made here.
		/// </summary>
		public bool CreateNew(bool notGenerateNewNumber, bool createDefaultTreeStructure)
		{
			try
			{
				// An existing file is deleted so that the schema is built into an empty database.
				if (File.Exists(plik))
				{
					File.Delete(plik);
				}
				// The second argument is parseViaFramework, which the other connections here also
				// use.
				_Connection = new SQLiteConnection(generateConnectionString(plik), true);
				_Connection.Open();
				CreateProtocolElement(_Connection, notGenerateNewNumber, createDefaultTreeStructure, createNewSettings: true);
				_Connection.Close();
				// asNew skips the existence check and the version check. CreateProtocolElement has
				// already written version 2.
				return Open(openCopyIfExist: false, asNew: true, fastOpen: false) == OpenResult.OK;
			}
			catch (Exception ex)
			{
				Logger.WriteError("CreateNew: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Builds the parts directly in fileName, with no working copy, no new number, no default
		/// tree and no new settings, then runs the version 0 table update. The finally block closes
		/// everything and compacts the file, so the caller gets a closed file ready for a normal
		/// Open.
		/// </summary>
		public bool RestoreProtocolElementAfterImportFromPE5(string fileName)
		{
			_Connection = new SQLiteConnection(generateConnectionString(fileName), true);
			try
			{
				_Connection.Open();
				CreateProtocolElement(_Connection, notGenerateNewNumber: true, createDefaultTreeStructure: false, createNewSettings: false);
				// The version is forced to 0 whatever the built settings hold, so the table update
				// below is attempted for each imported file.
				ustawienia.ProtocolVersionStructure = 0;
				_fileVersion = ustawienia.ProtocolVersionStructure;
				if (_fileVersion == -1)
				{
					return false;
				}
				if (_fileVersion == 0 && TableAndProtocolElements.UpdateStructure(_fileVersion))
				{
					// An imported file goes to version 1 here, as Open moves a version 0 file, so the
					// Open that follows runs the version 2 update of TableR37 and the tree.
					_fileVersion = 1;
					ustawienia.ProtocolVersionStructure = _fileVersion;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteError("Open protocol: " + ex.Message);
				return false;
			}
			finally
			{
				// The parts are dropped and the undo engine is closed keeping its changes before
				// the connection goes, the same order Close uses.
				ustawienia = null;
				Zasoby = null;
				if (AktyPrawne != null)
				{
					AktyPrawne.Dispose();
					AktyPrawne = null;
				}
				if (saveObject != null)
				{
					saveObject.Close(saveChange: true);
					saveObject = null;
				}
				// The undo engine is already gone here, so UNDOList is empty and a failed VACUUM
				// is not logged.
				Defragmentacja();
				if (_Connection != null)
				{
					_Connection.Close();
					_Connection.Dispose();
					_Connection = null;
					// Clearing the pools and running finalizers drops connection objects that
					// still hold the file. The pause and message pumping give that time to finish
					// before the file is used again.
					SQLiteConnection.ClearAllPools();
					GC.Collect();
					GC.WaitForPendingFinalizers();
					Application.DoEvents();
					Thread.Sleep(500);
					Application.DoEvents();
				}
			}
			return true;
		}

		/// <summary>
		/// Builds every part on dbConnection in the order they are created here: undo engine, main
		/// settings, tree, options, linked table, attachments, tables, resources and legal acts. A
		/// new protocol also gets a fresh number and the default title.
		/// </summary>
		private void CreateProtocolElement(SQLiteConnection dbConnection, bool notGenerateNewNumber, bool createDefaultTreeStructure, bool createNewSettings)
		{
			_Connection = dbConnection;
			saveObject = new UndoEngine(_Connection);
			saveObject.ChangeUndoList += saveObject_ChangeUndoList;
			mainInformationData = new ProtocolClassMainSettings(this);
			ObiectTree = new ProtocolClassTree(this, createDefaultTreeStructure);
			// The trailing 2 is the structure version handed to the new options.
			ustawienia = new protocolOptions(this, createNewSettings, 2);
			linkedTable = new ProtocolClassLinkedTable(this);
			// Each built file is marked as version 2. RestoreProtocolElementAfterImportFromPE5
			// then overrides this with 0.
			ustawienia.ProtocolVersionStructure = 2;
			Zalaczniki = new ProtocolZalaczniki(this);
			TableAndProtocolElements = new ProtocolClassTableAndElements(this);
			Zasoby = new ProtocolZasoby(this);
			AktyPrawne = new ProtocolAktyPrawne(this);
			if (!notGenerateNewNumber)
			{
				WygenerujIZapiszNowyNumerProtokolu();
				// The title comes from the default protocol settings. If none is stored, the
				// interface language file's protocolTitle is used.
				mainInformationData.TytulProtokolu = Program.bazaDanych.defaultProtocolSetting.GetValue(userLangProgramSettingClass.settingElement.protocolTitle, Program.interfaceLang.ReadString("Other", "protocolTitle", ""));
			}
			// All construction work is committed through the undo engine, and the protocol counts
			// as unmodified afterwards.
			isModified = true;
			saveObject.CommitAll();
			isModified = false;
		}

		public void Defragmentacja()
		{
			GC.Collect();
			SQLiteCommand sQLiteCommand = new SQLiteCommand();
			try
			{
				sQLiteCommand.Connection = _Connection;
				sQLiteCommand.CommandText = "VACUUM;";
				sQLiteCommand.ExecuteNonQuery();
				sQLiteCommand.CommandText = "PRAGMA optimize;";
				sQLiteCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				// Errors are logged only while undo points exist. During Close and import the
				// engine is already null, so failures there stay silent.
				if (UNDOList?.Count > 0)
				{
					Logger.LogInfo("Protocol.Defragmentacja:" + ex.Message);
				}
			}
			finally
			{
				sQLiteCommand.Dispose();
				Thread.Sleep(500);
				Application.DoEvents();
			}
		}

		/// <summary>
		/// The path is quoted in Data Source. The string asks for UTF-8 and an EXCLUSIVE locking
		/// mode, which is why each close path clears the pools before the file is copied or
		/// replaced.
		/// </summary>
		private string generateConnectionString(string plik)
		{
			return "Data Source=\"" + plik + "\";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;UseUTF8Encoding=True;";
		}

		/// <summary>
		/// A full open works on a fresh working copy, while fastOpen connects to plik itself and
		/// builds only the undo engine and main settings. Upgrades and the newer-version check run
		/// only on a full open of an existing protocol. Any exception gives OpenError.
		/// </summary>
		public OpenResult Open(bool openCopyIfExist, bool asNew = false, bool fastOpen = false)
		{
			// Set when the user answers Yes to the newer-version prompt. After Close, the main
			// form's update window is then shown.
			bool flag = false;
			OpenResult openResult = OpenResult.NaN;
			// asNew skips the existence check, because CreateNew has just written the file.
			if (!asNew && !File.Exists(plik))
			{
				return OpenResult.OpenError;
			}
			try
			{
				if (!fastOpen)
				{
					try
					{
						// File.Delete does not throw for a missing file, so only a copy that
						// cannot be removed ends the open here.
						File.Delete(PlikKopi);
					}
					catch (Exception)
					{
						return OpenResult.OpenError;
					}
					Thread.Sleep(500);
					Application.DoEvents();
					Program.mainForm.Cursor = Cursors.WaitCursor;
					// Copying without overwrite relies on the delete above. From here on, edits
					// touch only the working copy.
					File.Copy(plik, PlikKopi);
					Thread.Sleep(500);
					Application.DoEvents();
					Program.mainForm.Cursor = Cursors.WaitCursor;
					_Connection = new SQLiteConnection(generateConnectionString(PlikKopi), true);
				}
				else
				{
					// fastOpen leaves the other parts as they were, which is null on a fresh
					// instance.
					_Connection = new SQLiteConnection(generateConnectionString(plik), true);
				}
				try
				{
					_Connection.Open();
					using (SQLiteCommand sQLiteCommand = _Connection.CreateCommand())
					{
						sQLiteCommand.CommandText = "PRAGMA integrity_check;";
						// integrity_check gives a single "ok" row for a sound file. Any other
						// first value, or null, fails the open and closes the connection.
						if (sQLiteCommand.ExecuteScalar()?.ToString() != "ok")
						{
							Logger.WriteError("Open protocol: integrity_check error,file:" + plik);
							openResult = OpenResult.OpenError;
						}
					}
				}
				catch (Exception ex2)
				{
					Logger.WriteError("Open protocol: " + ex2.Message);
					openResult = OpenResult.OpenError;
				}
				if (openResult == OpenResult.OpenError)
				{
					Close(saveChange: false);
					return openResult;
				}
				saveObject = new UndoEngine(_Connection);
				saveObject.ChangeUndoList += saveObject_ChangeUndoList;
				mainInformationData = new ProtocolClassMainSettings(this);
				if (!fastOpen)
				{
					// A null options object ends the open with OpenAbort before any other part is
					// built.
					ustawienia = protocolOptions.TryCreate(this, createNew: false, 2);
					if (ustawienia == null)
					{
						return OpenResult.OpenAbort;
					}
					ObiectTree = new ProtocolClassTree(this, createDefaultStructure: false);
					linkedTable = new ProtocolClassLinkedTable(this);
					Zasoby = new ProtocolZasoby(this);
					Zalaczniki = new ProtocolZalaczniki(this);
					TableAndProtocolElements = new ProtocolClassTableAndElements(this);
					AktyPrawne = new ProtocolAktyPrawne(this);
				}
				// A new protocol needs no version check, because it was just written as version 2.
				if (asNew)
				{
					openResult = OpenResult.OK;
				}
				else if (!fastOpen)
				{
					_fileVersion = ustawienia.ProtocolVersionStructure;
					if (_fileVersion == -1)
					{
						openResult = OpenResult.OpenError;
						return openResult;
					}
					else
					{
						// Upgrades go one step at a time: 0 to 1 through the table update, then 1
						// to 2. A version 0 file whose table update fails stays at 0 and its open
						// fails with the update error, as when the step to 2 fails.
						if (_fileVersion == 0 && TableAndProtocolElements.UpdateStructure(_fileVersion))
						{
							_fileVersion = 1;
							ustawienia.ProtocolVersionStructure = _fileVersion;
						}
						// For example, a version 1 file whose update to 2 succeeds is stored as 2
						// and marked modified. If that update fails, flag2 turns on and the open
						// ends with the update error.
						if (_fileVersion < 2)
						{
							bool flag2 = _fileVersion == 0;
							if (_fileVersion == 1)
							{
								if (UpdateToProtocolVersion_2(_fileVersion))
								{
									_fileVersion = 2;
								}
								else
								{
									flag2 = true;
								}
							}
							if (flag2)
							{
								MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "UpdateError", "Open error - update error"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
								openResult = OpenResult.OpenError;
							}
							else
							{
								ustawienia.ProtocolVersionStructure = _fileVersion;
								// The upgrade lives only in the working copy, so marking the
								// protocol as modified lets it reach plik on the next save.
								isModified = true;
								openResult = OpenResult.OK;
							}
						}
						else if (_fileVersion > 2)
						{
							// A newer file never opens. Answering Yes only asks for the update
							// window after the close.
							if (MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "protocolIsNewVersion", "protocolIsNewVersion"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
							{
								flag = true;
							}
							openResult = OpenResult.OpenError;
						}
						else
						{
							openResult = OpenResult.OK;
						}
					}
				}
				else
				{
					openResult = OpenResult.OK;
				}
				// Each failed full open ends with Close(saveChange: false), which deletes the
				// working copy.
				if (openResult == OpenResult.OpenError)
				{
					Close(saveChange: false);
					if (flag)
					{
						Program.mainForm.UpdateWindowShow();
					}
				}
			}
			catch (Exception ex3)
			{
				_Connection = null;
				MyKryptonMessageBox.Show("Open: " + ex3.Message);
				Logger.WriteError("Open: " + ex3.Message);
				openResult = OpenResult.OpenError;
			}
			return openResult;
		}

		/// <summary>
		/// Runs the step from version 1 to 2. It updates TableR37 only when that table exists, then
		/// updates the tree. Either failing returns false, and the version stays at 1.
		/// </summary>
		private bool UpdateToProtocolVersion_2(int currentVersion)
		{
			// The TableR37 update begins its own transaction, which SQLite refuses while undo
			// points made by the parts built in Open (AktyPrawne seeding an empty table) are open.
			saveObject.CommitAll();
			if (TableAndProtocolElements.TableExists(TableAndElements.TableR37) && !ProtocolTableR37.UpdateTo_2())
			{
				return false;
			}
			if (!TableAndProtocolElements.UpdateTree(currentVersion))
			{
				return false;
			}
			return true;
		}

		private void saveObject_ChangeUndoList(int itemsCount)
		{
			// The null check lets undo changes happen while no main form exists.
			Program.mainForm?.UndoListchange(itemsCount);
		}

		/// <summary>
		/// Writes the working copy over plik, keeps the previous file as plik + "_backup", then
		/// makes a fresh working copy and reopens it. On failure an error window is shown, the
		/// connection is reopened only if plik still exists, and isModified stays as it was.
		/// </summary>
		public void Save(FileLocationType fileLocationType)
		{
			Cursor.Current = Cursors.WaitCursor;
			// Pending undo points are committed before VACUUM, which SQLite does not run inside an
			// open transaction. The connection must then be closed and pooled handles cleared
			// before the file can be moved.
			if (_Connection?.State == ConnectionState.Open)
			{
				saveObject?.CommitAll();
				Defragmentacja();
				_Connection.Close();
				SQLiteConnection.ClearAllPools();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				Application.DoEvents();
			}
			try
			{
				if (File.Exists(plik))
				{
					// File.Replace moves the working copy onto plik, so the source is gone
					// afterwards and is copied back from the saved file.
					File.Replace(PlikKopi, plik, plik + "_backup", true);
					File.Copy(plik, PlikKopi);
				}
				else
				{
					// With no original on disk, the working copy is copied to it and stays in
					// place.
					File.Copy(PlikKopi, plik, true);
				}
				// A failing remote save also lands in the catch below, so the protocol stays
				// marked as modified.
				Program.mainForm.SaveOnRemote(fileLocationType);
			}
			catch (Exception ex)
			{
				Logger.ShowErrorWindow(Program.Lang.ReadString("Other", "SaveError", "SaveError") + ex.Message);
				Logger.WriteError("Save:" + ex.Message);
				if (File.Exists(plik))
				{
					_Connection.Open();
				}
				Cursor.Current = Cursors.Default;
				return;
			}
			isModified = false;
			// The connection string still names the working copy, so editing goes on in the fresh
			// copy.
			_Connection.Open();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Saves under a new name: "report" becomes "report.pe6", and the same name as plik falls
		/// back to Save. The old file is left as it was last saved, and nothing happens unless the
		/// connection is open.
		/// </summary>
		public void SaveAs(string newFile, FileLocationType fileLocationType)
		{
			if (!newFile.EndsWith(".pe6"))
			{
				newFile += ".pe6";
			}
			if (newFile == plik)
			{
				Save(fileLocationType);
				return;
			}
			if (Conneciton?.State == ConnectionState.Open)
			{
				saveObject?.CommitAll();
				Defragmentacja();
				Conneciton.Close();
				SQLiteConnection.ClearAllPools();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				// The working copy becomes the new file and is then removed, and a new working
				// copy of the new file is made below.
				if (File.Exists(PlikKopi))
				{
					File.Copy(PlikKopi, newFile, overwrite: true);
					File.Delete(PlikKopi);
				}
				plik = newFile;
				Program.bazaDanych.AddFileToRecentOpenFilesList(plik, fileLocationType, null);
				File.Copy(plik, PlikKopi, overwrite: true);
				// The existing connection object is pointed at the new working copy and reopened,
				// so the parts keep working with it.
				Conneciton.ConnectionString = generateConnectionString(PlikKopi);
				Conneciton.Open();
				isModified = false;
			}
		}

		/// <summary>
		/// Acts only on an open connection. The parts and the undo engine go first, then the
		/// connection. With saveChange, the file is compacted and the working copy replaces plik.
		/// Without it, the recent-files entry is updated. Either way the working copy is deleted at
		/// the end, so unsaved edits are dropped.
		/// </summary>
		public void Close(bool saveChange = false)
		{
			if (_Connection?.State == ConnectionState.Open)
			{
				ustawienia = null;
				Zasoby = null;
				if (AktyPrawne != null)
				{
					AktyPrawne.Dispose();
					AktyPrawne = null;
				}
				if (saveObject != null)
				{
					// Passes saveChange on, so the pending undo work is kept or thrown away to
					// match the close.
					if (saveChange)
					{
						saveObject.Close(saveChange: true);
					}
					else
					{
						saveObject.Close(saveChange: false);
					}
					saveObject = null;
				}
				if (saveChange)
				{
					Defragmentacja();
				}
				if (_Connection != null)
				{
					_Connection.Close();
					_Connection.Dispose();
					_Connection = null;
					SQLiteConnection.ClearAllPools();
					GC.Collect();
					GC.WaitForPendingFinalizers();
					Application.DoEvents();
					Thread.Sleep(500);
					Application.DoEvents();
				}
				if (saveChange)
				{
					if (File.Exists(PlikKopi))
					{
						// GetTempFileName creates an empty file, which the copy overwrites with
						// the current plik as a fallback.
						string path = Path.GetTempFileName();
						File.Copy(plik, path, overwrite: true);
						try
						{
							Application.DoEvents();
							Thread.Sleep(500);
							SQLiteConnection.ClearAllPools();
							GC.Collect();
							GC.WaitForPendingFinalizers();
							Application.DoEvents();
							Thread.Sleep(500);
							Application.DoEvents();
							try
							{
								// A failure here is shown, logged and rethrown to the outer catch,
								// which puts the saved original back over plik.
								File.Replace(PlikKopi, plik, plik + "_backup", true);
								if (File.Exists(PlikKopi))
								{
									File.Delete(PlikKopi);
								}
							}
							catch (Exception ex2)
							{
								MyKryptonMessageBox.Show(ex2.Message);
								Logger.WriteError("CLOSE REPLACE AND DELETE:" + ex2.Message);
								throw ex2;
							}
						}
						catch (Exception ex3)
						{
							Logger.WriteError("Close:" + ex3.Message);
							File.Copy(path, plik, overwrite: true);
						}
						// The remote upload runs even when the replace failed and the old file was
						// put back. A failed upload is shown, and the close goes on.
						try
						{
							// The remote upload runs even when the replace failed and the old file
							// was put back. A failed upload is shown, and the close goes on.
							Program.mainForm.SaveOnRemote(Program.fileLocationType);
						}
						catch (Exception ex5)
						{
							Logger.ShowErrorWindow(Program.Lang.ReadString("Other", "SaveError", "SaveError") + ex5.Message);
						}
						if (File.Exists(path))
						{
							File.Delete(path);
						}
					}
				}
				else if (Program.bazaDanych != null && Program.protokol != null)
				{
					// The entry is matched against the path of Program.protokol and gets the
					// number held in MainFormClass.loadedProtocolNumber.
					LastOpenFile lastOpenFile = Program.bazaDanych.LastOpenedLocalFiles.Find((LastOpenFile x) => x.Path == Program.protokol.plik);
					if (lastOpenFile != null)
					{
						lastOpenFile.ProtocolNumber = MainFormClass.loadedProtocolNumber;
					}
					Program.bazaDanych.SaveRecentOpenFilesList();
				}
				try
				{
					// Without saveChange this drops the working copy and every change in it. After
					// a successful replace the copy is usually gone already.
					if (File.Exists(PlikKopi))
					{
						File.Delete(PlikKopi);
					}
				}
				catch (Exception ex4)
				{
					Logger.WriteError("DELETE COPY PROTOCOL FILE: " + ex4.Message);
				}
				GC.Collect();
			}
		}

		public void PrepareProtocolWithEmptyResults()
		{
			TableAndProtocolElements.CreateNewFromOld();
		}

		/// <summary>
		/// Opens plik itself, not a working copy, when no connection exists. It gives OK only for
		/// exactly one integrity_check row reading "ok" in any case. A damaged file lists its
		/// problems in several rows, which gives IntegrityDamage. On success the connection is
		/// closed and set to null. Any exception gives OpenError.
		/// </summary>
		internal OpenResult CheckIntegrity()
		{
			OpenResult result;
			try
			{
				if (_Connection == null)
				{
					_Connection = new SQLiteConnection(generateConnectionString(plik), true);
				}
				_Connection.Open();
				SQLiteCommand sQLiteCommand = new SQLiteCommand();
				sQLiteCommand.CommandText = "PRAGMA integrity_check;";
				DataTable dataTable = new DataTable();
				if (Execute(sQLiteCommand, dataTable))
				{
					if (dataTable.Rows.Count == 1)
					{
						if (dataTable.Columns.Contains("integrity_check"))
						{
							result = ((!string.Equals(dataTable.Rows[0]["integrity_check"].ToString(), "ok", StringComparison.OrdinalIgnoreCase)) ? OpenResult.IntegrityDamage : OpenResult.OK);
						}
						else
						{
							result = OpenResult.IntegrityDamage;
						}
					}
					else
					{
						result = OpenResult.IntegrityDamage;
					}
				}
				else
				{
					result = OpenResult.IntegrityDamage;
				}
				sQLiteCommand.Dispose();
				dataTable.Dispose();
				_Connection.Close();
				_Connection.Dispose();
				_Connection = null;
				SQLiteConnection.ClearAllPools();
				Application.DoEvents();
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
			catch (Exception ex)
			{
				Logger.WriteError("CheckIntegrity: " + ex.Message);
				result = OpenResult.OpenError;
			}
			return result;
		}

		/// <summary>
		/// Puts "_fixed" before the extension, so "C:\d\a.pe6" gives "C:\d\a_fixed.pe6". A null or
		/// empty file name gives null.
		/// </summary>
		internal string IntegrityFileName()
		{
			if (string.IsNullOrEmpty(FileName))
			{
				return null;
			}
			return Path.GetDirectoryName(FileName) + "\\" + Path.GetFileNameWithoutExtension(FileName) + "_fixed" + Path.GetExtension(FileName);
		}

		/// <summary>
		/// Rebuilds each table of plik into the "_fixed" file and returns that path, or null if
		/// anything throws. Only column names, types, NOT NULL and a pk value of "1" carry over.
		/// Rows are read from the source through Execute and written to the new file.
		/// </summary>
		internal string IntegrityRepait()
		{
			string result = null;
			SQLiteConnection sQLiteConnection = null;
			try
			{
				if (_Connection == null)
				{
					_Connection = new SQLiteConnection(generateConnectionString(plik), true);
				}
				_Connection.Open();
				result = IntegrityFileName();
				if (File.Exists(result))
				{
					File.Delete(result);
				}
				sQLiteConnection = new SQLiteConnection
				{
					ConnectionString = generateConnectionString(result),
					ParseViaFramework = true
				};
				sQLiteConnection.Open();
				SQLiteCommand sQLiteCommand = new SQLiteCommand();
				sQLiteCommand.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table'";
				DataTable dataTable = new DataTable();
				Execute(sQLiteCommand, dataTable);
				// sqlite_master lists only tables here, since the query filters on type = 'table'.
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text = "CREATE TABLE `" + dataTable.Rows[i]["name"].ToString() + "`(";
					sQLiteCommand = new SQLiteCommand();
					sQLiteCommand.CommandText = "PRAGMA table_info('" + dataTable.Rows[i]["name"].ToString() + "');";
					DataTable dataTable2 = new DataTable();
					Execute(sQLiteCommand, dataTable2);
					for (int j = 0; j < dataTable2.Rows.Count; j++)
					{
						string text2 = dataTable2.Rows[j]["name"].ToString() + " " + dataTable2.Rows[j]["type"].ToString();
						if (dataTable2.Rows[j]["notnull"].ToString() == "1")
						{
							text2 += " NOT NULL";
						}
						if (dataTable2.Rows[j]["pk"].ToString() == "1")
						{
							text2 += " PRIMARY KEY";
						}
						text = text + text2 + ",";
					}
					dataTable2.Clear();
					dataTable2.Dispose();
					dataTable2 = null;
					text = text.TrimEnd(',');
					text += ")";
					sQLiteCommand = new SQLiteCommand();
					sQLiteCommand.CommandText = text;
					sQLiteCommand.Connection = sQLiteConnection;
					// A CREATE that does not give a count above -1 throws, and the whole repair
					// returns null.
					if (sQLiteCommand.ExecuteNonQuery() > -1)
					{
						sQLiteCommand = new SQLiteCommand();
						sQLiteCommand.CommandText = "SELECT * FROM `" + dataTable.Rows[i]["name"].ToString() + "`;";
						DataTable dataTable3 = new DataTable();
						// A table whose rows cannot be read is left empty in the new file, and the
						// copy moves on to the next table.
						if (!Execute(sQLiteCommand, dataTable3))
						{
							continue;
						}
						// The rows of one table are written inside one transaction on the new
						// connection and committed after the loop.
						SQLiteTransaction sQLiteTransaction = sQLiteConnection.BeginTransaction();
						string text3 = "INSERT INTO `" + dataTable.Rows[i]["name"].ToString() + "`(";
						for (int k = 0; k < dataTable3.Columns.Count; k++)
						{
							text3 = text3 + dataTable3.Columns[k].ColumnName + ",";
						}
						text3 = text3.TrimEnd(',');
						text3 += ") VALUES (";
						for (int l = 0; l < dataTable3.Columns.Count; l++)
						{
							text3 = text3 + "@" + dataTable3.Columns[l].ColumnName + ",";
						}
						text3 = text3.TrimEnd(',');
						text3 += ");";
						for (int m = 0; m < dataTable3.Rows.Count; m++)
						{
							try
							{
								sQLiteCommand = new SQLiteCommand();
								sQLiteCommand.CommandText = text3;
								sQLiteCommand.Parameters.Clear();
								for (int n = 0; n < dataTable3.Columns.Count; n++)
								{
									// Every value is bound as it was read, so blobs stay blobs
									// and nulls stay null.
									sQLiteCommand.Parameters.AddWithValue("@" + dataTable3.Columns[n].ColumnName, dataTable3.Rows[m][n]);
								}
								sQLiteCommand.Connection = sQLiteConnection;
								// A row that changes other than one row stops this table's copy. A
								// row that throws is skipped and the copy goes on.
								if (sQLiteCommand.ExecuteNonQuery() != 1)
								{
									break;
								}
							}
							catch (Exception)
							{
							}
						}
						sQLiteTransaction.Commit();
						sQLiteTransaction.Dispose();
						dataTable3.Clear();
						dataTable3.Dispose();
						sQLiteCommand.Parameters.Clear();
						continue;
					}
					throw new Exception();
				}
				dataTable.Clear();
				dataTable.Dispose();
				dataTable = null;
			}
			catch (Exception)
			{
				result = null;
			}
			finally
			{
				// Both connections are closed whatever happened, and _Connection ends as null, so
				// a later Open starts fresh.
				if (_Connection != null)
				{
					_Connection.Close();
					_Connection.Dispose();
					_Connection = null;
				}
				if (sQLiteConnection != null)
				{
					sQLiteConnection.Close();
					sQLiteConnection.Dispose();
				}
				SQLiteConnection.ClearAllPools();
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
			return result;
		}

		/// <summary>
		/// Wraps the statement in its own undo point and commits at once. On failure it rolls back
		/// the last undo point and returns false.
		/// </summary>
		internal bool CreateTable(SQLiteCommand cmd, string transactionName)
		{
			try
			{
				cmd.Connection = _Connection;
				saveObject?.CreateNewUndoPoint(transactionName);
				cmd.ExecuteNonQuery();
				saveObject?.CommitAll();
				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteError("CreateTable-sql=" + cmd.CommandText + " :" + ex.Message);
				saveObject?.UndoLast();
				return false;
			}
		}

		/// <summary>
		/// Makes an undo point only when a label is given, and returns the scalar result through
		/// odp. On failure the last undo point is rolled back, which is the one made here when a
		/// label was given.
		/// </summary>
		internal bool WykonajPolecenie(SQLiteCommand cmd, string transacrionLabel, out object odp)
		{
			try
			{
				cmd.Connection = _Connection;
				if (saveObject != null && !string.IsNullOrEmpty(transacrionLabel))
				{
					saveObject.CreateNewUndoPoint(transacrionLabel);
				}
				odp = cmd.ExecuteScalar();
				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message);
				saveObject?.UndoLast();
				odp = null;
				return false;
			}
		}

		internal bool WykonajPolecenie(SQLiteCommand cmd, string transacrionLabel)
		{
			return WykonajPolecenie(cmd, transacrionLabel, out var _);
		}

		internal object ExecuteScalar(SQLiteCommand cmd)
		{
			return ExecuteScalar(cmd, runAsTry: false);
		}

		/// <summary>
		/// runAsTry only silences the log. A failed query and a query with no rows both give null.
		/// </summary>
		internal object ExecuteScalar(SQLiteCommand cmd, bool runAsTry)
		{
			try
			{
				cmd.Connection = _Connection;
				return cmd.ExecuteScalar();
			}
			catch (Exception ex)
			{
				if (!runAsTry)
				{
					Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message);
				}
				return null;
			}
		}

		/// <summary>
		/// Gives only success or failure; the affected row count is dropped.
		/// </summary>
		internal bool ExecuteNonQuery(SQLiteCommand cmd)
		{
			try
			{
				cmd.Connection = _Connection;
				cmd.ExecuteNonQuery();
				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteError("ExecuteNonQuery=" + cmd.CommandText + " :" + ex.Message);
				return false;
			}
		}

		internal bool Execute(SQLiteCommand cmd)
		{
			return Execute(cmd, null, null);
		}

		internal bool Execute(SQLiteCommand cmd, string undoText)
		{
			return Execute(cmd, null, undoText);
		}

		internal bool Execute(SQLiteCommand cmd, DataTable tabela)
		{
			return Execute(cmd, tabela, null);
		}

		/// <summary>
		/// With a table, the results are filled into it; without one, the statement is run as a
		/// non-query. A failure is only logged, and no undo point is rolled back here.
		/// </summary>
		internal bool Execute(SQLiteCommand cmd, DataTable tabela, string undoText)
		{
			try
			{
				SQLiteDataAdapter sQLiteDataAdapter = null;
				cmd.Connection = _Connection;
				if (saveObject != null && !string.IsNullOrEmpty(undoText))
				{
					saveObject.CreateNewUndoPoint(undoText);
				}
				if (tabela == null)
				{
					cmd.ExecuteNonQuery();
				}
				else
				{
					sQLiteDataAdapter = new SQLiteDataAdapter(cmd);
					sQLiteDataAdapter.Fill(tabela);
				}
				if (sQLiteDataAdapter != null)
				{
					sQLiteDataAdapter.Dispose();
					sQLiteDataAdapter = null;
				}
				cmd = null;
				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// The caller owns the reader and must close it. A failed query gives null.
		/// </summary>
		internal SQLiteDataReader ExecuteDataReader(SQLiteCommand cmd)
		{
			try
			{
				cmd.Connection = _Connection;
				return cmd.ExecuteReader();
			}
			catch (Exception ex)
			{
				Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Keeps one row per key by deleting the old row and then inserting the new one, with no
		/// transaction between them. If the insert fails, the old value is already gone and false
		/// is returned. An empty key changes nothing and gives false.
		/// </summary>
		public bool SettingShortStringZapisz(string key, string value)
		{
			bool result = false;
			try
			{
				if (!string.IsNullOrEmpty(key))
				{
					SQLiteCommand sQLiteCommand = new SQLiteCommand
					{
						Connection = _Connection,
						CommandText = "DELETE FROM `SettingShortString`  WHERE `SET_Key`=@SET_Key",
						Parameters =
						{
							{
								"@SET_Key",
								DbType.String,
								255
							}
						}
					};
					sQLiteCommand.Parameters["@SET_Key"].Value = key;
					sQLiteCommand.ExecuteNonQuery();
					sQLiteCommand.Parameters.Clear();
					sQLiteCommand.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
					sQLiteCommand.Parameters.Add("@SET_Key", DbType.String, 255);
					sQLiteCommand.Parameters["@SET_Key"].Value = key;
					sQLiteCommand.Parameters.Add("@SET_Value", DbType.String, 255);
					sQLiteCommand.Parameters["@SET_Value"].Value = value;
					sQLiteCommand.ExecuteNonQuery();
					sQLiteCommand.Dispose();
					result = true;
					isModified = true;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteError("ZapiszSettingShortString(key:[" + key + "],value:[" + value + "]): " + ex.Message);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Same delete-then-insert as the string version, with the stream's buffer stored as a
		/// binary value.
		/// </summary>
		public bool SettingShortStringZapisz(string key, MemoryStream strumien)
		{
			bool result = false;
			try
			{
				if (!string.IsNullOrEmpty(key))
				{
					byte[] buffer = strumien.GetBuffer();
					SQLiteCommand sQLiteCommand = new SQLiteCommand
					{
						Connection = _Connection,
						CommandText = "DELETE FROM `SettingShortString`  WHERE `SET_Key`=@SET_Key",
						Parameters =
						{
							{
								"@SET_Key",
								DbType.String,
								255
							}
						}
					};
					sQLiteCommand.Parameters["@SET_Key"].Value = key;
					sQLiteCommand.ExecuteNonQuery();
					sQLiteCommand.Parameters.Clear();
					sQLiteCommand.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
					sQLiteCommand.Parameters.Add("@SET_Key", DbType.String, 255);
					sQLiteCommand.Parameters["@SET_Key"].Value = key;
					sQLiteCommand.Parameters.Add("@SET_Value", DbType.Binary, buffer.Length);
					sQLiteCommand.Parameters["@SET_Value"].Value = buffer;
					sQLiteCommand.ExecuteNonQuery();
					sQLiteCommand.Dispose();
					result = true;
					isModified = true;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteError("ZapiszSettingLongString(key:[" + key + "],value.length:" + strumien.Length + "): " + ex.Message);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Opens a closed connection first. A missing key, an empty key or an error gives
		/// defaultValue. A row holding NULL gives an empty string, because DBNull.ToString()
		/// returns "".
		/// </summary>
		public string SettingShortStringGet(string key, string defaultValue)
		{
			string result = defaultValue;
			try
			{
				if (!string.IsNullOrEmpty(key))
				{
					SQLiteCommand sQLiteCommand = new SQLiteCommand();
					sQLiteCommand.Connection = _Connection;
					if (sQLiteCommand.Connection?.State == ConnectionState.Closed)
					{
						sQLiteCommand.Connection.Open();
					}
					sQLiteCommand.CommandText = "SELECT `SET_Value` FROM `SettingShortString` WHERE `SET_Key`=@SET_Key";
					sQLiteCommand.Parameters.Add("@SET_Key", DbType.String, 255);
					sQLiteCommand.Parameters["@SET_Key"].Value = key;
					object obj = sQLiteCommand.ExecuteScalar();
					sQLiteCommand.Dispose();
					if (obj != null)
					{
						result = obj.ToString();
						return result;
					}
					return result;
				}
				return result;
			}
			catch (Exception ex)
			{
				Logger.WriteError("GetSettingShortString(Key:[" + key + "]):" + ex.Message);
				result = defaultValue;
			}
			return result;
		}

		/// <summary>
		/// Reads the OSO_Uprawnienia value of the first OSOBY row with that id, which is passed as
		/// a string. A missing row or a value that is not a byte array gives null. There is no
		/// catch here, so database errors reach the caller.
		/// </summary>
		public byte[] GetPermissionImageById(long id)
		{
			byte[] result = null;
			string cmdText = "SELECT OSO_Uprawnienia FROM OSOBY WHERE OSOk_1_ID = @id";
			using (SQLiteCommand sQLiteCommand = new SQLiteCommand(cmdText, _Connection))
			{
				sQLiteCommand.Parameters.AddWithValue("@id", id.ToString());
				SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader();
				if (sQLiteDataReader != null && sQLiteDataReader.Read() && sQLiteDataReader["OSO_Uprawnienia"] is byte[])
				{
					result = (byte[])sQLiteDataReader["OSO_Uprawnienia"];
				}
			}
			return result;
		}

		/// <summary>
		/// "12" gives 12. A missing key, an empty value or text such as "abc" gives defaultValue.
		/// </summary>
		public int SettingShortStringGet(string key, int defaultValue)
		{
			string text = SettingShortStringGet(key, null);
			if (text == null)
			{
				return defaultValue;
			}
			if (!int.TryParse(text, out var result))
			{
				result = defaultValue;
			}
			return result;
		}

		/// <summary>
		/// bool.TryParse accepts "True" or "false" in any case, while "1" or "yes" gives
		/// defaultValue.
		/// </summary>
		public bool SettingShortStringGet(string key, bool defaultValue)
		{
			string text = SettingShortStringGet(key, null);
			if (text == null)
			{
				return defaultValue;
			}
			if (!bool.TryParse(text, out var result))
			{
				result = defaultValue;
			}
			return result;
		}

		/// <summary>
		/// Parsed with the current culture, so the stored decimal separator must match it or the
		/// result may differ or fall back to defaultValue.
		/// </summary>
		public double SettingShortStringGet(string key, double defaultValue)
		{
			string text = SettingShortStringGet(key, null);
			if (text == null)
			{
				return defaultValue;
			}
			if (!double.TryParse(text, out var result))
			{
				result = defaultValue;
			}
			return result;
		}

		/// <summary>
		/// With like, the key is a LIKE pattern whose wildcards come from the caller. The result is
		/// true when the count is above 0. An empty key or an error gives false.
		/// </summary>
		public bool SettingShortStringExistKey(string key, bool like)
		{
			bool result = false;
			try
			{
				if (!string.IsNullOrEmpty(key))
				{
					SQLiteCommand sQLiteCommand = new SQLiteCommand();
					sQLiteCommand.Connection = _Connection;
					if (sQLiteCommand.Connection.State == ConnectionState.Closed)
					{
						sQLiteCommand.Connection.Open();
					}
					sQLiteCommand.CommandText = "SELECT COUNT(*) FROM `SettingShortString`  WHERE ";
					if (like)
					{
						sQLiteCommand.CommandText += "`SET_Key` LIKE @SET_Key";
					}
					else
					{
						sQLiteCommand.CommandText += "`SET_Key`=@SET_Key";
					}
					sQLiteCommand.Parameters.Add("@SET_Key", DbType.String, 255);
					sQLiteCommand.Parameters["@SET_Key"].Value = key;
					object obj = sQLiteCommand.ExecuteScalar();
					sQLiteCommand.Dispose();
					if (obj != null && int.TryParse(obj.ToString(), out var result2) && result2 > 0)
					{
						return true;
					}
					return result;
				}
				return result;
			}
			catch (Exception ex)
			{
				Logger.WriteError("ExistKeySettingShort(key:[" + key + "],like:" + like + "): " + ex.Message);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns true once the delete runs, even when no row matched, and marks the protocol as
		/// modified.
		/// </summary>
		public bool SettingStringDelete(string key, bool like)
		{
			bool result = false;
			try
			{
				if (!string.IsNullOrEmpty(key))
				{
					SQLiteCommand sQLiteCommand = new SQLiteCommand();
					sQLiteCommand.Connection = _Connection;
					sQLiteCommand.CommandText = "DELETE FROM `SettingShortString` WHERE ";
					if (like)
					{
						sQLiteCommand.CommandText += "`SET_Key` LIKE @SET_Key";
						sQLiteCommand.Parameters.Add("@SET_Key", DbType.String, key.Length);
						sQLiteCommand.Parameters["@SET_Key"].Value = key;
					}
					else
					{
						sQLiteCommand.CommandText += "`SET_Key`=@SET_Key";
						sQLiteCommand.Parameters.Add("@SET_Key", DbType.String, 255);
						sQLiteCommand.Parameters["@SET_Key"].Value = key;
					}
					sQLiteCommand.ExecuteNonQuery();
					sQLiteCommand.Dispose();
					result = true;
					isModified = true;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteError("ZapiszSettingShortString(key:[" + key + "],like:[" + like + "]): " + ex.Message);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns matching keys with the pattern text removed. For example, key "Col_%" finds
		/// "Col_A", which is stored as "A". A duplicate key after stripping, or a NULL value,
		/// throws inside the loop, so the error is logged and the dictionary returned holds only
		/// the rows read so far. An empty key gives an empty dictionary.
		/// </summary>
		public Dictionary<string, string> LoadToDictionaryWithKeySettingShort(string key, bool like)
		{
			SQLiteCommand sQLiteCommand = null;
			SQLiteDataReader sQLiteDataReader = null;
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			try
			{
				if (!string.IsNullOrEmpty(key))
				{
					sQLiteCommand = new SQLiteCommand();
					sQLiteCommand.Connection = _Connection;
					if (sQLiteCommand.Connection.State == ConnectionState.Closed)
					{
						sQLiteCommand.Connection.Open();
					}
					sQLiteCommand.CommandText = "SELECT `SET_Key`,`SET_Value` FROM `SettingShortString`  WHERE ";
					if (like)
					{
						sQLiteCommand.CommandText += "`SET_Key` LIKE @SET_Key";
					}
					else
					{
						sQLiteCommand.CommandText += "`SET_Key`=@SET_Key";
					}
					sQLiteCommand.Parameters.Add("@SET_Key", DbType.String, 255);
					sQLiteCommand.Parameters["@SET_Key"].Value = key;
					sQLiteDataReader = sQLiteCommand.ExecuteReader();
					// Only "%" is removed from the pattern before stripping, so a "_" wildcard
					// stays part of the stripped text.
					key = key.Replace("%", null);
					while (sQLiteDataReader.Read())
					{
						dictionary.Add(sQLiteDataReader.GetString(0).Replace(key, null), sQLiteDataReader.GetString(1));
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteError("ExistKeySettingShort(key:[" + key + "],like:" + like + "): " + ex.Message);
			}
			if (sQLiteDataReader != null)
			{
				sQLiteDataReader.Close();
				sQLiteDataReader.Dispose();
			}
			sQLiteCommand?.Dispose();
			return dictionary;
		}

		/// <summary>
		/// Reduces text to ASCII letters and digits, with "DEFAULT_CLIENT" used when nothing is
		/// left. A non-ASCII letter becomes "?" in the ASCII step and is then removed, so "Plac
		/// 5/ą" gives "Plac5". A null input throws.
		/// </summary>
		public string ReplaceSpecialCharacters(string tekst)
		{
			string text = tekst.Normalize(NormalizationForm.FormC);
			StringBuilder stringBuilder = new StringBuilder();
			foreach (char c in text)
			{
				UnicodeCategory unicodeCategory = CharUnicodeInfo.GetUnicodeCategory(c);
				if (unicodeCategory != UnicodeCategory.NonSpacingMark)
				{
					stringBuilder.Append(c);
				}
			}
			string text2 = stringBuilder.ToString().Normalize(NormalizationForm.FormC);
			byte[] bytes = Encoding.ASCII.GetBytes(text2);
			string @string = Encoding.UTF8.GetString(bytes);
			text2 = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars()) + " ";
			foreach (char c2 in text2)
			{
				@string = @string.Replace(c2.ToString(), "");
			}
			@string = Regex.Replace(@string, "[^a-zA-Z0-9]", "");
			if (string.IsNullOrEmpty(@string))
			{
				@string = "DEFAULT_CLIENT";
			}
			return @string;
		}

		internal Reader5.SendStructure.Klient GetklientStructure(MeterModel meterModel)
		{
			string[] array = mainInformationData.Obiekt.Split('\n');
			string nazwa = "";
			string nazwaKrotka = "";
			string adres = "";
			string miejscowosc = "";
			string uwagi = "";
			if (array.Length != 0)
			{
				nazwa = array[0];
			}
			if (array.Length > 1)
			{
				adres = array[1];
			}
			if (array.Length > 2)
			{
				miejscowosc = array[2];
			}
			if (array.Length > 3)
			{
				uwagi = array[3];
			}
			shoComunicat540 = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.compatibleWithMPI540, false);
			shoComunicat540PV = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.compatibleWithMPI540PV, false);
			shoComunicat = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.compatibleWithMPI530, false);
			return new Reader5.SendStructure.Klient("", nazwa, nazwaKrotka, adres, miejscowosc, uwagi)
			{
				elementy = generateKlientChildren(null, meterModel)
			};
		}

		/// <summary>
		/// Walks Program.protokol's tree from key 0 down. For MPI530, MPI540 and MPI540PV, children
		/// below a parent whose Level is above 3 are dropped with a one-time warning naming that
		/// parent's path. Other models have no depth limit.
		/// </summary>
		private List<Reader5.SendStructure.StructureElement> generateKlientChildren(Reader5.SendStructure.StructureElement parent, MeterModel meterModel)
		{
			List<Reader5.SendStructure.StructureElement> list = new List<Reader5.SendStructure.StructureElement>();
			if (parent?.Level > 3)
			{
				switch (meterModel)
				{
				case MeterModel.MPI530:
					if (shoComunicat)
					{
						MyKryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "compatibleMPI530ErrorTreeStructureLevel", "compatibleMPI530ErrorTreeStructureLevel").Replace("%1%", parent.Path), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						shoComunicat = false;
					}
					return list;
				case MeterModel.MPI540:
					if (shoComunicat540)
					{
						MyKryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "compatibleMPI540ErrorTreeStructureLevel", "compatibleMPI540ErrorTreeStructureLevel").Replace("%1%", parent.Path), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						shoComunicat540 = false;
					}
					return list;
				case MeterModel.MPI540PV:
					if (shoComunicat540PV)
					{
						MyKryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "compatibleMPI540PVErrorTreeStructureLevel", "compatibleMPI540ErrorTreeStructureLevel").Replace("%1%", parent.Path), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						shoComunicat540PV = false;
					}
					return list;
				}
			}
			// A null parent or a key that is not a number starts from node key 0, the root.
			if (parent == null || !int.TryParse(parent.Key, out var nodeKey))
			{
				nodeKey = 0;
			}
			TreeNode[] nodsChildFor = Program.protokol.ObiectTree.GetNodsChildFor(nodeKey);
			for (int i = 0; i < nodsChildFor.Length; i++)
			{
				// Each child node's Tag must be a TreeObject, since its name and shortName are
				// read without a check.
				ProtocolClassTree.TreeObject treeObject = nodsChildFor[i].Tag as ProtocolClassTree.TreeObject;
				Reader5.SendStructure.StructureElement structureElement = new Reader5.SendStructure.StructureElement(parent, nodsChildFor[i].Name, nodsChildFor[i].Text, treeObject.name, treeObject.shortName);
				list.Add(structureElement);
				structureElement.children = generateKlientChildren(structureElement, meterModel);
			}
			return list;
		}

		/// <summary>
		/// Lists the TAB_Name of each row for the object in each existing table, with rows whose
		/// TAB_RowTyp is 2 prefixed by "T:". A key that is not a number gives an empty list.
		/// TAB_RowTyp must hold an integer, because it is cast to long.
		/// </summary>
		internal List<string> GetAllTestPoinfOfObiect(string key)
		{
			List<string> list = new List<string>();
			if (long.TryParse(key, out var result))
			{
				foreach (TableAndElements item in TableAndProtocolElements.TableList())
				{
					if (!TableAndProtocolElements.TableExists(item))
					{
						continue;
					}
					DataTable dataTable = TableAndProtocolElements.LoadFullTableForSendStrucutre(item, result);
					if (dataTable.Rows.Count <= 0)
					{
						continue;
					}
					for (int i = 0; i < dataTable.Rows.Count; i++)
					{
						if ((long)dataTable.Rows[i]["TAB_RowTyp"] == 2)
						{
							list.Add("T:" + dataTable.Rows[i]["TAB_Name"].ToString());
						}
						else
						{
							list.Add(dataTable.Rows[i]["TAB_Name"].ToString());
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Like GetAllTestPoinfOfObiect, but rows whose TAB_RowTyp is 2 are left out, and each
		/// other row is returned with its symbol and name.
		/// </summary>
		internal List<MPI540TestPoint> GetAllTestPoinfOfObiectMPI540(string key)
		{
			List<MPI540TestPoint> list = new List<MPI540TestPoint>();
			if (!long.TryParse(key, out var result))
			{
				return list;
			}
			foreach (TableAndElements item in TableAndProtocolElements.TableList())
			{
				if (!TableAndProtocolElements.TableExists(item))
				{
					continue;
				}
				DataTable dataTable = TableAndProtocolElements.LoadFullTableForSendStrucutre(item, result);
				if (dataTable.Rows.Count <= 0)
				{
					continue;
				}
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					if ((long)dataTable.Rows[i]["TAB_RowTyp"] != 2)
					{
						MPI540TestPoint item2 = new MPI540TestPoint
						{
							symbol = dataTable.Rows[i]["TAB_Symbol"].ToString(),
							name = dataTable.Rows[i]["TAB_Name"].ToString()
						};
						list.Add(item2);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Closes without saving, which drops the working copy's edits. Then it closes any
		/// connection that Close skipped because it was not open.
		/// </summary>
		public void Dispose()
		{
			Close(saveChange: false);
			if (_Connection != null)
			{
				_Connection.Close();
				_Connection.Dispose();
				_Connection = null;
			}
			SQLiteConnection.ClearAllPools();
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
