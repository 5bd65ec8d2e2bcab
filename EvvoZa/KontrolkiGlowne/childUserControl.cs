using System.Windows.Forms;
using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa.KontrolkiGlowne
{
    /// <summary>
    /// Base of the panels shown in the main window's work area (the protocol definition, the
    /// object view, the tables and attachments): the object of the protocol tree it shows, and
    /// the steps the main window runs on it (load, save, reload after undo, texts, close).
    /// </summary>
    internal class childUserControl : UserControl
    {
        /// <summary>TREk_1_ID of the protocol tree object the control shows.</summary>
        protected int _treeID = -1;

        /// <summary>The protocol element (table or attachment) the control shows.</summary>
        protected TableAndElements _TableTyp;

        /// <summary>The name of the shown object, as the tree shows it.</summary>
        protected string _label;

        /// <summary>Set by the control when its data were changed and not yet saved.</summary>
        internal bool isModified;

        internal int GetTreeID
        {
            get { return _treeID; }
        }

        /// <summary>Loads the control's texts from the language file.</summary>
        internal virtual void ReloadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
        }

        /// <summary>Fills the control from the protocol.</summary>
        public virtual void LoadData()
        {
        }

        /// <summary>Writes the control's data into the protocol.</summary>
        public virtual void SaveData(bool AutoCreateUndo)
        {
            isModified = false;
        }

        /// <summary>Shows the protocol's state after an undo.</summary>
        internal virtual void RefreshAfterUndo()
        {
            LoadData();
        }

        /// <summary>Applies a changed column configuration.</summary>
        public virtual void UpdateColumnListAndConfig()
        {
        }

        /// <summary>Runs before the control is closed.</summary>
        public virtual void Zamknij()
        {
        }
    }
}
