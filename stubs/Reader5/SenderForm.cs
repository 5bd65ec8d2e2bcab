// Stands in for the meter reader library Reader5: the window that sends a structure to a meter.
// There is no meter link here: "Wyślij" writes what the meter would receive into the folder shown
// in the window (by default "Reader5Meter" in the temporary folder; "..." picks another):
//   - files handed over as {path: name}: each file is copied there as "<name>.client";
//   - a client structure (MPI-530): "<client name>.structure.txt", one line a node, indented by
//     level, "name [short name]", and under each node its test points, each line starting with "- ".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader5.SendStructure;

namespace Reader5
{
    public class SenderForm : Form
    {
        private readonly Dictionary<string, string> files;
        private readonly Klient klient;
        private readonly Func<string, List<string>> testPoints;
        private readonly TextBox textFolder = new TextBox();
        private readonly ListBox listWhat = new ListBox();

        /// <summary>The folder that stands for the meter.</summary>
        public string Folder { get => textFolder.Text; set => textFolder.Text = value; }

        public SenderForm(KryptonManager manager, string lang, Klient klient, Func<string, List<string>> testPoints, ReaderSettings settings)
            : this(settings)
        {
            this.klient = klient;
            this.testPoints = testPoints;
            listWhat.Items.Add(StructureFileName());
        }

        public SenderForm(KryptonManager manager, string lang, Dictionary<string, string> files, ReaderSettings settings)
            : this(settings)
        {
            this.files = files;
            foreach (var f in files)
                listWhat.Items.Add(f.Value + ".client");
        }

        private SenderForm(ReaderSettings settings)
        {
            Text = "Reader5 - " + settings;
            ClientSize = new Size(480, 220);
            StartPosition = FormStartPosition.CenterParent;
            textFolder.Name = "textFolder";
            textFolder.Text = Path.Combine(Path.GetTempPath(), "Reader5Meter");
            textFolder.SetBounds(10, 10, 380, 22);
            var browse = new Button { Name = "buttonBrowse", Text = "...", Bounds = new Rectangle(396, 9, 74, 24) };
            browse.Click += (s, e) =>
            {
                using (var dlg = new FolderBrowserDialog { SelectedPath = Folder })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        Folder = dlg.SelectedPath;
            };
            listWhat.SetBounds(10, 40, 460, 130);
            var send = new Button { Name = "buttonSend", Text = "Wyślij", Bounds = new Rectangle(290, 180, 86, 28) };
            send.Click += (s, e) =>
            {
                try
                {
                    Send();
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            var cancel = new Button { Name = "buttonCancel", Text = "Anuluj", Bounds = new Rectangle(384, 180, 86, 28), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { textFolder, browse, listWhat, send, cancel });
            AcceptButton = send;
            CancelButton = cancel;
        }

        private string StructureFileName() => (string.IsNullOrEmpty(klient?.Name) ? "DefaultClient" : klient.Name) + ".structure.txt";

        /// <summary>Writes what the meter would receive into the folder.</summary>
        public void Send()
        {
            Directory.CreateDirectory(Folder);
            if (files != null)
            {
                foreach (var f in files)
                    File.Copy(f.Key, Path.Combine(Folder, f.Value + ".client"), true);
                return;
            }
            var sb = new StringBuilder();
            sb.AppendLine(klient.Name + " [" + klient.ShortName + "]");
            WriteNodes(sb, klient.elementy, testPoints);
            File.WriteAllText(Path.Combine(Folder, StructureFileName()), sb.ToString(), Encoding.UTF8);
        }

        internal static void WriteNodes(StringBuilder sb, List<StructureElement> nodes, Func<string, List<string>> testPoints)
        {
            if (nodes == null)
                return;
            foreach (var n in nodes)
            {
                string indent = new string(' ', 2 * n.Level);
                sb.AppendLine(indent + (n.Name ?? n.Text) + " [" + (n.ShortName ?? n.Text) + "]");
                foreach (var p in testPoints?.Invoke(n.Key) ?? new List<string>())
                    sb.AppendLine(indent + "  - " + p);
                WriteNodes(sb, n.children, testPoints);
            }
        }
    }
}
