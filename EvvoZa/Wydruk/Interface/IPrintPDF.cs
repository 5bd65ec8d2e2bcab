/*
 * Single method taking an end flag and a PDF path, returning a bool.
 */
namespace EvvoZa.Wydruk.Interface
{
    public interface IPrintPDF
    {
        bool PrintPDF(bool end, string pathToPdf);
    }
}
