/*
 * Lets the user settle one import conflict: the caller fills the public labels, shows the form,
 * then reads Decision and DecisionAboutConflictForAllColumn once a button closes it.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.Enums;
using EvvoZa.Properties;
using System;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych.Fuses.Import
{
    public partial class FrmFusesImportedConflictResolver : KryptonForm
    {
        /// <summary>
        /// Keeps the enum's default value until one of the two buttons is clicked.
        /// </summary>
        private ImportConfilctDecision _decision;
        public bool decisionAboutConflictForAllColumn = false;

        public ImportConfilctDecision Decision
        {
            get { return _decision; }
        }

        public bool DecisionAboutConflictForAllColumn
        {
            get { return decisionAboutConflictForAllColumn; }
        }

        public FrmFusesImportedConflictResolver()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the Controls collection it receives is already
            // filled.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        private void btnValuePE5_Click(object sender, EventArgs e)
        {
            _decision = ImportConfilctDecision.TelbetorPE5;
            Close();
        }

        private void btnValuePE6_Click(object sender, EventArgs e)
        {
            _decision = ImportConfilctDecision.EvvoZa;
            Close();
        }

        private void checkBoxDecision_CheckedChanged(object sender, EventArgs e)
        {
            // Follows every change of the check box, so its state at closing is what the caller
            // reads.
            decisionAboutConflictForAllColumn = checkBoxDecision.Checked;
        }
    }
}
