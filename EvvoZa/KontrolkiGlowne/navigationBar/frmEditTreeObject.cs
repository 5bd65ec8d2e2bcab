/*
 * Edits an existing tree object's short name, name, description and own next-test date in a modal
 * Krypton dialog, then writes the values back to the protocol tree. Callers go through EditObject,
 * which sets the id, loads the object, places the window, shows it modally and returns true only
 * when OK closed it. Loading runs LoadDataAutoFromProtocol, then SetData, then
 * LoadTextContextMenuNextData, and SetData leaves OK disabled until a later edit enables it
 * through ModifyProperty. The date box can be typed into or filled from a menu offering the
 * parent's date, one to five years ahead, or a calendar range. Two more buttons add a harmonogram
 * task and open the attachment gallery, both for the stored id.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.KontrolkiGlowne.Harmonogram;
using EvvoZa.KontrolkiGlowne.NextTestDateManager;
using EvvoZa.resource;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.navigationBar
{
    /// <summary>
    /// The dialog is normally created and shown through the static EditObject rather than
    /// constructed directly, because only EditObject sets the id and loads the object.
    /// </summary>
    public class frmEditTreeObject : KryptonForm
    {
        /// <summary>
        /// Id of the edited tree object. It is set by EditObject before loading and is read by the
        /// OK, gallery and loading code.
        /// </summary>
        private int _TREk_1_ID;
        /// <summary>
        /// Tree object loaded by LoadDataAutoFromProtocol and cleared in DestroyHandle. The
        /// harmonogram handler reads it with a null-conditional, but the parent-date code
        /// dereferences it directly.
        /// </summary>
        private ProtocolClassTree.TreeObject obiekt;

        /// <summary>
        /// Designer component container, disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDescription;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxOpis;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu contextMenuTyp;
        /// <summary>
        /// Holds the insertable item built by LoadElementToAddButton. SetData later removes its
        /// entry at index 0.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems typMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddToHarmonogram;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonGallery;
        /// <summary>
        /// Despite its name, this is a checkbox. Its Checked state decides whether the typed date
        /// is saved as the object's own date.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox labelNextTestDate;
        /// <summary>
        /// Disabled in the designer and enabled only while the checkbox is ticked. Its TextChanged
        /// also enables OK.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNextTestDate;
        /// <summary>
        /// Button shown inside the date box. It opens kryptonContextMenu1, the date-picking menu.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSelectData;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu kryptonContextMenu1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems6;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem nextTextOn1Year;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem nextTextOn2Year;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem nextTextOn3Year;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem nextTextOn4Year;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem nextTextOn5Year;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        /// <summary>
        /// AutoClose is off and up to 1000 days can be selected, so a range can be picked without
        /// the menu closing. The accept button closes it.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuMonthCalendar kalendarz1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton buttonAcceptKalendar1;
        /// <summary>
        /// Copies the parent's next-test date. It is hidden when the parent has none.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem nextTestDateAsParent;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading nextDateHeaderFor;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading kryptonContextMenuHeading1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelShortName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox shortNameTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;

        /// <summary>
        /// Dodajemy lub edytujemy obiekt w drzewie
        /// </summary>
        /// <param name="TREk_1_ID">identyfikator obiektu w drzewie</param>
        /// <param name="startPosition">pozycja startowa okna</param>
        /// <returns></returns>
        public static bool EditObject(int TREk_1_ID, Point startPosition)
        {
            // A new form is built for each call, so no state carries over between edits.
            frmEditTreeObject frmEditTask = new frmEditTreeObject();
            // The id must be set before loading, because OK and the gallery read this field and
            // not the loaded object.
            frmEditTask._TREk_1_ID = TREk_1_ID;

            // Stays false unless the dialog closes with OK, so Cancel, the close box or Escape all
            // return false.
            bool results = false;

            // The object is loaded only for an id of -1 or above. For a lower id, obiekt stays
            // null and the fields keep their designer defaults.
            if (frmEditTask._TREk_1_ID > -1)
            {
                // wczytujemy odpowiedni informacje o gotowym obiekcie
                frmEditTask.LoadDataAutoFromProtocol(frmEditTask._TREk_1_ID);
            }

            // An empty point keeps the designer's CenterParent placement. Any other point places
            // the form manually at that spot.
            if (!startPosition.IsEmpty)
            {
                // Manual placement is required, because otherwise the CenterParent start position
                // overrides Top and Left when the form is shown.
                frmEditTask.StartPosition = FormStartPosition.Manual;
                frmEditTask.Top = startPosition.Y;
                frmEditTask.Left = startPosition.X;
                // Bottom and right are clamped first and top and left last. If the form is larger
                // than the working area, its top-left corner stays at 0 and the title bar stays
                // reachable. Reversing the order could push the top or left edge to a negative
                // value.
                if (frmEditTask.Bottom > Screen.FromControl(Program.mainForm).WorkingArea.Bottom)
                {
                    // patrzymy czy nie otwieramy się poza ekranem
                    frmEditTask.Top = Screen.FromControl(Program.mainForm).WorkingArea.Bottom - frmEditTask.Height;
                }

                // Example: with a working area right edge of 1920, a 543-wide form placed at X
                // 1600 ends at 2143, so Left becomes 1377.
                if (frmEditTask.Right > Screen.FromControl(Program.mainForm).WorkingArea.Right)
                {
                    // patrzymy czy nie otwieramy się poza ekranem
                    frmEditTask.Left = Screen.FromControl(Program.mainForm).WorkingArea.Right - frmEditTask.Width;
                }
                // jeżeli góra okna wyjdzie poza zasięg ekranu robimy korektę
                if (frmEditTask.Top < 0)
                {
                    frmEditTask.Top = 0;
                }
                // jak w/w sprawdzamy czy lewej strony zasięg nie przekroczony
                if (frmEditTask.Left < 0)
                {
                    frmEditTask.Left = 0;
                }
            }

            // wyświetlamy okienko dodawania obiektu
            if (frmEditTask.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                // Only DialogResult.OK counts. buttonOK_Click sets it after the tree has been
                // updated.
                results = true;
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after the result is read.
            frmEditTask.Dispose();

            // True means the tree data was changed through EditMainPropertyChild.
            return results;
        }

        /// <summary>
        /// Zarządca Następnej dat 
        /// </summary>
        NextTestDateManager.NextTestDate _nextTestDate = new NextTestDateManager.NextTestDate();

        /// <summary>
        /// Tymczasowe przechowanie daty pomiarów 
        /// </summary>
        string _data = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n");

        /// <summary>
        /// Field initializers have already run here, so _data holds the measurement dates as they
        /// stood when the form was created.
        /// </summary>
        public frmEditTreeObject()
        {
            // The designer must build the controls first, because the language loading, menu
            // building and colour steps all use them.
            this.InitializeComponent();
            // Dodajemy wszystkie elementy językowe
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

            // przygotowujemy typ obiektu wstawaiania

            LoadElementToAddButton();
            // Backgrounds are taken from the current global palette's disabled state, so the
            // dialog follows the active Krypton theme.
            this.BackColor = tableLayoutPanel2.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Disabled);
            // The inner panels use the ControlClient style and the outer form uses PanelAlternate,
            // which frames the editor area against the window.
            tableLayoutPanel1.BackColor = tableLayoutPanel3.BackColor = flowLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Disabled);

            // ograniczamy maksymalny rozmiar okna do obszaru roboczego ekranu
            int formWith = Screen.FromControl(Program.mainForm).WorkingArea.Width; ;
            int formHright = Screen.FromControl(Program.mainForm).WorkingArea.Height; ;
            // The form is AutoSize in the designer. This cap keeps it from growing past the
            // working area of the main form's screen, and AutoScroll lets the content scroll
            // instead.
            this.MaximumSize = new Size(formWith, formHright);

        }

        /// <summary>
        /// Dodajemy naszykje elementy które możemy wstawiać obiekt to obiektu w zakresie naszego drzewa
        /// </summary>
        private void LoadElementToAddButton()
        {
            // The image is loaded from the resource path given here. This builds the single
            // insertable item with its text and description from the tree.
            Image imgAccess = Zasoby.LoadImage("TreeViewObject._32.Obiect.png");

            // One item is built per form from the tree's interface text and description, with the
            // image loaded above.
            KryptonContextMenuItem Task = new KryptonContextMenuItem();
            Task.Image = imgAccess;
            Task.Text = Program.protokol.ObiectTree.InterfaceElementTyp();
            Task.ExtraText = Program.protokol.ObiectTree.InterfaceElementDescription();
            Task.Click += new EventHandler(item_Click);
            // The item is appended, so it lands at index 0 of a menu that starts empty.
            typMenu.Items.Add(Task);

            // The separator goes at index 1, right after the first item.
            typMenu.Items.Insert(1, new KryptonContextMenuSeparator());
        }

        /// <summary>
        /// This fills the editor fields without marking the form as changed.
        /// </summary>
        internal void SetData(string shortName, string nazwa, string description, string nextDateTest)
        {
            // Setting each Text fires TextChanged and ModifyProperty, which enables OK. That is
            // why OK is disabled only at the end.
            shortNameTextBox.Text = shortName;
            textBoxNazwa.Text = nazwa;
            textBoxOpis.Text = description;
            // A missing object date shows the protocol's next-measurement date but leaves the
            // checkbox off. Unless the user ticks it, nothing is saved as the object's own date.
            if (string.IsNullOrEmpty(nextDateTest))
            {
                // Changing Checked runs labelNextTestDate_CheckedChanged, which sets the date
                // box's Enabled to match. The checkbox starts unticked, so false here usually
                // changes nothing.
                labelNextTestDate.Checked = false;
                textBoxNextTestDate.Text = Program.protokol.mainInformationData.DataKolejnychPomiarow;
            }
            else
            {
                labelNextTestDate.Checked = true;
                textBoxNextTestDate.Text = nextDateTest;
            }
            // usuwamy pierwszy element menu typu
            typMenu.Items.RemoveAt(0);

            // wyłączamy przycisk OK
            buttonOK.Enabled = false;
        }

        /// <summary>
        /// This loads the object from the tree, fills the fields, and adds the attachment count and
        /// date-menu captions. It relies on the id existing in the tree.
        /// </summary>
        private void LoadDataAutoFromProtocol(int TREk_1_ID)
        {
            // pobieramy obiekt i ładujemy jego własności w celu dalszej w różnych zakładkach
            obiekt = Program.protokol.ObiectTree.GetObjectFromTree(TREk_1_ID);
            // Short name, name, description and own date come from the tree object, and an empty
            // date makes SetData show the protocol fallback.
            SetData(obiekt.shortName, obiekt.name, obiekt.description, obiekt.nextDataTest);
            // pobieramy dodaktowe informację typu licznik załączników
            buttonGallery.Values.Text += " (" + Program.protokol.Zasoby.ZalacznikiCount(obiekt.TREk_1_ID).ToString() + ")";

            // This must run after obiekt is assigned, because it reads obiekt.OwnerID to find the
            // parent's date.
            LoadTextContextMenuNextData();
        }


        // zwalniamy referencję do obiektu
        protected override void DestroyHandle()
        {
            // The reference to the tree object is dropped when the window handle is destroyed,
            // then the base handling continues.
            obiekt = null;
            // The rest of the handle teardown is left to the base class.
            base.DestroyHandle();
        }

        private void item_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler is shared by every text box and the checkbox. Any edit enables OK.
        /// </summary>
        private void ModifyProperty(object sender, EventArgs e)
        {
            // No field is compared with its loaded value, so typing and then undoing an edit still
            // leaves OK enabled.
            buttonOK.Enabled = true;
        }

        /// <summary>
        /// All four fields are written in one call keyed by _TREk_1_ID, including ones the user did
        /// not touch.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // When the checkbox is off, the text is cleared before saving, so the object stores no
            // date of its own. The displayed fallback date is never written back.
            if (labelNextTestDate.Checked == false)
            {
                // This runs before the call below, so an unticked box sends no date text, whatever
                // the box showed.
                textBoxNextTestDate.Text = null;
            }

            // aktualizujemy daty modyfikuacji obiektu w danych protokołu
            Program.protokol.ObiectTree.EditMainPropertyChild(_TREk_1_ID, 
                shortNameTextBox.Text, 
                textBoxNazwa.Text, 
                textBoxOpis.Text, 
                textBoxNextTestDate.Text);

            // Setting DialogResult closes the modal dialog, and EditObject then returns true.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Neither button restores any field, and nothing is written to the tree on Cancel.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button also has DialogResult set in the designer, so the dialog closes
            // with Cancel either way.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Program.FixDisplay is applied to the form once it is first shown, after its layout and
        /// placement are done.
        /// </summary>
        private void frmEditTreeObject_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        private void buttonAddToHarmonogram_Click(object sender, EventArgs e)
        {
            // Owner and object come from the protocol's main information, not from this tree
            // object.
            string Owner = Program.protokol.mainInformationData.Wlasciciel;
            string Object = Program.protokol.mainInformationData.Obiekt;
            // In the task title, %1% is replaced by the protocol number and %2% by the object's
            // name as currently typed, even if not yet saved.
            string Task = Program.interfaceLang.ReadString("frmHarmonogram", "tastTitle_NextProtocolDateForObject","tastTitle_NextProtocolDateForObject")
                            .Replace("%1%", Program.protokol.mainInformationData.NumerProtokoluValue)
                            .Replace("%2%", textBoxNazwa.Text);

            // The task is linked to the protocol file currently open in Program.protokol.
            string ProtocolFile = Program.protokol.FileName;
            // jeżeli obiekt nie ma własnej daty następnego badania, używamy daty kolejnych pomiarów z protokołu
            string strData = obiekt?.nextDataTest;
            // A null obiekt makes strData null here, so the protocol's next-measurement date is
            // used.
            if (string.IsNullOrEmpty(strData))
            {
                // brak vartości w obiekcie
                strData = Program.protokol.mainInformationData.DataKolejnychPomiarow;
            }

            // A stored value may be a range such as "2019-11-20 - 2020-01-15". If it does not
            // parse whole, only the part before " - " is tried. If that also fails, today's date
            // is used so the task can still be added.
            if (!DateTime.TryParse(strData, out DateTime _Data))
            {
                // teraz mamy do czynienia z danymi wielodatowym np: 2019-11-20 - 2020-20-20
                int dataSeparator = strData.IndexOf(" - ");
                // Example: "2019-11-20 - 2020-01-15" fails the whole parse, IndexOf returns 10,
                // and Substring(0, 10) gives "2019-11-20". Only the start of a range is used.
                if (dataSeparator > -1 && dataSeparator < strData.Length)
                {
                    // bierzemy część do przed znakiem separatora
                    strData = strData.Substring(0, dataSeparator);
                }

                //teraz sprawdzamy czy jest to poprawna data czy dalej może  śmiecie
                if (!DateTime.TryParse(strData, out _Data))
                {
                    // nie chcemy tutaj przerywać całości operacji, ustawiamy bieżącą datę
                    _Data = DateTime.Now;
                }

            }

            // The task is created with this form as owner, using the resolved date, protocol
            // owner, object, title and file name.
            frmEditTask.AddNewTaskProtocolTest(this, _Data, Owner, Object, Task, "", ProtocolFile);
        }

        /// <summary>
        /// Uruchamiamy galerie obrazów dla zasobu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGallery_Click(object sender, EventArgs e)
        {
            // The gallery is opened for this object's id before the attachment count below is
            // refreshed.
            frmAttachmentGallery.OpenGalleryForItem(this, _TREk_1_ID, false);
            // aktualizujemy ilość nowych załączników
            this.Focus();
            // Focus and Update bring the form back and repaint it after the gallery closes, before
            // the caption is rebuilt.
            this.Update();
            // The caption is rebuilt from the language resource rather than appended to. Repeated
            // gallery visits therefore show one current count instead of piling up counts.
            buttonGallery.Values.Text = Program.interfaceLang.ReadString(this.Name, "buttonGallery", "buttonGallery") + "\n(" + Program.protokol.Zasoby.ZalacznikiCount(_TREk_1_ID).ToString() + ")"; ;
        }


        /// <summary>
        /// Runs once, during loading, so the captions and the parent option reflect the data at
        /// open time.
        /// </summary>
        private void LoadTextContextMenuNextData()
        {
            // The menu captions come from the language file under this form's name. The period
            // header gets the measurement dates in place of %1%.
            buttonAcceptKalendar1.Text = Program.interfaceLang.ReadString(this.Name, "buttonAcceptKalendar", "buttonAcceptKalendar");
            // Example: with measurement dates "2023-01-10 - 2023-01-12", %1% becomes that same
            // full string. Unlike _data, the separator is not replaced here.
            nextDateHeaderFor.Text = Program.interfaceLang.ReadString(this.Name, "nextDateHeaderFor", "nextDateHeaderFor").Replace("%1%", Program.protokol.mainInformationData.DataPomiarow);
            // The five year-ahead captions come from the language file. Whether they are enabled
            // is decided each time the menu opens.
            nextTextOn1Year.Text = Program.interfaceLang.ReadString(this.Name, "nextTextOn1Year", "nextTextOn1Year");
            nextTextOn2Year.Text = Program.interfaceLang.ReadString(this.Name, "nextTextOn2Year", "nextTextOn2Year");
            nextTextOn3Year.Text = Program.interfaceLang.ReadString(this.Name, "nextTextOn3Year", "nextTextOn3Year");
            nextTextOn4Year.Text = Program.interfaceLang.ReadString(this.Name, "nextTextOn4Year", "nextTextOn4Year");
            nextTextOn5Year.Text = Program.interfaceLang.ReadString(this.Name, "nextTextOn5Year", "nextTextOn5Year");

            // This reads the parent's date, through OwnerID, from the tree. When the parent has
            // none, the copy option is hidden instead of offering an empty value.
            string nextTestDate = Program.protokol.ObiectTree.GetNextDataTestFromTree(obiekt.OwnerID);

            // Null and empty are treated the same, so the option is hidden in both cases.
            if (string.IsNullOrEmpty(nextTestDate))
            {
                // rodzic nie ma daty, więc ukrywamy tę opcję
                nextTestDateAsParent.Visible = false;
            }
            else
            {
                // The parent's date is shown in the caption in place of %1%.
                nextTestDateAsParent.Text = Program.interfaceLang.ReadString(this.Name, "nextTestDateAsParent", "nextTestDateAsParent").Replace("%1%", nextTestDate);
            }
        }

        /// <summary>
        /// Włącza lub wyłącza edycję daty następnego badania
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelNextTestDate_CheckedChanged(object sender, EventArgs e)
        {
            // The date box is editable only while the checkbox is ticked. Toggling it also counts
            // as a change, which enables OK.
            textBoxNextTestDate.Enabled = labelNextTestDate.Checked;
            // Passing the same sender and arguments reuses the shared handler, so this also
            // enables OK.
            ModifyProperty(sender, e);
        }

        /// <summary>
        /// Runs on every opening, so the year items and the calendar selection reflect the current
        /// protocol and date box.
        /// </summary>
        private void kryptonContextMenu1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // Only the last date of the measurement period is checked. For "2023-01-10 -
            // 2023-01-12" that is "2023-01-12". The year-ahead items are enabled only when that
            // date parses.
            string[] strDataPomiarow = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n").TrimEnd().Split('\n');
            // Split always returns at least one element, so the Length check passes even for an
            // empty string. Then TryParse fails and the year items are disabled.
            if (strDataPomiarow.Length > 0 && DateTime.TryParse(strDataPomiarow[strDataPomiarow.Length - 1], out DateTime temp))
            {
                // udalo mi się prawidłowo odczytać ostanią z daty badań
                // data jest poprawna
                nextTextOn1Year.Enabled = true;
                nextTextOn2Year.Enabled = true;
                nextTextOn3Year.Enabled = true;
                nextTextOn4Year.Enabled = true;
                nextTextOn5Year.Enabled = true;

            }
            else
            {
                nextTextOn1Year.Enabled = false;
                nextTextOn2Year.Enabled = false;
                nextTextOn3Year.Enabled = false;
                nextTextOn4Year.Enabled = false;
                nextTextOn5Year.Enabled = false;
            }

            // odczytujemy dotychąosową datę jeżeli jest
            string[] strDataNextTest = textBoxNextTestDate.Text.Replace(" - ", "\n").Split('\n');
            if (strDataNextTest.Length > 0)
            {
                if (DateTime.TryParse(strDataNextTest[0], out DateTime tempDataNext))
                {
                    // data jest poprawna
                    kalendarz1.SelectionStart = tempDataNext;
                }
                else
                {
                    kalendarz1.SelectionStart = DateTime.Now;
                }

            }
            // Only an exact two-part range sets SelectionEnd, so a single date leaves the
            // calendar's end as it was.
            if (strDataNextTest.Length == 2)
            {
                if (DateTime.TryParse(strDataNextTest[1], out DateTime tempDataNext))
                {
                    // data jest poprawna
                    kalendarz1.SelectionEnd = tempDataNext;
                }
                else
                {
                    kalendarz1.SelectionEnd = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Each year item passes its year count, the date box and _data to NextTestDate. _data has
        /// the measurement dates split by newlines and was captured when the form was created.
        /// </summary>
        private void nextTextOn1Year_Click(object sender, EventArgs e)
        {
            _nextTestDate.SetNextTestDate(1, textBoxNextTestDate, _data);
        }

        private void nextTextOn2Year_Click(object sender, EventArgs e)
        {
            _nextTestDate.SetNextTestDate(2, textBoxNextTestDate, _data);
        }

        private void nextTextOn3Year_Click(object sender, EventArgs e)
        {
            _nextTestDate.SetNextTestDate(3, textBoxNextTestDate, _data);
        }

        private void nextTextOn4Year_Click(object sender, EventArgs e)
        {
            _nextTestDate.SetNextTestDate(4, textBoxNextTestDate, _data);
        }

        private void nextTextOn5Year_Click(object sender, EventArgs e)
        {
            // Same as the other year items, with five years.
            _nextTestDate.SetNextTestDate(5, textBoxNextTestDate, _data);
        }

        /// <summary>
        /// Because the text changes, ModifyProperty runs and OK is enabled, but saving still needs
        /// the checkbox ticked.
        /// </summary>
        private void nextTestDateAsParent_Click(object sender, EventArgs e)
        {
            // The parent's date is read again at click time rather than reused from when the menu
            // text was built.
            textBoxNextTestDate.Text = Program.protokol.ObiectTree.GetNextDataTestFromTree(obiekt.OwnerID) ;
        }

        /// <summary>
        /// The button closes the menu, and writing the text enables OK through TextChanged.
        /// </summary>
        private void buttonAcceptKalendar1_Click(object sender, EventArgs e)
        {
            // A single selected day gives one date. A range gives "start - end", the same
            // separator the other parsers split on. Dates use the current culture's short format.
            string nextDate = kalendarz1.SelectionStart.ToShortDateString();

            // Equal start and end means one day was picked, so no range separator is added.
            if (kalendarz1.SelectionStart != kalendarz1.SelectionEnd)
            {
                // wielodniowy zakres
                nextDate += " - " + kalendarz1.SelectionEnd.ToShortDateString();
            }

            textBoxNextTestDate.Text = nextDate;
        }

        /// <summary>
        /// Designer components are released only on explicit disposal, and the base form then
        /// releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. Every text box's TextChanged goes to ModifyProperty,
        /// the date box starts disabled, Cancel carries DialogResult.Cancel, and the form starts
        /// CenterParent unless EditObject switches to Manual.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditTreeObject));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNazwa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDescription = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxOpis = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonAddToHarmonogram = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonGallery = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelNextTestDate = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.textBoxNextTestDate = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonSelectData = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.kryptonContextMenu1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.nextTestDateAsParent = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.nextDateHeaderFor = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItems6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.nextTextOn1Year = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.nextTextOn2Year = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.nextTextOn3Year = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.nextTextOn4Year = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.nextTextOn5Year = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kalendarz1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuMonthCalendar();
            this.buttonAcceptKalendar1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.labelShortName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.shortNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.contextMenuTyp = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.typMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonContextMenuHeading1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNazwa, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDescription, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOpis, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelNextTestDate, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNextTestDate, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelShortName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.shortNameTextBox, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(511, 341);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // labelName
            // 
            this.labelName.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelName.Location = new System.Drawing.Point(33, 29);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(69, 23);
            this.labelName.TabIndex = 2;
            this.labelName.Values.Text = "labelName";
            // 
            // textBoxNazwa
            // 
            this.textBoxNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxNazwa, 2);
            this.textBoxNazwa.Location = new System.Drawing.Point(108, 29);
            this.textBoxNazwa.Name = "textBoxNazwa";
            this.textBoxNazwa.Size = new System.Drawing.Size(400, 23);
            this.textBoxNazwa.TabIndex = 3;
            this.textBoxNazwa.TextChanged += new System.EventHandler(this.ModifyProperty);
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.Location = new System.Drawing.Point(3, 58);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(99, 20);
            this.labelDescription.TabIndex = 4;
            this.labelDescription.Values.Text = "labelDescription";
            // 
            // textBoxOpis
            // 
            this.textBoxOpis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxOpis, 2);
            this.textBoxOpis.Location = new System.Drawing.Point(108, 58);
            this.textBoxOpis.MinimumSize = new System.Drawing.Size(200, 90);
            this.textBoxOpis.Multiline = true;
            this.textBoxOpis.Name = "textBoxOpis";
            this.textBoxOpis.Size = new System.Drawing.Size(400, 194);
            this.textBoxOpis.TabIndex = 5;
            this.textBoxOpis.TextChanged += new System.EventHandler(this.ModifyProperty);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonBorderEdge1.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonAlternate;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonBorderEdge1, 3);
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(3, 287);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(505, 1);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 3);
            this.flowLayoutPanel1.Controls.Add(this.buttonAddToHarmonogram);
            this.flowLayoutPanel1.Controls.Add(this.buttonGallery);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 294);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(327, 44);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // buttonAddToHarmonogram
            // 
            this.buttonAddToHarmonogram.AutoSize = true;
            this.buttonAddToHarmonogram.Location = new System.Drawing.Point(3, 3);
            this.buttonAddToHarmonogram.Name = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.Size = new System.Drawing.Size(197, 38);
            this.buttonAddToHarmonogram.TabIndex = 0;
            this.buttonAddToHarmonogram.Tag = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.Values.Image = global::EvvoZa.Properties.Resources.calendarAdd_32;
            this.buttonAddToHarmonogram.Values.Text = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.Click += new System.EventHandler(this.buttonAddToHarmonogram_Click);
            // 
            // buttonGallery
            // 
            this.buttonGallery.AutoSize = true;
            this.buttonGallery.Location = new System.Drawing.Point(206, 3);
            this.buttonGallery.Name = "buttonGallery";
            this.buttonGallery.Size = new System.Drawing.Size(118, 38);
            this.buttonGallery.TabIndex = 1;
            this.buttonGallery.Tag = "buttonGallery";
            this.buttonGallery.Values.Image = global::EvvoZa.Properties.Resources.gallery_32;
            this.buttonGallery.Values.Text = "buttonGallery";
            this.buttonGallery.Click += new System.EventHandler(this.buttonGallery_Click);
            // 
            // labelNextTestDate
            // 
            this.labelNextTestDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.labelNextTestDate, 2);
            this.labelNextTestDate.Location = new System.Drawing.Point(3, 259);
            this.labelNextTestDate.Name = "labelNextTestDate";
            this.labelNextTestDate.Size = new System.Drawing.Size(123, 20);
            this.labelNextTestDate.TabIndex = 9;
            this.labelNextTestDate.Tag = "labelNextTestDate";
            this.labelNextTestDate.Values.Text = "labelNextTestDate";
            this.labelNextTestDate.CheckedChanged += new System.EventHandler(this.labelNextTestDate_CheckedChanged);
            // 
            // textBoxNextTestDate
            // 
            this.textBoxNextTestDate.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSelectData});
            this.textBoxNextTestDate.Enabled = false;
            this.textBoxNextTestDate.Location = new System.Drawing.Point(132, 258);
            this.textBoxNextTestDate.Name = "textBoxNextTestDate";
            this.textBoxNextTestDate.Size = new System.Drawing.Size(233, 23);
            this.textBoxNextTestDate.TabIndex = 10;
            this.textBoxNextTestDate.WordWrap = false;
            this.textBoxNextTestDate.TextChanged += new System.EventHandler(this.ModifyProperty);
            // 
            // buttonSelectData
            // 
            this.buttonSelectData.KryptonContextMenu = this.kryptonContextMenu1;
            this.buttonSelectData.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonSelectData.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.FormMin;
            this.buttonSelectData.UniqueName = "14FA4B69F2C942CDCCB4FEBF95A8558A";
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems3,
            this.kryptonContextMenuSeparator2,
            this.nextDateHeaderFor,
            this.kryptonContextMenuItems6,
            this.kryptonContextMenuSeparator1,
            this.kalendarz1,
            this.buttonAcceptKalendar1});
            this.kryptonContextMenu1.Opening += new System.ComponentModel.CancelEventHandler(this.kryptonContextMenu1_Opening);
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.ImageColumn = false;
            this.kryptonContextMenuItems3.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.nextTestDateAsParent});
            // 
            // nextTestDateAsParent
            // 
            this.nextTestDateAsParent.Image = ((System.Drawing.Image)(resources.GetObject("nextTestDateAsParent.Image")));
            this.nextTestDateAsParent.Tag = "nextTestDateAsParent";
            this.nextTestDateAsParent.Text = "nextTestDateAsParent";
            this.nextTestDateAsParent.Click += new System.EventHandler(this.nextTestDateAsParent_Click);
            // 
            // nextDateHeaderFor
            // 
            this.nextDateHeaderFor.ExtraText = "";
            this.nextDateHeaderFor.Tag = "nextDateHeaderFor";
            this.nextDateHeaderFor.Text = "nextDateHeaderFor";
            // 
            // kryptonContextMenuItems6
            // 
            this.kryptonContextMenuItems6.ImageColumn = false;
            this.kryptonContextMenuItems6.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.nextTextOn1Year,
            this.nextTextOn2Year,
            this.nextTextOn3Year,
            this.nextTextOn4Year,
            this.nextTextOn5Year});
            // 
            // nextTextOn1Year
            // 
            this.nextTextOn1Year.Tag = "nextTextOn1Year";
            this.nextTextOn1Year.Text = "nextTextOn1Year";
            this.nextTextOn1Year.Click += new System.EventHandler(this.nextTextOn1Year_Click);
            // 
            // nextTextOn2Year
            // 
            this.nextTextOn2Year.Tag = "nextTextOn2Year";
            this.nextTextOn2Year.Text = "nextTextOn2Year";
            this.nextTextOn2Year.Click += new System.EventHandler(this.nextTextOn2Year_Click);
            // 
            // nextTextOn3Year
            // 
            this.nextTextOn3Year.Tag = "nextTextOn3Year";
            this.nextTextOn3Year.Text = "nextTextOn3Year";
            this.nextTextOn3Year.Click += new System.EventHandler(this.nextTextOn3Year_Click);
            // 
            // nextTextOn4Year
            // 
            this.nextTextOn4Year.Tag = "nextTextOn4Year";
            this.nextTextOn4Year.Text = "nextTextOn4Year";
            this.nextTextOn4Year.Click += new System.EventHandler(this.nextTextOn4Year_Click);
            // 
            // nextTextOn5Year
            // 
            this.nextTextOn5Year.Tag = "nextTextOn5Year";
            this.nextTextOn5Year.Text = "nextTextOn5Year";
            this.nextTextOn5Year.Click += new System.EventHandler(this.nextTextOn5Year_Click);
            // 
            // kalendarz1
            // 
            this.kalendarz1.AutoClose = false;
            this.kalendarz1.MaxSelectionCount = 1000;
            // 
            // buttonAcceptKalendar1
            // 
            this.buttonAcceptKalendar1.AutoClose = true;
            this.buttonAcceptKalendar1.Tag = "buttonAcceptKalendar1";
            this.buttonAcceptKalendar1.Text = "buttonAcceptKalendar1";
            this.buttonAcceptKalendar1.Click += new System.EventHandler(this.buttonAcceptKalendar1_Click);
            // 
            // labelShortName
            // 
            this.labelShortName.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelShortName.Location = new System.Drawing.Point(4, 3);
            this.labelShortName.Name = "labelShortName";
            this.labelShortName.Size = new System.Drawing.Size(98, 20);
            this.labelShortName.TabIndex = 11;
            this.labelShortName.UseMnemonic = false;
            this.labelShortName.Values.Text = "labelShortName";
            // 
            // shortNameTextBox
            // 
            this.shortNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.shortNameTextBox, 2);
            this.shortNameTextBox.Location = new System.Drawing.Point(108, 3);
            this.shortNameTextBox.Name = "shortNameTextBox";
            this.shortNameTextBox.Size = new System.Drawing.Size(400, 23);
            this.shortNameTextBox.TabIndex = 12;
            this.shortNameTextBox.TextChanged += new System.EventHandler(this.ModifyProperty);
            // 
            // contextMenuTyp
            // 
            this.contextMenuTyp.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.typMenu});
            // 
            // typMenu
            // 
            this.typMenu.StandardStyle = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.AutoSize = true;
            this.buttonOK.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.buttonOK.Location = new System.Drawing.Point(305, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(97, 38);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Values.Image = global::EvvoZa.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(408, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 38);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Values.Image = global::EvvoZa.Properties.Resources.cancel_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // kryptonContextMenuHeading1
            // 
            this.kryptonContextMenuHeading1.ExtraText = "";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.kryptonGroup1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(527, 401);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.buttonCancel, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonOK, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 357);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(527, 44);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup1.Location = new System.Drawing.Point(5, 5);
            this.kryptonGroup1.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(517, 347);
            this.kryptonGroup1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonGroup1.StateCommon.Border.Rounding = 5;
            this.kryptonGroup1.TabIndex = 1;
            // 
            // frmEditTreeObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(527, 401);
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlToolTip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditTreeObject";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditTreeObject";
            this.Shown += new System.EventHandler(this.frmEditTreeObject_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
