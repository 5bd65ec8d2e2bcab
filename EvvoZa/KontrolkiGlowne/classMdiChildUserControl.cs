using System;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne
{
    /// <summary>
    /// Keeps the single panel shown in the main window's work area (MDIPanel): setting oknoDziecka
    /// closes the panel shown before and shows the new one filling the area.
    /// </summary>
    internal class classMdiChildUserControl
    {
        internal delegate void oknoDzieckaChangeDelegate(Type e, childUserControl oknoDziecka);

        /// <summary>Raised when another panel (or none) is shown, with its type.</summary>
        internal event oknoDzieckaChangeDelegate oknoDzieckaChange;

        private readonly MainFormClass okno;
        private childUserControl _oknoDziecka;

        internal classMdiChildUserControl(MainFormClass okno)
        {
            this.okno = okno;
        }

        /// <summary>The panel shown now, null when none.</summary>
        internal childUserControl oknoDziecka
        {
            get { return _oknoDziecka; }
            set
            {
                Zamknij();
                _oknoDziecka = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    okno.MDIPanel.Controls.Add(value);
                    value.Show();
                }
                oknoDzieckaChange?.Invoke(GetTypOknoDziecka, value);
            }
        }

        /// <summary>The type of the panel shown now, null when none.</summary>
        internal Type GetTypOknoDziecka
        {
            get { return _oknoDziecka?.GetType(); }
        }

        /// <summary>Closes the panel shown now.</summary>
        internal void ZamknijOknoDziecka()
        {
            if (_oknoDziecka != null)
            {
                Zamknij();
                oknoDzieckaChange?.Invoke(null, null);
            }
        }

        private void Zamknij()
        {
            if (_oknoDziecka != null)
            {
                childUserControl stare = _oknoDziecka;
                _oknoDziecka = null;
                stare.Zamknij();
                okno.MDIPanel.Controls.Remove(stare);
                stare.Dispose();
            }
        }
    }
}
