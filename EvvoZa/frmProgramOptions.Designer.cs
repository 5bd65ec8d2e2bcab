using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa
{
    public partial class frmProgramOptions
    {
        /// <summary>
        /// Zapis w ustawieniach stylów wydruków
        /// </summary>
        private void SavePrintStylePage()
        {
            if (pageColorSchemat.Visible && PrintStylePageModify)
            {
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.UseUserPrintStyle, checkBoxUseUserPaletteStyle.Checked);

                BraroRa.Wydruki.ColorSchematClass colorSchematClass = new BraroRa.Wydruki.ColorSchematClass(false, true, System.Drawing.Color.Empty);

                FontStyle FontStyle = FontStyle.Regular;
                if (buttonHeader1Bold.Checked) FontStyle |= FontStyle.Bold;
                if (buttonHeader1Underline.Checked) FontStyle |= FontStyle.Underline;
                if (buttonHeader1Italic.Checked) FontStyle |= FontStyle.Italic;
                colorSchematClass.Header1.font = new System.Drawing.Font(colorSchematClass.Header1.font, FontStyle);
                if (buttonHeader1Center.Checked) colorSchematClass.Header1.wyrownanie = System.Drawing.StringAlignment.Center;
                else if (buttonHeader1Right.Checked) colorSchematClass.Header1.wyrownanie = System.Drawing.StringAlignment.Far;
                else colorSchematClass.Header1.wyrownanie = System.Drawing.StringAlignment.Near;

                colorSchematClass.Header1.fontColor = this.buttonHeader1TextColor.SelectedColor;
                colorSchematClass.Header1.backgroundColor = this.buttonHeader1BackgroundColor.SelectedColor;

                FontStyle = FontStyle.Regular;
                if (buttonHeader2Bold.Checked) FontStyle |= FontStyle.Bold;
                if (buttonHeader2Underline.Checked) FontStyle |= FontStyle.Underline;
                if (buttonHeader2Italic.Checked) FontStyle |= FontStyle.Italic;
                colorSchematClass.Header2.font = new System.Drawing.Font(colorSchematClass.Header2.font, FontStyle);
                if (buttonHeader2Center.Checked) colorSchematClass.Header2.wyrownanie = System.Drawing.StringAlignment.Center;
                else if (buttonHeader2Right.Checked) colorSchematClass.Header2.wyrownanie = System.Drawing.StringAlignment.Far;
                else colorSchematClass.Header2.wyrownanie = System.Drawing.StringAlignment.Near;

                colorSchematClass.Header2.fontColor = this.buttonHeader2TextColor.SelectedColor;
                colorSchematClass.Header2.backgroundColor = this.buttonHeader2BackgroundColor.SelectedColor;

                FontStyle = FontStyle.Regular;
                if (buttonHeader3Bold.Checked) FontStyle |= FontStyle.Bold;
                if (buttonHeader3Underline.Checked) FontStyle |= FontStyle.Underline;
                if (buttonHeader3Italic.Checked) FontStyle |= FontStyle.Italic;
                colorSchematClass.Header3.font = new System.Drawing.Font(colorSchematClass.Header3.font, FontStyle);
                if (buttonHeader3Center.Checked) colorSchematClass.Header3.wyrownanie = System.Drawing.StringAlignment.Center;
                else if (buttonHeader3Right.Checked) colorSchematClass.Header3.wyrownanie = System.Drawing.StringAlignment.Far;
                else colorSchematClass.Header3.wyrownanie = System.Drawing.StringAlignment.Near;

                colorSchematClass.Header3.fontColor = this.buttonHeader3TextColor.SelectedColor;
                colorSchematClass.Header3.backgroundColor = this.buttonHeader3BackgroundColor.SelectedColor;

                BraroRa.Wydruki.TableStylSetting tabelaPomiarowa = colorSchematClass.TabelaPomiarowa;

                FontStyle = FontStyle.Regular;
                if (buttonHeaderTestTableFontBold.Checked) FontStyle |= FontStyle.Bold;
                if (buttonHeaderTestTableFontUnderline.Checked) FontStyle |= FontStyle.Underline;
                if (buttonHeaderTestTableFontItalic.Checked) FontStyle |= FontStyle.Italic;

                tabelaPomiarowa.CzcionkaNaglowka = new System.Drawing.Font(tabelaPomiarowa.CzcionkaNaglowka, FontStyle);
                tabelaPomiarowa.KolorNaglowkaText = this.buttonHeaderTestTableTextColor.SelectedColor;
                tabelaPomiarowa.KolorNagowkaTlo = this.buttonHeaderTestTableBackgroundColor.SelectedColor;

                FontStyle = FontStyle.Regular;
                if (buttonTitleRowFontBold.Checked) FontStyle |= FontStyle.Bold;
                if (buttonTitleRowFontUnderline.Checked) FontStyle |= FontStyle.Underline;
                if (buttonTitleRowFontItalic.Checked) FontStyle |= FontStyle.Italic;

                tabelaPomiarowa.CzcionkaTytul = new System.Drawing.Font(tabelaPomiarowa.CzcionkaTytul, FontStyle);
                tabelaPomiarowa.KolorTitleText = this.buttonTitleRowTextColor.SelectedColor;
                tabelaPomiarowa.KolorTitleTlo = this.buttonTitleRowBackgroundColor.SelectedColor;

                FontStyle = FontStyle.Regular;
                if (buttonTestRowOKFontBold.Checked) FontStyle |= FontStyle.Bold;
                if (buttonTestRowOKFontUnderline.Checked) FontStyle |= FontStyle.Underline;
                if (buttonTestRowOKFontItalic.Checked) FontStyle |= FontStyle.Italic;

                tabelaPomiarowa.CzcionkaPomiarow = new System.Drawing.Font(tabelaPomiarowa.CzcionkaPomiarow, FontStyle);
                tabelaPomiarowa.KolorPomiarowTextOK = this.buttonTestRowOKTextColor.SelectedColor;
                tabelaPomiarowa.KolorPomiarowTloOK = this.buttonTestRowOKBackgroundColor.SelectedColor;

                tabelaPomiarowa.KolorPomiarowTextNOK = this.buttonTestRowNOKTextColor.SelectedColor;
                tabelaPomiarowa.KolorPomiarowTloNOK = this.buttonTestRowNOKBackgroundColor.SelectedColor;

                tabelaPomiarowa.KolorPomiarowTextWorning = this.buttonTestRowWorningTextColor.SelectedColor;
                tabelaPomiarowa.KolorPomiarowTloWorning = this.buttonTestRowWorningBackgroundColor.SelectedColor;

                colorSchematClass.SaveAsUserStyle();
            }
        }

        private void checkBoxUseUserPaletteStyle_CheckedChanged(object sender, EventArgs e)
        {
            navigatorStyle.Enabled = buttonResetUserStyl.Enabled = checkBoxUseUserPaletteStyle.Checked;
            PrintStylePageModify = true;
        }
        private void buttonResetUserStyl_Click(object sender, EventArgs e)
        {
            BraroRa.Wydruki.ColorSchematClass.ClearUserStylSetting();
            LoadStylSetting();
        }

        #region "detekcja zmian"
        private void AddStylEditDetect(bool on)
        {
            for (int i = 0; i < navigatorStyle.Pages.Count; i++)
            {
                for (int j = 0; j < navigatorStyle.Pages[i].Controls.Count; j++)
                {
                    ScanControls(navigatorStyle.Pages[i].Controls[j], on);
                }
            }
        }

        private void ScanControls(Control controlka, bool on)
        {
            for (int i = 0; i < controlka.Controls.Count; i++)
            {
                if (controlka.Controls[i] is ComponentFactory.Krypton.Toolkit.KryptonCheckButton)
                {
                    if (on)
                        (controlka.Controls[i] as ComponentFactory.Krypton.Toolkit.KryptonCheckButton).CheckedChanged += new EventHandler(stylModifing);
                    else
                        (controlka.Controls[i] as ComponentFactory.Krypton.Toolkit.KryptonCheckButton).CheckedChanged -= new EventHandler(stylModifing);
                }
                else if (controlka.Controls[i] is ComponentFactory.Krypton.Toolkit.KryptonColorButton)
                {
                    if (on)
                        (controlka.Controls[i] as ComponentFactory.Krypton.Toolkit.KryptonColorButton).SelectedColorChanged += new EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(frmProgramOptions_SelectedColorChanged);
                    else
                        (controlka.Controls[i] as ComponentFactory.Krypton.Toolkit.KryptonColorButton).SelectedColorChanged -= new EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(frmProgramOptions_SelectedColorChanged);
                }
                else if (controlka.Controls[i].Controls.Count > 0)
                {
                    ScanControls(controlka.Controls[i], on);
                }
            }
        }

        private void frmProgramOptions_SelectedColorChanged(object sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
        {
            PrintStylePageModify = true;
        }

        private void stylModifing(object sender, EventArgs e)
        {
            PrintStylePageModify = true;
        }
        #endregion

        /// <summary>
        /// Utworzenia backupu
        /// </summary>
        private void buttonCreateBackup_Click(object sender, EventArgs e)
        {
            var processes = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName);

            if (processes.Length > 1)
            {
                EvvoZa.Pomocnicze.MyKryptonMessageBox.Show(Program.Lang.ReadString("frmProgramOptions", "backUpCreateClouseAnotherEvvoZaProcess", "backUpCreateClouseAnotherEvvoZaProcess"));
                return;
            }
            ShowFrmLocaltionDecision(GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum.FileOperation.CreateFolder, "createBackup");
        }
        /// <summary>
        /// Przywrócenie backupu
        /// </summary>
        private void buttonRestoreBackup_Click(object sender, EventArgs e)
        {
            pictureBox1.Image?.Dispose();
            pictureBox1.Image = null;
            pictureBoxLogo.Image?.Dispose();
            pictureBoxLogo.Image = null;
            ShowFrmLocaltionDecision(GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum.FileOperation.RestorFolder, "restoreBackup");
        }

        private void ShowFrmLocaltionDecision(GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum.FileOperation fileOperation, string text)
        {
            using (EvvoZa.KontrolkiGlowne.FrmLocationDecision frmLocationDecision = new EvvoZa.KontrolkiGlowne.FrmLocationDecision(fileOperation))
            {
                frmLocationDecision.Text = Program.Lang.ReadString("FrmLocationDecision", text, text);

                frmLocationDecision.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
