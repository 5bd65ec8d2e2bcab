/*
 * A user control for one tree object that shows its tests and attachments as a gallery of rendered
 * tiles, and lets the user open any of them in place of the gallery. RealoadBadaniaList sorts
 * every table type and working attachment into a done list and a not-done list and draws an image
 * for each. Those two lists feed the gallery control and the ribbon gallery. Opening an element
 * always closes the current child first, which saves it if it was modified, and then puts the new
 * control in the lower row. A breadcrumb bar in the upper row shows the tree path plus the open
 * element, and picking a crumb returns to the gallery or moves to another tree object.
 */
using EvvoZa.DastawcyDanych.Protocol;
using static EvvoZa.DastawcyDanych.Protocol.ProtocolClassTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using EvvoZa.resource;
namespace EvvoZa.KontrolkiGlowne.badania
{
    /// <summary>
    /// Lays out a breadcrumb bar above a single child (the gallery, a table form or an attachment
    /// control) and switches that child as elements are opened or closed.
    /// </summary>
    internal class mainObiectBadania : childUserControl
    {
        #region zmienne
        /// <summary>
        /// Ribbon gallery passed in by the second constructor; TryOpenElement(TableAndElements)
        /// moves its selection to the opened element, and Zamknij clears its image list.
        /// </summary>
        ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupGallery _galeriaRibbona;

        /// <summary>
        /// The child currently shown below the breadcrumb. This is either the gallery or an opened
        /// table or attachment, or null once it is closed and no other has opened.
        /// </summary>
        childUserControl okno;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupGallery galeriaRibbona
        {
            get
            {
                return _galeriaRibbona;
            }
        }

        Image _picture;
        internal Image GetPicture
        {
            get
            {
                return _picture;
            }
        }
        TreeObject _currentObject;
        internal TreeObject CurrentObject
        {
            get
            {
                return _currentObject;
            }
        }

        /// <summary>
        /// Entries that already hold data (tables with at least one row) or attachments that have
        /// been added; their images are the wide tiles, and their positions are the indexes used by
        /// TryOpenElement, GetNameElement and DeleteElement.
        /// </summary>
        internal ListaBadanClass badanieZrobione;
        /// <summary>
        /// Entries with no data yet; their images are the bare 32 by 32 icons.
        /// </summary>
        internal ListaBadanClass badaniaNieZrobione;
        const int imageBigWidth = 250;
        const int imageBigHeight = 80;
        const int imageMiniWidth = 32;
        const int imageMiniHeight = 32;
        /// <summary>
        /// Re-entry guard for both TryOpenElement overloads: while an open is in progress, a nested
        /// call returns true at once without opening anything.
        /// </summary>
        bool suspend;

        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonBreadCrumb AdresBar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        #endregion
        #region konstruktor, klasy wewnętrzne
        /// <summary>
        /// The background is taken from the global Krypton palette so the control and its layout
        /// panel match the current theme.
        /// </summary>
        public mainObiectBadania()
        {
            InitializeComponent();
            this.BackColor = tableLayoutPanel1.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)74, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
        }
        /// <summary>
        /// The ribbon gallery must be stored before the element list is loaded, because later opens
        /// and Zamknij go through it.
        /// </summary>
        public mainObiectBadania(TreeObject currentObject, ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupGallery galeriaRibbona)
            : this()
        {
            this._galeriaRibbona = galeriaRibbona;
            ReloadMainObjectBadania(currentObject);
            AdresBar.AutoSize = true;
        }
        /// <summary>
        /// Points the control at another tree object: it stores the object, its tree id, the
        /// main-info type, its name and the object icon, then rebuilds the gallery or refreshes it
        /// in place.
        /// </summary>
        internal void ReloadMainObjectBadania(TreeObject currentObject)
        {
            this._currentObject = currentObject;
            _treeID = this._currentObject.TREk_1_ID;
            _TableTyp = TableAndElements.MainInfo;
            _label = _currentObject.name;
            _picture = Zasoby.LoadImage("TreeViewObject._32.Obiect.png");
            LoadBadaniaControl();
        }

        /// <summary>
        /// Holds one list of Badanie entries and derives from it the group ids, an image list and
        /// per-group subsets. After Dispose the inner list is null, so an instance is not used
        /// again; RealoadBadaniaList replaces both instances instead.
        /// </summary>
        internal class ListaBadanClass : IDisposable
        {
            internal List<Badanie> listaBadan;
            internal ListaBadanClass()
            {
                listaBadan = new List<Badanie>();
            }
            /// <summary>
            /// Distinct group ids in ascending order; for entries with groups 3, 1, 3 and
            /// int.MaxValue the result is [1, 3, int.MaxValue], so the catch-all group always comes
            /// last.
            /// </summary>
            internal int[] ListaGrup
            {
                get
                {
                    List<int> lista = new List<int>();
                    for (int i = 0; i < listaBadan.Count; i++)
                    {
                        if (!lista.Contains(listaBadan[i].Group))
                        {
                            lista.Add(listaBadan[i].Group);
                        }
                    }
                    lista.Sort();
                    return lista.ToArray();
                }
            }
            /// <summary>
            /// Builds a new ImageList on every read, with clones of the entry images in list order
            /// so gallery indexes match listaBadan indexes. ImageSize is taken from the first
            /// image, which works because one list holds only wide tiles or only 32 by 32 icons.
            /// </summary>
            internal System.Windows.Forms.ImageList ListaObrazow
            {
                get
                {
                    System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();
                    imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
                    for (int i = 0; i < listaBadan.Count; i++)
                    {
                        if (imageList.Images.Count == 0)
                        {
                            imageList.ImageSize = listaBadan[i].image.Size;
                        }
                        imageList.Images.Add((System.Drawing.Image)listaBadan[i].image.Clone());
                    }
                    return imageList;
                }
            }

            /// <summary>
            /// Entries of one group ordered by indexOnGroup; OrderBy is stable, so equal indexes
            /// keep their list order.
            /// </summary>
            internal Badanie[] BadaniaOfGroup(int idGroup)
            {
                return listaBadan.Where(x => x.Group == idGroup).OrderBy(x => x.indexOnGroup).ToList().ToArray();
            }
            /// <summary>
            /// Orders by group and then by index within the group through Badanie.CompareTo.
            /// </summary>
            internal void Sort()
            {
                this.listaBadan.Sort();
            }
            internal bool Contains(TableAndElements typ)
            {
                for (int i = 0; i < listaBadan.Count; i++)
                {
                    if (listaBadan[i].typ == typ)
                    {
                        return true;
                    }
                }
                return false;
            }

            public void Dispose()
            {
                this.listaBadan.Clear();
                this.listaBadan = null;
            }
            /// <summary>
            /// Position of the first entry of the given type, or -1 if none; TryOpenElement uses it
            /// to select the matching gallery item.
            /// </summary>
            internal int GetIndexOfTyp(TableAndElements typ)
            {
                for (int i = 0; i < listaBadan.Count; i++)
                {
                    if (listaBadan[i].typ == typ)
                    {
                        return i;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// One gallery entry: its type, the small and large rendered images, the display title and
        /// its place for sorting (group, then index within the group).
        /// </summary>
        internal class Badanie : IComparable
        {
            internal Image image;
            internal Image imageBig;
            internal TableAndElements typ;
            internal int Group;
            internal int indexOnGroup;
            internal string Text;
            /// <summary>
            /// Compares by group first and by indexOnGroup only inside the same group; anything
            /// that is not a Badanie compares as equal.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj is Badanie)
                {
                    if (this.Group == ((Badanie)obj).Group)
                    {
                        return this.indexOnGroup.CompareTo(((Badanie)obj).indexOnGroup);
                    }
                    else
                    {
                        return this.Group.CompareTo(((Badanie)obj).Group);
                    }
                }
                else
                {
                    return 0;
                }
            }
        }
        #endregion
        /// <summary>
        /// The gallery tiles carry rendered titles, so a language change rebuilds them only when
        /// the gallery is the shown child; an open table or attachment is left as it is.
        /// </summary>
        internal override void ReloadLang()
        {
            if (okno is obiectBadaniaControl)
            {
                LoadBadaniaControl();
            }
        }

        #region zamykanie okna
        /// <summary>
        /// Closes the shown child and then detaches the image list from the ribbon gallery.
        /// </summary>
        public override void Zamknij()
        {
            ZamknijOkno();
            _galeriaRibbona.ImageList = null;
        }
        /// <summary>
        /// Walks the layout panel's controls from the end, because disposing a control removes it
        /// from its parent's collection and would shift later indexes in a forward loop. Each
        /// childUserControl is saved if modified, closed and disposed; the breadcrumb bar is not a
        /// childUserControl and stays.
        /// </summary>
        void ZamknijOkno()
        {
            for (int i = tableLayoutPanel1.Controls.Count - 1;  i >- 1; i--)
            {
                if(tableLayoutPanel1.Controls[i] is childUserControl)
                {
                    if(((childUserControl)tableLayoutPanel1.Controls[i]).isModified)
                    {
                        ((childUserControl)tableLayoutPanel1.Controls[i]).SaveData(true);
                    }
                    ((childUserControl)tableLayoutPanel1.Controls[i]).Zamknij();
                    tableLayoutPanel1.Controls[i].Dispose();
                }
            }
            okno = null;
        }
        #endregion
        #region wyświetlanie badań i zwązanych z nim okien
        /// <summary>
        /// When the gallery is already shown it is refreshed in place under suspended layout.
        /// Otherwise the current child is closed (saving it if modified), the lists are rebuilt,
        /// and a new gallery is docked into the panel. In both branches the lists are rebuilt
        /// before ReladData so the gallery reads the new ones.
        /// </summary>
        internal void LoadBadaniaControl()
        {
            if (okno is obiectBadaniaControl)
            {
                okno.SuspendLayout();
                this.RealoadBadaniaList();
                ((obiectBadaniaControl)okno).ReladData();
                FillAndSetAdresBar();
                okno.ResumeLayout();
            }
            else
            {
                ZamknijOkno();
                this.RealoadBadaniaList();
                okno = new obiectBadaniaControl(this);
                ((obiectBadaniaControl)okno).ReladData();
                okno.Dock = DockStyle.Fill;
                tableLayoutPanel1.Controls.Add(okno);
                // Moves the gallery to the front of the panel's control order.
                tableLayoutPanel1.Controls.SetChildIndex(okno, 0);
                okno.PerformAutoScale();
                this.FillAndSetAdresBar();
                // The print button is hidden while the gallery is shown.
                Program.mainForm.ShowHideBtnPrintTable(false);
            }
        }

        /// <summary>
        /// Closes the current child, asks the attachment factory for the control of the given type
        /// and tree id, puts it in row 1 anchored on all sides, and appends the attachment's label
        /// and icon to the breadcrumb. Any exception is logged and gives false; because the old
        /// child is closed first, no child is shown after such a failure.
        /// </summary>
        private bool TryOpenZalacznik(ZalcznikiType typZalacznika)
        {
            try
            {
                
                ZamknijOkno();
                okno = ProtocolZalaczniki.UtworzKontrolkeZalacznika(typZalacznika, GetTreeID);
                okno.Location = new System.Drawing.Point(5, this.AdresBar.Size.Height + 5);
                tableLayoutPanel1.Controls.Add(okno, 0, 1);
                okno.PerformAutoScale();
                okno.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
                AddNodeToAdresBar(ProtocolZalaczniki.ZalacznikLabel(typZalacznika), Zasoby.LoadImage("IkonyProtokolow." + typZalacznika.ToString() + ".png"));
                return true;
            }
            catch (Exception e) { Logger.WriteError("mainObiectBadania.TryOpenZalacznik:" + e.ToString(), true); }
            return false;
        }
        /// <summary>
        /// Closes the current child and then maps each table type to its form, each built from the
        /// tree id cast to long. A type without a case returns false with the old child already
        /// closed; an exception is logged and also gives false.
        /// </summary>
        private bool TryOpenTable(TableAndElements typZalacznika)
        {
            try
            {
                ZamknijOkno();
                switch (typZalacznika)
                {
                    case TableAndElements.TableH: okno = new tabele.tableHForm((long)GetTreeID); break;
                    case TableAndElements.Table2016: okno = new tabele.table2016Form((long)GetTreeID); break;
                    case TableAndElements.TableR01: okno = new tabele.tableR01Form((long)GetTreeID); break;
                    case TableAndElements.TableR02: okno = new tabele.tableR02Form((long)GetTreeID); break;
                    case TableAndElements.TableR03: okno = new tabele.tableR03Form((long)GetTreeID); break;
                    case TableAndElements.TableR05: okno = new tabele.tableR05Form((long)GetTreeID); break;
                    case TableAndElements.TableR06: okno = new tabele.tableR06Form((long)GetTreeID); break;
                    case TableAndElements.TableR07: okno = new tabele.tableR07Form((long)GetTreeID); break;
                    case TableAndElements.TableR08: okno = new tabele.tableR08Form((long)GetTreeID); break;
                    case TableAndElements.TableR09: okno = new tabele.tableR09Form((long)GetTreeID); break;
                    case TableAndElements.TableR10: okno = new tabele.tableR10Form((long)GetTreeID); break;
                    case TableAndElements.TableR12: okno = new tabele.tableR12Form((long)GetTreeID); break;
                    case TableAndElements.TableR13: okno = new tabele.tableR13Form((long)GetTreeID); break;
                    case TableAndElements.TableR14: okno = new tabele.tableR14Form((long)GetTreeID); break;
                    case TableAndElements.TableR15: okno = new tabele.tableR15Form((long)GetTreeID); break;
                    case TableAndElements.TableR16: okno = new tabele.tableR16Form((long)GetTreeID); break;
                    case TableAndElements.TableR17: okno = new tabele.tableR17Form((long)GetTreeID); break;
                    case TableAndElements.TableR18: okno = new tabele.tableR18Form((long)GetTreeID); break;
                    case TableAndElements.TableR19: okno = new tabele.tableR19Form((long)GetTreeID); break;
                    case TableAndElements.TableR20: okno = new tabele.tableR20Form((long)GetTreeID); break;
                    case TableAndElements.TableR21: okno = new tabele.tableR21Form((long)GetTreeID); break;
                    case TableAndElements.TableR22: okno = new tabele.tableR22Form((long)GetTreeID); break;
                    case TableAndElements.TableR23: okno = new tabele.tableR23Form((long)GetTreeID); break;
                    case TableAndElements.TableR24: okno = new tabele.tableR24Form((long)GetTreeID); break;
                    case TableAndElements.TableR25: okno = new tabele.tableR25Form((long)GetTreeID); break;
                    case TableAndElements.TableR26: okno = new tabele.tableR26Form((long)GetTreeID); break;
                    case TableAndElements.TableR27: okno = new tabele.tableR27Form((long)GetTreeID); break;
                    case TableAndElements.TableR28: okno = new tabele.tableR28Form((long)GetTreeID); break;
                    case TableAndElements.TableR29: okno = new tabele.tableR29Form((long)GetTreeID); break;
                    case TableAndElements.TableR30: okno = new tabele.tableR30Form((long)GetTreeID); break;
                    case TableAndElements.TableR31: okno = new tabele.TableR31Form((long)GetTreeID); break;
                    case TableAndElements.TableR32: okno = new tabele.tableR32Form((long)GetTreeID); break;
                    case TableAndElements.TableR33: okno = new tabele.tableR33Form((long)GetTreeID); break;
                    case TableAndElements.TableR34: okno = new tabele.tableR34Form((long)GetTreeID); break;
                    case TableAndElements.TableR35: okno = new tabele.tableR35Form((long)GetTreeID); break;
                    case TableAndElements.TableR36: okno = new tabele.tableR36Form((long)GetTreeID); break;
                    case TableAndElements.TableR37: okno = new tabele.tableR37Form((long)GetTreeID); break;
                    case TableAndElements.TableR38: okno = new tabele.tableR38Form((long)GetTreeID); break;
                    case TableAndElements.TableR39: okno = new tabele.tableR39Form((long)GetTreeID); break;
                    case TableAndElements.TableR40: okno = new tabele.tableR40Form((long)GetTreeID); break;
                    case TableAndElements.TableR41: okno = new tabele.tableR41Form((long)GetTreeID); break;
                    case TableAndElements.TableR42: okno = new tabele.tableR42Form((long)GetTreeID); break;
                    case TableAndElements.TableR43: okno = new tabele.tableR43Form((long)GetTreeID); break;
                    case TableAndElements.TableR44: okno = new tabele.tableR44Form((long)GetTreeID); break;
                    default: return false;
                }
                // The breadcrumb node is added before the form goes into the panel; its title and
                // icon are looked up from the same table type.
                AddNodeToAdresBar(Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typZalacznika), EvvoZa.resource.Zasoby.LoadImage("IkonyProtokolow." + typZalacznika.ToString() + ".png"));
                okno.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
                tableLayoutPanel1.Controls.Add(okno, 0, 1);
                return true;
            }
            catch (Exception e) { Logger.WriteError("mainObiectBadania.TryOpenTable:" + e.ToString(), true); }
            return false;
        }
        /// <summary>
        /// Opens the done entry at the given gallery index. An index outside the done list returns
        /// false before the guard is touched; Pomiar and Analiza are accepted but open nothing, so
        /// they give false; attachment types go to TryOpenZalacznik; other types open only if they
        /// are in GetOnlyTable.
        /// </summary>
        internal bool TryOpenElement(int index)
        {

            TableAndElements typ;
            if (index > -1 && index < badanieZrobione.listaBadan.Count)
            {
                typ = badanieZrobione.listaBadan[index].typ;
            }
            else
            {
                return false;
            }
            // Only the first call that gets here does the work; a nested call returns true without
            // opening anything.
            if (suspend) return true;
            suspend = true;
            bool ret = false;
            switch (typ)
            {
                case TableAndElements.Pomiar:
                case TableAndElements.Analiza:
                    break;
                case TableAndElements.ZalacznikA:
                case TableAndElements.ZalacznikB:
                case TableAndElements.ZalacznikC:
                case TableAndElements.ZalacznikD:
                case TableAndElements.ZalacznikE:
                case TableAndElements.ZalacznikF:
                case TableAndElements.ZalacznikG:
                case TableAndElements.ZalacznikH:
                case TableAndElements.ZalacznikI:
                case TableAndElements.ZalacznikJ:
                case TableAndElements.ZalacznikK:
                case TableAndElements.PVM_Cat2:
                    ret = TryOpenZalacznik(ProtocolClassTableAndElements.ConvertToZalacznikTyp(typ));
                    break;
                default:
                    if (Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), typ) > -1)
                    {
                        ret = TryOpenTable(typ);
                    }
                    break;
            }
            // The guard is cleared only on this path; TryOpenZalacznik and TryOpenTable catch
            // their own exceptions, so they return here normally.
            suspend = false;
            return ret;
        }
        /// <summary>
        /// Same routing as the index overload, but starting from a type. On success the ribbon
        /// gallery selection is moved to that type's position in the done list, which is -1 if the
        /// type is not in it; the guard is still set at that point, so any open that the selection
        /// change starts is returned early.
        /// </summary>
        internal bool TryOpenElement(TableAndElements typ)
        {
            if (suspend) return true;
            suspend = true;
            bool ret = false;
            switch (typ)
            {
                case TableAndElements.Pomiar:
                case TableAndElements.Analiza:
                    break;
                case TableAndElements.ZalacznikA:
                case TableAndElements.ZalacznikB:
                case TableAndElements.ZalacznikC:
                case TableAndElements.ZalacznikD:
                case TableAndElements.ZalacznikE:
                case TableAndElements.ZalacznikF:
                case TableAndElements.ZalacznikG:
                case TableAndElements.ZalacznikH:
                case TableAndElements.ZalacznikI:
                case TableAndElements.ZalacznikJ:
                case TableAndElements.ZalacznikK:
                case TableAndElements.PVM_Cat2:
                    ret = TryOpenZalacznik(ProtocolClassTableAndElements.ConvertToZalacznikTyp(typ));
                    break;
                default:
                    if (Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), typ) > -1)
                    {
                        ret = TryOpenTable(typ);
                    }
                    break;
            }
            if (ret)
            {
                galeriaRibbona.SelectedIndex = badanieZrobione.GetIndexOfTyp(typ);
            }
            suspend = false;
            return ret;
        }
        /// <summary>
        /// Title of the done entry at the index: the attachment label for attachment types, the
        /// table title for types in GetOnlyTable, and null for Pomiar, Analiza and anything else.
        /// The index is not range-checked, so it must be valid in the done list.
        /// </summary>
        internal string GetNameElement(int index)
        {
            TableAndElements typ = badanieZrobione.listaBadan[index].typ;
            switch (typ)
            {
                case TableAndElements.Pomiar:
                case TableAndElements.Analiza:
                    return null;
                case TableAndElements.ZalacznikA:
                case TableAndElements.ZalacznikB:
                case TableAndElements.ZalacznikC:
                case TableAndElements.ZalacznikD:
                case TableAndElements.ZalacznikE:
                case TableAndElements.ZalacznikF:
                case TableAndElements.ZalacznikG:
                case TableAndElements.ZalacznikH:
                case TableAndElements.ZalacznikI:
                case TableAndElements.ZalacznikJ:
                case TableAndElements.ZalacznikK:
                    return ProtocolZalaczniki.ZalacznikLabel(ProtocolClassTableAndElements.ConvertToZalacznikTyp(badanieZrobione.listaBadan[index].typ));
                default:
                    if (Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), badanieZrobione.listaBadan[index].typ) > -1)
                    {
                        return Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(badanieZrobione.listaBadan[index].typ);
                    }
                    break;
            }
            return null;
        }
        /// <summary>
        /// Deletes the data behind the done entry at the index, then rebuilds both lists and
        /// refreshes the gallery. The index must be valid, and the shown child must be the gallery,
        /// because the last line casts it to obiectBadaniaControl.
        /// </summary>
        internal void DeleteElement(int index)
        {
            TableAndElements typ = badanieZrobione.listaBadan[index].typ;
            switch (typ)
            {
                case TableAndElements.Pomiar:
                case TableAndElements.Analiza:
                    break;
                case TableAndElements.ZalacznikA:
                case TableAndElements.ZalacznikB:
                case TableAndElements.ZalacznikC:
                case TableAndElements.ZalacznikD:
                case TableAndElements.ZalacznikE:
                case TableAndElements.ZalacznikF:
                case TableAndElements.ZalacznikG:
                case TableAndElements.ZalacznikH:
                case TableAndElements.ZalacznikI:
                case TableAndElements.ZalacznikJ:
                case TableAndElements.ZalacznikK:
                    Program.protokol.Zalaczniki.DeleteAttachment(ProtocolClassTableAndElements.ConvertToZalacznikTyp(badanieZrobione.listaBadan[index].typ), (long)GetTreeID);
                    break;
                default:
                    if (Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), badanieZrobione.listaBadan[index].typ) > -1)
                    {
                        // The undo label comes from a language template with %1% replaced by the
                        // element name and %2% by the object name. The name is read here, before
                        // RealoadBadaniaList runs, because after the rebuild the emptied table
                        // moves to the not-done list and the index no longer points at it.
                        Program.protokol.TableAndProtocolElements.DeleteElement(GetTreeID, badanieZrobione.listaBadan[index].typ, Program.interfaceLang.ReadString("Undo", "DeleteTableInElement", "DeleteTableInElement").Replace("%1%", GetNameElement(index)).Replace("%2%", this._currentObject.name));
                        // Clears the stored next test date for this table on this tree object,
                        // along with its data.
                        Program.protokol.ustawienia.SetNextDataTestForTable(GetTreeID, badanieZrobione.listaBadan[index].typ, null);
                    }
                    break;
            }
            RealoadBadaniaList();
            ((obiectBadaniaControl)okno).UpdateGallery();
        }
        /// <summary>
        /// Passes the undo refresh on to whichever child is shown; with none shown there is nothing
        /// to refresh.
        /// </summary>
        internal override void RefreshAfterUndo()
        {
            if (okno != null)
                okno.RefreshAfterUndo();
        }

        internal childUserControl CurrentOpenElement()
        {
            return okno;
        }
        #endregion
        #region zarządzanie listą badań
        /// <summary>
        /// Rebuilds both lists from scratch. Table types come first, taken from GetOnlyTable and
        /// skipping the listed attachment types; a type with at least one data row goes to the done
        /// list. Working attachments come next, and an attachment goes to the done list when it has
        /// been added to this tree object.
        /// </summary>
        internal void RealoadBadaniaList()
        {
            if (badanieZrobione != null)
            {
                badanieZrobione.Dispose();
            }
            if(badaniaNieZrobione!=null)
            {
                badaniaNieZrobione.Dispose();
            }
            badanieZrobione = new ListaBadanClass();
            badaniaNieZrobione = new ListaBadanClass();
            foreach (TableAndElements item in ProtocolClassTableAndElements.GetOnlyTable())
            {
                switch(item)
                {
                    case TableAndElements.ZalacznikA:
                    case TableAndElements.ZalacznikD:
                    case TableAndElements.ZalacznikC:
                    case TableAndElements.ZalacznikE:
                    case TableAndElements.ZalacznikG:
                    case TableAndElements.ZalacznikH:
                    case TableAndElements.ZalacznikI:
                    case TableAndElements.ZalacznikK:
                    case TableAndElements.PVM_Cat2:
                        continue;
                }
                // The row count decides both the list and the look of the tile, and it is printed
                // on the tile when positive.
                int dataCount = Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(item, GetTreeID);
                Badanie badanie = new Badanie();
                badanie.typ = item;
                // TableR19 always goes to the int.MaxValue group so it sorts after every
                // configured group. Other types read their group from settings, with -1 when
                // missing; a value that is not an integer makes int.Parse throw.
                badanie.Group = item == TableAndElements.TableR19 ? int.MaxValue : int.Parse(Program.bazaDanych.defaultSetting.ReadSectionOpcje(item.ToString(), "group", "-1"));
                badanie.indexOnGroup = int.Parse(Program.bazaDanych.defaultSetting.ReadSectionOpcje(item.ToString(), "indexOfGroup", "0"));
                badanie.image = generateImage(item, dataCount > 0, dataCount, Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(item));
                badanie.imageBig = generateImage2(item, dataCount > 0, dataCount, Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(item));
                badanie.Text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(item);
                if (dataCount > 0)
                {
                    badanieZrobione.listaBadan.Add(badanie);
                }
                else
                {
                    badaniaNieZrobione.listaBadan.Add(badanie);
                }
            }
            // Counts every working attachment in iteration order, whatever list it ends up in, so
            // the fourth attachment gets index 3.
            int indexNieZrobionejGrupy = 0;
            foreach (ZalcznikiType item in ProtocolZalaczniki.GetOnlyWorkAttachmet())
            {
                bool isOpen = Program.protokol.Zalaczniki.CzyDodanoZalacznik(item, (long)GetTreeID);
                TableAndElements itemTable = ProtocolZalaczniki.ConvertToTableAndObjecElements(item);
                Badanie badanie = new Badanie();
                badanie.typ = itemTable;
                // The listed attachments take their group from settings and their position from
                // the counter, except Zalacznikelv, which is always first (index 0); all other
                // attachments fall into the int.MaxValue group.
                switch (item)
                {
                    case ZalcznikiType.Ogledziny:
                    case ZalcznikiType.Zalacznik4:
                    case ZalcznikiType.Zalacznik3:
                    case ZalcznikiType.Zalacznik5:
                    case ZalcznikiType.Zalacznik7:
                    case ZalcznikiType.Zalacznik8:
                    case ZalcznikiType.Zalacznikelv:
                    case ZalcznikiType.Zalacznik9:
                    case ZalcznikiType.PVM_Cat2:
                        badanie.Group = int.Parse(Program.bazaDanych.defaultSetting.ReadSectionOpcje(itemTable.ToString(), "group", "-1"));
                        badanie.indexOnGroup = item == ZalcznikiType.Zalacznikelv? 0 : indexNieZrobionejGrupy;
                        break;
                    default:
                        badanie.Group = int.MaxValue;
                        badanie.indexOnGroup = indexNieZrobionejGrupy;
                        break;
                }
                
                // Attachments pass -1 as the result count, so their tiles never show a number.
                badanie.image = generateImage(itemTable, isOpen, -1, ProtocolZalaczniki.ZalacznikLabel(item));
                badanie.imageBig = generateImage2(itemTable, isOpen, -1, ProtocolZalaczniki.ZalacznikLabel(item));
                badanie.Text = ProtocolZalaczniki.ZalacznikLabel(item);
                if (isOpen)
                {
                    badanieZrobione.listaBadan.Add(badanie);
                }
                else
                {
                    badaniaNieZrobione.listaBadan.Add(badanie);
                }
                indexNieZrobionejGrupy += 1;
            }
        }

        /// <summary>
        /// Renders the small gallery image. A done element becomes a 250 by 50 tile: palette button
        /// background, icon at (2,2), title to the right of the icon cut with an ellipsis, result
        /// count under the icon when positive, and a one-pixel border. A not-done element becomes a
        /// 32 by 32 bitmap with only the icon. A missing icon resource falls back to the empty
        /// icon.
        /// </summary>
        private Image generateImage(TableAndElements element, bool zrobiony, int iloscWynikow, string text)
        {
            int width, height;
            if (zrobiony)
            {
                width = imageBigWidth;
                height = 50;
            }
            else
            {
                width = imageMiniWidth;
                height = imageMiniHeight;
            }
            SolidBrush backBrush = new SolidBrush(Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonStandalone, ComponentFactory.Krypton.Toolkit.PaletteState.Normal));
            Bitmap image = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(image);
            graphics.SmoothingMode = SmoothingMode.HighSpeed; //highspeed
            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            Image elementImage = Zasoby.LoadImage("IkonyProtokolow." + element.ToString() + ".png");
            if (elementImage == null)
                elementImage = Zasoby.LoadImage("IkonyProtokolow.empty.png");

            if (zrobiony)
            {
                // The default clip of a new Graphics is infinite, so this fills the whole bitmap.
                graphics.FillRegion(backBrush, graphics.Clip);

                graphics.DrawImage(elementImage, 2, 2, elementImage.Width, elementImage.Height);
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.FormatFlags |= StringFormatFlags.DisplayFormatControl;
                stringFormat.LineAlignment = StringAlignment.Near;
                stringFormat.Trimming = StringTrimming.EllipsisWord;
                Font font = new Font(Program.kryptonManager.GlobalPalette.GetContentShortTextFont(ComponentFactory.Krypton.Toolkit.PaletteContentStyle.ButtonStandalone, ComponentFactory.Krypton.Toolkit.PaletteState.Normal).FontFamily, 9);
                // With a 32-pixel icon the title box starts at x = 36 and is 250 - 32 - 6 = 212
                // pixels wide, over the full tile height.
                graphics.DrawString(text, font, new SolidBrush(Program.kryptonManager.GlobalPalette.GetContentShortTextColor1(ComponentFactory.Krypton.Toolkit.PaletteContentStyle.ButtonStandalone, ComponentFactory.Krypton.Toolkit.PaletteState.Normal)), new System.Drawing.RectangleF(elementImage.Width + 4, 0, image.Width - elementImage.Width - 6, image.Height), stringFormat);
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Far;
                if (iloscWynikow > 0)
                {
                    // The count box sits under the icon: with a 32-pixel icon it starts at y = 36
                    // and is 50 - 32 - 4 = 14 pixels high, bottom-aligned by the format set just
                    // above.
                    graphics.DrawString(iloscWynikow.ToString(), font, new SolidBrush(Program.kryptonManager.GlobalPalette.GetContentShortTextColor2((ComponentFactory.Krypton.Toolkit.PaletteContentStyle)34, ComponentFactory.Krypton.Toolkit.PaletteState.Normal)), new System.Drawing.RectangleF(2, elementImage.Height + 4, elementImage.Width - 2, image.Height - elementImage.Height - 4), stringFormat);
                }
                // The width and height are reduced by one so the right and bottom edges of the
                // border fall inside the bitmap.
                graphics.DrawRectangle(new Pen(Program.kryptonManager.GlobalPalette.GetBorderColor1(ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonStandalone, ComponentFactory.Krypton.Toolkit.PaletteState.Normal), 1.0f), 0, 0, image.Width - 1, image.Height - 1);
            }
            else
            {
                graphics.DrawImage(elementImage, 0, 0, elementImage.Width, elementImage.Height);
            }
            graphics.Flush();
            graphics.Dispose();
            return image;
        }
        /// <summary>
        /// Renders the large image for the same element: a 250 by 100 tile with the palette's own
        /// button font instead of a 9-point one, a count box as wide as the whole tile, and no
        /// border. Not-done elements again get only the 32 by 32 icon.
        /// </summary>
        private Image generateImage2(TableAndElements element, bool zrobiony, int iloscWynikow, string text)
        {
            int width, height;
            if (zrobiony)
            {
                width = imageBigWidth;
                height = 100;
            }
            else
            {
                width = imageMiniWidth;
                height = imageMiniHeight;
            }
            SolidBrush backBrush = new SolidBrush(Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonStandalone, ComponentFactory.Krypton.Toolkit.PaletteState.Normal));
            Bitmap image = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(image);
            graphics.SmoothingMode = SmoothingMode.HighSpeed; //highspeed
            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            Image elementImage = Zasoby.LoadImage("IkonyProtokolow." + element.ToString() + ".png");
            if (elementImage == null)
                elementImage = Zasoby.LoadImage("IkonyProtokolow.empty.png");
            if (zrobiony)
            {
                graphics.FillRegion(backBrush, graphics.Clip);
                graphics.DrawImage(elementImage, 2, 2, elementImage.Width, elementImage.Height);
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.FormatFlags |= StringFormatFlags.DisplayFormatControl;
                stringFormat.LineAlignment = StringAlignment.Near;
                stringFormat.Trimming = StringTrimming.EllipsisWord; 
                Font font = Program.kryptonManager.GlobalPalette.GetContentShortTextFont(ComponentFactory.Krypton.Toolkit.PaletteContentStyle.ButtonStandalone, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
                graphics.DrawString(text, font, new SolidBrush(Program.kryptonManager.GlobalPalette.GetContentShortTextColor1(ComponentFactory.Krypton.Toolkit.PaletteContentStyle.ButtonStandalone, ComponentFactory.Krypton.Toolkit.PaletteState.Normal)), new System.Drawing.RectangleF(elementImage.Width + 4, 0, image.Width - elementImage.Width - 6, image.Height), stringFormat);
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Far;
                if (iloscWynikow > 0)
                {
                    graphics.DrawString(iloscWynikow.ToString(), font, new SolidBrush(Program.kryptonManager.GlobalPalette.GetContentShortTextColor2((ComponentFactory.Krypton.Toolkit.PaletteContentStyle)34, ComponentFactory.Krypton.Toolkit.PaletteState.Normal)), new System.Drawing.RectangleF(2, elementImage.Height + 4, image.Width, image.Height - elementImage.Height - 4), stringFormat);
                }
            }
            else
            {
                graphics.DrawImage(elementImage, 0, 0, elementImage.Width, elementImage.Height);
            }
            graphics.Flush();
            graphics.Dispose();
            return image;
        }

        /// <summary>
        /// Redraws a bitmap through a colour matrix: each output channel is a weighted sum of red,
        /// green and blue (0.299, 0.587, 0.114), with 0.2 taken from that channel's own weight and
        /// 0.2 added to every channel. White stays (1, 1, 1), black becomes (0.2, 0.2, 0.2), and
        /// pure red becomes (0.299, 0.499, 0.499). Alpha passes through unchanged.
        /// </summary>
        private static Bitmap MakeGrayscale(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            float ox = -0.2f;
            float x = 0.2f;
            ColorMatrix colorMatrix = new ColorMatrix(
               new float[][]
              {
                         new float[] {0.299f+ox, 0.299f, 0.299f, 0, 0},
                         new float[] {0.587f, 0.587f+ox, 0.587f, 0, 0},
                         new float[] {0.114f, 0.114f, 0.114f+ox, 0, 0},
                         new float[] {0, 0, 0, 1, 0},
                         new float[] {x, x, x, 0, 1}
              });

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.ClearColorMatrix();
            attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            return newBitmap;
        }
        #endregion
        #region obsługa kontrolki AdresBar
        /// <summary>
        /// Rebuilds the breadcrumb as a chain from the root along the tree path to the current
        /// object, with each crumb tagged by its tree id, and selects the last one. The handler is
        /// detached during the rebuild so that clearing and reselecting crumbs does not navigate.
        /// </summary>
        private void FillAndSetAdresBar()
        {
            this.AdresBar.SelectedItemChanged -= new EventHandler(this.AdresBar_SelectedItemChanged);
            AdresBar.RootItem.Items.Clear();
            AdresBar.RootItem.ShortText = "";
            List<TreeObject> treeObjects = Program.protokol.ObiectTree.GetFullPathTo(GetTreeID);
            ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem lastItem = AdresBar.RootItem;
            for (int i = 0; i < treeObjects.Count; i++)
            {
                ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem item = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
                item.Tag = treeObjects[i].TREk_1_ID;
                item.ShortText = treeObjects[i].shortName + " - " + treeObjects[i].name;
                item.Image = Zasoby.LoadImage("TreeViewObject._32.Obiect.png");
                lastItem.Items.Add(item);
                lastItem = item;
            }
            AdresBar.SelectedItem = lastItem;
            this.AdresBar.SelectedItemChanged += new EventHandler(this.AdresBar_SelectedItemChanged);
        }
        /// <summary>
        /// Appends a crumb with a null tag under the selected crumb and selects it. A null tag on
        /// the selected crumb means an element node is already shown, so the tree path is rebuilt
        /// first and the new node replaces it instead of nesting under it. Line breaks in the title
        /// become spaces.
        /// </summary>
        private void AddNodeToAdresBar(string text, Image image=null)
        {
            ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem item = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            item.Tag = null;
            item.ShortText = text.Replace('\n', ' ');
            item.Image = image;
            if (AdresBar.SelectedItem.Tag == null)
            {
                FillAndSetAdresBar();
            }
            AdresBar.SelectedItem.Items.Add(item);
            AdresBar.SelectedItem = item;
        }
        /// <summary>
        /// The bar is disabled while the change is handled. The root crumb closes the child window
        /// and clears the current tree id. The current object's crumb returns to the gallery.
        /// Another tree crumb passes its id to the object tree as the current id. Exceptions are
        /// swallowed, and the bar is enabled again either way.
        /// </summary>
        private void AdresBar_SelectedItemChanged(object sender, EventArgs e)
        {
            try
            {
                AdresBar.Enabled = false;
                if (this.AdresBar.SelectedItem == this.AdresBar.RootItem)
                {
                    Program.mainForm.kontrolkaChild.ZamknijOknoDziecka();
                    Program.protokol.ObiectTree.CurrentTREk_1_ID = null;
                }
                if (this.AdresBar.SelectedItem != null)
                {
                    if (this.AdresBar.SelectedItem.Tag != null)
                    {
                        if (this.GetTreeID.Equals(this.AdresBar.SelectedItem.Tag))
                        {
                            LoadBadaniaControl();
                            Program.mainForm.toolTip1.Hide(Program.mainForm);
                        }
                        else
                        {
                            Program.protokol.ObiectTree.CurrentTREk_1_ID = this.AdresBar.SelectedItem.Tag.ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
            AdresBar.Enabled = true;
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container when disposing managed resources, then the base control.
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
        /// Builds a one-column panel with two rows: an auto-sized row 0 for the breadcrumb docked
        /// at the top, and a 100% row 1 for whatever child is opened.
        /// </summary>
        private void InitializeComponent()
        {
            this.AdresBar = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumb();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.AdresBar)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AdresBar
            // 
            this.AdresBar.AutoSize = false;
            this.AdresBar.ControlBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)19;
            this.AdresBar.CrumbButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.AdresBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.AdresBar.DropDownNavigation = false;
            this.AdresBar.Location = new System.Drawing.Point(0, 0);
            this.AdresBar.Margin = new System.Windows.Forms.Padding(0);
            this.AdresBar.Name = "AdresBar";
            this.AdresBar.RootItem.Image = global::EvvoZa.Properties.Resources.cancel_32;
            this.AdresBar.RootItem.ShortText = "Root";
            this.AdresBar.SelectedItem = this.AdresBar.RootItem;
            this.AdresBar.Size = new System.Drawing.Size(588, 46);
            this.AdresBar.TabIndex = 0;
            this.AdresBar.SelectedItemChanged += new System.EventHandler(this.AdresBar_SelectedItemChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.AdresBar, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(588, 595);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // mainObiectBadania
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "mainObiectBadania";
            this.Size = new System.Drawing.Size(588, 595);
            ((System.ComponentModel.ISupportInitialize)(this.AdresBar)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
