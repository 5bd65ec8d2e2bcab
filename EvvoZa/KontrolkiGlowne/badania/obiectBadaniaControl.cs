/*
 * Shows the current object's short name and name, picture, description and an optional
 * next-test-data note, above a gallery of image buttons with one button per entry in the owner's
 * list of completed tests. It also rebuilds the Add drop-down menu of tests not yet done, grouped
 * by measurement group. A click on a gallery button or menu item opens that element through the
 * owner. In delete mode a gallery click asks for confirmation and deletes the element by its
 * gallery index. All data comes from the owning mainObiectBadania, so the constructor that takes
 * an owner must be used before ReladData or UpdateGallery run.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Pomocnicze;
using EvvoZa.resource;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania
{
    internal class obiectBadaniaControl : childUserControl
    {
        /// <summary>
        /// Source of CurrentObject, badanieZrobione and badaniaNieZrobione for every refresh and
        /// click; the parameterless constructor leaves it null.
        /// </summary>
        private mainObiectBadania _owner;
        /// <summary>
        /// Rebuilt by UpdateGallery and attached to buttonAdd as its drop-down in
        /// InitializeComponent.
        /// </summary>
        private KryptonContextMenu contextMenuNewTestList;
        private IContainer components;
        private ToolTip toolTip1;
        private KryptonContextMenuHeading kryptonContextMenuHeading2;
        private KryptonContextMenuHeading kryptonContextMenuHeading3;
        private KryptonContextMenuHeading kryptonContextMenuHeading5;
        private KryptonContextMenuHeading kryptonContextMenuHeading1;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuHeading kryptonContextMenuHeading6;
        private KryptonContextMenuItem kryptonContextMenuItem1;
        private KryptonContextMenuItem kryptonContextMenuItem2;
        private KryptonContextMenuItem kryptonContextMenuItem3;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonContextMenuItem kryptonContextMenuItem4;
        private KryptonContextMenuItem kryptonContextMenuItem5;
        private KryptonContextMenuItem kryptonContextMenuItem6;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private KryptonContextMenuItem kryptonContextMenuItem7;
        private KryptonContextMenuItem kryptonContextMenuItem8;
        private KryptonContextMenuItem kryptonContextMenuItem9;
        private KryptonContextMenuHeading kryptonContextMenuHeading4;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuHeading kryptonContextMenuHeading7;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonContextMenuItem kryptonContextMenuItem10;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private TableLayoutPanel kryptonPanel1;
        /// <summary>
        /// Child order matches listaBadan order, because UpdateGallery adds buttons in list order;
        /// deletion relies on this to map a button to an element index.
        /// </summary>
        private FlowLayoutPanel galeryLayout;
        private KryptonContextMenuItems kryptonContextMenuItems7;
        private PictureBox pictureBox1;
        private KryptonLabel labelTitle;
        private KryptonWrapLabel labelDescription;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonCheckButton buttonDelete;
        private KryptonLabel labelDeleteInfo;
        private KryptonLabel labelSpecialNextTextData;
        private KryptonDropButton buttonAdd;
        private KryptonLabel labelGetElements;
        private KryptonGroup kryptonGroup1;
        private KryptonBorderEdge kryptonBorderEdge1;

        public obiectBadaniaControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tworzy kontrolkę ze wskazaniem na stworzony protokół badań
        /// </summary>
        public obiectBadaniaControl(mainObiectBadania owner) : this()
        {
            _owner = owner;
            // Runs after InitializeComponent, so the child controls already exist when their texts
            // are loaded for this control's Name.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
            // Both panels take their colors from the global palette instead of the designer, so
            // they follow the active theme.
            tableLayoutPanel1.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            galeryLayout.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
        }

        /// <summary>
        /// Rebuilds the gallery first, then switches the main form to the protocol elements tab and
        /// sets the ribbon gallery's SelectedIndex to -1, which leaves no item selected. The title
        /// uses two lines: short name, then full name.
        /// </summary>
        internal void ReladData()
        {
            UpdateGallery();
            Program.mainForm.SetCurrentTab("tabProtocolElements");
            _owner.galeriaRibbona.SelectedIndex = -1;
            labelTitle.Text = _owner.CurrentObject.shortName + "\n" + _owner.CurrentObject.name;
            pictureBox1.Image = _owner.GetPicture;
            labelDescription.Text = _owner.CurrentObject.description;
            // The note stays hidden when nextDataTest is null or empty; otherwise the localized
            // prefix is followed by the value, and Refresh repaints the label at once.
            if (string.IsNullOrEmpty(_owner.CurrentObject.nextDataTest))
            {
                labelSpecialNextTextData.Visible = false;
            }
            else
            {
                labelSpecialNextTextData.Text = Program.interfaceLang.ReadString(Name, "SpecialNextTextData", "SpecialNextTextData") + _owner.CurrentObject.nextDataTest;
                labelSpecialNextTextData.Visible = true;
                labelSpecialNextTextData.Refresh();
            }
        }

        /// <summary>
        /// Clears and recreates every gallery button. Each Tag holds the test's typ, which the
        /// click handlers read back as TableAndElements. With three completed tests, buttons 0, 1
        /// and 2 stand for list entries 0, 1 and 2.
        /// </summary>
        internal void UpdateGallery()
        {
            galeryLayout.Controls.Clear();
            for (int i = 0; i < _owner.badanieZrobione.listaBadan.Count; i++)
            {
                KryptonButton newButton = new KryptonButton();
                newButton.Values.Image = _owner.badanieZrobione.listaBadan[i].imageBig;
                newButton.Text = "";
                newButton.AutoSize = true;
                newButton.ButtonStyle = ButtonStyle.Standalone;
                newButton.Margin = new Padding(1);
                newButton.StateCommon.Content.Padding = new Padding(2);
                newButton.Click += button_Click;
                newButton.Tag = _owner.badanieZrobione.listaBadan[i].typ;
                galeryLayout.Controls.Add(newButton);
            }
            //Dodawanie elementu
            contextMenuNewTestList.Items.Clear();
            KryptonContextMenuItems newTests = new KryptonContextMenuItems();
            newTests.ImageColumn = false;
            // A group is left out when grupyPomiarow has no entry for it, or when it has no
            // pending tests. Groups 10 and 11 get fixed icons from resources; any other group
            // reuses its first test's image.
            foreach (int grupa in _owner.badaniaNieZrobione.ListaGrup)
            {
                KryptonContextMenuItem ItemGrupa = new KryptonContextMenuItem();
                ItemGrupa.LargeKryptonCommandImage = true;
                ItemGrupa.SplitSubMenu = false;

                if (!Program.protokol.TableAndProtocolElements.grupyPomiarow.ContainsKey(grupa))
                {
                    continue;
                }
                ItemGrupa.Text = Program.protokol.TableAndProtocolElements.grupyPomiarow[grupa].text;
                KryptonContextMenuItems newTestsGrupa = new KryptonContextMenuItems();
                var testy = _owner.badaniaNieZrobione.BadaniaOfGroup(grupa);
                for (int i = 0; i < testy.Length; i++)
                {
                    mainObiectBadania.Badanie testa = testy[i];
                    KryptonContextMenuItem newItem = new KryptonContextMenuItem();
                    newItem.Text = testa.Text;
                    newItem.Image = testa.image;
                    newItem.Click += newItem_Click;
                    newItem.Tag = testa.typ;
                    newTestsGrupa.Items.Add(newItem);

                }
                if (newTestsGrupa.Items.Count <= 0)
                {
                    continue;
                }
                newTests.Items.Add(ItemGrupa);
                ItemGrupa.Items.Add(newTestsGrupa);
                switch (grupa)
                {
                    case 10:
                        ItemGrupa.Image = Zasoby.LoadImage("IkonyProtokolow.InspectionGroup.png");
                        break;
                    case 11:
                        ItemGrupa.Image = Zasoby.LoadImage("IkonyProtokolow.panel.png");
                        break;
                    default:
                        // Items[0] exists because empty groups were skipped above. Clone gives the
                        // group its own Image instance, separate from the item's image.
                        ItemGrupa.Image = (Image)((KryptonContextMenuItem)newTestsGrupa.Items[0]).Image.Clone();
                        break;
                }

            }
            // All groups sit inside one KryptonContextMenuItems block; if no group qualifies, the
            // block is empty.
            contextMenuNewTestList.Items.Add(newTests);


        }

        private void newItem_Click(object sender, EventArgs e)
        {
            // Tag was set to testa.typ in UpdateGallery.
            TableAndElements newTest = (TableAndElements)((KryptonContextMenuItem)sender).Tag;
            _owner.TryOpenElement(newTest);
        }

        /// <summary>
        /// The state of the delete toggle decides whether a gallery click deletes or opens the
        /// element.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            if (buttonDelete.Checked)
            {
                galleryTabele_SelectedIndexChanged_Delete(sender, e);
            }
            else
            {
                SelectedIndexChanged(sender, e);
            }
        }

        internal override void ReloadLang()
        {
        }

        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            TableAndElements testElementsAndTable = (TableAndElements)((Control)sender).Tag;

            _owner.TryOpenElement(testElementsAndTable);
        }

        /// <summary>
        /// Delete mode tints the gallery, adds a border, shows the warning label and disables the
        /// ribbon gallery; leaving it restores the palette color. Only buttonDelete.Checked is
        /// read, so calling it with null arguments just reapplies the look that matches the
        /// button's current state.
        /// </summary>
        private void kryptonCheckButton1_Click(object sender, EventArgs e)
        {
            if (buttonDelete.Checked)
            {
                galeryLayout.BackColor = Color.MistyRose;
                galeryLayout.BorderStyle = BorderStyle.FixedSingle;
                labelDeleteInfo.Visible = true;
                _owner.galeriaRibbona.Enabled = false;
            }
            else
            {
                galeryLayout.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
                galeryLayout.BorderStyle = BorderStyle.None;
                labelDeleteInfo.Visible = false;
                _owner.galeriaRibbona.Enabled = true;
            }
        }

        private void galleryTabele_SelectedIndexChanged_Delete(object sender, EventArgs e)
        {
            // The child index equals the element's position in listaBadan and is passed to
            // GetNameElement and DeleteElement.
            int control = galeryLayout.Controls.GetChildIndex((Control)sender);
            if (control == -1)
            {
                return;
            }
            // The localized text has its %1% placeholder replaced by the element's name, and the
            // dialog title is the object's name; only a Yes answer deletes.
            if (MyKryptonMessageBox.Show(Program.mainForm,
                                   Program.interfaceLang.ReadString(Name, "ConfirmdeleteElement", "ConfirmdeleteElement").Replace("%1%", _owner.GetNameElement(control)),
                                   _owner.CurrentObject.name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _owner.DeleteElement(control);
                kryptonCheckButton1_Click(null, null);
            }
        }

        /// <summary>
        /// components owns toolTip1, so disposing it releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// kryptonPanel1 is a two-column grid. The picture spans rows 0 to 2 beside the title (row
        /// 0), the special note (row 1) and the description (row 2). The border edge is row 3 at 20
        /// pixels, the Add and Delete buttons are row 4, the elements label is row 5, and the
        /// gallery group in row 6 takes the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            contextMenuNewTestList = new KryptonContextMenu();
            toolTip1 = new ToolTip(components);
            kryptonContextMenuHeading2 = new KryptonContextMenuHeading();
            kryptonContextMenuHeading3 = new KryptonContextMenuHeading();
            kryptonContextMenuHeading5 = new KryptonContextMenuHeading();
            kryptonContextMenuHeading1 = new KryptonContextMenuHeading();
            kryptonContextMenuItems1 = new KryptonContextMenuItems();
            kryptonContextMenuHeading6 = new KryptonContextMenuHeading();
            kryptonContextMenuItem1 = new KryptonContextMenuItem();
            kryptonContextMenuItem2 = new KryptonContextMenuItem();
            kryptonContextMenuItem3 = new KryptonContextMenuItem();
            kryptonContextMenuSeparator1 = new KryptonContextMenuSeparator();
            kryptonContextMenuItem4 = new KryptonContextMenuItem();
            kryptonContextMenuItem5 = new KryptonContextMenuItem();
            kryptonContextMenuItem6 = new KryptonContextMenuItem();
            kryptonContextMenuSeparator2 = new KryptonContextMenuSeparator();
            kryptonContextMenuItem7 = new KryptonContextMenuItem();
            kryptonContextMenuItem8 = new KryptonContextMenuItem();
            kryptonContextMenuItem9 = new KryptonContextMenuItem();
            kryptonContextMenuHeading4 = new KryptonContextMenuHeading();
            kryptonContextMenuItems2 = new KryptonContextMenuItems();
            kryptonContextMenuHeading7 = new KryptonContextMenuHeading();
            kryptonContextMenuItems3 = new KryptonContextMenuItems();
            kryptonContextMenuItem10 = new KryptonContextMenuItem();
            kryptonContextMenuItems4 = new KryptonContextMenuItems();
            kryptonContextMenuItems7 = new KryptonContextMenuItems();
            kryptonPanel1 = new TableLayoutPanel();
            pictureBox1 = new PictureBox();
            labelTitle = new KryptonLabel();
            tableLayoutPanel1 = new TableLayoutPanel();
            labelDeleteInfo = new KryptonLabel();
            buttonDelete = new KryptonCheckButton();
            buttonAdd = new KryptonDropButton();
            labelDescription = new KryptonWrapLabel();
            labelSpecialNextTextData = new KryptonLabel();
            labelGetElements = new KryptonLabel();
            kryptonGroup1 = new KryptonGroup();
            galeryLayout = new FlowLayoutPanel();
            kryptonBorderEdge1 = new KryptonBorderEdge();
            kryptonPanel1.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)kryptonGroup1).BeginInit();
            ((ISupportInitialize)kryptonGroup1.Panel).BeginInit();
            kryptonGroup1.Panel.SuspendLayout();
            kryptonGroup1.SuspendLayout();
            SuspendLayout();
            // 
            // kryptonContextMenuHeading2
            // 
            kryptonContextMenuHeading2.ExtraText = "";
            // 
            // kryptonContextMenuHeading3
            // 
            kryptonContextMenuHeading3.ExtraText = "";
            // 
            // kryptonContextMenuHeading5
            // 
            kryptonContextMenuHeading5.ExtraText = "";
            // 
            // kryptonContextMenuHeading1
            // 
            kryptonContextMenuHeading1.ExtraText = "";
            // 
            // kryptonContextMenuItems1
            // 
            kryptonContextMenuItems1.Items.AddRange(new KryptonContextMenuItemBase[] { kryptonContextMenuHeading6, kryptonContextMenuItem1, kryptonContextMenuItem2, kryptonContextMenuItem3, kryptonContextMenuSeparator1, kryptonContextMenuItem4, kryptonContextMenuItem5, kryptonContextMenuItem6, kryptonContextMenuSeparator2, kryptonContextMenuItem7, kryptonContextMenuItem8, kryptonContextMenuItem9 });
            // 
            // kryptonContextMenuHeading6
            // 
            kryptonContextMenuHeading6.ExtraText = "";
            // 
            // kryptonContextMenuItem1
            // 
            kryptonContextMenuItem1.Text = "Menu Item";
            // 
            // kryptonContextMenuItem2
            // 
            kryptonContextMenuItem2.Text = "Menu Item";
            // 
            // kryptonContextMenuItem3
            // 
            kryptonContextMenuItem3.Text = "Menu Item";
            // 
            // kryptonContextMenuItem4
            // 
            kryptonContextMenuItem4.Text = "Menu Item";
            // 
            // kryptonContextMenuItem5
            // 
            kryptonContextMenuItem5.Text = "Menu Item";
            // 
            // kryptonContextMenuItem6
            // 
            kryptonContextMenuItem6.Text = "Menu Item";
            // 
            // kryptonContextMenuSeparator2
            // 
            kryptonContextMenuSeparator2.Horizontal = false;
            // 
            // kryptonContextMenuItem7
            // 
            kryptonContextMenuItem7.Text = "Menu Item";
            // 
            // kryptonContextMenuItem8
            // 
            kryptonContextMenuItem8.Text = "Menu Item";
            // 
            // kryptonContextMenuItem9
            // 
            kryptonContextMenuItem9.Text = "Menu Item";
            // 
            // kryptonContextMenuHeading4
            // 
            kryptonContextMenuHeading4.ExtraText = "";
            // 
            // kryptonContextMenuHeading7
            // 
            kryptonContextMenuHeading7.ExtraText = "";
            // 
            // kryptonContextMenuItems3
            // 
            kryptonContextMenuItems3.Items.AddRange(new KryptonContextMenuItemBase[] { kryptonContextMenuItem10 });
            // 
            // kryptonContextMenuItem10
            // 
            kryptonContextMenuItem10.Text = "Menu Item";
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.AutoScroll = true;
            kryptonPanel1.ColumnCount = 2;
            kryptonPanel1.ColumnStyles.Add(new ColumnStyle());
            kryptonPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            kryptonPanel1.Controls.Add(pictureBox1, 0, 0);
            kryptonPanel1.Controls.Add(labelTitle, 1, 0);
            kryptonPanel1.Controls.Add(tableLayoutPanel1, 0, 4);
            kryptonPanel1.Controls.Add(labelDescription, 1, 2);
            kryptonPanel1.Controls.Add(labelSpecialNextTextData, 1, 1);
            kryptonPanel1.Controls.Add(labelGetElements, 0, 5);
            kryptonPanel1.Controls.Add(kryptonGroup1, 0, 6);
            kryptonPanel1.Controls.Add(kryptonBorderEdge1, 0, 3);
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Location = new Point(0, 0);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Padding = new Padding(10, 0, 10, 10);
            kryptonPanel1.RowCount = 8;
            kryptonPanel1.RowStyles.Add(new RowStyle());
            kryptonPanel1.RowStyles.Add(new RowStyle());
            kryptonPanel1.RowStyles.Add(new RowStyle());
            kryptonPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            kryptonPanel1.RowStyles.Add(new RowStyle());
            kryptonPanel1.RowStyles.Add(new RowStyle());
            kryptonPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            kryptonPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            kryptonPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            kryptonPanel1.Size = new Size(741, 637);
            kryptonPanel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Left;
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.InitialImage = null;
            pictureBox1.Location = new Point(13, 11);
            pictureBox1.Name = "pictureBox1";
            kryptonPanel1.SetRowSpan(pictureBox1, 3);
            pictureBox1.Size = new Size(50, 50);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 5;
            pictureBox1.TabStop = false;
            // 
            // labelTitle
            // 
            labelTitle.Location = new Point(69, 3);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(60, 20);
            labelTitle.StateCommon.ShortText.ImageStyle = PaletteImageStyle.TileFlipY;
            labelTitle.StateCommon.ShortText.TextV = PaletteRelativeAlign.Near;
            labelTitle.TabIndex = 4;
            labelTitle.UseMnemonic = false;
            labelTitle.Values.Text = "labelTitle";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 3;
            kryptonPanel1.SetColumnSpan(tableLayoutPanel1, 2);
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(labelDeleteInfo, 2, 0);
            tableLayoutPanel1.Controls.Add(buttonDelete, 1, 0);
            tableLayoutPanel1.Controls.Add(buttonAdd, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new Point(13, 96);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(715, 44);
            tableLayoutPanel1.TabIndex = 5;
            // 
            // labelDeleteInfo
            // 
            labelDeleteInfo.Anchor = AnchorStyles.Left;
            labelDeleteInfo.Location = new Point(246, 12);
            labelDeleteInfo.Name = "labelDeleteInfo";
            labelDeleteInfo.Size = new Size(88, 20);
            labelDeleteInfo.StateCommon.ShortText.Color1 = Color.Red;
            labelDeleteInfo.TabIndex = 4;
            labelDeleteInfo.Values.Text = "kryptonLabel1";
            labelDeleteInfo.Visible = false;
            // 
            // buttonDelete
            // 
            buttonDelete.Anchor = AnchorStyles.Left;
            buttonDelete.AutoSize = true;
            buttonDelete.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonDelete.Location = new Point(124, 3);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(116, 38);
            buttonDelete.TabIndex = 3;
            buttonDelete.Tag = "buttonDelete";
            buttonDelete.Values.Image = Properties.Resources.delete_32;
            buttonDelete.Values.Text = "buttonDelete";
            buttonDelete.Click += kryptonCheckButton1_Click;
            // 
            // buttonAdd
            // 
            buttonAdd.Anchor = AnchorStyles.Left;
            buttonAdd.AutoSize = true;
            buttonAdd.DropDownOrientation = VisualOrientation.Right;
            buttonAdd.KryptonContextMenu = contextMenuNewTestList;
            buttonAdd.Location = new Point(3, 3);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(115, 38);
            buttonAdd.Splitter = false;
            buttonAdd.TabIndex = 5;
            buttonAdd.Tag = "buttonAdd";
            buttonAdd.Values.Image = Properties.Resources.add_32;
            buttonAdd.Values.Text = "buttonAdd";
            // 
            // labelDescription
            // 
            labelDescription.Font = new Font("Segoe UI", 9F);
            labelDescription.ForeColor = Color.FromArgb(30, 57, 91);
            labelDescription.LabelStyle = LabelStyle.GroupBoxCaption;
            labelDescription.Location = new Point(69, 55);
            labelDescription.Margin = new Padding(3);
            labelDescription.MaximumSize = new Size(0, 150);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(92, 15);
            labelDescription.Text = "labelDescription";
            // 
            // labelSpecialNextTextData
            // 
            labelSpecialNextTextData.Location = new Point(69, 29);
            labelSpecialNextTextData.Name = "labelSpecialNextTextData";
            labelSpecialNextTextData.Size = new Size(149, 20);
            labelSpecialNextTextData.TabIndex = 6;
            labelSpecialNextTextData.Tag = "labelSpecialNextTextData";
            labelSpecialNextTextData.Values.Text = "labelSpecialNextTextData";
            labelSpecialNextTextData.Visible = false;
            // 
            // labelGetElements
            // 
            kryptonPanel1.SetColumnSpan(labelGetElements, 2);
            labelGetElements.Location = new Point(13, 146);
            labelGetElements.Name = "labelGetElements";
            labelGetElements.Size = new Size(105, 20);
            labelGetElements.TabIndex = 8;
            labelGetElements.Tag = "labelGetElements";
            labelGetElements.Values.Text = "labelGetElements";
            // 
            // kryptonGroup1
            // 
            kryptonGroup1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            kryptonPanel1.SetColumnSpan(kryptonGroup1, 2);
            kryptonGroup1.Location = new Point(13, 172);
            kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            kryptonGroup1.Panel.Controls.Add(galeryLayout);
            kryptonGroup1.Size = new Size(715, 432);
            kryptonGroup1.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kryptonGroup1.StateCommon.Border.Rounding = 5;
            kryptonGroup1.TabIndex = 10;
            // 
            // galeryLayout
            // 
            galeryLayout.AutoScroll = true;
            galeryLayout.Dock = DockStyle.Fill;
            galeryLayout.Location = new Point(0, 0);
            galeryLayout.Name = "galeryLayout";
            galeryLayout.Size = new Size(709, 426);
            galeryLayout.TabIndex = 7;
            // 
            // kryptonBorderEdge1
            // 
            kryptonBorderEdge1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            kryptonBorderEdge1.BorderStyle = PaletteBorderStyle.HeaderPrimary;
            kryptonPanel1.SetColumnSpan(kryptonBorderEdge1, 2);
            kryptonBorderEdge1.Location = new Point(13, 82);
            kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            kryptonBorderEdge1.Size = new Size(715, 1);
            kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // obiectBadaniaControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(kryptonPanel1);
            Name = "obiectBadaniaControl";
            Size = new Size(741, 637);
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)kryptonGroup1.Panel).EndInit();
            kryptonGroup1.Panel.ResumeLayout(false);
            ((ISupportInitialize)kryptonGroup1).EndInit();
            kryptonGroup1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
