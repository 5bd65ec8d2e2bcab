/*
 * Builds the print styles for three header levels and the measurement table from fixed defaults,
 * optionally replaced by per-user values read through Program.bazaDanych.userProgramSetting. The
 * constructor creates the header objects and calls InicjujStyle, which builds the TableR01 table
 * style, copies it into the static PrintInstruction.staticTableStyle, sets header fonts and, when
 * user settings are enabled, reads each header's font style, alignment and colors. SaveAsUserStyle
 * writes the same keys back and ClearUserStylSetting deletes them, so SchematElements is the one
 * shared key list. The constructor applies a non-empty leading color to all header font colors
 * last.
 */
namespace BraroRa.Wydruki
{
    using Microsoft.SqlServer.Server;
    using EvvoZa;
    using EvvoZa.DastawcyDanych.BazaDanych;
    using EvvoZa.DastawcyDanych.Protocol;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    internal class ColorSchematClass : ColorSchematClassBase
    {
        /// <summary>
        /// Each setting key is this prefix plus a SchematElements name, e.g.
        /// "ColorSchematClass.Header1FontStyle".
        /// </summary>
        protected static string stylKeySettinName = "ColorSchematClass.";
        /// <summary>
        /// Decides whether InicjujStyle reads stored values; it is also passed to every
        /// TableStylSetting this class creates.
        /// </summary>
        private bool _loadUserSetting = false;

        internal Styl WstepDoTabeli;

        internal TableStylSetting TabelaPomiarowa;
        internal Styl Header1;
        internal Styl Header2;
        internal Styl Header3;

        /// <summary>
        /// Color.Empty means no override, which the constructor tests with IsEmpty.
        /// </summary>
        internal Color LeadingColor = Color.Empty;

        public ColorSchematClass(bool blacEndWhiteMode, bool loadUserSetting, Color leadingColor) : base(blacEndWhiteMode)
        {
            _loadUserSetting = loadUserSetting;
            // The header objects must exist before InicjujStyle, which only assigns into them.
            WstepDoTabeli = new Styl();
            Header1 = new Styl();
            Header2 = new Styl();
            Header3 = new Styl();

            LeadingColor = leadingColor;

            InicjujStyle();

            // Runs after InicjujStyle, so it wins over stored user colors and over the black set
            // in black-and-white mode.
            if (!LeadingColor.IsEmpty)
            {
                Header1.fontColor = LeadingColor;
                Header2.fontColor = LeadingColor;
                Header3.fontColor = LeadingColor;
            }
        }

        private void InicjujStyle()
        {
            // Recreated on every call, so the static style derived on the next line must come
            // after it.
            TabelaPomiarowa = new TableStylSetting(TableAndElements.TableR01, _blackEndWhiteMode, _loadUserSetting);
            // A static field: the most recently initialised instance sets the style seen by all
            // PrintInstruction users.
            PrintInstruction.staticTableStyle = getStyleTabelStatic();


            Header1.font = new Font("Calibri", 12, FontStyle.Italic | FontStyle.Bold);
            Header2.font = new Font("Calibri", 11, FontStyle.Italic | FontStyle.Bold);
            Header3.font = new Font("Calibri",10, FontStyle.Italic);

            // Only Header3 gets an explicit alignment here; Header1 and Header2 keep the Styl
            // default unless a stored value replaces it.
            Header3.wyrownanie = StringAlignment.Center;


            if(_loadUserSetting)
            {

                // new Font(prototype, style) keeps the Calibri family and size and takes only the
                // stored style; the current value is passed as the second argument, the fallback
                // for a missing key.
                Header1.font = new Font(Header1.font, (FontStyle)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header1FontStyle.ToString(),(int)Header1.font.Style));
                Header1.wyrownanie = (StringAlignment)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header1Alligment.ToString(), (int)Header1.wyrownanie);
                // Colors are stored as ARGB ints, so opaque red round-trips as -65536 through
                // ToArgb and FromArgb.
                Header1.fontColor = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header1TextColor.ToString(), Header1.fontColor.ToArgb()));
                Header1.backgroundColor = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header1BackgroundColor.ToString(), Header1.backgroundColor.ToArgb()));

                Header2.font = new Font(Header2.font, (FontStyle)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header2FontStyle.ToString(), (int)Header2.font.Style));
                Header2.wyrownanie = (StringAlignment)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header2Alligment.ToString(), (int)Header2.wyrownanie);
                Header2.fontColor = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header2TextColor.ToString(), Header2.fontColor.ToArgb()));
                Header2.backgroundColor = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header2BackgroundColor.ToString(), Header2.backgroundColor.ToArgb()));

                Header3.font = new Font(Header3.font, (FontStyle)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header3FontStyle.ToString(), (int)Header3.font.Style));
                Header3.wyrownanie = (StringAlignment)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header3Alligment.ToString(), (int)Header3.wyrownanie);
                Header3.fontColor = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header3TextColor.ToString(), Header3.fontColor.ToArgb()));
                Header3.backgroundColor = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header3BackgroundColor.ToString(), Header3.backgroundColor.ToArgb()));

                // Inside the user-setting branch only: stored colors are replaced with black on
                // white while stored font style and alignment are kept.
                if (_blackEndWhiteMode)
                {
                    Header1.fontColor = Color.Black;
                    Header1.backgroundColor = Color.White;

                    Header2.fontColor = Color.Black;
                    Header2.backgroundColor = Color.White;

                    Header3.fontColor = Color.Black;
                    Header3.backgroundColor = Color.White;
                }

            }
        }

        /// <summary>
        /// Rebuilds the table style and header fonts for the new mode, so in-memory font changes
        /// that were not saved are replaced.
        /// </summary>
        protected override void setBlackEndWhiteMode()
        {
            base.setBlackEndWhiteMode();
            InicjujStyle();
        }

        /// <summary>
        /// Writes as strings the ints InicjujStyle reads back, under the same keys; table settings
        /// are saved first through TableStylSetting.
        /// </summary>
        internal void SaveAsUserStyle()
        {
            TabelaPomiarowa.SaveAsUserStyle();

            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header1FontStyle.ToString(), ((int)Header1.font.Style).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header1Alligment.ToString(), ((int)Header1.wyrownanie).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header1TextColor.ToString(), Header1.fontColor.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header1BackgroundColor.ToString(), Header1.backgroundColor.ToArgb().ToString());

            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header2FontStyle.ToString(), ((int)Header2.font.Style).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header2Alligment.ToString(), ((int)Header2.wyrownanie).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header2TextColor.ToString(), Header2.fontColor.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header2BackgroundColor.ToString(), Header2.backgroundColor.ToArgb().ToString());

            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header3FontStyle.ToString(), ((int)Header3.font.Style).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header3Alligment.ToString(), ((int)Header3.wyrownanie).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header3TextColor.ToString(), Header3.fontColor.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header3BackgroundColor.ToString(), Header3.backgroundColor.ToArgb().ToString());

        }

        /// <summary>
        /// Loops over every SchematElements member, so a new member is cleared automatically, while
        /// reading and saving each need their own explicit lines.
        /// </summary>
        internal static void ClearUserStylSetting()
        {
            TableStylSetting.ClearStylSetting();

            foreach(SchematElements en in Enum.GetValues(typeof(SchematElements)))
            {
                Program.bazaDanych.userProgramSetting.DeleteValue(stylKeySettinName + en.ToString());
            }
        }

        /// <summary>
        /// TableH and Table2016 get a new style object per call; every other type, TableR01
        /// included, returns the shared TabelaPomiarowa, so changes to it affect this instance.
        /// </summary>
        internal TableStylSetting getStylTabel(TableAndElements typ)
        {
            switch(typ)
            {
                case TableAndElements.TableH:
                case TableAndElements.Table2016:
                    return new TableStylSetting(typ, _blackEndWhiteMode, _loadUserSetting);
                default:
                    return TabelaPomiarowa;
            }
        }

        /// <summary>
        /// Copies six values from TabelaPomiarowa, which must already be assigned.
        /// </summary>
        private classTableStyle getStyleTabelStatic()
        {
            TableStylSetting p = TabelaPomiarowa;
            return new classTableStyle()
            {
                tableBackground = p.KolorPomiarowTloOK,
                tableFont = p.CzcionkaPomiarow,
                tableFontColor = p.KolorPomiarowTextOK,
                tableHeaderBackground = p.KolorNagowkaTlo,
                tableHeaderFont = p.CzcionkaTytul,
                tableHeaderFontColor = p.KolorNaglowkaText
            };
        }

        /// <summary>
        /// Member names become stored keys through ToString, so renaming a member leaves values
        /// saved under the old name unread.
        /// </summary>
        protected enum SchematElements
        {
            Header1FontStyle,
            Header1Alligment,
            Header1TextColor,
            Header1BackgroundColor,
            Header2FontStyle,
            Header2Alligment,
            Header2TextColor,
            Header2BackgroundColor,
            Header3FontStyle,
            Header3Alligment,
            Header3TextColor,
            Header3BackgroundColor,
        }

    }
}
