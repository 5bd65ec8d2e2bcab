using System.Drawing;

namespace BraroRa.Wydruki
{
    /// <summary>The look of one kind of printed text: font, colours and alignment.</summary>
    internal class Styl
    {
        internal Font font = new Font("Arial", 10, FontStyle.Regular);
        internal Color fontColor = Color.Black;
        internal Color backgroundColor = Color.White;
        internal StringAlignment wyrownanie = StringAlignment.Near;
    }

    /// <summary>Base of the print colour schemes: holds the black-and-white mode.</summary>
    internal class ColorSchematClassBase
    {
        protected bool _blackEndWhiteMode;

        internal ColorSchematClassBase(bool blackEndWhiteMode)
        {
            _blackEndWhiteMode = blackEndWhiteMode;
        }

        internal bool BlackEndWhiteMode
        {
            get { return _blackEndWhiteMode; }
            set
            {
                _blackEndWhiteMode = value;
                setBlackEndWhiteMode();
            }
        }

        /// <summary>Called when the mode changes; a scheme rebuilds its styles here.</summary>
        protected virtual void setBlackEndWhiteMode()
        {
        }
    }
}
