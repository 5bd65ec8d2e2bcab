using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.DastawcyDanych.Export
{
    /// <summary>
    /// Asks which meters the protocol is sent to: the MPI-530, or the second group (MPI-540,
    /// MPI-540-PV, MPI-536).
    /// </summary>
    public partial class frmSelectMeterToExport : KryptonForm
    {
        /// <summary>What is sent.</summary>
        internal enum Context
        {
            Structure
        }

        internal enum MeterGroupContext
        {
            None,
            MPI530,
            MPI2ndGroup
        }

        internal MeterGroupContext MeterGroup { get; private set; } = MeterGroupContext.None;

        internal frmSelectMeterToExport(Context context)
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            MeterGroup = radioMPI530.Checked ? MeterGroupContext.MPI530 : MeterGroupContext.MPI2ndGroup;
            this.DialogResult = DialogResult.OK;
        }
    }
}
