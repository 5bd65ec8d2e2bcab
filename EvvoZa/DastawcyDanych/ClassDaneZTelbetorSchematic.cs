/*
 * Connects the schematic import window to the rest of the program. LoadFile turns a schematic file
 * into a DataTable through Schematic2Import. Show and Hide manage one window that is created on
 * first use. The window's events go to private handlers. Each handler forwards to a callback the
 * caller installs through a write-only property, and drops the event when no callback is set or
 * the event carries no rows. The target-column table and the send-permission callback may be set
 * before or after the window exists: the column setter passes the table to an open window, and the
 * permission setter calls UstawAktywnosciPrzyciskow on it. When the window is closed it is
 * disposed and the field cleared, so the next Show builds and wires a new one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EvvoZa.KontrolkiGlowne.importDanych;
using EvvoZa.Pomocnicze;

namespace EvvoZa.DastawcyDanych
{
    internal class ClassDaneZTelbetorSchematic
    {
        /// <summary>
        /// The single window instance. It is null before the first Show and again after the window
        /// has been closed.
        /// </summary>
        private frmImportFromSchematic okno = null;
        /// <summary>
        /// Stored here so that a window created later in Show gets the table even if the setter ran
        /// before the window existed.
        /// </summary>
        private DataTable _kolumnyDoceloweDlaValue = null;
        private frmImportFromSchematic.CzyMoznaWyslacDaneDelegat _funkcja_CzyMoznaWyslacDane = null;
        private frmImportFromSchematic.OnDodajPomiarEventHendler _funckja_DodajPomiarClick = null;
        private frmImportFromSchematic.OnDodajPomiarEventHendler _funckja_WstawPomiarClick = null;
        private frmImportFromSchematic.OnDodajPomiarEventHendler _funckja_NadpiszPomiarClick = null;
        private frmImportFromSchematic.OnCellCopyEventDelegate _funckja_KopiujKomorkeClick = null;

        internal ClassDaneZTelbetorSchematic() { }

        /// <summary>
        /// Returns the importer's Elements table. If reading fails, it shows an error box that
        /// points to the log file, logs the message and returns null, so callers must check for
        /// null.
        /// </summary>
        internal DataTable LoadFile(string file)
        {
            DataTable result = new DataTable();

            try
            {
                result = new Schematic2Import.Import(file).Elements;
            }
            catch (Exception ex)
            {
                MyKryptonMessageBox.Show(Program.mainForm,
                    Program.interfaceLang.ReadString("Other", "ErrorLoadFromSS", "ErrorLoadFromSS") + Logger.PathToLogFile,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Logger.WriteError("ClassDaneZTelbetorSchematic.LoadFile:\n" + ex.Message, true);
                return null;
            }

            return result;
        }

        internal void Show()
        {
            // Event handlers are attached only when the window is created, so reusing the window
            // in later calls never subscribes a handler twice.
            if (okno == null)
            {
                okno = new frmImportFromSchematic();
                okno.CzyMoznaWyslacDane += CzyMoznaWyslacDane;
                okno.DodajPomiarClick += DodajPomiarClick;
                okno.WstawPomiarClick += WstawPomiarClick;
                okno.NadpiszPomiarClick += NadpiszPomiarClick;
                okno.CellCopyClick += KopiujKomorkeClick;
                okno.Closed += oknoDanychClosed;
                // Passes in the table stored earlier, because a setter call made before this point
                // had no window to reach.
                okno.SetKolumnyDoceloweDlaValue(_kolumnyDoceloweDlaValue);
            }
            okno.TopLevel = true;
            okno.Show(Program.mainForm);
        }

        internal void Hide()
        {
            if (okno != null)
            {
                if (okno.Visible == true)
                {
                    okno.Hide();
                }
            }
        }

        /// <summary>
        /// Disposing the form and clearing the field makes the next Show create and wire a new
        /// window. The main form's schematic button is unchecked so it matches the closed window.
        /// </summary>
        private void oknoDanychClosed(object sender, EventArgs e)
        {
            okno.Dispose();
            okno = null;
            Program.mainForm.SetCheckedState("buttonSchematic", false);
        }

        /// <summary>
        /// Relies on the Closed handler to dispose the window and clear the field. With no window
        /// this does nothing.
        /// </summary>
        public void Dispose()
        {
            okno?.Close();
        }

        internal DataTable kolumnyDoceloweDlaValue
        {
            set
            {
                _kolumnyDoceloweDlaValue = value;
                if (okno != null)
                {
                    okno.SetKolumnyDoceloweDlaValue(_kolumnyDoceloweDlaValue);
                }
            }
        }

        /// <summary>
        /// The private handler reads the field each time it is called, so a new delegate takes
        /// effect at once. An open window is asked to recompute its button states because the
        /// answer may now differ.
        /// </summary>
        internal frmImportFromSchematic.CzyMoznaWyslacDaneDelegat funckcja_CzyMoznaWyslacDane
        {
            set
            {
                _funkcja_CzyMoznaWyslacDane = value;
                okno?.UstawAktywnosciPrzyciskow();
            }
        }

        /// <summary>
        /// With no callback installed, sending is always reported as not allowed.
        /// </summary>
        private bool CzyMoznaWyslacDane()
        {
            if (_funkcja_CzyMoznaWyslacDane == null)
            {
                return false;
            }
            return _funkcja_CzyMoznaWyslacDane();
        }

        internal frmImportFromSchematic.OnDodajPomiarEventHendler funckja_DodajPomiarClick
        {
            set
            {
                _funckja_DodajPomiarClick = value;
            }
        }

        /// <summary>
        /// Forwards only when a callback is installed and the event carries at least one row. An
        /// empty selection is dropped silently. The Insert, Overwrite and Copy handlers below
        /// follow the same rule.
        /// </summary>
        private void DodajPomiarClick(EventArgDaneZSS dane)
        {
            if (_funckja_DodajPomiarClick == null)
            {
                return;
            }
            if (dane.dane.Count <= 0)
            {
                return;
            }
            _funckja_DodajPomiarClick(dane);
        }

        internal frmImportFromSchematic.OnDodajPomiarEventHendler funckja_WstawPomiarClick
        {
            set
            {
                _funckja_WstawPomiarClick = value;
            }
        }

        private void WstawPomiarClick(EventArgDaneZSS dane)
        {
            if (_funckja_WstawPomiarClick == null)
            {
                return;
            }
            if (dane.dane.Count <= 0)
            {
                return;
            }
            _funckja_WstawPomiarClick(dane);
        }

        internal frmImportFromSchematic.OnDodajPomiarEventHendler funckja_NadpiszPomiarClick
        {
            set
            {
                _funckja_NadpiszPomiarClick = value;
            }
        }

        private void NadpiszPomiarClick(EventArgDaneZSS dane)
        {
            if (_funckja_NadpiszPomiarClick == null)
            {
                return;
            }
            if (dane.dane.Count <= 0)
            {
                return;
            }
            _funckja_NadpiszPomiarClick(dane);
        }

        internal frmImportFromSchematic.OnCellCopyEventDelegate funckja_KopiujKomorkeClick
        {
            set
            {
                _funckja_KopiujKomorkeClick = value;
            }
        }

        private void KopiujKomorkeClick(EventArgDaneZSS dane)
        {
            if (_funckja_KopiujKomorkeClick == null)
            {
                return;
            }
            if (dane.dane.Count <= 0)
            {
                return;
            }
            _funckja_KopiujKomorkeClick(dane);
        }

        /// <summary>
        /// Event payload: a target column name plus a list of rows, where each row maps Symbol,
        /// Punkt and Value to strings.
        /// </summary>
        internal class EventArgDaneZSS
        {
            internal enum EnumValueType
            {
                Symbol,
                Punkt,
                Value
            }

            internal string valueToColumn;

            /// <summary>
            /// Initialised when the object is created, so the Count checks in the handlers have a
            /// list to read unless a caller replaces it.
            /// </summary>
            internal List<Dictionary<EnumValueType, string>> dane = new List<Dictionary<EnumValueType, string>>();
        }
    }
}
