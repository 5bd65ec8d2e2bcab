/*
 * Lets the user edit the next test date for one protocol table. A check box turns the date on or
 * off, and a text box holds a single date or a "start - end" range. The text box's drop-down menu
 * fills it in two ways: by adding one to five years to the last measurement date, or by accepting
 * a range picked on a month calendar. setOwner loads the stored value for the owner table's id and
 * protocol type and clears the modified flag; edits set the flag again, and Save writes back only
 * when it is set. Save, Remove and the schedule button read _owner.protocolTable, so an owner must
 * be set before they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    class tableNextTextDateControl : UserControl
    {
        /// <summary>
        /// Helper used by the five year menu items; it receives the year count, the text box to
        /// fill and the measurement dates with one date per line.
        /// </summary>
        EvvoZa.KontrolkiGlowne.NextTestDateManager.NextTestDate _nextTestDate = new KontrolkiGlowne.NextTestDateManager.NextTestDate();
        /// <summary>
        /// Set once in the parameterless constructor; the constructors, setOwner and the Load
        /// handler skip all their Program calls when it is true.
        /// </summary>
        bool designTime = false;
        parentTableForm _owner = null;
        /// <summary>
        /// Section name for the heading and accept-button string lookups; the year items are looked
        /// up under this.Name instead.
        /// </summary>
        string controlClassName = "tableNextTextDateControl";
        /// <summary>
        /// Dirty flag read by Save. setOwner clears it, and text changes and check-box changes set
        /// it.
        /// </summary>
        bool isModified = false;

        private IContainer components = null;
        public KryptonCheckBox labelNextTestDate;
        public KryptonTextBox textBoxNextTestDate;
        private ButtonSpecAny buttonSelectData;
        private KryptonContextMenu kryptonContextMenu1;
        private KryptonContextMenuHeading nextDateHeaderFor;
        private KryptonContextMenuItems kryptonContextMenuItems6;
        private KryptonContextMenuItem nextTextOn1Year;
        private KryptonContextMenuItem nextTextOn3Year;
        private KryptonContextMenuItem nextTextOn5Year;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonContextMenuMonthCalendar kalendarz1;
        private KryptonContextMenuCheckButton buttonAcceptKalendar1;
        public KryptonButton buttonAddToHarmonogram;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonContextMenuItem nextTextOn2Year;
        private KryptonContextMenuItem nextTextOn4Year;

        public tableNextTextDateControl()
        {
            InitializeComponent();
            // Evaluated after InitializeComponent; the owner constructor chains through here, so
            // it sees the same value.
            designTime = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (!designTime)
            {
                Program.Lang.WczytajAutoDlaKontenera(Controls, false, this.Name);
            }
        }

        internal tableNextTextDateControl(parentTableForm owner)
            : this()
        {
            _owner = owner;
            if (!designTime)
            {
                // Only the menu texts are loaded here; the stored date is read later, in setOwner.
                LoadTextContextMenuNextData();

            }
        }

        /// <summary>
        /// Wyświetlenie danych dla protokołu
        /// </summary>
        /// <param name="owner"></param>
        internal void setOwner(parentTableForm owner)
        {
            _owner = owner;           
            if (!designTime)
            {
                LoadTextContextMenuNextData();
                // An empty or null stored value means no date was set for this table, so the check
                // box is cleared.
                string text = Program.protokol.ustawienia.GetNextDataTestForTable(_owner.protocolTable.TREk_1_ID, _owner.protocolTable.TypProtokolu);
                if (string.IsNullOrEmpty(text))
                {
                    labelNextTestDate.Checked = false;
                    textBoxNextTestDate.Text = null;
                    textBoxNextTestDate.Enabled = false;                    
                }
                else
                {
                    labelNextTestDate.Checked = true;
                    textBoxNextTestDate.Text = text;                      
                }
                // Reset last, because the assignments above raise TextChanged and possibly
                // CheckedChanged, and both of those handlers set the flag.
                isModified = false;

            }
        }

        /// <summary>
        /// Zwraca informację o tym czy zmieniono dane
        /// </summary>
        internal bool IsModified
        {
            get
            {
                return isModified;
            }
        }

        /// <summary>
        /// Zwraca datę kolejnego badania sprzętu w zależności od tego czy jest wyświetlona.
        /// </summary>
        internal string nextTestDate
        {
            get
            {
                // An unchecked box yields null even when the text box still holds text.
                if (labelNextTestDate.Checked)
                {
                    return textBoxNextTestDate.Text;
                }
                return null;
            }
        }

        /// <summary>
        /// Usunięcie daty przeglądu
        /// </summary>
        internal void Remove()
        {
            // Clears the stored date regardless of isModified or the check box state.
            Program.protokol.ustawienia.SetNextDataTestForTable(_owner.protocolTable.TREk_1_ID, _owner.protocolTable.TypProtokolu, null);
        }

        /// <summary>
        /// Zapis daty w bazie danych
        /// </summary>
        internal void Save()
        {
            // Nothing is written unless something changed. An unchecked box stores null, which
            // setOwner later reads back as unchecked and empty.
            if (this.IsModified)
            {
                if (labelNextTestDate.Checked)
                {
                    Program.protokol.ustawienia.SetNextDataTestForTable(_owner.protocolTable.TREk_1_ID, _owner.protocolTable.TypProtokolu, textBoxNextTestDate.Text);
                }
                else
                {
                    Program.protokol.ustawienia.SetNextDataTestForTable(_owner.protocolTable.TREk_1_ID, _owner.protocolTable.TypProtokolu, null);
                }
            }     
        }

        private void tableNextTextDateControl_Load(object sender, EventArgs e)
        {
            if (!designTime)
            {
                // Uses the GetPreferredSize override below, so the height never collapses to zero.
                Size = PreferredSize;
                // Takes the Krypton global palette's panel background; the BackColorChanged
                // handler then copies it to the check box.
                BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
                tableLayoutPanel1.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            }
        }


        void LoadTextContextMenuNextData()
        {
            buttonAcceptKalendar1.Text = Program.interfaceLang.ReadString(controlClassName, "buttonAcceptKalendar", "buttonAcceptKalendar");
            // %1% in the heading is replaced by the protocol's measurement dates text.
            nextDateHeaderFor.Text = Program.interfaceLang.ReadString(controlClassName, "nextDateHeaderFor", "nextDateHeaderFor").Replace("%1%", Program.protokol.mainInformationData.DataPomiarow);

            nextTextOn1Year.Text = Program.interfaceLang.ReadString(this.Name, "nextTextOn1Year", "nextTextOn1Year");
            nextTextOn2Year.Text = Program.interfaceLang.ReadString(this.Name, "nextTextOn2Year", "nextTextOn2Year");
            nextTextOn3Year.Text = Program.interfaceLang.ReadString(this.Name, "nextTextOn3Year", "nextTextOn3Year");
            nextTextOn4Year.Text = Program.interfaceLang.ReadString(this.Name, "nextTextOn4Year", "nextTextOn4Year");
            nextTextOn5Year.Text = Program.interfaceLang.ReadString(this.Name, "nextTextOn5Year", "nextTextOn5Year");
        }


        void nextTestDateAsParent_Click(object sender, EventArgs e)
        {
            // Overwrites the text with the value the object tree returns for the owner table's id;
            // this also marks the control as modified.
            textBoxNextTestDate.Text = Program.protokol.ObiectTree.GetNextDataTestFromTree(_owner.protocolTable.TREk_1_ID);
        }
        /// <summary>
        /// Ustawienie kolejnej daty z pokazaniem okna z datami w celu akceptacji.
        /// </summary>
        void nextTextOn1Year_Click(object sender, EventArgs e)
        {
            // Turning " - " into a newline passes the dates to the helper one per line; "A - B"
            // becomes "A" and "B" on separate lines.
            string dataPomiarow = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n");
            _nextTestDate.SetNextTestDate(1, textBoxNextTestDate, dataPomiarow);
        }

        /// <summary>
        /// Ustawienie kolejnej daty z pokazaniem okna z datami w celu akceptacji.
        /// </summary>
        void nextTextOn2Year_Click(object sender, EventArgs e)
        {
            string dataPomiarow = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n");
            _nextTestDate.SetNextTestDate(2, textBoxNextTestDate, dataPomiarow);
        }

        void nextTextOn3Year_Click(object sender, EventArgs e)
        {
            string dataPomiarow = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n");
            _nextTestDate.SetNextTestDate(3, textBoxNextTestDate, dataPomiarow);
        }

        /// <summary>
        /// Ustawienie kolejnej daty z pokazaniem okna z datami w celu akceptacji.
        /// </summary>
        void nextTextOn4Year_Click(object sender, EventArgs e)
        {
            string dataPomiarow = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n");
            _nextTestDate.SetNextTestDate(4, textBoxNextTestDate, dataPomiarow);
        }

       /// <summary>
       /// Ustawienie kolejnej daty z pokazaniem okna z datami w celu akceptacji.
       /// </summary>
        void nextTextOn5Year_Click(object sender, EventArgs e)
        {
            string dataPomiarow = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n");
            _nextTestDate.SetNextTestDate(5, textBoxNextTestDate, dataPomiarow);
        }

        /// <summary>
        /// Funkcją ustawiajaca kolejną datę pomiarów.
        /// </summary>
        /// <param name="year"></param>
        void SetNextTestDate(int year)
        {
            DateTime dateTimeNext = DateTime.Now;
            // Trailing whitespace is trimmed so the last element is a date and not an empty
            // string; for "A - B" the last element is "B", the end of the range.
            string[] daty = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n").TrimEnd().Split('\n');
            if (daty.Length > 0)
            {
                DateTime.TryParse(daty[daty.Length - 1], out dateTimeNext);
            }
            // Adds the year count to the parsed date and formats it as a short date in the current
            // culture.
            textBoxNextTestDate.Text = dateTimeNext.AddYears(year).ToShortDateString();
        }



        /// <summary>
        /// A single selected day gives one date; a range gives "start - end", the same separator
        /// the other methods split on.
        /// </summary>
        void buttonAcceptKalendar1_Click(object sender, EventArgs e)
        {
            string data = kalendarz1.SelectionStart.ToShortDateString();
            if (kalendarz1.SelectionStart != kalendarz1.SelectionEnd)
            {
                data += " - " + kalendarz1.SelectionEnd.ToShortDateString();
            }
            textBoxNextTestDate.Text = data;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size preferredSize = base.GetPreferredSize(proposedSize);

            // When the base layout reports zero height, the height falls back to whichever is
            // taller, the check box or the text box.
            if (preferredSize.Height == 0)
            {
                preferredSize.Height = labelNextTestDate.PreferredSize.Height;
                if (preferredSize.Height < textBoxNextTestDate.PreferredSize.Height)
                {
                    preferredSize.Height = textBoxNextTestDate.PreferredSize.Height;
                }
            }

            return preferredSize;
        }

        void labelNextTestDate_CheckedChanged(object sender, EventArgs e)
        {
            // The text box and the schedule button are only usable while the box is ticked.
            textBoxNextTestDate.Enabled = labelNextTestDate.Checked;
            buttonAddToHarmonogram.Enabled = labelNextTestDate.Checked;
            // Unticking always counts as a change. Ticking counts only when there is text, so
            // ticking over an empty box alone leaves Save with nothing to write.
            if (!labelNextTestDate.Checked)
            {
                isModified = true;
            }
            else
            {
                if (!string.IsNullOrEmpty(textBoxNextTestDate.Text))
                {
                    isModified = true;
                }
            }
        }

        private void tableNextTextDateControl_BackColorChanged(object sender, EventArgs e)
        {
            labelNextTestDate.BackColor = this.BackColor;
        }

        private void kryptonContextMenu1_Opening(object sender, CancelEventArgs e)
        {
            DateTime temp;
            string[] daty = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n").TrimEnd().Split('\n');
            // The year items are enabled only when the last measurement date parses, since that
            // date is the base they add years to.
            if (daty.Length > 0 && DateTime.TryParse(daty[daty.Length - 1],out temp))
            {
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

            // Pre-selects the calendar from the current text: the first part becomes the start,
            // and a second part, if present, becomes the end. Parts that do not parse fall back to
            // today; text without " - " sets only the start.
            string[] testDate = textBoxNextTestDate.Text.Replace(" - ", "\n").Split('\n');
            if (testDate.Length > 0)
            {
                if (DateTime.TryParse(testDate[0], out temp))
                {
                    kalendarz1.SelectionStart = temp;
                }
                else
                {
                    kalendarz1.SelectionStart = DateTime.Now;
                }
            }

            if (testDate.Length == 2)
            {
                if (DateTime.TryParse(testDate[1], out temp))
                {
                    kalendarz1.SelectionEnd = temp;
                }
                else
                {
                    kalendarz1.SelectionEnd = DateTime.Now;
                }
            }
        }

        private void textBoxNextTestDate_TextChanged(object sender, EventArgs e)
        {
            // Fires for programmatic changes too, which is why setOwner resets the flag after
            // filling the box.
            isModified = true;
        }

        /// <summary>
        /// Dodanie przeglądu do harmonogramu
        /// </summary>
        private void buttonAddToHarmonogram_Click(object sender, EventArgs e)
        {
            string wlasciciel = Program.protokol.mainInformationData.Wlasciciel;
            string obiekt = Program.protokol.mainInformationData.Obiekt;
            // In the task title, %1% is the protocol number and %2% is the object-tree path to the
            // table, a backslash and the table title.
            string tytul = Program.interfaceLang.ReadString("frmHarmonogram", "tastTitle_NextProtocolDateForObject", "tastTitle_NextProtocolDateForObject").Replace("%1%", Program.protokol.mainInformationData.NumerProtokoluValue).Replace("%2%",Program.protokol.ObiectTree.GetFullStringPathTo(this._owner.protocolTable.TREk_1_ID) + "\\" + this._owner.protocolTable.ProtocolTitle);
            string opis = "";
            string fileName = Program.protokol.FileName;


            DateTime date = DateTime.Now;

            string date_to_parse = textBoxNextTestDate.Text;
            bool isParsed = false;
            
            // An empty text box falls back to the protocol-wide next-measurement date.
            if (string.IsNullOrEmpty(date_to_parse))
            {
                date_to_parse = Program.protokol.mainInformationData.DataKolejnychPomiarow;
            }
            
            // Parsing is tried three ways in order: the whole string, then the part before the
            // first " - ", then the current time. For "A - B" the whole string fails and "A" is
            // used.
            if (DateTime.TryParse(date_to_parse, out date))
            {
                isParsed = true;
            }
            else
            {
                int firstIndex = date_to_parse.IndexOf(" - ");
                if (firstIndex > -1 && firstIndex < date_to_parse.Length)
                {
                    date_to_parse = date_to_parse.Substring(0, firstIndex);
                }

                if (DateTime.TryParse(date_to_parse, out date))
                {
                    isParsed = true;
                }
            }

            if (!isParsed)
            {
                date = DateTime.Now;
            }


            // The schedule notification is refreshed only when the task editor reports that a task
            // was added.
            if (EvvoZa.KontrolkiGlowne.Harmonogram.frmEditTask.AddNewTaskProtocolTest(this.FindForm(), date, wlasciciel, obiekt, tytul, opis, fileName))
            {
                Program.mainForm.UpdateHarmonogramNotification();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-row, three-column table holding the check box, the text box and the
        /// schedule button; the text box and the button start disabled. The menu opened from the
        /// text box button holds a heading, five year items, a separator, a calendar that stays
        /// open (up to 1000 days per selection) and an accept button that closes the menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelNextTestDate = new KryptonCheckBox();
            this.textBoxNextTestDate = new KryptonTextBox();
            this.buttonSelectData = new ButtonSpecAny();
            this.kryptonContextMenu1 = new KryptonContextMenu();
            this.nextDateHeaderFor = new KryptonContextMenuHeading();
            this.kryptonContextMenuItems6 = new KryptonContextMenuItems();
            this.nextTextOn1Year = new KryptonContextMenuItem();
            this.nextTextOn2Year = new KryptonContextMenuItem();
            this.nextTextOn3Year = new KryptonContextMenuItem();
            this.nextTextOn4Year = new KryptonContextMenuItem();
            this.nextTextOn5Year = new KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new KryptonContextMenuSeparator();
            this.kalendarz1 = new KryptonContextMenuMonthCalendar();
            this.buttonAcceptKalendar1 = new KryptonContextMenuCheckButton();
            this.buttonAddToHarmonogram = new KryptonButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNextTestDate
            // 
            this.labelNextTestDate.Anchor = AnchorStyles.Right;
            this.labelNextTestDate.Location = new Point(3, 6);
            this.labelNextTestDate.Name = "labelNextTestDate";
            this.labelNextTestDate.Size = new Size(177, 32);
            this.labelNextTestDate.TabIndex = 10;
            this.labelNextTestDate.Tag = "labelNextTestDate";
            this.labelNextTestDate.Values.Text = "labelNextTestDate";
            this.labelNextTestDate.CheckedChanged += new EventHandler(this.labelNextTestDate_CheckedChanged);
            // 
            // textBoxNextTestDate
            // 
            this.textBoxNextTestDate.Anchor = AnchorStyles.Left;
            this.textBoxNextTestDate.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.buttonSelectData});
            this.textBoxNextTestDate.Enabled = false;
            this.textBoxNextTestDate.Location = new Point(186, 3);
            this.textBoxNextTestDate.Name = "textBoxNextTestDate";
            this.textBoxNextTestDate.Size = new Size(233, 39);
            this.textBoxNextTestDate.TabIndex = 11;
            this.textBoxNextTestDate.WordWrap = false;
            this.textBoxNextTestDate.TextChanged += new EventHandler(this.textBoxNextTestDate_TextChanged);
            // 
            // buttonSelectData
            // 
            this.buttonSelectData.KryptonContextMenu = this.kryptonContextMenu1;
            this.buttonSelectData.Style = PaletteButtonStyle.Standalone;
            this.buttonSelectData.Type = PaletteButtonSpecStyle.FormMax;
            this.buttonSelectData.UniqueName = "14FA4B69F2C942CDCCB4FEBF95A8558A";
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.nextDateHeaderFor,
            this.kryptonContextMenuItems6,
            this.kryptonContextMenuSeparator1,
            this.kalendarz1,
            this.buttonAcceptKalendar1});
            this.kryptonContextMenu1.Opening += new CancelEventHandler(this.kryptonContextMenu1_Opening);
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
            this.kryptonContextMenuItems6.Items.AddRange(new KryptonContextMenuItemBase[] {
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
            this.nextTextOn1Year.Click += new EventHandler(this.nextTextOn1Year_Click);
            // 
            // nextTextOn2Year
            // 
            this.nextTextOn2Year.Tag = "nextTextOn2Year";
            this.nextTextOn2Year.Text = "nextTextOn2Year";
            this.nextTextOn2Year.Click += new EventHandler(this.nextTextOn2Year_Click);
            // 
            // nextTextOn3Year
            // 
            this.nextTextOn3Year.Tag = "nextTextOn3Year";
            this.nextTextOn3Year.Text = "nextTextOn3Year";
            this.nextTextOn3Year.Click += new EventHandler(this.nextTextOn3Year_Click);
            // 
            // nextTextOn4Year
            // 
            this.nextTextOn4Year.Tag = "nextTextOn4Year";
            this.nextTextOn4Year.Text = "nextTextOn4Year";
            this.nextTextOn4Year.Click += new EventHandler(this.nextTextOn4Year_Click);
            // 
            // nextTextOn5Year
            // 
            this.nextTextOn5Year.Tag = "nextTextOn5Year";
            this.nextTextOn5Year.Text = "nextTextOn5Year";
            this.nextTextOn5Year.Click += new EventHandler(this.nextTextOn5Year_Click);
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
            this.buttonAcceptKalendar1.Click += new EventHandler(this.buttonAcceptKalendar1_Click);
            // 
            // buttonAddToHarmonogram
            // 
            this.buttonAddToHarmonogram.Anchor = AnchorStyles.Left;
            this.buttonAddToHarmonogram.AutoSize = true;
            this.buttonAddToHarmonogram.Enabled = false;
            this.buttonAddToHarmonogram.Location = new Point(425, 3);
            this.buttonAddToHarmonogram.Name = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.Size = new Size(38, 38);
            this.buttonAddToHarmonogram.TabIndex = 12;
            this.buttonAddToHarmonogram.Tag = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.Values.Image = EvvoZa.Properties.Resources.addToTheSchedule_16;
            this.buttonAddToHarmonogram.Values.Text = "";
            this.buttonAddToHarmonogram.Click += new EventHandler(this.buttonAddToHarmonogram_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonAddToHarmonogram, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNextTestDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNextTestDate, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(466, 45);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // tableNextTextDateControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tableNextTextDateControl";
            this.Size = new Size(466, 45);
            this.Load += new EventHandler(this.tableNextTextDateControl_Load);
            this.BackColorChanged += new EventHandler(this.tableNextTextDateControl_BackColorChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
