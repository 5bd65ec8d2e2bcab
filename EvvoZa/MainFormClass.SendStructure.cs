/*
 * Gives the main form its ribbon, status-strip, start-up, auto-save, meter-export and
 * print-preview handlers, all working on the shared Program state (protokol, bazaDanych,
 * interfaceLang, kryptonManager). Auto-save is a two-stage chain: InitialiseAutoSave arms timer1,
 * each tick subscribes Application_Idle, and the idle handler unsubscribes itself and saves the
 * open protocol only if it is modified. Sending a structure starts with a meter-group dialog.
 * MPI530 gets the client tree and test points handed directly to SenderForm, while the other
 * senders first write a temporary SQLite file, release its connection, pass the file to SenderForm
 * and delete it afterwards. The status-strip helpers (ShowProgresBar, SetProgresBar,
 * ShowStatusBarText, HideProgresBar) are shared by long operations such as auto-save.
 */
namespace EvvoZa
{
    using ComponentFactory.Krypton.Toolkit;
    using ComponentFactory.Krypton.Ribbon;
    using DastawcyDanych.BazaDanych.UniwersalData;
    using DastawcyDanych.Export;
    using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
    using KontrolkiGlowne;
    using KontrolkiGlowne.AktyPrawne;
    using KontrolkiGlowne.teoriaPomiarowa;
    using Reader5;
    using Reader5.SendStructure;
    using Reader5.Wydruki;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class MainFormClass : KryptonForm
    {
        #region internal void SetCheckedState(string controlName, bool enable)
        /// <summary>
        /// меняет состояние активности кнопочек (если они есть)
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="enable"></param>
        internal void SetCheckedState(string controlName, bool enable)
        {
            // Walks every ribbon tab, then every group, then every group item, looking for a
            // button whose Tag text equals controlName. Only buttons nested in Triple or Lines
            // containers are inspected; buttons placed elsewhere, or with a null Tag, are never
            // matched, and no match leaves every button unchanged.
            for (int i = 0; i < this.kryptonRibbon.RibbonTabs.Count; i++)
            {
                for (int j = 0; j < this.kryptonRibbon.RibbonTabs[i].Groups.Count; j++)
                {
                    KryptonRibbonGroup group = this.kryptonRibbon.RibbonTabs[i].Groups[j];
                    for (int k = 0; k < group.Items.Count; k++)
                    {
                        // A Triple container holds up to three buttons; its children are scanned
                        // for a Tag match in the same way as a Lines container.
                        if (group.Items[k] is KryptonRibbonGroupTriple item)
                        {
                            for (int l = 0; l < item.Items.Count; l++)
                            {
                                // проверяем кнопки
                                if (item.Items[l] is KryptonRibbonGroupButton subItem && subItem.Tag != null && subItem.Tag.ToString() == controlName)
                                {
                                    // Only the first matching button is changed; the return stops
                                    // the whole search, so a second button sharing the same Tag
                                    // keeps its old Checked state.
                                    subItem.Checked = enable;
                                    return;
                                }
                            }
                            continue;
                        }
                        else if (group.Items[k] is KryptonRibbonGroupLines item1)
                        {
                            // Same Tag comparison as for Triple containers, applied to the buttons
                            // inside a Lines container.
                            for (int l = 0; l < item1.Items.Count; l++)
                            {
                                // проверяем кнопки
                                if (item1.Items[l] is KryptonRibbonGroupButton subItem && subItem.Tag != null && subItem.Tag.ToString() == controlName)
                                {
                                    subItem.Checked = enable;
                                    return;
                                }
                            }
                            continue;
                        }
                    }
                }
            }
        }
        #endregion

        #region internal void UpdateHarmonogramNotification()

        /// <summary>
        /// ручной вызов апдейта иконки извещений
        /// </summary>
        internal void UpdateHarmonogramNotification()
        {
            // Passes the two-argument overload below as the callback that receives the overdue and
            // upcoming counts. The null-conditional means nothing happens when the database has no
            // Harmonogram loaded.
            Program.bazaDanych.Harmonogram?.RuncheckNotification(UpdateHarmonogramNotification);
        }

        /// <summary>
        /// обновление иконки и текста на нижней панельке с ссобыттем обновления уведомлений по таймеру
        /// с добавлением всплывающего словка
        /// </summary>
        /// <param name="offTime">по просрочке</param>
        /// <param name="inTime">впереди</param>
        private void UpdateHarmonogramNotification(long offTime, long inTime)
        {
            // Both counts zero means no pending events: the status item shows the plain message in
            // the palette's disabled text colour and no popup is opened.
            if (offTime == 0 && inTime == 0)
            {
                this.toolStripHarmonogramState.Text = Program.interfaceLang.ReadString(this.Name, "HarmonogramNotification1", "HarmonogramNotification1");
                this.toolStripHarmonogramState.ForeColor = Program.kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.InputControlStandalone, PaletteState.Disabled);
            }
            else
            {
                // есть necко
                this.toolStripHarmonogramState.ToolTipText = Program.interfaceLang.ReadString(this.Name, "HarmonogramNotification2", "HarmonogramNotification2").Replace("%1%", offTime.ToString()).Replace("%2%", inTime.ToString());
                // The tooltip is built from the localized template by substituting %1% with the
                // overdue count and %2% with the upcoming count, e.g. 3 and 5. The status-strip
                // text reuses it with every newline-dash pair turned into a space, so a multi-line
                // tooltip fits on one line.
                this.toolStripHarmonogramState.Text = this.toolStripHarmonogramState.ToolTipText.Replace("\n-", " ");
                this.toolStripHarmonogramState.ForeColor = Color.Red;
                this.toolStripHarmonogramState.AutoToolTip = true;
                // показываем диалогово
                tip = new KontrolkiGlowne.kontrolki.frmHarmonogramNotification();
                tip.Title = Program.interfaceLang.ReadString(this.Name, "HarmonogramNotificationTitle", "HarmonogramNotificationTitle");
                tip.InfoText = Program.interfaceLang.ReadString(this.Name, "HarmonogramNotification2", "HarmonogramNotification2");
                tip.SetTexst(offTime, inTime);
                tip.Show(this);
            }
        }

        #endregion

        #region private void statusStrip_Resize(object sender, EventArgs e)
        private void statusStrip_Resize(object sender, EventArgs e)
        {
        }
        #endregion

        #region private void toolStripHarmonogramState_Click(object sender, EventArgs e)
        /// <summary>
        /// кликнули по строке статуса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripHarmonogramState_Click(object sender, EventArgs e)
        {
            // Clicking the status-strip notification runs the same handler as the ribbon's
            // harmonogram button, so both entry points open the same view.
            this.buttonHarmonogram_Click(sender, e);
        }
        #endregion

        #region ShowProgresBar, ShowStatusBarText, SetProgresBar, HideProgresBar
        /// <summary>
        /// активировать и спрятать полосу прогресса
        /// </summary>
        /// <param name="text"></param>
        /// <param name="maxValue"></param>
        internal void ShowProgresBar(string text, int maxValue)
        {
            // Value is reset to 0 before Maximum changes, so the bar starts empty for the new
            // range. Label and bar are made visible together, and HideProgresBar hides both.
            this.statusLabel.Text = text;
            this.statusPogressBar.Value = 0;
            this.statusPogressBar.Maximum = maxValue;
            this.statusPogressBar.Visible = true;
            this.statusLabel.Visible = true;
            // Refresh repaints the strip at once, so the text appears even when the caller goes
            // straight on to long work on the UI thread without returning to the message loop.
            this.statusStrip.Refresh();
        }

        /// <summary>
        /// строка статуса
        /// </summary>
        /// <param name="text"></param>
        internal void ShowStatusBarText(string text)
        {
            // Shows the label alone, without the progress bar. Application_Idle uses this for its
            // auto-save message and then clears it with HideProgresBar.
            this.statusLabel.Text = text;
            this.statusLabel.Visible = true;
            this.statusStrip.Refresh();
        }

        internal void SetProgresBar(int value)
        {
            // ProgressBar.Value throws when set above Maximum, so larger values are clamped. For
            // example, with Maximum 100 a value of 130 becomes 100. Values below Minimum are not
            // adjusted, so callers must not pass them.
            if (this.statusPogressBar.Maximum < value)
            {
                value = this.statusPogressBar.Maximum;
            }
            this.statusPogressBar.Value = value;
        }

        internal void HideProgresBar()
        {
            // Hides both the label and the bar, so it also clears text shown by ShowStatusBarText.
            this.statusLabel.Visible = false;
            this.statusPogressBar.Visible = false;
        }
        #endregion


        /// <summary>
        /// показать/спрятать быстрые кнопочки печати
        /// </summary>
        /// <param name="value"></param>
        internal void ShowHideBtnPrintTable(bool value)
        {
            // Toggles visibility of the whole ribbon group holding the quick table-print buttons,
            // not of single buttons.
            groupPrintTable.Visible = value;
        }

        #region работа с параметрами старта
        /// <summary>
        /// разбор параметров запуска
        /// Если параметры запуска верны и не null, то возвращаем true и запускаем программу дальше
        /// </summary>
        /// <returns></returns>
        private bool AnaliseAndRunStartTask()
        {
            // Scans the start arguments in order and opens the first "/o:" argument that names an
            // existing file. Every exit path sets startArguments to null, so the arguments are
            // consumed once.
            if (startArguments.Length > 0)
            {
                for (int i = 0; i < startArguments.Length; i++)
                {
                    // параметр этого сегмента
                    string arg = startArguments[i];
                    // открываем протокол. путь обзятельно в кавычках
                    if (arg.StartsWith("/o:"))
                    {
                        // берем полный путь для проверки
                        string path = Path.GetFullPath(arg.Substring(3).Trim('"'));
                        // A path that does not exist is skipped silently and the loop goes on to
                        // the next argument. If no argument opens a file, the method returns
                        // false.
                        if (File.Exists(path))
                        {
                            // открываем протокол
                            OtworzProtokol(path, FileLocationType.Local, null, false, false);
                            // параметры использованы. обнуляем
                            startArguments = null;
                            // true tells the caller that a protocol was opened from the command
                            // line.
                            return true;
                        }
                    }
                }
            }
            // параметры использованы. обнуляем
            startArguments = null;
            return false;
        }

        /// <summary>
        /// взкдючить автосохранение, если указан параметр
        /// </summary>
        private void InitialiseAutoSave()
        {
            // читаем ключ 
            var minutes = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.AutoSaveInterval, -1);
            // -1 is both the default returned when no AutoSaveInterval is stored and the value
            // meaning auto-save is off, so the timer is disabled.
            if (minutes == -1) // выключенное автосохранение
            {
                timer1.Enabled = false;
                return;
            }
            else // включенное автосохранение
            {
                // The stored interval is in minutes and Timer.Interval takes milliseconds. For
                // example, 5 minutes gives 5 × 60 × 1000 = 300000 ms.
                minutes *= 60 * 1000;
                timer1.Interval = minutes;
                timer1.Enabled = true;
                return;
            }
        }

        /// <summary>
        /// выключить автосохранение
        /// </summary>
        private void OffAutoSave()
        {
            timer1.Enabled = false;
            // Also removes a pending idle subscription, so a tick that has already fired cannot
            // still trigger a save after auto-save is switched off.
            Application.Idle -= Application_Idle;
        }

        /// <summary>
        /// тик таймера на автосохранение
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // With no protocol open there is nothing to save, so the timer stops itself. It runs
            // again only when timer1 is re-enabled, for example by InitialiseAutoSave.
            if (Program.protokol == null) // протокола нет
            {
                timer1.Enabled = false;
                return;
            }
            // The save is not done in the tick itself. It is deferred to the next moment the
            // message queue becomes empty, so it does not cut into a user action that is being
            // processed.
            Application.Idle += Application_Idle;
        }

        /// <summary>
        /// срабатывание сохранения файла данных по таймеру
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void Application_Idle(object sender, EventArgs e)
        {
            // Unsubscribes first, so each timer tick causes at most one save; without this the
            // handler would save on every idle moment. Synchronized makes calls on this form
            // instance run one at a time.
            Application.Idle -= Application_Idle;
            // The "== true" comparison covers both a null protocol and an unmodified one; in
            // either case nothing is written.
            if (Program.protokol?.isModified == true)
            {
                this.Cursor = Cursors.WaitCursor;
                this.ShowStatusBarText(Program.interfaceLang.ReadString(this.Name, "AutoSave", "AutoSave"));
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    // Layout of every open form is suspended during the save and resumed
                    // afterwards, so forms do not re-layout while the protocol is written.
                    Application.OpenForms[i].SuspendLayout();
                }
                // пишем в рабочую директорию temp
                Program.protokol.Save(FileLocationType.Local);
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    Application.OpenForms[i].ResumeLayout();
                }
                // Clears the "AutoSave" text shown above and restores the normal cursor.
                this.HideProgresBar();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region отправка данных о структуре в модели
        /// <summary>
        /// посылка структуры в прибор
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSendStructure_Click(object sender, EventArgs e)
        {
            // Opens the meter-selection dialog in its Structure context. The chosen MeterGroup
            // decides which sender runs; Cancel or any other group does nothing.
            frmSelectMeterToExport frm = new frmSelectMeterToExport(frmSelectMeterToExport.Context.Structure);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                switch (frm.MeterGroup)
                {
                    case frmSelectMeterToExport.MeterGroupContext.MPI530:
                        this.SendStructureToMPI530();
                        break;
                    case frmSelectMeterToExport.MeterGroupContext.MPI2ndGroup:
                        this.SendStructureToAnyMPI2ndGroup();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// отправка структуры в прибор MPI530
        /// </summary>
        private void SendStructureToMPI530()
        {
            // вдруг отключена инициализация от структуры и расставлена инициализация сопротивлений.
            // отправляем
            ReaderSettings settings = new ReaderSettings();

            // Group detection lets the sender look for any meter of the MPI group rather than a
            // fixed list of models, unlike the other senders, which use Manual detection.
            settings.SearchType = ReaderSettings.DetectionType.Group;
            settings.SearchGroup = new List<ReaderSettings.MeterGroup>() { ReaderSettings.MeterGroup.MPI };

            // No export file is built here. SenderForm receives the client structure built for
            // MPI530 together with the protocol's test-point provider, and the form is disposed
            // once its modal dialog closes.
            var frm = new SenderForm(Program.kryptonManager, Program.Lang.WczytajJezyk(),
                Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI530), Program.protokol.GetAllTestPoinfOfObiect, settings);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// просмотр/печать структуры в дереве MPI530
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPrinStructureOnMPI530_Click(object sender, EventArgs e)
        {
            // строим клиенты
            Klient structure = Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI530);
            // Uses the same MPI530 client structure as SendStructureToMPI530, so the printed tree
            // matches what would be sent to the meter.
            classTreeMapPrinter.Print(this, structure, Program.protokol.GetAllTestPoinfOfObiect, Program.Lang.WczytajJezyk(), Program.kryptonManager);
        }

        /// <summary>
        /// посылка структуры в прибор MPI536
        /// </summary>
        private void SendStructureToMPI536()
        {
            // path stays empty until BeginExport has produced the file, so the finally block
            // deletes only a file this export created.
            string path = string.Empty;
            ExportToMPI export = new ExportToMPI536(Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI536));
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // пишем фаил сквалайт для отправки
                export.BeginExport();
                path = export.PathToSQLiteFile;
                // SenderForm takes a map from file path to the name that GetName returns for the
                // export.
                Dictionary<string, string> exportFiles = new Dictionary<string, string>()
                {
                    {path, export.GetName() }
                };
                export.DisposeConnection();
                var settings = new ReaderSettings();
                // Manual detection with a one-model SearchList limits the sender to MPI536 meters.
                settings.SearchType = ReaderSettings.DetectionType.Manual;
                var models = new List<ReaderSettings.MeterModel>() { ReaderSettings.MeterModel.MPI536 };
                settings.SearchList = models;

                Cursor.Current = Cursors.Default;

                SenderForm frm = new SenderForm(Program.kryptonManager, Program.Lang.WczytajJezyk(), exportFiles, settings);
                frm.ShowDialog(this);
                frm.Dispose();
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                // Errors are logged and the method returns; finally still runs, closing the
                // connection and deleting the temporary file.
                Logger.WriteError("MainFormClass.SendStructureToMPI536:" + exc.Message, true);
                return;
            }
            finally
            {
                // Runs on success, on a logged error and on the early return alike; the temporary
                // SQLite file never outlives the method unless deletion itself fails.
                export.DisposeConnection();
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// посылка структуры в прибор MPI на 2 поколение, без 530-го. т.е. MPI540, MPI540PV, MPI536
        /// </summary>
        private void SendStructureToAnyMPI2ndGroup()
        {
            string path = string.Empty;
            // The structure is built with the MPI540 model, and that single file is then offered
            // to any meter in the search list below: MPI540PE, MPI536, MPI540 and MPI540PV.
            ExportToMPI export = new ExportToMPI2ndGroup(Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI540));
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // пишем фаил сквалайт для отправки
                export.BeginExport();
                // Same order as the MPI536 sender: export, record the path, release the
                // connection, then show SenderForm and delete the file in finally.
                path = export.PathToSQLiteFile;
                Dictionary<string, string> exportFiles = new Dictionary<string, string>();
                exportFiles.Add(path, export.GetName());
                export.DisposeConnection();
                var settings = new ReaderSettings();
                settings.SearchType = ReaderSettings.DetectionType.Manual;
                var models = new List<ReaderSettings.MeterModel>() { ReaderSettings.MeterModel.MPI540PE, ReaderSettings.MeterModel.MPI536,
                    ReaderSettings.MeterModel.MPI540, ReaderSettings.MeterModel.MPI540PV};
                settings.SearchList = models;

                Cursor.Current = Cursors.Default;

                SenderForm frm = new SenderForm(Program.kryptonManager, Program.Lang.WczytajJezyk(), exportFiles, settings);
                frm.ShowDialog(this);
                frm.Dispose();
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                // The logged tag names the second-group sender; cleanup in finally still happens
                // after the log.
                Logger.WriteError("MainFormClass.SendStructureToMPI2ndGroup:" + exc.Message, true);
                return;
            }
            finally
            {
                export.DisposeConnection();
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// посылка структуры в прибор MPI540
        /// </summary>
        private void SendStructureToMPI540()
        {
            string path = string.Empty;
            // Builds the MPI540 structure with the MPI540-specific exporter, and the sender
            // searches only for MPI540 meters.
            ExportToMPI export = new ExportToMPI540(Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI540));
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // пишем фаил сквалайт для отправки
                export.BeginExport();
                // The path is read after BeginExport so the cleanup below removes the file that
                // was actually written.
                path = export.PathToSQLiteFile;
                Dictionary<string, string> exportFiles = new Dictionary<string, string>();
                exportFiles.Add(path, export.GetName());
                export.DisposeConnection();
                var settings = new ReaderSettings();
                settings.SearchType = ReaderSettings.DetectionType.Manual;
                var models = new List<ReaderSettings.MeterModel>() { ReaderSettings.MeterModel.MPI540 };
                settings.SearchList = models;

                Cursor.Current = Cursors.Default;

                SenderForm frm = new SenderForm(Program.kryptonManager, Program.Lang.WczytajJezyk(), exportFiles, settings);
                frm.ShowDialog(this);
                frm.Dispose();
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                Logger.WriteError("MainFormClass.SendStructureToMPI540:" + exc.Message, true);
                return;
            }
            finally
            {
                // Connection release comes before deletion because the file cannot be deleted
                // while its connection still holds it.
                export.DisposeConnection();
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// посылка структуры в прибор MPI540PV
        /// </summary>
        private void SendStructureToMPI540PV()
        {
            string path = string.Empty;
            // Same flow as the MPI540 sender, but both the structure and the exporter are the
            // MPI540PV ones, and the search list holds only MPI540PV.
            ExportToMPI export = new ExportToMPI540PV(Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI540PV));
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // пишем фаил сквалайт для отправки
                export.BeginExport();
                path = export.PathToSQLiteFile;
                Dictionary<string, string> exportFiles = new Dictionary<string, string>();
                exportFiles.Add(path, export.GetName());
                export.DisposeConnection();
                var settings = new ReaderSettings();
                settings.SearchType = ReaderSettings.DetectionType.Manual;
                var models = new List<ReaderSettings.MeterModel>() { ReaderSettings.MeterModel.MPI540PV };
                settings.SearchList = models;

                Cursor.Current = Cursors.Default;

                SenderForm frm = new SenderForm(Program.kryptonManager, Program.Lang.WczytajJezyk(), exportFiles, settings);
                frm.ShowDialog(this);
                frm.Dispose();
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                Logger.WriteError("MainFormClass.SendStructureToMPI540PV:" + exc.Message, true);
                return;
            }
            finally
            {
                // Releases the export connection and removes the temporary SQLite file on every
                // exit path.
                export.DisposeConnection();
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }
        #endregion


        private void kryptonPalette1_PalettePaint(object sender, PaletteLayoutEventArgs e)
        {
        }

        private void addLink_Click(object sender, EventArgs e)
        {
            // Forwards to the table form, which adds the link to its table.
            this.formaZTabela.addLinkToTable();
        }

        private void kryptonPalette1_PalettePaint_1(object sender, PaletteLayoutEventArgs e)
        {
        }

        #region buttonPageAktyPrawnieFromProtocol_Click(object sender, EventArgs e)

        /// <summary>
        /// печать страницы акты первоначальные
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPageAktyPrawnieFromProtocol_Click(object sender, EventArgs e)
        {
            // The true flag selects the protocol-based variant of the preview; the false flag used
            // in buttonTeoriaPomiarowa_Click selects the abstract one.
            var frm = new frmAktyPrawnePreview(true);
            frm.ShowDialog(this);
            frm.Dispose();
            // Forces a collection right after the preview is disposed, so memory held by the
            // closed preview is reclaimed now rather than at the next automatic collection.
            GC.Collect();
        }

        #endregion

        #region Print page

        #region buttonTeoriaPomiarowa_Click(object sender, EventArgs e)

        /// <summary>
        /// печать страницы теория абстрактная
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTeoriaPomiarowa_Click(object sender, EventArgs e)
        {
            // false opens the abstract measurement-theory preview, not the one tied to the open
            // protocol.
            var frm = new frmTeoriaPomiarowaPreview(false);
            frm.ShowDialog(this);
            frm.Dispose();
            GC.Collect();
        }

        #endregion

        #region buttonTeoriaPomiarowaProtocol_Click(object sender, EventArgs e)

        /// <summary>
        /// печать страницы теория протокол
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTeoriaPomiarowaProtocol_Click(object sender, EventArgs e)
        {
            // true opens the measurement-theory preview for the current protocol; it is disposed
            // and memory collected as in the other previews.
            var frm = new frmTeoriaPomiarowaPreview(true);
            frm.ShowDialog(this);
            frm.Dispose();
            GC.Collect();
        }
        #endregion

        #region buttonPrintTable_Click(object sender, EventArgs e)

        /// <summary>
        /// быстрая печать активного дозиметра
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPrintTable_Click(object sender, EventArgs e)
        {
            // Delegates straight to the static quick-print routine, which prints the table of the
            // active protocol.
            EvvoZa.Wydruk.frmPrintOptions.PrintTableProtocol();
        }

        #endregion

        #endregion

        private void startMenuImportData_Click(object sender, EventArgs e)
        {
            // Opens a protocol with no preset path and the fourth flag set to true, unlike the
            // start-argument path, which passes false. Controls are then re-enabled through the
            // global main-form reference to match the newly opened data.
            OtworzProtokol(null, FileLocationType.Local, null, true, false);
            Program.mainForm.EnableControls();
        }

        /// <summary>
        /// close tooltip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kryptonRibbon_SelectedTabChanged(object sender, EventArgs e)
        {
            // Hides the add-button tooltip when the user switches ribbon tabs, so it does not stay
            // visible over a tab where its button is gone; the null check covers the case where
            // the tooltip was never created.
            this.toolTipButtonAdd?.Hide(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only during explicit disposal, not
            // during finalization, and then lets the base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
