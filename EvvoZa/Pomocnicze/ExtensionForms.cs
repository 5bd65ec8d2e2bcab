using System;
using System.Windows.Forms;

namespace EvvoZa
{
    /// <summary>
    /// Stops a control repainting while it is rebuilt (WM_SETREDRAW), and repaints it once after.
    /// </summary>
    internal static class ExtensionForms
    {
        private const int WM_SETREDRAW = 0x000B;

        internal static void SuspendPaint(this Control control)
        {
            MainFormClass.SendMessage(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }

        internal static void ResumePaint(this Control control)
        {
            MainFormClass.SendMessage(control.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            control.Invalidate(true);
            control.Refresh();
        }
    }
}
