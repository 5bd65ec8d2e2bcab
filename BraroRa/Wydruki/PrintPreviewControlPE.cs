using System.Drawing.Printing;
using System.Windows.Forms;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// The preview control of frmPrintPrewiew. Mono's PrintPreviewControl renders the document from
    /// OnPaint, and an Enabled change repaints at once; the window's BeginPrint and EndPrint change
    /// Enabled, which would start a new rendering inside the running one. While a rendering runs,
    /// this control skips the nested paint; the running one draws the pages when it ends. Mono's
    /// control also leaves its preview controller on the document, so Print in the preview window
    /// would render into the preview again; the document's own controller is given back after
    /// each paint.
    /// </summary>
    public class PrintPreviewControlPE : PrintPreviewControl
    {
        bool rysuje;

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (rysuje)
                return;
            rysuje = true;
            PrintController kontroler = Document?.PrintController;
            try
            {
                base.OnPaint(pevent);
            }
            finally
            {
                rysuje = false;
                if (Document != null)
                    Document.PrintController = kontroler;
            }
        }
    }
}
