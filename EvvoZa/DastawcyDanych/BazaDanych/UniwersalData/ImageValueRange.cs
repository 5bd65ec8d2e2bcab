/*
 * Holds a minimum and a maximum length, both set together by the constructor.
 */
namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    public class ImageValueRange
    {
        public ImageValueRange(int min, int max)
        {
            MaxLenght = max;
            MinLenght = min;
        }
        public int MaxLenght { set; get; }
        public int MinLenght { set; get; }

    }
}
