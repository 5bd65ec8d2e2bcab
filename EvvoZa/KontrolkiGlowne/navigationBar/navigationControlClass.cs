/*
 * Hosts a Krypton navigator page that shows the protocol tree. The tree view is built lazily on
 * the first ShowPage call and docked into the page, and the page title is set to the protocol file
 * name without extension. ReloadAfterUndo, RealodLang and UpdateTitle then act on that same tree
 * and title. In dialog mode, the tree's selection changes are passed on through
 * SelectedTreeNodeChangedEvent.
 */
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.navigationBar
{
    public partial class navigationControlClass : UserControl
    {
        private obiektTreeView treeView;
        private bool designTime = true;

        // Delegaty i zdarzenia

        internal delegate void SelectedTreeNodeChanged(TreeNode treeNode);
        internal event SelectedTreeNodeChanged SelectedTreeNodeChangedEvent;

        // Konstruktor

        public navigationControlClass()
        {
            InitializeComponent();
            BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ButtonToolStrip, PaletteState.Normal);
            // Designer detection gates the language loading below, which is skipped when the
            // control is drawn in the designer.
            designTime = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (!designTime)
            {
                Program.Lang.WczytajAutoDlaKontenera(Controls, false, Name);
            }
        }

        // Metody publiczne (wewnętrzne)

        internal void ShowPage(bool isDialog = false)
        {
            if (treeView == null)
            {
                // Built once: later calls reuse it, so the isDialog flag of the first call alone
                // decides whether selections are forwarded.
                treeView = new obiektTreeView(isDialog);
                if (isDialog)
                {
                    treeView.SelectedChangedEvent += TreeView_SelectedChangedEvent;
                }
                treeView.Dock = System.Windows.Forms.DockStyle.Fill;
                pageTree.Controls.Add(treeView);
                pageTree.Text = Path.GetFileNameWithoutExtension(Program.protokol.FileName);
            }
            pageTree.Visible = true;
        }

        internal void ReloadAfterUndo()
        {
            if (treeView == null)
            {
                // Before ShowPage has created the tree there is nothing to reload.
                return;
            }
            treeView.ReloadAfterUndo();
        }

        internal void RealodLang()
        {
            Program.Lang.WczytajAutoDlaKontenera(Controls, false, Name);
            treeView?.LoadLang();
            UpdateTitle();
        }

        internal void UpdateTitle()
        {
            // With no protocol loaded, the title keeps its previous text.
            if (Program.protokol != null)
            {
                pageTree.Text = Path.GetFileNameWithoutExtension(Program.protokol.FileName);
            }
        }

        private void TreeView_SelectedChangedEvent(TreeNode treeNode)
        {
            SelectedTreeNodeChanged temp = SelectedTreeNodeChangedEvent;
            temp(treeNode);
        }
    }
}
