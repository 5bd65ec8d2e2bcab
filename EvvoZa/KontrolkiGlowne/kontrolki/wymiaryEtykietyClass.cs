using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;

namespace BraroRa.Wydruki
{
    partial class ClassPrintControlkiTools
    {
        /// <summary>
        /// Sizes of the labels (stickers) the measurement controls are printed on, in millimetres:
        /// the label's width and height, the sheet's left and top margins, the gap between labels
        /// (offset) and the padding inside a label. Kept in the user's program settings.
        /// </summary>
        internal class wymiaryEtykietyClass
        {
            private const string Key = "ustawieniaEtykiet.";
            private readonly userProgramSettingClass owner;

            internal float heightEtykieta;
            internal float widthEtykieta;
            internal float offset;
            internal float marginesLeft;
            internal float marginesHeight;
            internal float padding;

            internal wymiaryEtykietyClass(userProgramSettingClass owner)
            {
                this.owner = owner;
                RestoreDefault(1);
                heightEtykieta = owner.GetFloatValue(Key + nameof(heightEtykieta), heightEtykieta);
                widthEtykieta = owner.GetFloatValue(Key + nameof(widthEtykieta), widthEtykieta);
                offset = owner.GetFloatValue(Key + nameof(offset), offset);
                marginesLeft = owner.GetFloatValue(Key + nameof(marginesLeft), marginesLeft);
                marginesHeight = owner.GetFloatValue(Key + nameof(marginesHeight), marginesHeight);
                padding = owner.GetFloatValue(Key + nameof(padding), padding);
            }

            /// <summary>
            /// Sets the sizes of a label sheet template: 1 is an A4 sheet of 3 x 8 labels 70 x 37 mm,
            /// 2 an A4 sheet of 3 x 8 labels 70 x 36 mm with a 4.5 mm top margin. Nothing is saved.
            /// </summary>
            internal void RestoreDefault(int wzor)
            {
                widthEtykieta = 70f;
                offset = 0f;
                marginesLeft = 0f;
                padding = 2f;
                if (wzor == 2)
                {
                    heightEtykieta = 36f;
                    marginesHeight = 4.5f;
                }
                else
                {
                    heightEtykieta = 37f;
                    marginesHeight = 0f;
                }
            }

            internal void Save()
            {
                owner.SetValue(Key + nameof(heightEtykieta), heightEtykieta.ToString());
                owner.SetValue(Key + nameof(widthEtykieta), widthEtykieta.ToString());
                owner.SetValue(Key + nameof(offset), offset.ToString());
                owner.SetValue(Key + nameof(marginesLeft), marginesLeft.ToString());
                owner.SetValue(Key + nameof(marginesHeight), marginesHeight.ToString());
                owner.SetValue(Key + nameof(padding), padding.ToString());
            }
        }
    }
}
