using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.Enums;
using EvvoZa.Import;

namespace EvvoZa.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// Takes over the data of the old program (Telbetor PE5): the user points at its folder (found
    /// from its installation when it is there), ticks the kinds of data found in it, and each kind
    /// is imported in turn with its result shown beside it.
    /// </summary>
    public partial class frmImportDataFromPE5 : KryptonForm
    {
        internal static void ImportDataFromPE5()
        {
            using (var frm = new frmImportDataFromPE5())
            {
                frm.ShowDialog(Program.mainForm);
            }
        }

        public frmImportDataFromPE5()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            string exe = ImportDataFromTelbetorPE5.DetectPE5Path();
            if (exe != null)
            {
                SetPath(Path.GetDirectoryName(exe));
            }
        }

        /// <summary>
        /// Lists the kinds of data the folder holds, all ticked.
        /// </summary>
        internal void SetPath(string path)
        {
            textBoxPath.Text = path;
            listElements.Items.Clear();
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                UpdateButtons();
                return;
            }
            foreach (var element in ImportDataFromTelbetorPE5.DetectDataFileInPath(path).Distinct())
            {
                listElements.Items.Add(new ElementItem(element), true);
            }
            UpdateButtons();
        }

        /// <summary>
        /// Imports the ticked kinds in list order and shows " ✔ " or " ✘ " beside each.
        /// </summary>
        internal void ImportChecked()
        {
            string path = textBoxPath.Text;
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path += Path.DirectorySeparatorChar;
            Cursor = Cursors.WaitCursor;
            var importer = new ImportDataFromTelbetorPE5(path, progressBar, new ImportData(), checkBoxResetData);
            for (int i = 0; i < listElements.Items.Count; i++)
            {
                if (!listElements.GetItemChecked(i))
                    continue;
                var item = (ElementItem)listElements.Items[i];
                try
                {
                    item.Result = importer.GetElement(item.Element);
                }
                catch (Exception ex)
                {
                    Logger.WriteError("frmImportDataFromPE5.ImportChecked: " + ex.Message, true);
                    item.Result = " ✘ ";
                }
                listElements.Items[i] = item;
                Application.DoEvents();
            }
            progressBar.Value = 0;
            Cursor = Cursors.Default;
        }

        private void UpdateButtons()
        {
            buttonImport.Enabled = listElements.Items.Count > 0;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = textBoxPath.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    SetPath(dlg.SelectedPath);
                }
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            ImportChecked();
        }

        /// <summary>
        /// A kind of data in the list; its text is the kind's name from the language file and the
        /// result of its import.
        /// </summary>
        internal class ElementItem
        {
            internal EnumImportElements Element { get; }
            internal string Result { get; set; }

            internal ElementItem(EnumImportElements element)
            {
                Element = element;
            }

            public override string ToString()
            {
                return Program.interfaceLang.ReadString("frmImportDataFromPE5", Element.ToString(), Element.ToString()) + (Result ?? "");
            }
        }
    }
}
