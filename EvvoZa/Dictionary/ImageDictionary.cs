/*
 * Picks a PictureBox size mode for an image length range by looking up the range in a fixed table.
 */
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvvoZa.Dictionary
{
    public class ImageDictionary
    {
        public Dictionary<PictureBoxSizeMode, ImageValueRange> ImageOperationManager = new Dictionary<PictureBoxSizeMode, ImageValueRange>()
        {
            {PictureBoxSizeMode.Zoom, new ImageValueRange(300,int.MaxValue)},
            {PictureBoxSizeMode.StretchImage, new ImageValueRange(200,300) },
            {PictureBoxSizeMode.Normal, new ImageValueRange(int.MinValue,200) }
        };

        public PictureBoxSizeMode GetOperationType(ImageValueRange value)
        {
            // Bounds must equal an entry exactly; any other range finds nothing, and
            // FirstOrDefault then returns the default key, PictureBoxSizeMode.Normal.
            return ImageOperationManager.FirstOrDefault(x => x.Value.MinLenght == value.MinLenght && x.Value.MaxLenght == value.MaxLenght).Key;
        }
    }
}
