/*
 * Shows the program's own message dialogs instead of the system message box. Every Show overload
 * fills in defaults and passes to the full Show. The full Show builds a box through the private
 * constructor, can replace the OK/Yes and No captions, centers the box and returns the ShowDialog
 * result. The private constructor maps the requested MessageBoxButtons onto up to three designer
 * buttons and captions them from the language file. It also picks the default and Esc buttons and
 * makes the box taller to fit the text. ShowAsModal reuses that constructor for a box with no
 * buttons, which the caller keeps and changes through UpdateText.
 */
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.Pomocnicze
{
    /// <summary>
    /// The program's message box, in the program's palette, with the button captions from the
    /// language file (section "MyKryptonMessageBox"). Show asks and returns the button pressed;
    /// ShowAsModal gives a box without buttons that a long task keeps open and updates.
    /// </summary>
    public partial class MyKryptonMessageBox : KryptonForm
    {
        /// <summary>
        /// Only lays out the empty box. The private constructor chains here so that the designer
        /// controls exist before it fills them.
        /// </summary>
        public MyKryptonMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null caption or text becomes empty, so neither the title bar nor the measurement below
        /// ever sees null.
        /// </summary>
        private MyKryptonMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) : this()
        {
            Text = caption ?? string.Empty;
            labelText.Text = text ?? string.Empty;
            // The box grows so that the whole text, wrapped to the label's width, can be read.
            int brakuje = TextRenderer.MeasureText(labelText.Text, labelText.Font, new Size(labelText.Width, 0), TextFormatFlags.WordBreak).Height - labelText.Height;
            // Example: the label starts at 322 by 83. Text that wraps to 120 pixels gives brakuje
            // 37 and a client height of 141 + 37 = 178. Shorter text never shrinks the box below
            // its designed 141.
            if (brakuje > 0) ClientSize = new Size(ClientSize.Width, ClientSize.Height + brakuje);
            pictureBoxIcon.Image = IconFor(icon);
            // IconFor returns null for MessageBoxIcon.None, so the picture is hidden and the
            // Fill-docked label also takes its 42-pixel column.
            pictureBoxIcon.Visible = pictureBoxIcon.Image != null;

            // The designer adds button3 first to a right-to-left flow panel, so button1 sits
            // leftmost and button3 rightmost. YesNoCancel therefore reads Yes, No, Cancel from the
            // left, and hidden buttons take no space.
            KryptonButton[] przyciski = { button1, button2, button3 };
            DialogResult[] wyniki = ResultsFor(buttons);
            for (int i = 0; i < przyciski.Length; i++)
            {
                przyciski[i].Visible = i < wyniki.Length;
                if (i < wyniki.Length)
                {
                    przyciski[i].DialogResult = wyniki[i];
                    przyciski[i].Text = ButtonText(wyniki[i]);
                }
            }

            // Button3 maps to index 2, Button2 to 1, and anything else to 0. An index past the
            // visible buttons, such as Button3 with OKCancel, leaves no button as the default.
            int domyslny = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            if (domyslny < wyniki.Length)
            {
                AcceptButton = przyciski[domyslny];
                ActiveControl = przyciski[domyslny];
            }
            // Cancel (or the only button) answers Esc and the close box.
            for (int i = 0; i < wyniki.Length; i++)
            {
                // Because the only button counts, an OK-only box lets Esc answer OK.
                // AbortRetryIgnore and YesNo have neither case, so CancelButton stays null and the
                // close box is removed.
                if (wyniki[i] == DialogResult.Cancel || wyniki.Length == 1)
                {
                    CancelButton = przyciski[i];
                }
            }
            // Without either (Yes/No) the box has no close box, as the system's: a button answers it.
            ControlBox = CancelButton != null;
        }

        /// <summary>
        /// The order of the results is the order of the buttons, button1 first. OK, and any value
        /// not listed, give a single OK.
        /// </summary>
        private static DialogResult[] ResultsFor(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        private static string ButtonText(DialogResult wynik)
        {
            string domyslny = wynik.ToString();
            // The enum name, such as "Retry", is both the key in the section and the third
            // argument of ReadString. With no language loaded, that name is the caption itself.
            return Program.interfaceLang != null ? Program.interfaceLang.ReadString("MyKryptonMessageBox", domyslny, domyslny) : domyslny;
        }

        private static Image IconFor(MessageBoxIcon icon)
        {
            // Hand and Stop share Error's value, Asterisk shares Information's, and Exclamation
            // shares Warning's, so they match these cases too. None and any other value give null,
            // which hides the picture.
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Question:
                    return SystemIcons.Question.ToBitmap();
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning.ToBitmap();
                case MessageBoxIcon.Information:
                    return SystemIcons.Information.ToBitmap();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Replaces the text of a box opened with ShowAsModal and repaints it at once.
        /// </summary>
        public void UpdateText(string text)
        {
            labelText.Text = text;
            // Refresh paints at once, so the new text shows even while the caller's work keeps the
            // UI thread from handling queued paint messages. The box keeps the height set in its
            // constructor.
            Refresh();
        }

        /// <summary>
        /// A box without buttons over the owner; the caller shows it, updates it and closes it.
        /// </summary>
        public static MyKryptonMessageBox ShowAsModal(IWin32Window owner, string text)
        {
            // Built as an OK box, which gives it a CancelButton and a close box. The next two
            // lines hide the buttons and remove the close box again, so only the caller can close
            // it.
            MyKryptonMessageBox box = new MyKryptonMessageBox(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            box.panelButtons.Visible = false;
            box.ControlBox = false;
            // An IWin32Window that is not a Form becomes a null Owner, and the next line then
            // centers the box on the screen.
            box.Owner = owner as Form;
            box.StartPosition = box.Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            return box;
        }

        /// <summary>
        /// Every shorter overload defaults to no owner, the product name as caption, OK only, no
        /// icon and the first button as default.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return Show(null, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Show(null, text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return Show(owner, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return Show(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// buttonTextOK captions the affirmative button (OK or Yes), buttonTextNo the No button.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, string buttonTextOK = null, string buttonTextNo = null)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // frees it after the answer is read.
            using (MyKryptonMessageBox box = new MyKryptonMessageBox(text, caption, buttons, icon, defaultButton))
            {
                foreach (KryptonButton przycisk in new[] { box.button1, box.button2, box.button3 })
                {
                    // This runs after the constructor has set the translated captions, so these
                    // overrides win. In YesNoCancel, Yes takes buttonTextOK, No takes
                    // buttonTextNo, and Cancel keeps its translated caption.
                    if (buttonTextOK != null && (przycisk.DialogResult == DialogResult.OK || przycisk.DialogResult == DialogResult.Yes))
                    {
                        przycisk.Text = buttonTextOK;
                    }
                    else if (buttonTextNo != null && przycisk.DialogResult == DialogResult.No)
                    {
                        przycisk.Text = buttonTextNo;
                    }
                }
                if (owner == null)
                {
                    // Without an owner, the designer's CenterParent has no parent to center on, so
                    // the box is centered on the screen.
                    box.StartPosition = FormStartPosition.CenterScreen;
                }
                // Returns the clicked button's DialogResult. Esc clicks CancelButton, while the
                // close box ends the dialog with DialogResult.Cancel.
                return box.ShowDialog(owner);
            }
        }
    }
}
