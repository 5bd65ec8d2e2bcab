/*
 * Eight edge and corner positions of a sizable rectangle, with None last.
 */
namespace EvvoZa.Enums
{
    public enum PosSizableRect
    {
        UpMiddle,
        LeftMiddle,
        LeftBottom,
        LeftUp,
        RightUp,
        RightMiddle,
        RightBottom,
        BottomMiddle,
        None
    }
}
