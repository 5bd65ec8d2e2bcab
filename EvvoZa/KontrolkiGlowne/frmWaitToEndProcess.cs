using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.KontrolkiGlowne
{
    /// <summary>
    /// Starts an outside program (for example the viewer of an exported attachment) and waits,
    /// with a small modal window, until the user closes it, so the caller can read the file back.
    /// </summary>
    public partial class frmWaitToEndProcess : KryptonForm
    {
        private Process process;

        public frmWaitToEndProcess()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        /// <summary>
        /// Returns true when the program started and has ended (or the user stopped waiting);
        /// false when it could not be started.
        /// </summary>
        internal static bool RunWaitWindow(ProcessStartInfo startInfo)
        {
            Process p;
            try
            {
                startInfo.UseShellExecute = true;
                p = Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                Logger.WriteError("frmWaitToEndProcess.RunWaitWindow: " + ex.Message, true);
                return false;
            }
            // A document handed to an already running program gives no process to wait for.
            if (p == null)
                return true;
            using (frmWaitToEndProcess frm = new frmWaitToEndProcess())
            {
                frm.process = p;
                p.EnableRaisingEvents = true;
                p.Exited += (s, e) =>
                {
                    if (frm.IsHandleCreated)
                        frm.BeginInvoke(new Action(() => frm.DialogResult = DialogResult.OK));
                };
                if (!p.HasExited)
                    frm.ShowDialog(Program.mainForm);
            }
            return true;
        }

        private void buttonEnd_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
