/*
 * Base panel whose derived controls fill in the virtual hooks, which here do nothing or return
 * null. UpdateValueInProtocol runs SaveUserValue and then sends GetValue to the owning
 * parentTableForm, but only while the accept button exists and is enabled. Clone makes a fresh
 * instance of the runtime type and copies label, text box and combo texts into it by control name.
 * The protected helpers read a DataGridView row, fall back to an editor's text when a cell holds
 * neither a decimal nor a string, and convert numbers through BraroraUnit.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych;
using static EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public class warunkiOgolne : UserControl
    {
        protected bool designTime = false;

        internal parentTableForm owner;
        protected KryptonButton acceptButton;

        protected bool showAcceptButton;

        private IContainer components;

        /// <summary>
        /// In the designer the palette lookup through Program.mainForm is skipped; at run time the
        /// control is double-buffered and takes the ControlClient background.
        /// </summary>
        public warunkiOgolne()
        {
            InitializeComponent();
            designTime = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
            
            if (!designTime)
            {
                this.DoubleBuffered = true;
                this.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            }
        }

        internal KryptonButton AcceptButton
        {
            get { return acceptButton; }
        }

        /// <summary>
        /// Write-only: stores the flag and applies it at once when acceptButton is already set.
        /// This class never assigns acceptButton, so it stays null until a derived control sets it.
        /// </summary>
        internal virtual bool ShowAcceptButton
        {
            set
            {
                showAcceptButton = value;
                if (acceptButton != null)
                {
                    acceptButton.Visible = value;
                }
            }
        }

        internal virtual void PrepareLabelParameter(Dictionary<string, ColumnSetup> columnsSetup)
        {

        }

        protected virtual void SaveUserValue()
        {
           
        }

        internal virtual void SetValue(DataGridViewRow wiersz)
        {

        }

        internal virtual Dictionary<string, object> GetValue()
        {
            return null;
        }

        internal virtual String GetValueAsString()
        {
            return null;
        }

        internal virtual Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return null;
        }

        /// <summary>
        /// Walks both trees in parallel by Name. Labels pass Text and Tag, text boxes and combo
        /// boxes pass Text, and any other control with children is searched further. controlsNew
        /// must hold a control of each name met, or the indexer gives null and the assignment
        /// throws.
        /// </summary>
        protected void Copy(Control.ControlCollection controlsOld, Control.ControlCollection controlsNew)
        {
            for (int i = 0; i < controlsOld.Count; i++)
            {
                String name = controlsOld[i].Name;
                Control kontrolka = controlsOld[i];
                if (kontrolka is KryptonLabel)
                {
                    controlsNew[name].Text = ((KryptonLabel)controlsOld[i]).Text; // to na pewno jest KryptonLabel
                    controlsNew[name].Tag = ((KryptonLabel)controlsOld[i]).Tag;
                }
                else if (kontrolka is KryptonTextBox)
                {
                    controlsNew[name].Text = ((KryptonTextBox)controlsOld[i]).Text; // to na pewno jest KryptonTextBox
                }
                else if (kontrolka is KryptonComboBox)
                {
                    controlsNew[name].Text = ((KryptonComboBox)controlsOld[i]).Text;
                }
                else
                {
                    if (controlsOld[i].Controls.Count > 0)
                        Copy(controlsOld[i].Controls, controlsNew[name].Controls);
                }
            }
        }

        /// <summary>
        /// GetConstructor with an empty type list finds only a public parameterless constructor,
        /// which each derived type needs. Only control texts and label tags carry over; owner,
        /// showAcceptButton and other fields start at their defaults.
        /// </summary>
        public virtual object Clone()
        {
            warunkiOgolne warOg = (warunkiOgolne)this.GetType().GetConstructor(new Type[] { }).Invoke(new object[] { });
            Copy(this.Controls, warOg.Controls);

            return warOg;
        }

        /// <summary>
        /// SaveUserValue runs first so GetValue reflects the latest input. A missing owner, or a
        /// null or disabled AcceptButton, means nothing is sent.
        /// </summary>
        protected void UpdateValueInProtocol()	
		{
            SaveUserValue();
            if (owner != null)
			{
				if (AcceptButton?.Enabled ?? false)
				{
					owner.UpdateWarunkiOgolne(GetValue());
				}
			}
		}

        /// <summary>
        /// Do przepisywania stringów z datagrida
        /// który zawiera w sobie inf o prefiksie
        /// </summary>
        private protected string getValueStringToTextBox(DataGridViewRow wiersz, String valueName, KryptonTextBox textBox, ColumnSetup colSetup)
        {
            // Decimal cells are used as they are and string cells are parsed. Any other cell
            // value, including null, falls back to the text box text, which is in the column's
            // prefix and is brought back to no prefix. Text that does not parse gives 0. The
            // number is then converted from no prefix to the column's prefix and rounding.
            decimal num;
            object cc = wiersz.Cells[valueName].Value;
            if (cc is decimal) 
            {
                decimal ccDec = (Decimal)cc;
                num = ccDec;
            }
            else
            {
                string ccStr = cc as string;
                decimal resultDec;
                if (decimal.TryParse(ccStr == null ? textBox.Text : ccStr, out resultDec)) // textbox.Text bo może null wpadnie
                {
                    num = ccStr == null ? BraroraUnit.ConvertFromTo(resultDec, colSetup.prefix, EnumPrefix.NaN) : resultDec;
                }
                else
                {
                    num = 0;
                }
            }
            // TryParse above and ToString here both use the current culture, so the decimal
            // separator follows the user's settings.
            return BraroraUnit.ConvertFromTo(num, EnumPrefix.NaN, colSetup.prefix, colSetup.round).ToString();
        }

        private protected taValueEnum getValueStringToTa(DataGridViewRow wiersz, String valueName, KryptonComboBox textBox, ColumnSetup colSetup)
        {
            // Reads a decimal or string cell as getValueStringToTextBox does; any other cell falls
            // back to the combo's text, which carries its unit ("400 ms") and is read in seconds.
            decimal num;
            object cc = wiersz.Cells[valueName].Value;
            if (cc is decimal)
            {
                decimal ccDec = (Decimal)cc;
                num = ccDec;
            }
            else
            {
                string ccStr = cc as string;
                decimal resultDec;
                if(ccStr == null ? BraroraUnit.ParseToDefaultUnit(textBox.Text, out resultDec) : decimal.TryParse(ccStr,out resultDec)) // textbox.Text bo może null wpadnie
                {
                    num = resultDec;
                }
                else
                {
                    num = 0;
                }
            }
            // The converted value is truncated to int and cast to taValueEnum. The cast accepts
            // numbers that name no member, and a value outside int range throws OverflowException.
            return (taValueEnum)(int)BraroraUnit.ConvertFromTo(num,EnumPrefix.NaN, EnumPrefix.m);
        }

        /// <summary>
        /// A DBNull cell gives an empty string, while a null Value throws.
        /// </summary>
        protected string getStringValue(DataGridViewRow wiersz, String valueName) 
        {
            return wiersz.Cells[valueName].Value.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the name, the size and font autoscaling; the class adds no child controls of
        /// its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "warunkiOgolne";
            this.Size = new System.Drawing.Size(417, 98);
            this.ResumeLayout(false);
        }
    }
}
