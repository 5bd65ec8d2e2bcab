/*
 * Hosts a meter-data reader window and relays what the user does in it to callbacks that the host
 * assigns through write-only properties. It also turns an imported measurement dump into protocol
 * content, driven by three kinds of BuildProtocol calls in a fixed order: one protocol event that
 * creates or confirms the protocol, then one tree event per node with parents before children,
 * then a null event that saves and reopens the protocol. Each tree node's rows go through
 * BuildProtocolFillTestPoint. That method either switches the currently open destination table,
 * adds title rows, maps rows through the open table's links, or dispatches each row by its
 * function name to the RCD merge path or the per-function table path. State shared between calls
 * includes the old-to-new node ID map, the progress box, a static row counter for UI pumping and
 * the small icon window that stands in for the reader window while it is minimized.
 */
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using Reader5;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne;
using EvvoZa.KontrolkiGlowne.badania;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.Pomocnicze;
using EvvoZa.resource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvvoZa.KontrolkiGlowne.zalaczniki;
using System.Text;

namespace EvvoZa.DastawcyDanych
{
    /// <summary>
    /// Implements IDisposable only to close the two windows it owns; their Closed handlers then
    /// dispose and null the fields, so a later Show builds fresh windows.
    /// </summary>
    class ClassDaneZMiernikaDostawca: IDisposable
    {
        /// <summary>
        /// Reader window, created lazily by Show and set back to null when it closes, which is why
        /// the callback setters reach it only through the null-conditional operator.
        /// </summary>
        private ReaderForm okno;
        /// <summary>
        /// Small icon window shown in place of okno while okno is minimized; created by
        /// showMinimizedForm and nulled again by FormIconClosed.
        /// </summary>
        private KryptonForm form;
        /// <summary>
        /// Progress box for an import, created on the first batch that has rows and reused for
        /// every later tree node; it stays open until BuildProtocol receives null or okno closes.
        /// </summary>
        private MyKryptonMessageBox waiter;
        /// <summary>
        /// Incremented once for every batch of rows that reaches the fill loop.
        /// </summary>
        private int lp = 0;
        /// <summary>
        /// Static, so the count is shared by all instances and carries over from one batch to the
        /// next; it is reset to 0 at the end of an import and when okno closes.
        /// </summary>
        private static int testsCounter = 0;
        /// <summary>
        /// With 300, the check before each row fires on the 301st, 601st, 901st row and so on,
        /// counted across batches because testsCounter is not reset between tree nodes.
        /// </summary>
        private const int doEventsAfterTests = 300;  // update Message after numbers of Tests (in main loop)
        /// <summary>
        /// Maps node IDs taken from the meter data, kept as strings, to the IDs that AddChild
        /// returned. It is recreated on every protocol event, so a tree event that arrives with no
        /// protocol event before it finds it null, and the resulting exception cancels that event.
        /// </summary>
        private Dictionary<string, long> oldIDnewID;

        #region Funkcje Callback

        /// <summary>
        /// Host-supplied check behind the window's CzyMoznaWyslacDane event.
        /// </summary>
        private Reader5.ReaderForm.CzyMoznaWyslacDaneDelegat _funkcja_CzyMoznaWyslacDane;
        /// <summary>
        /// Write-only; assigning makes an existing window re-query its send state at once, while
        /// before Show the assignment is only stored and the window reads it when it asks.
        /// </summary>
        internal Reader5.ReaderForm.CzyMoznaWyslacDaneDelegat funckcja_CzyMoznaWyslacDane
        {
            set
            {
                _funkcja_CzyMoznaWyslacDane = value;
                okno?.UpdateCanSendData();
            }
        }

        /// <summary>
        /// With no host callback the answer is false, so the window treats sending as not allowed
        /// until the host assigns one.
        /// </summary>
        private bool CzyMoznaWyslacDane()
        {
            if (_funkcja_CzyMoznaWyslacDane == null)
                return false;
            return (_funkcja_CzyMoznaWyslacDane());
        }

        /// <summary>
        /// Host-supplied phase check behind the window's CzyMoznaWyslacDaneFazowe event.
        /// </summary>
        private Reader5.ReaderForm.CzyMoznaWyslacDaneFazoweDelegat _funckja_CzyMoznaWyslacDaneFazowe;
        /// <summary>
        /// Same pattern as funckcja_CzyMoznaWyslacDane: stores the delegate and asks an existing
        /// window to refresh its send state.
        /// </summary>
        internal Reader5.ReaderForm.CzyMoznaWyslacDaneFazoweDelegat funckja_CzyMoznaWyslacDaneFazowe
        {
            set
            {
                _funckja_CzyMoznaWyslacDaneFazowe = value;
                okno?.UpdateCanSendData();
            }
        }

        /// <summary>
        /// When no host callback is set, both phase values come back as -1 and AutoISO as false,
        /// values the caller receives instead of an exception; otherwise all three outputs come
        /// straight from the callback.
        /// </summary>
        internal void CzyMoznaWyslacDaneFazowe(out int l1, out int l3, out bool AutoISO)
        {
            if (_funckja_CzyMoznaWyslacDaneFazowe == null)
            {
                l1 = l3 = -1;
                AutoISO = false;
                return;
            }
            _funckja_CzyMoznaWyslacDaneFazowe(out l1, out l3, out AutoISO);
        }

        private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_DodajPomiarClick;
        internal Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_DodajPomiarClick
        {
            set { _funckja_DodajPomiarClick = value; }
        }

        /// <summary>
        /// Does nothing when the host callback or the data is missing. For any function name
        /// containing RisoTwoWire2500 it first rewrites every row in dane.dane in place, so the
        /// host receives the per-wire-pair key added by ModifyDaneOnRisoTwoWire as well as the
        /// original one.
        /// </summary>
        private void DodajPomiarClick(EventArgDaneZmiernika dane)
        {
            if (_funckja_DodajPomiarClick == null) return;
            if (dane == null) return;
            if (dane.functionOnTest.Contains("RisoTwoWire2500"))
            {
                ModifyDaneOnRisoTwoWire(dane.dane);
            }
            _funckja_DodajPomiarClick(dane);
        }

        private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_WstawPomiarClick;
        internal Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_WstawPomiarClick
        {
            set { _funckja_WstawPomiarClick = value; }
        }

        /// <summary>
        /// Same guard and RisoTwoWire2500 rewrite as DodajPomiarClick, forwarding to the insert
        /// callback instead.
        /// </summary>
        private void WstawPomiarClick(EventArgDaneZmiernika dane)
        {
            if (_funckja_WstawPomiarClick == null) return;
            if (dane == null) return;
            if (dane.functionOnTest.Contains("RisoTwoWire2500"))
            {
                ModifyDaneOnRisoTwoWire(dane.dane);
            }
            _funckja_WstawPomiarClick(dane);
        }

        private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_NadpiszPomiarClick;
        internal Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_NadpiszPomiarClick
        {
            set { _funckja_NadpiszPomiarClick = value; }
        }

        /// <summary>
        /// Same guard and RisoTwoWire2500 rewrite as DodajPomiarClick, forwarding to the overwrite
        /// callback.
        /// </summary>
        private void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            if (_funckja_NadpiszPomiarClick == null) return;
            if (dane == null) return;
            if (dane.functionOnTest.Contains("RisoTwoWire2500"))
            {
                ModifyDaneOnRisoTwoWire(dane.dane);
            }
            _funckja_NadpiszPomiarClick(dane);
        }

        private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_KopiujKomorkeClick;
        internal Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_KopiujKomorkeClick
        {
            set { _funckja_KopiujKomorkeClick = value; }
        }

        /// <summary>
        /// Unlike the add, insert and overwrite forwarders, the copy forwarders pass the data
        /// through with no row rewrite.
        /// </summary>
        private void KopiujKomorkeClick(EventArgDaneZmiernika dane)
        {
            if (_funckja_KopiujKomorkeClick == null) return;
            if (dane == null) return;
            _funckja_KopiujKomorkeClick(dane);
        }

        private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_KopiujFaza1Click;
        internal Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_KopiujFaza1Click
        {
            set { _funckja_KopiujFaza1Click = value; }
        }

        /// <summary>
        /// Phase 1 copy forwarder; ignored when either the callback or the data is null.
        /// </summary>
        private void KopiujFaza1Click(EventArgDaneZmiernika dane)
        {
            if (_funckja_KopiujFaza1Click == null) return;
            if (dane == null) return;
            _funckja_KopiujFaza1Click(dane);
        }

        private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_KopiujFaza2Click;
        internal Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_KopiujFaza2Click
        {
            set { _funckja_KopiujFaza2Click = value; }
        }

        /// <summary>
        /// Phase 2 copy forwarder; same guards as phase 1.
        /// </summary>
        private void KopiujFaza2Click(EventArgDaneZmiernika dane)
        {
            if (_funckja_KopiujFaza2Click == null) return;
            if (dane == null) return;
            _funckja_KopiujFaza2Click(dane);
        }

        private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_KopiujFaza3Click;
        internal Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_KopiujFaza3Click
        {
            set { _funckja_KopiujFaza3Click = value; }
        }

        /// <summary>
        /// Phase 3 copy forwarder; same guards as phase 1.
        /// </summary>
        private void KopiujFaza3Click(EventArgDaneZmiernika dane)
        {
            if (_funckja_KopiujFaza3Click == null) return;
            if (dane == null) return;
            _funckja_KopiujFaza3Click(dane);
        }

        private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_Kopiuj3FazyClick;
        internal Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_Kopiuj3FazyClick
        {
            set { _funckja_Kopiuj3FazyClick = value; }
        }

        /// <summary>
        /// Three-phase copy forwarder; same guards as the single-phase ones.
        /// </summary>
        private void Kopiuj3FazyClick(EventArgDaneZmiernika dane)
        {
            if (_funckja_Kopiuj3FazyClick == null) return;
            if (dane == null) return;
            _funckja_Kopiuj3FazyClick(dane);
        }
        #endregion

        /// <summary>
        /// Creates okno only once, hides or creates the icon window, then shows okno owned by the
        /// main form and restores it to Normal, so calling Show on a minimized or hidden window
        /// brings it back.
        /// </summary>
        internal void Show()
        {
            if (okno == null)
            {
                // The window is set to detect meters automatically, limited to the single meter
                // group added to SearchGroup.
                ReaderSettings rs = new ReaderSettings();
                rs.SearchType = Reader5.ReaderSettings.DetectionType.auto;
                rs.SearchGroup = new List<ReaderSettings.MeterGroup>();
                rs.SearchGroup.Add(ReaderSettings.MeterGroup.Riso);

                // The main form, the shared Krypton manager and the loaded language go to the
                // window; the null and empty-string arguments are passed exactly as shown.
                okno = new Reader5.ReaderForm(Program.mainForm,
                   Program.kryptonManager,
                   Program.Lang.WczytajJezyk(),
                   null, rs, "");

                // All subscriptions sit inside the okno == null block, so each window instance
                // gets exactly one handler per event and a window built after a close gets its own
                // set.
                okno.CzyMoznaWyslacDane += new Reader5.ReaderForm.CzyMoznaWyslacDaneDelegat(CzyMoznaWyslacDane);
                okno.CzyMoznaWyslacDaneFazowe += new Reader5.ReaderForm.CzyMoznaWyslacDaneFazoweDelegat(CzyMoznaWyslacDaneFazowe);
                okno.DodajPomiarClick += new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(DodajPomiarClick);
                okno.WstawPomiarClick += new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(WstawPomiarClick);
                okno.NadpiszPomiarClick += new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(NadpiszPomiarClick);
                okno.CellCopyClick += new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(KopiujKomorkeClick);
                okno.Faza1PomiarClick += new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(KopiujFaza1Click);
                okno.Faza2PomiarClick += new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(KopiujFaza2Click);
                okno.Faza3PomiarClick += new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(KopiujFaza3Click);
                okno.Pomiar3FazowyClick += new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(Kopiuj3FazyClick);
                // SizeChanged is used to notice minimizing, which swaps okno for the icon window
                // in WindowStateChange.
                okno.SizeChanged += WindowStateChange;
                okno.Closed += new EventHandler(oknoDanychClosed);
                okno.VisibleChanged += new EventHandler(oknoDanychHide);
                // buildProtocol events from the window drive the whole import through
                // BuildProtocol.
                okno.buildProtocol += new ReaderForm.OnDataFromMeterSendEventDelegate(BuildProtocol);
                okno.MinimizeBox = true;
            }

            // The first call creates the icon window (shown then hidden); later calls only hide
            // it, so the icon is never visible together with okno.
            if (form == null)
                showMinimizedForm();
            else
                form.Visible = false;

            okno.TopLevel = true;
            // form is non-null here because showMinimizedForm assigned it. This overrides the
            // cursor position set at creation; on a 1920x1080 primary screen the icon goes to
            // (480, 270).
            form.Location = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width / 4), (Screen.PrimaryScreen.Bounds.Height / 4));
            // The window is shown with the main form as owner only while hidden; Visible and
            // Normal state are then forced so a minimized window is restored too.
            if (!(okno.Visible))
                okno.Show(Program.mainForm);
            okno.Visible = true;
            okno.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Dispatches on the event: null ends an import, the protokol type starts one and the
        /// drzewo type adds one tree node with its rows. Setting e.Cancel is how a failed or
        /// declined step is reported back to the window.
        /// </summary>
        private void BuildProtocol(EventArgDaneZmiernika e)
        {
            // End of import: the row counter and progress box are cleared, then any existing
            // protocol is saved and reopened in the main form from its file.
            if (e == null)
            {
                testsCounter = 0;
                waiter?.Close();
                waiter?.Dispose();
                waiter = null;
                if (Program.protokol != null)
                {
                    Program.protokol.Save(Program.fileLocationType);
                    Program.mainForm.OtworzProtokol(Program.protokol.FileName, Program.fileLocationType);
                }
                return;
            }
            // Start of import. With no protocol open, a new one is created; with one open, the
            // user must confirm overwriting it first.
            if (e.typDanych == DataTypeEvenArgDaneZMiernika.protokol)
            {
                try
                {
                    if (Program.protokol == null)
                    {
                        // When CreateNew returns false, the import is cancelled before anything is
                        // changed.
                        if (!Program.mainForm.CreateNew(null))
                        {
                            e.Cancel = true;
                            return;
                        }
                        // Runs only on the newly created protocol, before any imported node is
                        // added, using the fixed arguments shown.
                        Program.protokol.ObiectTree.DeleteObiect(1, 0, 0, "");
                    }
                    else
                    {
                        // Yes/No warning with No as the default button; choosing No cancels, and
                        // choosing Yes keeps the open protocol and writes into it.
                        if (MyKryptonMessageBox.Show(Program.mainForm,
                            Program.Lang.ReadString("Other", "buildRaport_confirmOverride", "buildRaport_confirmOverride"),
                            Application.ProductName,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    if (Program.protokol != null)
                    {
                        // extendDane must be a string here; it fills both the owner and the object
                        // fields, and a failed cast is caught below and cancels the event.
                        Program.protokol.mainInformationData.Wlasciciel = (string)e.extendDane;
                        Program.protokol.mainInformationData.Obiekt = (string)e.extendDane;
                        // A new map for every import, so node IDs from a previous import can never
                        // resolve parents in this one.
                        oldIDnewID = new Dictionary<string, long>();
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                catch (Exception)
                {
                    if (e != null)
                        e.Cancel = true;
                    return;
                }
            }
            else if (e.typDanych == DataTypeEvenArgDaneZMiernika.drzewo)
            {
                try
                {
                    Dictionary<string, object> danecs = (Dictionary<string, object>)e.extendDane;
                    // A node without oldID is registered under "0", so a second such node in the
                    // same import makes the Add below throw.
                    string oldID = "0";
                    if (danecs.ContainsKey("oldID"))
                    {
                        oldID = danecs["oldID"].ToString();
                    }
                    long rodzic = 0;

                    // A parent that has not been registered yet (or was never sent) leaves rodzic
                    // at 0, so parents must be sent before their children to be nested.
                    if (oldIDnewID.ContainsKey(danecs["oldParentID"].ToString()))
                    {
                        rodzic = oldIDnewID[danecs["oldParentID"].ToString()];
                    }
                    int no = 0;
                    if (danecs.ContainsKey("No"))
                    {
                        // No must be a boxed int; any other numeric type fails the cast and
                        // cancels the event.
                        no = (int)danecs["No"];
                    }
                    string name = "";
                    if (danecs.ContainsKey("name"))
                    {
                        name = (string)danecs["name"];
                    }

                    string nameId = "";
                    if (danecs.ContainsKey("nameID"))
                    {
                        nameId = (string)danecs["nameID"];
                    }
                    // Clears the caller's dictionary in place once the values are read, so
                    // extendDane is empty after this event.
                    danecs.Clear();
                    danecs = null;
                    // AddChild returns the new node ID, which becomes the parent for later
                    // children and the owner of every table row filled for this node.
                    int tmp = Program.protokol.ObiectTree.AddChild(rodzic, nameId, name, no, "");
                    // The node is added before this call, so a repeated oldID throws here with the
                    // node already in the tree; the catch then cancels the event.
                    oldIDnewID.Add(oldID, tmp);
                    if (e.dane != null)
                    {
                        // Caching of protocol tables is switched off for the whole fill and
                        // switched back on after BuildProtocolFillTestPoint returns normally.
                        ProtocolTableBase.disableCaching = true;
                        // The row list is replaced by the result of GetRawData before any mapping.
                        e.dane = tableR37Form.GetRawData(e.dane);
                        // The two recognised standard names in the RCD auto standard field become
                        // the codes "1" and "2"; any other value is left as it is.
                        foreach (var d in e.dane)
                        {
                            if (d.TryGetValue("RCDAuto_results.%.RCD_EV_STANDARD", out string standart))
                            {
                                switch (standart)
                                {
                                    case "IEC62955":
                                        d["RCDAuto_results.%.RCD_EV_STANDARD"] = "1";
                                        break;

                                    case "IEC62752":
                                        d["RCDAuto_results.%.RCD_EV_STANDARD"] = "2";
                                        break;
                                }
                            }
                        }
                        // Fills tables for the node just created, using its new ID rather than the
                        // meter's ID.
                        BuildProtocolFillTestPoint(tmp, e);
                        ProtocolTableBase.disableCaching = false;
                        Cursor.Current = Cursors.Default;
                    }
                }
                catch (Exception)
                {
                    if (e != null)
                        e.Cancel = true;
                    return;
                }
            }
            // Reached after a successful protocol or tree event, and for any other typDanych
            // value, since those fall through both branches; every cancel path returns before it.
            Program.protokol.UNDOSaveAllPoint();
        }


        /// <summary>
        /// Walks one node's rows in order. A description of the form "(n)" opens table n for the
        /// rows that follow, "T:" adds a title row, and other rows are mapped into the open table
        /// through its links and then dispatched by meter and function name. Any exception is
        /// logged and ends the batch with its remaining rows skipped.
        /// </summary>
        private void BuildProtocolFillTestPoint(long currentNewObictID, EventArgDaneZmiernika e)
        {
            try
            {
                // Null or empty input returns before the progress box is touched or lp is counted.
                if (e == null) return;
                if (e.dane == null) return;
                if (e.dane.Count == 0) return;

                lp++;
                string text = Program.interfaceLang.ReadString("frmWaitToEndProcess", "frmWaitToEndProcess", "frmWaitToEndProcess");
                // First batch of an import opens the progress box modally over okno; later batches
                // only reset its text to 0 of their own count.
                if (waiter == null)
                {
                    waiter = MyKryptonMessageBox.ShowAsModal(okno, text + string.Format(" 0/{0}", e.dane.Count));
                    waiter.Show();
                }
                else
                {
                    waiter.UpdateText(text + string.Format(" 0/{0}", e.dane.Count));
                }
                // These three carry across rows and start as null for every batch, so rows that
                // come before the first "(n)" row reach only the per-function paths.
                ProtocolTableBase currentDestinationTable = null;
                warunkiOgolne currentDestinationTableWarunek = null;
                Dictionary<string, string> znalezionePowiazania = null;
                for (int i = 0; i < e.dane.Count; i++)
                {
                    // Lets pending window messages run every 300 rows so the progress text
                    // repaints during long imports.
                    if (testsCounter == doEventsAfterTests)
                    {
                        testsCounter = 0;
                        Application.DoEvents();
                    }
                    testsCounter++;
                    // Shows the 1-based row number, for example " 3/10" while handling index 2 of
                    // 10 rows.
                    waiter.UpdateText(text + string.Format(" {0}/{1}", i + 1, e.dane.Count));
                    var wierszZrudlowy = e.dane[i];
                    if (wierszZrudlowy.ContainsKey("MIE_Function"))
                    {
                        // Merges a function list that names both RCD parts; for example
                        // "RCDIA,RCDTA" becomes ",RCDTA" after removing RCDIA and then ",RCD", and
                        // the later Trim(',') leaves "RCD". The match is case-sensitive, so the
                        // mixed-case names tested further down are not affected.
                        if (wierszZrudlowy["MIE_Function"].Contains("RCDIA") && wierszZrudlowy["MIE_Function"].Contains("RCDTA"))
                        {
                            wierszZrudlowy["MIE_Function"] = wierszZrudlowy["MIE_Function"].Replace("RCDIA", null).Replace("RCDTA", "RCD");
                        }
                    }

                    Dictionary<string, object> defaultDataValue = null;
                    if (wierszZrudlowy.ContainsKey("MIE_Description"))
                    {
                        string wartoscOpisPomiaru = wierszZrudlowy["MIE_Description"];

                        // For "(12)" the index of ")" is 3, so Substring(1, 2) yields "12". A
                        // description starting with "(" but lacking ")" makes Substring throw,
                        // which the outer catch logs, skipping the rest of the batch; a
                        // non-numeric inside falls through to normal row handling.
                        if (wartoscOpisPomiaru.StartsWith("("))
                        {
                            int tabelaDocelowa = 0;
                            if (int.TryParse(wartoscOpisPomiaru.Substring(1, wartoscOpisPomiaru.IndexOf(")") - 1), out tabelaDocelowa))
                            {
                                // The cast turns the number straight into a table kind, which is
                                // then bound to the current node, given its columns, condition
                                // labels and the links read for this table type and meter under
                                // "importFrom".
                                currentDestinationTable = ProtocolTableBase.CreateProtocolTable((TableAndElements)tabelaDocelowa, currentNewObictID);
                                Program.protokol.TableAndProtocolElements.LoadColumns(null, currentDestinationTable);
                                currentDestinationTableWarunek = ProtocolTableBase.CreateProtocolTableWarunki((TableAndElements)tabelaDocelowa);
                                if (currentDestinationTableWarunek != null)
                                    currentDestinationTableWarunek.PrepareLabelParameter(currentDestinationTable.columnOptions);
                                currentDestinationTable.ReLoadRow();
                                znalezionePowiazania = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(currentDestinationTable.TypProtokolu.ToString(), e.miernik, "importFrom");
                                // A table-selector row carries no measurement, so it is not
                                // imported itself.
                                continue;
                            }
                        }
                        else if (wartoscOpisPomiaru.StartsWith("T:"))
                        {
                            if (currentDestinationTable == null) continue;
                            string tekstTytuloy = wartoscOpisPomiaru.Substring(2);

                            defaultDataValue = currentDestinationTable.DictionaryForTitleRowOnEnd(currentDestinationTableWarunek.GetValue());
                            defaultDataValue.Add(currentDestinationTable.SpecyficzneKolumny.ColumnTitleText, tekstTytuloy);
                            currentDestinationTable.AddDataRowToEnd(defaultDataValue, null);
                            currentDestinationTable.ReLoadRow();
                            continue;
                        }
                    }

                    // Open-table path: runs only when a table is open, it has links for this
                    // meter, and the row is not empty.
                    if (currentDestinationTable != null && znalezionePowiazania != null && znalezionePowiazania.Count != 0 && wierszZrudlowy.Count != 0)
                    {
                        Dictionary<string, object> warunki = null;
                        if (currentDestinationTableWarunek != null)
                            warunki = currentDestinationTableWarunek.GetValue();

                        // Asks the table for one default row, built with the current condition
                        // values when there are any, and fills it from the links.
                        defaultDataValue = currentDestinationTable.GenerateDefaultDataToNewRowOnEnd(1, warunki)[0];
                        bool dodanoNowyWiersz = false;

                        // Each link maps a destination column (Key) to a semicolon list of source
                        // keys (Value). The loop does not stop at the first hit, so for "A;B" with
                        // both present the value of B is used.
                        foreach (var wiersz in znalezionePowiazania)
                        {
                            string wartoscZrudlowa = null;
                            var wartosciZrudlowe = wiersz.Value.Split(';');
                            for (int k = 0; k < wartosciZrudlowe.Length; k++)
                            {
                                if (wierszZrudlowy.ContainsKey(wartosciZrudlowe[k]))
                                {
                                    wartoscZrudlowa = wierszZrudlowy[wartosciZrudlowe[k]];
                                }
                            }

                            // Missing or empty source values leave the default for that column;
                            // otherwise the default is removed first so the Add below cannot hit a
                            // duplicate key.
                            if (!string.IsNullOrEmpty(wartoscZrudlowa))
                            {
                                if (defaultDataValue.ContainsKey(wiersz.Key))
                                {
                                    defaultDataValue.Remove(wiersz.Key);
                                }

                                // First parse is on the untrimmed text. A value with a ">" or "<"
                                // prefix is stored as that prefix plus the parsed number in text
                                // form, while a plain number is stored as a decimal.
                                if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa, out decimal tmp))
                                {
                                    //liczba udalo sie sparsować
                                    if (wartoscZrudlowa.StartsWith(">"))
                                    {
                                        wartoscZrudlowa = ">" + tmp.ToString();
                                        defaultDataValue.Add(wiersz.Key, wartoscZrudlowa);
                                    }
                                    else if (wartoscZrudlowa.StartsWith("<"))
                                    {
                                        wartoscZrudlowa = "<" + tmp.ToString();
                                        defaultDataValue.Add(wiersz.Key, wartoscZrudlowa);
                                    }
                                    else
                                    {
                                        defaultDataValue.Add(wiersz.Key, tmp);
                                    }
                                }
                                else
                                {
                                    // Fallback for text the first parse rejected: it is trimmed
                                    // and parsed again. A prefixed value keeps its prefix, a plain
                                    // number is stored as text (not as a decimal as above), and
                                    // anything else is stored as the trimmed text.
                                    wartoscZrudlowa = wartoscZrudlowa.Trim();
                                    if (wartoscZrudlowa.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa, out tmp))
                                        {
                                            //liczba udalo sie sparsować
                                            wartoscZrudlowa = ">" + tmp.ToString();
                                        }
                                        defaultDataValue.Add(wiersz.Key, wartoscZrudlowa);
                                    }
                                    else if (wartoscZrudlowa.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa, out tmp))
                                        {
                                            //liczba udalo sie sparsować
                                            wartoscZrudlowa = "<" + tmp.ToString();
                                        }
                                        defaultDataValue.Add(wiersz.Key, wartoscZrudlowa);
                                    }
                                    else if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa, out tmp))  //nie ma znakow mniejsze/wieksze, ale moze byc liczba+jednostka jak 57,74kOhm
                                    {
                                        //liczba udalo sie sparsować
                                        defaultDataValue.Add(wiersz.Key, tmp.ToString());
                                    }
                                    else
                                    {
                                        defaultDataValue.Add(wiersz.Key, wartoscZrudlowa);
                                    }
                                }
                                // Any non-empty linked value marks the row to be added.
                                dodanoNowyWiersz = true;
                            }
                        }

                        // The row is appended and the table reloaded only when at least one link
                        // supplied a value.
                        if (dodanoNowyWiersz)
                        {
                            currentDestinationTable.AddDataRowToEnd(defaultDataValue, null);
                            currentDestinationTable.ReLoadRow();
                        }
                    }

                    // For this meter name, rows with "RCDta" or "RCDIa" in the function
                    // (case-sensitive) are merged per measurement point. A point is a run of
                    // adjacent rows with the same MIE_TREE_ID and MIE_MEASURE_ID, and these keys
                    // plus MIE_Function must exist because they are read with the indexer.
                    if (e.miernik == "MPI540")
                    {
                        if (wierszZrudlowy["MIE_Function"].Contains("RCDta") || wierszZrudlowy["MIE_Function"].Contains("RCDIa"))
                        {
                            // Only the first RCD row of a point is handled. For example with RCDta
                            // at index 4 and RCDIa at index 5 of one point, index 4 finds nothing
                            // before it and is paired with index 5, while index 5 finds index 4
                            // and is skipped.
                            if (!containsRCDMeasureInMeasurementPoint(wierszZrudlowy["MIE_TREE_ID"], wierszZrudlowy["MIE_MEASURE_ID"], e.dane, i))
                            {
                                var rcd = new List<Dictionary<string, string>>();
                                rcd.Add(wierszZrudlowy);
                                // On the last row there is nothing after it, so the pair holds
                                // that row alone.
                                if (e.dane.Count - 1 != i)
                                {
                                    var cur = findNextRcdMeasure(wierszZrudlowy["MIE_TREE_ID"], wierszZrudlowy["MIE_MEASURE_ID"], e.dane, i);
                                    if (cur.Count != 0)
                                    {
                                        rcd.Add(cur);
                                    }
                                }
                                // The open table's type goes along so the RCD path can skip
                                // writing into the same table kind that the open-table path has
                                // just filled.
                                string desTableName = null;
                                if (currentDestinationTable != null) desTableName = currentDestinationTable.TypProtokolu.ToString();
                                BuildProtocolFillTestPointRCD(rcd, currentNewObictID, e.miernik, desTableName);
                            }
                        }
                        else
                        {
                            // Non-RCD rows of this meter are handled one at a time by function
                            // name.
                            string desTableName = null;
                            if (currentDestinationTable != null) desTableName = currentDestinationTable.TypProtokolu.ToString();
                            BuildProtocolFillTestPointByFunction(wierszZrudlowy, currentNewObictID, e.miernik, desTableName);
                        }
                    }
                    else if (e.miernik == "MPI540PV")
					{
                        // Second meter name with the same per-point RCD pairing as the branch
                        // above.
                        if (wierszZrudlowy["MIE_Function"].Contains("RCDta") || wierszZrudlowy["MIE_Function"].Contains("RCDIa"))
                        {
                            if (!containsRCDMeasureInMeasurementPoint(wierszZrudlowy["MIE_TREE_ID"], wierszZrudlowy["MIE_MEASURE_ID"], e.dane, i))
                            {
                                var rcd = new List<Dictionary<string, string>>();
                                rcd.Add(wierszZrudlowy);
                                if (e.dane.Count - 1 != i)
                                {
                                    var cur = findNextRcdMeasure(wierszZrudlowy["MIE_TREE_ID"], wierszZrudlowy["MIE_MEASURE_ID"], e.dane, i);
                                    if (cur.Count != 0)
                                    {
                                        rcd.Add(cur);
                                    }
                                }
                                string desTableName = null;
                                if (currentDestinationTable != null) desTableName = currentDestinationTable.TypProtokolu.ToString();
                                BuildProtocolFillTestPointRCD(rcd, currentNewObictID, e.miernik, desTableName);
                            }
                        }
                        else
                        {
                            string desTableName = null;
                            if (currentDestinationTable != null) desTableName = currentDestinationTable.TypProtokolu.ToString();
                            BuildProtocolFillTestPointByFunction(wierszZrudlowy, currentNewObictID, e.miernik, desTableName);
                        }
                    }
                    else
                    {
                        // Every other meter sends each row straight to the per-function path.
                        string desTableName = null;
                        if (currentDestinationTable != null) desTableName = currentDestinationTable.TypProtokolu.ToString();
                        BuildProtocolFillTestPointByFunction(wierszZrudlowy, currentNewObictID, e.miernik, desTableName);
                    }
                }

                // Disposes the table that is open at the end of the batch together with its
                // conditions.
                currentDestinationTableWarunek?.Dispose();
                currentDestinationTableWarunek = null;
                currentDestinationTable?.Dispose();
                currentDestinationTable = null;

                // Leaves the box open with the " ?" suffix; it is closed only by
                // BuildProtocol(null) or when okno closes.
                waiter.UpdateText(text + " ?");
            }
            catch (Exception error)
            {
                // Errors are only logged, so BuildProtocol still reaches its undo snapshot for
                // this node.
                Logger.WriteError(error);
            }
        }

        /// <summary>
        /// Scans forward from the row after index while rows stay in the same point and returns the
        /// first RCD row found. It stops at the first row of another point, so a matching row
        /// further on is never reached, and it returns an empty dictionary, not null, when nothing
        /// is found.
        /// </summary>
        private Dictionary<string, string> findNextRcdMeasure(string treeId, string measureId, List<Dictionary<string, string>> data, int index)
        {
            for (int i = index + 1; i < data.Count; i++)
            {
                if (data[i]["MIE_TREE_ID"] != treeId) break;
                if (data[i]["MIE_MEASURE_ID"] != measureId) break;
                if (data[i]["MIE_Function"].Contains("RCDta") || data[i]["MIE_Function"].Contains("RCDIa"))
                {
                    return data[i];  // to jest dla MD540 wiec nie ma zadnych dodatkowych pomiarow takich ktore zawieraja "MIE_Function"= RCDta lub RCDIa
                }
            }
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// Scans backward from the row before index within the same adjacent point and reports
        /// whether an earlier RCD row exists; the scan stops at the first row of another point or
        /// at index 0.
        /// </summary>
        private bool containsRCDMeasureInMeasurementPoint(string treeId, string measureId, List<Dictionary<string, string>> data, int index)
        {
            for (int i = index-1; i >=0; i--)
            {
                if (data[i]["MIE_TREE_ID"] != treeId) break;
                if (data[i]["MIE_MEASURE_ID"] != measureId) break;
                if (data[i]["MIE_Function"].Contains("RCDta") || data[i]["MIE_Function"].Contains("RCDIa"))
                {
                    return true;  // to jest dla MD540 wiec nie ma zadnych dodatkowych pomiarow takich ktore zawieraja "MIE_Function"= RCDta lub RCDIa
                }
            }
            return false;
        }

        /// <summary>
        /// Merges the given rows into a single new row of TableR05 for the node. When TableR05 is
        /// the open table's type it returns at once, so rows that table already took through its
        /// links are not written a second time.
        /// </summary>
        private void BuildProtocolFillTestPointRCD(List<Dictionary<string, string>> wierszeZrudlowy, long currentObjectID, string meterName, string currentDestinationTable)
        {
            TableAndElements tabelaDocelowa = TableAndElements.TableR05;
            if (tabelaDocelowa.ToString() == currentDestinationTable) return;
            
            ProtocolTableBase currentDestinationTable2 = ProtocolTableBase.CreateProtocolTable(tabelaDocelowa, currentObjectID);
            Program.protokol.TableAndProtocolElements.LoadColumns(null, currentDestinationTable2);
            warunkiOgolne currentDestinationTableWarunek = ProtocolTableBase.CreateProtocolTableWarunki(tabelaDocelowa);
            if (currentDestinationTableWarunek != null)
                currentDestinationTableWarunek.PrepareLabelParameter(currentDestinationTable2.columnOptions);
            currentDestinationTable2.ReLoadRow();

            Dictionary<string, string> znalezionePowiazania = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(currentDestinationTable2.TypProtokolu.ToString(), meterName, "importFrom");
            // Nothing is written when TableR05 has no links for this meter; the table objects are
            // still disposed below.
            if (currentDestinationTable2 != null && znalezionePowiazania != null && znalezionePowiazania.Count != 0)
            {
                Dictionary<string, object> warunki = null;
                if (currentDestinationTableWarunek != null)
                    warunki = currentDestinationTableWarunek.GetValue();

                Dictionary<string, object> defaultDataValue = currentDestinationTable2.GenerateDefaultDataToNewRowOnEnd(1, warunki)[0];
                bool dodanoNowyWiersz = false;

                // Rows are merged in order, so when two rows fill the same column the later one
                // wins because the earlier value is removed before the new Add.
                foreach (var w in wierszeZrudlowy)
                {
                    // The empty dictionary returned by findNextRcdMeasure is skipped here.
                    if (w.Count != 0)
                    {
                        foreach (var wiersz in znalezionePowiazania)
                        {
                            string wartoscZrudlowa = null;
                            var wartosciZrudlowe = wiersz.Value.Split(';');
                            for (int k = 0; k < wartosciZrudlowe.Length; k++)
                            {
                                if (w.ContainsKey(wartosciZrudlowe[k]))
                                {
                                    wartoscZrudlowa = w[wartosciZrudlowe[k]];
                                }
                            }

                            if (!string.IsNullOrEmpty(wartoscZrudlowa))
                            {
                                if (defaultDataValue.ContainsKey(wiersz.Key))
                                {
                                    defaultDataValue.Remove(wiersz.Key);
                                }

                                // Same first parse as the open-table path: a prefixed value stays
                                // text with its prefix, a plain number is stored as a decimal.
                                if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa, out decimal tmp))
                                {
                                    //liczba udalo sie sparsować
                                    if (wartoscZrudlowa.StartsWith(">"))
                                    {
                                        wartoscZrudlowa = ">" + tmp.ToString();
                                        defaultDataValue.Add(wiersz.Key, wartoscZrudlowa);
                                    }
                                    else if (wartoscZrudlowa.StartsWith("<"))
                                    {
                                        wartoscZrudlowa = "<" + tmp.ToString();
                                        defaultDataValue.Add(wiersz.Key, wartoscZrudlowa);
                                    }
                                    else
                                    {
                                        defaultDataValue.Add(wiersz.Key, tmp);
                                    }
                                }
                                else
                                {
                                    // Fallback: a prefixed value is parsed again without its first
                                    // character and stored with the prefix restored when that
                                    // works; any other text is stored trimmed and not parsed
                                    // again.
                                    wartoscZrudlowa = wartoscZrudlowa.Trim();
                                    if (wartoscZrudlowa.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa.Substring(1), out tmp))
                                        {
                                            //liczba udalo sie sparsować
                                            wartoscZrudlowa = ">" + tmp.ToString();
                                        }
                                    }
                                    else if (wartoscZrudlowa.StartsWith("<"))
                                    {
                                        //sprobowac przekonwertowac liczbe w srodku
                                        if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa.Substring(1), out tmp))
                                        {
                                            //liczba udalo sie sparsować
                                            wartoscZrudlowa = "<" + tmp.ToString();
                                        }
                                    }
                                    defaultDataValue.Add(wiersz.Key, wartoscZrudlowa);

                                    // A fuse type written as text also gets a default fuse name
                                    // from the language file and setup value 2L, but only for
                                    // columns that the default row does not already hold.
                                    if (wiersz.Key == "TAB_FuseType")
                                    {
                                        if (!defaultDataValue.ContainsKey("TAB_FuseName"))
                                        {
                                            defaultDataValue.Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                        }
                                        if (!defaultDataValue.ContainsKey("TAB_FuseSetup"))
                                        {
                                            defaultDataValue.Add("TAB_FuseSetup", 2L);
                                        }
                                    }
                                }
                                // Any non-empty linked value marks the row to be added. This is
                                // the same as in the open-table path.
                                dodanoNowyWiersz = true;
                            }
                        }
                    }
                }

                // The merged row is appended without a reload of the table.
                if (dodanoNowyWiersz)
                {
                    currentDestinationTable2.AddDataRowToEnd(defaultDataValue, null);
                }
            }

            // Both objects exist only for this call and are disposed before returning.
            currentDestinationTable2?.Dispose();
            currentDestinationTable2 = null;
            currentDestinationTableWarunek?.Dispose();
            currentDestinationTableWarunek = null;
        }

        /// <summary>
        /// Maps a mains type, compared case-insensitively, to a loop-impedance table: "tn", "tns"
        /// and "tnc" give TableR01, "tt" gives TableR02 and "it" gives TableR03. Null, empty or any
        /// other text leaves the value unchanged, which for callers is NoTableTyp, so that function
        /// is skipped.
        /// </summary>
        private void WhichTableForZln(string measureType, ref TableAndElements tabelaDocelowa)
        {
            if (string.IsNullOrEmpty(measureType)) return;
            string mt = measureType.ToLower();
            if (mt == "tn" || mt == "tns" || mt == "tnc")
            {
                tabelaDocelowa = TableAndElements.TableR01;
                return;
            }
            else if (mt == "tt")
            {
                tabelaDocelowa = TableAndElements.TableR02;
                return;
            }
            else if (mt == "it")
            {
                tabelaDocelowa = TableAndElements.TableR03;
                return;
            }
        }

        /// <summary>
        /// Applies the single-row rewrite to every row of the list, changing the rows in place.
        /// </summary>
        private void ModifyDaneOnRisoTwoWire(List<Dictionary<string, string>> dane)
        {
            for (int i = 0; i < dane.Count; i++)
            {
                ModifyDaneOnRisoTwoWire(dane[i]);
            }
        }

        /// <summary>
        /// Needs both the wire pair and the LN value; the LN key is kept, so afterwards the same
        /// value is held under both keys.
        /// </summary>
        private void ModifyDaneOnRisoTwoWire(Dictionary<string, string> dane)
        {
            if (dane.ContainsKey("RisoTwoWire2500_risoWirePair"))
            {
                var wirePair = dane["RisoTwoWire2500_risoWirePair"];
                if (dane.ContainsKey("RisoTwoWire2500_R_LN.formattedWithUnit"))
                {
                    // For example pair "L1_PE" gives the key
                    // "RisoTwoWire2500_R_L1PE.formattedWithUnit". When the key already exists,
                    // its value is replaced.
                    string newKey = "RisoTwoWire2500_R_" + wirePair.Replace("_", null) + ".formattedWithUnit";
                    dane[newKey] = dane["RisoTwoWire2500_R_LN.formattedWithUnit"];
                }
            }
        }

        /// <summary>
        /// Picks a table for a two-wire insulation result from its mains type (lower-cased, so
        /// measureType must not be null). Most types also set whichColumnToUse, which the caller's
        /// per-pair column mapping reads; "activeclosed" leaves it as it was. Unknown types leave
        /// the table unchanged.
        /// </summary>
        private void WhichTableToGo(Dictionary<string, string> wierszZrudlowy, string measureType, ref TableAndElements tabelaDocelowa, ref bool whichColumnToUse, string measureIdkey)
        {
            // whichColumnToUse is a reference to the caller's useOtherCollumn, which is declared
            // outside the caller's function loop, so once set true it stays true for the remaining
            // functions of that row.
            switch (measureType.ToLower())
            {
                case "tn_c":
                    tabelaDocelowa = TableAndElements.TableR07;
                    whichColumnToUse = true;
                    break;

                case "tn_s":
                    tabelaDocelowa = TableAndElements.TableR08;
                    whichColumnToUse = true;
                    break;

                case "activeclosed":
                    tabelaDocelowa = TableAndElements.TableR18;
                    break;

                case "itwithoutn":
                    tabelaDocelowa = TableAndElements.TableR20;
                    whichColumnToUse = true;
                    break;

                case "itwithn":
                    tabelaDocelowa = TableAndElements.TableR21;
                    whichColumnToUse = true;
                    break;

                case "tt":
                    tabelaDocelowa = TableAndElements.TableR29;
                    whichColumnToUse = true;
                    break;

                // For these two types the table depends on a sub-type read from
                // "<measureIdkey>_risoWirePair", compared case-insensitively; a missing or unknown
                // sub-type leaves the table unchanged.
                case "floorsandwalls":
                    if (wierszZrudlowy.TryGetValue(measureIdkey + "_risoWirePair", out measureType))
                    {
                        if (string.Equals(measureType, "electrostatic", StringComparison.OrdinalIgnoreCase))
                        {
                            tabelaDocelowa = TableAndElements.TableR17;
                        }
                        else if (string.Equals(measureType, "isolation", StringComparison.OrdinalIgnoreCase))
                        {
                            tabelaDocelowa = TableAndElements.TableR25;
                        }
                    }
                    break;

                // "selv" and "pelv" both go to TableR23, "separation" to TableR24.
                case "separation":
                    if (wierszZrudlowy.TryGetValue(measureIdkey + "_risoWirePair", out measureType))
                    {
                        if (string.Equals(measureType, "selv", StringComparison.OrdinalIgnoreCase) || string.Equals(measureType, "pelv", StringComparison.OrdinalIgnoreCase))
                        {
                            tabelaDocelowa = TableAndElements.TableR23;
                        }
                        else if (string.Equals(measureType, "separation", StringComparison.OrdinalIgnoreCase))
                        {
                            tabelaDocelowa = TableAndElements.TableR24;
                        }
                    }
                    break;

            }
            // Runs for every mains type, including unmatched ones, and only has an effect on rows
            // carrying the RisoTwoWire2500 keys.
            ModifyDaneOnRisoTwoWire(wierszZrudlowy);
        }

        /// <summary>
        /// Splits the row's function list and, for each function, picks one or two destination
        /// tables, builds one row from the table's links with special column rules, and appends it.
        /// Some functions write attachments or reports instead of, or besides, a table. A function
        /// whose table kind equals the open table's type ends the whole method, so later functions
        /// in the list are not processed.
        /// </summary>
        private void BuildProtocolFillTestPointByFunction(Dictionary<string, string> wierszZrudlowy, long currentObjectID, string meterName, string currentDestinationTable)
        {
            if (wierszZrudlowy.TryGetValue("MIE_Function", out string functions) || wierszZrudlowy.TryGetValue("Function", out functions))
            {
                bool useOtherCollumn = false; //jest uzywane dla niektorych przypadkow gdzie wartosci zapisuja sie w 2 kolumnie zamiast 1 (tak samo jak np dla zln) na razie uzywane akutalnie dla RISO 2500 i RC10
                // Leading and trailing commas are dropped first, so ",Zll,Rcd," gives ["Zll",
                // "Rcd"]; names are then compared in upper case.
                var op = functions.Trim(',').Split(',');
                for (int k = 0; k < op.Length; k++)
                {
                    //szukanie w jakiej tabeli ma zostac wpisany wynik

                    TableAndElements tabelaDocelowa = TableAndElements.NoTableTyp;
                    TableAndElements tabela2Docelowa = TableAndElements.NoTableTyp;
                    string measureType;
                    switch (op[k].ToUpper())
                    {
                        case "RISO":
                            tabelaDocelowa = TableAndElements.TableR08;
                            break;
                        // Table depends on the measurement mode text: two of the three recognised
                        // modes go to TableR08 and one to TableR07; a missing key or another mode
                        // leaves NoTableTyp.
                        case "RISO AUTOISO-1000C":
                            if (wierszZrudlowy.ContainsKey("Riso AutoISO-1000C_autoiso1000MeasurementMode"))
                            {
                                if (string.Equals(wierszZrudlowy["Riso AutoISO-1000C_autoiso1000MeasurementMode"], "3 PRZEW.", StringComparison.OrdinalIgnoreCase))
                                {
                                    tabelaDocelowa = TableAndElements.TableR08;
                                }
                                else if (string.Equals(wierszZrudlowy["Riso AutoISO-1000C_autoiso1000MeasurementMode"], "5 PRZEW.", StringComparison.OrdinalIgnoreCase))
                                {
                                    tabelaDocelowa = TableAndElements.TableR08;
                                }
                                else if (string.Equals(wierszZrudlowy["Riso AutoISO-1000C_autoiso1000MeasurementMode"], "4 PRZEW.", StringComparison.OrdinalIgnoreCase))
                                {
                                    tabelaDocelowa = TableAndElements.TableR07;
                                }
                            }
                            break;
                        // Mode compared case-insensitively: the 3-wire and 5-wire modes go to
                        // TableR08, the 4-wire mode to TableR07, anything else to no table.
                        case "RISOAUTOISO2500":
                            if (wierszZrudlowy.ContainsKey("RisoAutoIso2500_autoiso1000MeasurementMode"))
                            {
                                string measurementMode = wierszZrudlowy["RisoAutoIso2500_autoiso1000MeasurementMode"];
                                if (string.Equals(measurementMode, "Auto3Wire", StringComparison.OrdinalIgnoreCase) || string.Equals(measurementMode, "Auto5Wire", StringComparison.OrdinalIgnoreCase))
                                {
                                    tabelaDocelowa = TableAndElements.TableR08;
                                }
                                else if (string.Equals(measurementMode, "Auto4Wire", StringComparison.OrdinalIgnoreCase))
                                {
                                    tabelaDocelowa = TableAndElements.TableR07;
                                }
                            }
                            break;
                        // Wire order "(L+N)(PE)" goes to TableR18 and any other order to TableR08;
                        // without the key the function gets no table.
                        case "RISO UNI-SCHUKO":
                            if (wierszZrudlowy.ContainsKey("Riso UNI-Schuko_unischukoWireOrders"))
                            {
                                if (string.Equals(wierszZrudlowy["Riso UNI-Schuko_unischukoWireOrders"], "(L+N)(PE)", StringComparison.OrdinalIgnoreCase))
                                {
                                    tabelaDocelowa = TableAndElements.TableR18;
                                }
                                else
                                {
                                    tabelaDocelowa = TableAndElements.TableR08;
                                }
                            }
                            break;
                        case "ZLL":
                            if (wierszZrudlowy.TryGetValue("Zll_MAINS_TYPE", out measureType))
                            {
                                WhichTableForZln(measureType, ref tabelaDocelowa);
                            }
                            else
                            {
                                tabelaDocelowa = TableAndElements.TableR01; //dla mierników MPI-500, którego ewentualnie da się wybrać ze źródła danych. MPI-500 nie ma typu sieci.
                            }
                            break;
                        // Each loop-impedance function reads its own mains-type key; a present but
                        // unrecognised type yields no table, while an absent key falls back to
                        // TableR01.
                        case "ZLPE":
                            if (wierszZrudlowy.TryGetValue("Zlpe_MAINS_TYPE", out measureType))
                            {
                                WhichTableForZln(measureType, ref tabelaDocelowa);
                            }
                            else
                            {
                                tabelaDocelowa = TableAndElements.TableR01;
                            }
                            break;
                        case "ZLN":
                            if (wierszZrudlowy.TryGetValue("Zln_MAINS_TYPE", out measureType))
                            {
                                WhichTableForZln(measureType, ref tabelaDocelowa);
                            }
                            else
                            {
                                tabelaDocelowa = TableAndElements.TableR01;
                            }
                            break;

                        case "ZLOOPEVSELPE":
                            if (wierszZrudlowy.TryGetValue("Zlpe_MAINS_TYPE", out measureType))
                            {
                                WhichTableForZln(measureType, ref tabelaDocelowa);
                            }
                            else
                            {
                                tabelaDocelowa = TableAndElements.TableR01;
                            }
                            break;
                        // Two keys are tried in turn before the TableR01 fallback.
                        case "ZLOOPEVSELPERCD":
                        case "ZLPERCD":
                            if (wierszZrudlowy.TryGetValue("ZlpeRCD_MAINS_TYPE", out measureType))
                            {
                                WhichTableForZln(measureType, ref tabelaDocelowa);
                            }
                            else if (wierszZrudlowy.TryGetValue("MainsType", out measureType))
                            {
                                WhichTableForZln(measureType, ref tabelaDocelowa);
                            }
                            else
                            {
                                tabelaDocelowa = TableAndElements.TableR01;
                            }
                            break;
                        case "ZLOOPEVSELNLL":
                            if (wierszZrudlowy.TryGetValue("Zln_MAINS_TYPE", out measureType))
                            {
                                WhichTableForZln(measureType, ref tabelaDocelowa);
                            }
                            else
                            {
                                tabelaDocelowa = TableAndElements.TableR01; //dla mierników MPI-500, którego ewentualnie da się wybrać ze źródła danych. MPI-500 nie ma typu sieci.
                            }
                            break;
                        case "RCD":
                        case "PRCD":
                            tabelaDocelowa = TableAndElements.TableR05;
                            break;
                        case "RCDAUTO":
                        case "RCDAUTOEVSE":
                        case "RCDAUTOMPI":
                            tabelaDocelowa = TableAndElements.TableR37;
                            break;
                        case "CPTIMEEVSE":
                            tabelaDocelowa = TableAndElements.TableR42;
                            break;
                        // ISC results fill two tables: the first through the main path and
                        // TableR36 through the second-table block.
                        case "ISC":
                            tabelaDocelowa = TableAndElements.TableR33;//PVTS
                            tabela2Docelowa = TableAndElements.TableR36;//PVDCSC
                            break;
                        case "RE":
                        case "RE_CLAMPSX2":
                        case "REEVSE":
                            tabelaDocelowa = TableAndElements.TableR10;
                            break;
                        case "RESOIL":
                            tabelaDocelowa = TableAndElements.TableR26;
                            break;
                        // Visual tests write attachments, not table rows. For the meter name
                        // tested here only rows whose DeviceName starts with "EVSE" are stored,
                        // through the attachment helper; for any other meter the steps go through
                        // addVisualMeasurementResults. The table stays NoTableTyp, so the loop
                        // moves on.
                        case "VISUALTEST":
                        case "VISUALMEASUREMENT":
                            if (meterName == "ESONEL")
                            {
                                if (wierszZrudlowy.TryGetValue("DeviceName", out var deviceName))
                                {
                                    if (deviceName.StartsWith("EVSE"))
                                    {
                                        ControlZalacznikelv.addSingleEsonelVisualMeasurementResults(wierszZrudlowy, currentObjectID);
                                    }
                                }
                            }
                            else
                            {
                                addVisualMeasurementResults(wierszZrudlowy, currentObjectID);
                            }
                            break;
                        case "FUNCTIONALTEST":
                        case "U":
                        case "UOC":
                        case "PELV":
                            // For the meter name tested here, devices whose name starts with
                            // "MPI-5" (any case) are skipped by leaving NoTableTyp; all others
                            // fill TableR34 and then TableR36.
                            if (meterName == "ESONEL" && wierszZrudlowy.ContainsKey("DeviceName") && wierszZrudlowy["DeviceName"].StartsWith("MPI-5", StringComparison.InvariantCultureIgnoreCase))
                            {
                                break;
                            }
							tabelaDocelowa = TableAndElements.TableR34;
							tabela2Docelowa = TableAndElements.TableR36;
							break;
                        // Mains type decides the table and may switch on per-pair columns; without
                        // the mains-type key no table is chosen.
                        case "RISOTWOWIRE2500":
                            if (wierszZrudlowy.TryGetValue("RisoTwoWire2500_risoMainsType", out measureType))
                            {
                                WhichTableToGo(wierszZrudlowy, measureType, ref tabelaDocelowa, ref useOtherCollumn, "RisoTwoWire2500");
                            }
                            break;
                        case "RISOTWOWIRE":
                            if (wierszZrudlowy.TryGetValue("RisoTwoWire_risoMainsType", out measureType))
                            {
                                WhichTableToGo(wierszZrudlowy, measureType, ref tabelaDocelowa, ref useOtherCollumn, "RisoTwoWire");
                            }
                            break;
                        // Wire order "(L+N)(PE)" gives TableR18; otherwise the mains type,
                        // compared exactly, picks TableR29, TableR08 or TableR20. Missing keys
                        // leave null values, which match no case, so no table is chosen.
                        case "RISOUNISCHUKO":
                            wierszZrudlowy.TryGetValue("RisoUniSchuko_MAINS_TYPE", out measureType);
                            wierszZrudlowy.TryGetValue("RisoUniSchuko_unischukoWireOrders", out string wireOrders);
                            if (wireOrders == "(L+N)(PE)")
                            {
                                tabelaDocelowa = TableAndElements.TableR18;
                            }
                            else
                            {
                                switch (measureType)
                                {
                                    case "TT":
                                        tabelaDocelowa = TableAndElements.TableR29;
                                        break;
                                    case "TN":
                                        tabelaDocelowa = TableAndElements.TableR08;
                                        break;
                                    case "IT":
                                        tabelaDocelowa = TableAndElements.TableR20;
                                        break;
                                }
                            }
                            break;
                        // Three spellings share one rule: TableR08 when either AUTOISO result key
                        // is present, otherwise TableR18.
                        case "RISOUNISHUKO":
                        case "UNISHUKO":
                        case "RISO_UNISCHOKO":
                            if (wierszZrudlowy.ContainsKey("MIE_AUTOISO_RLPE_RISO") || wierszZrudlowy.ContainsKey("MIE_AUTOISO_RNPE_RISO"))
                            {
                                tabelaDocelowa = TableAndElements.TableR08;
                            }
                            else
                            {
                                tabelaDocelowa = TableAndElements.TableR18;
                            }
                            break;
                        case "RCDIA":
                        case "RCDTA":
                        case "RCDRE":
                        case "RCDIAMPI":
                        case "RCDTAMPI":
                        case "RCDTAEVSE":
                        case "RCDIAEVSE":
                            tabelaDocelowa = TableAndElements.TableR05;
                            break;
                        case "RCONT":
                        case "RCONTEVSE":
                            tabelaDocelowa = TableAndElements.TableR06;
                            break;
                        case "AUTOISO":
                        case "RISOEVSE":
                        case "RISOAUTOISO1000":
                            tabelaDocelowa = TableAndElements.TableR08;
                            break;
                        case "EPA":
                        case "REEARTH":
                            tabelaDocelowa = TableAndElements.TableR10;
                            break;
                        case "INVERTEREFFICIENCYPV":
                            tabelaDocelowa = TableAndElements.TableR35;
                            break;
                        // Besides choosing two tables, this builds a report for the node from the
                        // row and saves it at once, before any table row is written.
                        case "IVCURVE":
                            tabelaDocelowa = TableAndElements.TableR33;//PVTS
                            tabela2Docelowa = TableAndElements.TableR34; //PVDCSM
                            Pvm_cat2_report list = new Pvm_cat2_report((int)currentObjectID);
                            list.addSingleResultFromMeter(wierszZrudlowy);
                            list.SaveData(false);
                            break;
                        case "REEARTHPV":
                            tabelaDocelowa = TableAndElements.TableR30;
                            break;
                        case "RCONTPV":
                            tabelaDocelowa = TableAndElements.TableR31;//PVC
                            break;
                        case "RISOPV":
                            tabelaDocelowa = TableAndElements.TableR32;
                            break;
                        case "ERRORSEVSE":
                            tabelaDocelowa = TableAndElements.TableR41;
                            break;
                        case "DIAGNOSTICEVSE":
                            tabelaDocelowa = TableAndElements.TableR40;
                            break;
                        case "DIRECTIONPHASEEVSE":
                            tabelaDocelowa = TableAndElements.TableR38;
                            break;
                        case "RCEVSE":
                            tabelaDocelowa = TableAndElements.TableR39;
                            break;
                        case "SPD":
                            tabelaDocelowa = TableAndElements.TableR43;
                            break;
                        case "IMD":
                            tabelaDocelowa = TableAndElements.TableR44;
                            break;
                    }

                    // Functions with no table, including unknown names, are skipped without ending
                    // the loop.
                    if (tabelaDocelowa == TableAndElements.NoTableTyp) continue;

                    // Returns, not continues: the row's remaining functions are dropped as well.
                    if (tabelaDocelowa.ToString() == currentDestinationTable) return;
                    
                    // A table object and its conditions are created for each function and disposed
                    // at the end of the iteration.
                    ProtocolTableBase currentDestinationTable1 = ProtocolTableBase.CreateProtocolTable(tabelaDocelowa, currentObjectID);
                    warunkiOgolne currentDestinationTableWarunek = ProtocolTableBase.CreateProtocolTableWarunki(tabelaDocelowa);

                    if (currentDestinationTable1 != null)
                    {
                        // For this meter name the row is transformed by the table before the
                        // columns are loaded; in the second-table block below it is transformed
                        // after loading.
                        if (meterName == "ESONEL")
                        {
                            currentDestinationTable1.TransformSingleEsonel(wierszZrudlowy);
                        }

                        Program.protokol.TableAndProtocolElements.LoadColumns(null, currentDestinationTable1);
                        if (currentDestinationTableWarunek != null)
                            currentDestinationTableWarunek.PrepareLabelParameter(currentDestinationTable1.columnOptions);
                        currentDestinationTable1.ReLoadRow();

                        Dictionary<string, string> znalezionePowiazania = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(currentDestinationTable1.TypProtokolu.ToString(), meterName, "importFrom");
                        if (currentDestinationTable1 != null && znalezionePowiazania != null && znalezionePowiazania.Count != 0 && wierszZrudlowy.Count != 0)
                        {
                            Dictionary<string, object> warunki = null;
                            if (currentDestinationTableWarunek != null)
                                warunki = currentDestinationTableWarunek.GetValue();

                            Dictionary<string, object> defaultDataValue = currentDestinationTable1.GenerateDefaultDataToNewRowOnEnd(1, warunki)[0];
                            // valuestoSecondTable blocks appending when a value belongs to a
                            // column other than the one currently being filled; otherColumnFilled
                            // stops the pair column from being filled twice; otherKey keeps that
                            // computed column for the merge step below; oneMore skips one link
                            // after a PLUS match.
                            bool dodanoNowyWiersz = false;
                            bool valuestoSecondTable = false;
                            bool otherColumnFilled = false;
                            string otherKey = "";
                            // Collect the parts split out of an RCD auto score, to be written
                            // together into the row once.
                            StringBuilder shape = new StringBuilder();
                            StringBuilder pomType = new StringBuilder();
                            StringBuilder limitMin = new StringBuilder();
                            StringBuilder limitMax = new StringBuilder();
                            StringBuilder rate = new StringBuilder();
                            bool oneMore = false;
                            foreach (var wiersz in znalezionePowiazania)
                            {
                                // Skips the link that comes straight after a matched PLUS link in
                                // enumeration order.
                                if (oneMore)
                                {
                                    oneMore = false;
                                    continue;
                                }
                                string newKey = "";
                                string wartoscZrudlowa = null;
                                var wartosciZrudlowe = wiersz.Value.Split(';');
                                // Shape and measurement-type columns are never filled from links
                                // here; they come only from the score parsing below.
                                if (wiersz.Key == "TAB_Shape" || wiersz.Key == "TAB_PomType")
                                {
                                    continue;
                                }
                                for (int j = 0; j < wartosciZrudlowe.Length; j++)
                                {
                                    if (wierszZrudlowy.ContainsKey(wartosciZrudlowe[j]))
                                    {
                                        // For PV insulation on this meter the source value acts as
                                        // a marker. For link "A;B" with A = "PLUS" and B = "12",
                                        // the value "12" is taken; j is then set to the end so no
                                        // further source keys are tried, whether or not the marker
                                        // matched.
                                        if (wiersz.Key == "TAB_RisPVPLUS" && meterName == "MPI540PV")
                                        {
                                            if (string.Equals(wierszZrudlowy[wartosciZrudlowe[j]], "PLUS", StringComparison.OrdinalIgnoreCase))
                                            {
                                                oneMore = true;
                                                 j++;
                                                wartoscZrudlowa = wierszZrudlowy[wartosciZrudlowe[j]];
                                            }
                                            j = wartosciZrudlowe.Length;
                                        }
                                        else if (wiersz.Key == "TAB_RisPVMINUS" && meterName == "MPI540PV")
                                        {
                                            if (string.Equals(wierszZrudlowy[wartosciZrudlowe[j]], "MINUS", StringComparison.OrdinalIgnoreCase))
                                            {
                                                j++;
                                                wartoscZrudlowa = wierszZrudlowy[wartosciZrudlowe[j]];
                                            }
                                            j = wartosciZrudlowe.Length;
                                        }
                                        else
                                        {
                                            string phase;
                                            // Per-pair column: pair "L1_PE" gives "TAB_RL1PE",
                                            // "L1_L3" is turned into "TAB_RL3L1", and in TableR20
                                            // every "N" is removed, so "TAB_RL1N" becomes
                                            // "TAB_RL1".
                                            if (wartosciZrudlowe[j] == "RisoTwoWire_R_ISO.formattedWithUnit" && useOtherCollumn)
                                            {
                                                if (otherColumnFilled) break;
                                                wierszZrudlowy.TryGetValue("RisoTwoWire_risoWirePair", out var tmp);
                                                tmp = tmp.Replace("_", "");
                                                tmp = tmp.Insert(0, "TAB_R");
                                                newKey = tmp;
                                                if (newKey == "TAB_RL1L3")
                                                {
                                                    newKey = "TAB_RL3L1";
                                                }
                                                if (tabelaDocelowa == TableAndElements.TableR20) //tabelaR20 zawiera R-iso w IT! Usuwamy 'N' biegun.
                                                    newKey = newKey.Replace("N", "");
                                                otherKey = newKey;
                                                // When the link's column is not the pair column, the
                                                // row is flagged and the next source key is tried; a
                                                // later matching link clears the flag and takes the
                                                // value.
                                                if (wiersz.Key != newKey)
                                                {
                                                    valuestoSecondTable = true;
                                                    continue;
                                                }
                                                else
                                                {
                                                    valuestoSecondTable = false;
                                                    wartoscZrudlowa = wierszZrudlowy[wartosciZrudlowe[j]];
                                                    otherColumnFilled = true;
                                                    break;
                                                }
                                            }
                                            else if (wartosciZrudlowe[j] == "RisoUniSchuko_R_LN.formattedWithUnit" && wierszZrudlowy.TryGetValue("RisoUniSchuko_phase", out phase))
                                            {
                                                switch (phase)
                                                {
                                                    case "L":
                                                    case "L1":
                                                        newKey = "TAB_RL1N";
                                                        break;

                                                    case "L2":
                                                        newKey = "TAB_RL2N";
                                                        break;

                                                    case "L3":
                                                        newKey = "TAB_RL3N";
                                                        break;

                                                    default:
                                                        valuestoSecondTable = true;
                                                        continue;
                                                }
                                            }
                                            else if (wartosciZrudlowe[j] == "RisoUniSchuko_R_LPE.formattedWithUnit" && wierszZrudlowy.TryGetValue("RisoUniSchuko_phase", out phase))
                                            {
                                                switch (phase)
                                                {
                                                    case "L":
                                                    case "L1":
                                                        newKey = "TAB_RL1PE";
                                                        break;

                                                    case "L2":
                                                        newKey = "TAB_RL2PE";
                                                        break;

                                                    case "L3":
                                                        newKey = "TAB_RL3PE";
                                                        break;

                                                    default:
                                                        valuestoSecondTable = true;
                                                        continue;
                                                }
                                            }
                                            // Applies when the function list starts with RCDAUTO
                                            // in any case: the type description is matched
                                            // case-insensitively against FuseDeleyDescription and
                                            // stored as the numeric key text; with no match the
                                            // default element's key gives "0".
                                            if (functions.ToUpperInvariant().StartsWith("RCDAUTO") && wiersz.Key == "TAB_Type")
                                            {
                                                string v = wierszZrudlowy[wartosciZrudlowe[j]] ?? string.Empty;
                                                //szukamy w enumie odpowiadajac opisu i wstawiamy typ zrodlografni
                                                wartoscZrudlowa = ((int)ProtocolTableR37.FuseDeleyDescription.FirstOrDefault(x => x.Value.ToLower() == v.ToLower()).Key).ToString();
                                            }
                                            else if (functions.ToUpperInvariant().StartsWith("RCDAUTO") && wiersz.Key == "TAB_Score")
                                            {
                                                // The score is split into its parts; shape,
                                                // measurement type, limits and rate go into the
                                                // builders, while only the score text becomes the
                                                // value.
                                                tableR37Form.ParseTABScore(wierszZrudlowy, wartosciZrudlowe[j], out string tmpPomType, out string tmpShape, out string tmpScore, out string tmpLimitMin, out string tmpLimitMax, out string tmpRate);
                                                shape.Append(tmpShape);
                                                pomType.Append(tmpPomType);
                                                limitMin.Append(tmpLimitMin);
                                                limitMax.Append(tmpLimitMax);
                                                wartoscZrudlowa += tmpScore;
                                                rate.Append(tmpRate);
                                            }
                                            else
                                            {
                                                wartoscZrudlowa = wierszZrudlowy[wartosciZrudlowe[j]];
                                            }
                                        }
                                    }
                                }
                                // TAB_Pom takes the first present source value when the meter is
                                // the one tested here or the link lists fewer than four keys.
                                // Otherwise it labels the measuring point by where the row's first
                                // function name sits among the first four keys; for keys
                                // "Zln;Zlpe;ZlpeRCD;Zll" and first function "Zlpe" the label is
                                // "L-PE". This column does not count toward adding the row.
                                if (wiersz.Key == "TAB_Pom")
                                {
                                    if (meterName == "ESONEL" || wartosciZrudlowe.Length < 4)
                                    {
                                        for (int n = 0; n < wartosciZrudlowe.Length; n++)
                                        {
                                            if (wierszZrudlowy.TryGetValue(wartosciZrudlowe[n], out string wartosc))
                                            {
                                                defaultDataValue.Add(wiersz.Key, wartosc);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Non-ESONEL meters: the row's first function name is
                                        // compared with the first four link keys to pick the
                                        // measuring point's label.
                                        Dictionary<string, string> possibleMeasurePoint = new Dictionary<string, string>();
                                        // Duplicate names among the first four keys make Add
                                        // throw.
                                        possibleMeasurePoint.Add(wartosciZrudlowe[0], "L-N");
                                        possibleMeasurePoint.Add(wartosciZrudlowe[1], "L-PE");
                                        possibleMeasurePoint.Add(wartosciZrudlowe[2], "L-PE (RCD)");
                                        possibleMeasurePoint.Add(wartosciZrudlowe[3], "L-L");

                                        wartoscZrudlowa = op[0];

                                        foreach (var p in possibleMeasurePoint)
                                        {
                                            if (p.Key.Equals(wartoscZrudlowa))
                                            {
                                                defaultDataValue.Add(wiersz.Key, p.Value);
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The column defaults to the link's own key unless a phase or
                                    // wire-pair rule chose another one.
                                    if (string.IsNullOrEmpty(newKey))
                                    {
                                        newKey = wiersz.Key;
                                    }
                                    // Once the score has been parsed, shape, measurement type and
                                    // score go in together, and limits and rate only when they
                                    // hold more than newlines (so "\n\n" counts as empty). The
                                    // builders are then cleared so this runs once per filled
                                    // score.
                                    if (!string.IsNullOrEmpty(shape.ToString()) && !string.IsNullOrEmpty(pomType.ToString()))
                                    {
                                        defaultDataValue.Add("TAB_Shape", shape.ToString());
                                        defaultDataValue.Add("TAB_PomType", pomType.ToString());
                                        defaultDataValue.Add("TAB_Score", wartoscZrudlowa);
                                        if (limitMin.ToString().Replace("\n", null).Length > 0)
                                        {
                                            defaultDataValue.Add("TAB_LimitMin", limitMin.ToString());
                                        }
                                        if (limitMax.ToString().Replace("\n", null).Length > 0)
                                        {
                                            defaultDataValue.Add("TAB_LimitMax", limitMax.ToString());
                                        }
                                        if (rate.ToString().Replace("\n", null).Length > 0)
                                        {
                                            defaultDataValue.Add("TAB_Rate", rate.ToString());
                                        }
                                        shape.Clear();
                                        pomType.Clear();
                                        limitMin.Clear();
                                        limitMax.Clear();
                                        rate.Clear();
                                    }
                                    else if (!string.IsNullOrEmpty(wartoscZrudlowa))
                                    {
                                        // Same conversion as the open-table path. In this fallback
                                        // a prefixed value is parsed again with its prefix still
                                        // attached, and other text is stored trimmed.
                                        if (defaultDataValue.ContainsKey(newKey))
                                        {
                                            defaultDataValue.Remove(newKey);
                                        }

                                        if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa, out decimal tmp))
                                        {
                                            //liczba udalo sie sparsować
                                            if (wartoscZrudlowa.StartsWith(">"))
                                            {
                                                wartoscZrudlowa = ">" + tmp.ToString();
                                                defaultDataValue.Add(newKey, wartoscZrudlowa);
                                            }
                                            else if (wartoscZrudlowa.StartsWith("<"))
                                            {
                                                wartoscZrudlowa = "<" + tmp.ToString();
                                                defaultDataValue.Add(newKey, wartoscZrudlowa);
                                            }
                                            else
                                            {
                                                defaultDataValue.Add(newKey, tmp);
                                            }
                                        }
                                        else
                                        {
                                            wartoscZrudlowa = wartoscZrudlowa.Trim();
                                            if (wartoscZrudlowa.StartsWith(">"))
                                            {
                                                if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa, out tmp))
                                                {
                                                    //liczba udalo sie sparsować
                                                    wartoscZrudlowa = ">" + tmp.ToString();
                                                }
                                                defaultDataValue.Add(newKey, wartoscZrudlowa);
                                            }
                                            else if (wartoscZrudlowa.StartsWith("<"))
                                            {
                                                if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa, out tmp))
                                                {
                                                    //liczba udalo sie sparsować
                                                    wartoscZrudlowa = "<" + tmp.ToString();
                                                }
                                                defaultDataValue.Add(newKey, wartoscZrudlowa);
                                            }
                                            else
                                            {
                                                defaultDataValue.Add(newKey, wartoscZrudlowa);
                                            }

                                            // A fuse type set as text also gets a default fuse
                                            // name and setup 2L when the row lacks them.
                                            if (newKey == "TAB_FuseType")
                                            {
                                                if (!defaultDataValue.ContainsKey("TAB_FuseName"))
                                                {
                                                    defaultDataValue.Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }
                                                if (!defaultDataValue.ContainsKey("TAB_FuseSetup"))
                                                {
                                                    defaultDataValue.Add("TAB_FuseSetup", 2L);
                                                }
                                            }
                                        }
                                        dodanoNowyWiersz = true;
                                    }
                                }
                            }
                            // A row flagged for another column is never appended, even when other
                            // links filled values.
                            if (dodanoNowyWiersz && !valuestoSecondTable)
                            {
                                try
                                {
                                    int iCount = currentDestinationTable1.RowCount;
                                    string functionName = "";
                                    wierszZrudlowy.TryGetValue("MIE_Function", out functionName);

                                    // Takes the name from the last row; the scan below includes
                                    // that row itself, so isSameName is true whenever the table
                                    // already has rows.
                                    var isEquals = currentDestinationTable1.ValueNeed(iCount - 1, "TAB_Name");
                                    bool isSameName = false;
                                    for (int i = 0; i < currentDestinationTable1.RowCount; i++)
                                    {
                                        if (currentDestinationTable1.ValueNeed(i, "TAB_Name") == isEquals)
                                        {
                                            isSameName = true;
                                        }
                                    }
                                    // For the plain RisoTwoWire function with per-pair columns on
                                    // and the same name as the last row, only the pair column is
                                    // written into the last row, so measurements of L1_PE and then
                                    // L2_PE under one name end up in a single row.
                                    if (functionName == "RisoTwoWire" && defaultDataValue.TryGetValue("TAB_Name", out var v) && v.ToString() == isEquals.ToString() && isSameName && useOtherCollumn)
                                    {
                                        defaultDataValue.TryGetValue(otherKey, out var four);
                                        currentDestinationTable1.ValuePush(iCount - 1, otherKey, four, null);
                                    }
                                    else
                                    {
                                        currentDestinationTable1.AddDataRowToEnd(defaultDataValue, null);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A failure while adding is logged and does not stop the
                                    // remaining functions.
                                    Logger.LogError("BuildProtocolFillTestPointByFunction: bӹd przy dodawaniu wiersza do tabeli" + e);
                                }
                            }

                            // Second table for the functions that name one (ISC, IVCURVE and the
                            // functional-test group); its row is filled with the plain link
                            // mapping, without the phase, pair or score rules.
                            if (tabela2Docelowa != TableAndElements.NoTableTyp)
                            {
                                currentDestinationTable1 = ProtocolTableBase.CreateProtocolTable(tabela2Docelowa, currentObjectID);

                                Program.protokol.TableAndProtocolElements.LoadColumns(null, currentDestinationTable1);
                                currentDestinationTableWarunek = ProtocolTableBase.CreateProtocolTableWarunki(tabela2Docelowa);
                                if (currentDestinationTableWarunek != null)
                                    currentDestinationTableWarunek.PrepareLabelParameter(currentDestinationTable1.columnOptions);
                                currentDestinationTable1.ReLoadRow();

                                znalezionePowiazania = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(currentDestinationTable1.TypProtokolu.ToString(), meterName, "importFrom");
                                if (currentDestinationTable1 != null && znalezionePowiazania != null && znalezionePowiazania.Count != 0 && wierszZrudlowy.Count != 0)
                                {
                                    if (meterName == "ESONEL")
                                    {
                                        currentDestinationTable1.TransformSingleEsonel(wierszZrudlowy);
                                    }
                                    warunki = null;
                                    if (currentDestinationTableWarunek != null)
                                        warunki = currentDestinationTableWarunek.GetValue();

                                    // A fresh default row for the second table; values from the
                                    // first table's row are not carried over.
                                    defaultDataValue = currentDestinationTable1.GenerateDefaultDataToNewRowOnEnd(1, warunki)[0];
                                    dodanoNowyWiersz = false;

                                    foreach (var wiersz in znalezionePowiazania)
                                    {
                                        string newKey = wiersz.Key;
                                        string wartoscZrudlowa = null;
                                        var wartosciZrudlowe = wiersz.Value.Split(';');
                                        for (int l = 0; l < wartosciZrudlowe.Length; l++)
                                        {
                                            if (wierszZrudlowy.ContainsKey(wartosciZrudlowe[l]))
                                            {
                                                wartoscZrudlowa = wierszZrudlowy[wartosciZrudlowe[l]];
                                            }
                                        }

                                        if (!string.IsNullOrEmpty(wartoscZrudlowa))
                                        {
                                            if (defaultDataValue.ContainsKey(wiersz.Key))
                                            {
                                                defaultDataValue.Remove(wiersz.Key);
                                            }

                                            if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa, out decimal tmp))
                                            {
                                                //liczba udalo sie sparsować
                                                if (wartoscZrudlowa.StartsWith(">"))
                                                {
                                                    wartoscZrudlowa = ">" + tmp.ToString();
                                                    defaultDataValue.Add(wiersz.Key, wartoscZrudlowa);
                                                }
                                                else if (wartoscZrudlowa.StartsWith("<"))
                                                {
                                                    wartoscZrudlowa = "<" + tmp.ToString();
                                                    defaultDataValue.Add(wiersz.Key, wartoscZrudlowa);
                                                }
                                                else
                                                {
                                                    defaultDataValue.Add(wiersz.Key, tmp);
                                                }
                                            }
                                            else
                                            {
                                                // Fallback as in the RCD merge path: the number
                                                // after a ">" or "<" prefix is parsed on its own,
                                                // and other text is stored trimmed.
                                                wartoscZrudlowa = wartoscZrudlowa.Trim();
                                                if (wartoscZrudlowa.StartsWith(">"))
                                                {
                                                    //sprobowac przekonwertowac liczbe w srodku
                                                    if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa.Substring(1), out tmp))
                                                    {
                                                        //liczba udalo sie sparsować
                                                        wartoscZrudlowa = ">" + tmp.ToString();
                                                    }
                                                }
                                                else if (wartoscZrudlowa.StartsWith("<"))
                                                {
                                                    //sprobowac przekonwertowac liczbe w srodku
                                                    if (BraroraUnit.ParseToDefaultUnit(wartoscZrudlowa.Substring(1), out tmp))
                                                    {
                                                        //liczba udalo sie sparsować
                                                        wartoscZrudlowa = "<" + tmp.ToString();
                                                    }
                                                }
                                                defaultDataValue.Add(wiersz.Key, wartoscZrudlowa);

                                                if (wiersz.Key == "TAB_FuseType")
                                                {
                                                    if (!defaultDataValue.ContainsKey("TAB_FuseName"))
                                                    {
                                                        defaultDataValue.Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                    }
                                                    if (!defaultDataValue.ContainsKey("TAB_FuseSetup"))
                                                    {
                                                        defaultDataValue.Add("TAB_FuseSetup", 2L);
                                                    }
                                                }
                                            }
                                            dodanoNowyWiersz = true;
                                        }
                                    }

                                    if (dodanoNowyWiersz)
                                    {
                                        currentDestinationTable1.AddDataRowToEnd(defaultDataValue, null);
                                    }
                                }
                            }
                        }

                        // Clears the links of whichever table was handled last in this iteration.
                        znalezionePowiazania?.Clear();
                        znalezionePowiazania = null;
                    }

                    // Disposes the conditions and table of this iteration, including the second
                    // table's objects when one was used.
                    if (currentDestinationTableWarunek != null)
                    {
                        currentDestinationTableWarunek.Dispose();
                        currentDestinationTableWarunek = null;
                    }

                    if (currentDestinationTable1 != null)
                    {
                        currentDestinationTable1.Dispose();
                        currentDestinationTable1 = null;
                    }
                }
            }
        }

        /// <summary>
        /// Reads numbered steps from 1 upward while both the query and result keys of a step exist,
        /// so steps 1, 2 and 4 yield only steps 1 and 2. "Correct" becomes "1", "Incorrect" "2" and
        /// any other result an empty string; every description is the fixed text "Brak".
        /// </summary>
        private void addVisualMeasurementResults(Dictionary<string, string> values, long currentObjectID)
        {
            List<Tuple<string, string, string>> results = new List<Tuple<string, string, string>>();      //Query, Result, Description
            int loopCounter = 1;
            bool run = true;
            while (run)
            {
                if (values.ContainsKey("VisualMeasurement_step." + loopCounter + ".query")
                    && values.ContainsKey("VisualMeasurement_step." + loopCounter + ".result"))
                {
                    string zgodne = "";
                    if (values["VisualMeasurement_step." + loopCounter + ".result"].Equals("Correct")) zgodne = "1";
                    if (values["VisualMeasurement_step." + loopCounter + ".result"].Equals("Incorrect")) zgodne = "2";

                    results.Add(new Tuple<string, string, string>(values["VisualMeasurement_step." + loopCounter + ".query"],
                       zgodne,
                       "Brak"));
                    loopCounter++;
                }
                else
                {
                    run = false;
                }
            }
            // Steps are stored in attachment table "Table_A" for the node, then the overall
            // evaluation and an empty description are stored as separate entries.
            Program.protokol.Zalaczniki.SaveAttachmentInShortTableFromDictionary(ZalcznikiType.Zalacznikelv, currentObjectID, "Table_A", results);

            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("MainEvaluate.Value", getAllEvaluate(values));
            data.Add("Descritpion.Value", "");
            Program.protokol.Zalaczniki.SaveAttachmentDictionary(ZalcznikiType.Zalacznikelv, (int)currentObjectID, data);
        }

        /// <summary>
        /// Maps the overall evaluation: "Pozytywna" gives "1", "Negatywna" gives "2" and any other
        /// text "0"; the key must exist because it is read with the indexer.
        /// </summary>
        private string getAllEvaluate(Dictionary<string, string> values)
        {
            int eva = 0;
            if (values["VisualMeasurement_evaluate"].Equals("Pozytywna"))
                eva = 1;
            if (values["VisualMeasurement_evaluate"].Equals("Negatywna"))
                eva = 2;
            return eva+"";
        }

        /// <summary>
        /// Only hides; okno keeps its state and subscriptions for the next Show.
        /// </summary>
        internal void Hide()
        {
            if (okno != null && okno.Visible)
                okno.Hide();
        }

        #region ObsЁuga okienka

        /// <summary>
        /// On minimize okno is hidden and the icon shown. Normal and Maximized are remembered for
        /// the icon click to restore; Minimized is never stored, and the initial value of
        /// FormStateToRecover is Normal.
        /// </summary>
        private void WindowStateChange(object sender, EventArgs e)
        {
            if (okno.WindowState == FormWindowState.Minimized)
            {
                okno.Visible = false;
                form.Visible = true;
            }
            if(okno.WindowState == FormWindowState.Normal)
            {
                FormStateToRecover = FormWindowState.Normal;
            }
            if (okno.WindowState == FormWindowState.Maximized)
            {
                FormStateToRecover = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Disposes and nulls the window so the next Show builds a new one, ends any import
        /// progress and unchecks the main form's button.
        /// </summary>
        private void oknoDanychClosed(object sender, EventArgs e)
        {
            okno.Dispose();
            okno = null;
            testsCounter = 0;
            waiter?.Close();
            waiter?.Dispose();
            waiter = null;
            Program.mainForm.SetCheckedState("buttonDataMeter", false);
        }

        /// <summary>
        /// Nulls the icon so the next Show recreates it.
        /// </summary>
        private void FormIconClosed(object sender, EventArgs e)
        {
            form.Dispose();
            form = null;
        }

        /// <summary>
        /// Keeps the main form's toggle button in step with the window's visibility.
        /// </summary>
        private void oknoDanychHide(object sender, EventArgs e)
        {
            Program.mainForm.SetCheckedState("buttonDataMeter", okno.Visible);
        }

        /// <summary>
        /// Closes both windows; their Closed handlers do the disposal and nulling.
        /// </summary>
        public void  Dispose()
        {
            okno?.Close();
            form?.Close();
        }

        #region Mała ikona formy

        /// <summary>
        /// Offset of the cursor from the icon's top-left corner, taken at mouse down and kept
        /// during the drag.
        /// </summary>
        Point diffPoint;
        bool mouseDown;
        /// <summary>
        /// Set by a drag or any move of the icon and cleared on mouse up; while set, a click does
        /// not restore okno.
        /// </summary>
        bool controlMoved;
        FormWindowState FormStateToRecover;

        /// <summary>
        /// Builds a 65x65 icon window with the reader image, kept out of the taskbar and wired for
        /// dragging and clicking. It is shown owned by the main form and hidden straight away, so
        /// it exists but stays invisible until okno is minimized.
        /// </summary>
        private void showMinimizedForm()
        {
            if (form == null)
            {
                form = new KryptonForm();
                form.ControlBox = false;
                Image tmp = Zasoby.LoadImage("Other.TelbetorReader_64.png");
                form.BackgroundImage = tmp;
                form.BackgroundImageLayout = ImageLayout.Center;
                form.ShowInTaskbar = false;
                form.GroupBackStyle = PaletteBackStyle.PanelClient;
                form.ClientSize = new Size(65, 65);
                form.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
                form.GroupBorderStyle = PaletteBorderStyle.ControlAlternate;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                // Start position at the cursor; Show moves it to a quarter of the screen right
                // after creating it.
                form.Location = new System.Drawing.Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                form.Closed += new EventHandler(this.FormIconClosed);

                form.MouseDown += this.FormMouseDown;
                form.MouseUp += this.FormMouseUp;
                form.MouseMove += this.FormMouseMove;
                form.Click += this.FormMouseClick;
                form.DoubleClick += this.FormMouseClick;
                form.Move += this.FormMove;
            }
            form.Show(Program.mainForm);
            form.Visible = false;
        }

        /// <summary>
        /// With the cursor at (500, 300) and the icon at (480, 290) the offset is (20, 10); moving
        /// the cursor to (600, 400) then puts the icon at (580, 390).
        /// </summary>
        private void FormMouseDown(object sender, MouseEventArgs e)
        {
            diffPoint.X = Cursor.Position.X - form.Left;
            diffPoint.Y = Cursor.Position.Y - form.Top;
            mouseDown = true;
        }

        private void FormMouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            controlMoved = false;
        }

        private void FormMouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                controlMoved = true;
                form.Left = Cursor.Position.X - diffPoint.X;
                form.Top = Cursor.Position.Y - diffPoint.Y;
            }
        }

        /// <summary>
        /// In Windows Forms Click is raised before MouseUp, so after a drag controlMoved is still
        /// set here and the click is ignored. Otherwise the icon is hidden and okno shown in its
        /// remembered state.
        /// </summary>
        private void FormMouseClick(object sender, EventArgs e)
        {
            if (controlMoved) return;
            form.Visible = false;
            okno.Visible = true;
            okno.WindowState = FormStateToRecover;
        }

        /// <summary>
        /// Any move, including one made by code, counts as moved until the next mouse up.
        /// </summary>
        private void FormMove(object sender, EventArgs e)
        {
            controlMoved = true;
        }
        #endregion
        #endregion
    }
}
