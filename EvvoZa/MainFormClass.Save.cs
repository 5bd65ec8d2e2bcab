/*
 * Handles the save button. When registration is enabled, it first commits any pending edits in
 * child controls. It then asks whether to save the modified protocol and, if the user agrees,
 * writes it using the program-wide file location type. Any error is logged and reported in a
 * message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Pomocnicze;

namespace EvvoZa
{
    public partial class MainFormClass : KryptonForm
    {
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // Without registration the button does nothing and shows no message.
            if (!Registration2.RegisterEnabled) return;
            // Edits still open in child controls are committed first, so that isModified reflects
            // them and they are written by the save below.
            AcceptChangeInChildrenControl();
            try
            {
                // The save runs only when the protocol is modified and the user answers Yes; any
                // failure is logged and shown to the user.
                if (Program.protokol.isModified &&
                    MyKryptonMessageBox.Show(Program.mainForm,
                        Program.interfaceLang.ReadString(Name, "confirmSaveChangeInProtocol", "confirmSaveChangeInProtocol").Replace("%1%", Path.GetFileName(Program.protokol.FileName)),
                        Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button3) == DialogResult.Yes)
                {
                    // The form's own location field is kept in step with the program-wide setting
                    // used for this save.
                    fileLocationType = Program.fileLocationType;
                    Program.protokol.Save(fileLocationType);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(@"MainFormClass buttonSave_Click " + ex.Message);
                MyKryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "SaveError", "SaveError") + ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
