/*
 * A user control that adds or edits one entry made of a decimal value and a text. SetAddMode
 * clears the fields and SetEditMode fills them, and each one sets the mode. The OK click then
 * passes the parsed value and trimmed text to KgAddElement or KgEditElement on
 * Program.bazaDanych.slowniki. After that it invokes the optional refresh callback and simulates a
 * click on buttonClose. Each text change re-runs validation that enables or disables OK.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public partial class frmKgEdit : UserControl
    {
        // Delegaty
        internal delegate void UpdateKgListDelegat();

        // Zmienne
        private int mode = 1;
        /// <summary>
        /// Optional callback run after a save; when null, nothing is refreshed.
        /// </summary>
        private UpdateKgListDelegat updateKgListDelegat;
        /// <summary>
        /// Row identifier passed to KgEditElement; set only by SetEditMode.
        /// </summary>
        private long id;

        public frmKgEdit()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
            // Gives the table the panel background colour of the current Krypton palette.
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
        }

        // Funkcje
        internal void SetUpdateKgCallbackMetod(UpdateKgListDelegat metoda)
        {
            updateKgListDelegat = metoda;
        }

        internal void SetAddMode()
        {
            labelTitle.Text = Program.interfaceLang.ReadString(Name, "labelAdd", "labelAdd");
            textBoxText.Text = "";
            textBoxKg.Text = "";
            mode = 1;
        }

        internal void SetEditMode(long ID, string value, string text)
        {
            labelTitle.Text = Program.interfaceLang.ReadString(Name, "labelEdit", "labelEdit");
            textBoxKg.Text = value;
            textBoxText.Text = text;
            id = ID;
            // Mode 2 makes the OK click edit row id instead of adding a new row.
            mode = 2;
        }

        private void ValidateAll()
        {
            // OK is enabled only if the value parses as a decimal and the text is non-empty after
            // trimming.
            buttonOK.Enabled = decimal.TryParse(textBoxKg.Text, out _) && !string.IsNullOrEmpty(textBoxText.Text.Trim());
        }

        private void textBoxKg_TextChanged(object sender, EventArgs e)
        {
            ValidateAll();
        }

        private void textBoxText_TextChanged(object sender, EventArgs e)
        {
            ValidateAll();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (mode == 1)
            {
                // Repeats the ValidateAll checks, so invalid input saves nothing.
                if (decimal.TryParse(textBoxKg.Text, out decimal value))
                {
                    if (!string.IsNullOrEmpty(textBoxText.Text.Trim()))
                    {
                        Program.bazaDanych.slowniki.KgAddElement(value, textBoxText.Text.Trim());

                        if (updateKgListDelegat != null)
                        {
                            updateKgListDelegat();
                        }
                    }
                }
            }
            else if (mode == 2)
            {
                if (decimal.TryParse(textBoxKg.Text, out decimal kg))
                {
                    if (!string.IsNullOrEmpty(textBoxText.Text.Trim()))
                    {
                        Program.bazaDanych.slowniki.KgEditElement(id, kg, textBoxText.Text.Trim());

                        if (updateKgListDelegat != null)
                        {
                            updateKgListDelegat();
                        }
                    }
                }
            }

            // Runs whether or not anything was saved.
            buttonClose.PerformClick();
        }
    }
}
