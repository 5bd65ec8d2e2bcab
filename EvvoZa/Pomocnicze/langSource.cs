/*
 * Finds language packs under the program's Data folder, where each subfolder is one language named
 * after the folder and holds lang.xml and flag.png. GenerateLangList rebuilds a context-menu group
 * from the folders that have both files. PathToLangXML picks a language's XML and falls back to
 * PL, and GetLangFlag loads a flag image.
 */
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json.Serialization;
using EvvoZa.Properties;
using System;
using System.Drawing;
using System.IO;

namespace EvvoZa.Pomocnicze
{
    internal class langSource
    {
        /// <summary>
        /// Interfejs selects lang.xml and Flag selects flag.png; both sit in the same Data folder.
        /// </summary>
        internal enum typJezyka { Interfejs, Flag }

#region metodyprywatne
        private static string plik(typJezyka element)
        {
            switch (element)
            {
                case typJezyka.Interfejs:
                    return "lang.xml";

                case typJezyka.Flag:
                    return "flag.png";
            }
            // Reached only by a value outside the enum, which gives null.
            return null;
        }

        private static string katalog(typJezyka element)
        {
            switch (element)
            {
                case typJezyka.Interfejs:
                case typJezyka.Flag:
                    // katalogEXE is joined as it stands, so it must end with a separator: C:\App\
                    // gives C:\App\Data\.
                    return Program.katalogEXE + "Data\\";

                default:
                    return null;
            }
        }

#endregion metodyprywatne

        internal delegate void FuncSelectLangWithMenuItemsDelegate(object sender, EventArgs e);

        internal static void GenerateLangList(typJezyka element, ref KryptonContextMenu menu, FuncSelectLangWithMenuItemsDelegate onClick)
        {
            // A missing Data folder throws here, and nothing in this class catches it.
            string[] folders = Directory.GetDirectories(katalog(element));

            KryptonContextMenuItems kryptonContextMenuItems = null;
            // The target is the first item tagged ItemsLangMenu; with no such item the menu is
            // left unchanged.
            for (int i = 0; i < menu.Items.Count; i++)
            {
                if (menu.Items[i].Tag?.ToString() == "ItemsLangMenu")
                {
                    kryptonContextMenuItems = (KryptonContextMenuItems)menu.Items[i];
                    break;
                }
            }

            if (kryptonContextMenuItems == null)
            {
                return;
            }

            // Cleared first so that repeated calls don't add duplicate entries.
            kryptonContextMenuItems.Items.Clear();

            for (int i = 0; i < folders.Length; i++)
            {
                // For Flag both checks test the same file.
                if (File.Exists(folders[i] + "\\flag.png") == true && File.Exists(folders[i] + "\\" + plik(element)) == true)
                {
                    var menuItem = new KryptonContextMenuItem();
                    // The parent of folder\flag.png is the language folder, so Data\EN gives the
                    // text EN.
                    menuItem.Text = Directory.GetParent(folders[i] + "\\flag.png").Name;
                    menuItem.Image = WczytajObraz(folders[i] + "\\flag.png");
                    if (onClick != null)
                    {
                        menuItem.Click += new EventHandler(onClick);
                    }
                    kryptonContextMenuItems.Items.Add(menuItem);
                }
            }
        }

        internal static Image GetLangFlag(string lang)
        {
            // lang is used as a folder name under Data; a missing flag gives null.
            if (File.Exists(katalog(typJezyka.Flag) + lang + "\\" + plik(typJezyka.Flag)) == true)
            {
                return WczytajObraz(katalog(typJezyka.Flag) + lang + "\\" + plik(typJezyka.Flag));
            }
            return null;
        }

        /// <summary>
        /// Reads the picture through the file API (so the program's Data\\ paths work wherever the
        /// file functions map them) and leaves the file unlocked.
        /// </summary>
        private static Image WczytajObraz(string sciezka)
        {
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(sciezka)));
        }

        internal static string PathToLangXML(string lang)
        {
            if (File.Exists(katalog(typJezyka.Interfejs) + lang + "\\" + plik(typJezyka.Interfejs)) == true)
            {
                return katalog(typJezyka.Interfejs) + lang + "\\" + plik(typJezyka.Interfejs);
            }
            // A missing file falls back to PL's lang.xml, which is returned without checking that
            // it exists.
            return katalog(typJezyka.Interfejs) + "PL" + "\\" + plik(typJezyka.Interfejs);
        }
    }
}
