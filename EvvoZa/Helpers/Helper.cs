/*
 * Static helpers that share no state. They check JSON, PDF and image content, convert images
 * between SkiaSharp, System.Drawing and byte arrays, and render PDF pages through PdfRenderer.
 * They also write attachments to the temp folder, test whether a file is locked, and sort or
 * reformat numeric data.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PdfiumWrapper;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace EvvoZa.Helpers
{
    public static class Helper
    {
        public static bool ValidateJSON(this string value)
        {
            try
            {
                // Only a JsonReaderException is turned into false; any other exception reaches the
                // caller.
                JToken.Parse(value);
                return true;
            }
            catch (JsonReaderException)
            {
                return false;
            }
        }
        public static List<string> GetColumnName(this SQLiteConnection connection, string tableName)
        {
            // The restriction array filters by table name only. Schema column 3 of the Columns
            // collection holds the column name.
            return connection.GetSchema("Columns", new string[] { null, null, tableName }).AsEnumerable().Select(x => x[3].ToString()).ToList();
        }
        public static System.Drawing.Image ToImage(SKBitmap bitmap)
        {
            // Encodes to PNG and reloads through System.Drawing. The stream stays open because
            // Image.FromStream needs it for the image's lifetime.
            SKData data = SKImage.FromBitmap(bitmap).Encode(SKEncodedImageFormat.Png, 100);
            MemoryStream memoryStream = new MemoryStream();
            data.SaveTo(memoryStream);
            // Rewinds after writing; otherwise FromStream would start reading at the end of the
            // data.
            memoryStream.Position = 0;

            return System.Drawing.Image.FromStream((Stream)memoryStream);
        }
        public static System.Drawing.Bitmap RenderPdf(string path, int pageIndex)
        {
            // Renders at a fixed 150 DPI.
            return PdfRenderer.RenderPage(path, pageIndex, 150);
        }

        public static System.Drawing.Image CreatePdfPreview(string path, int dpi, int width, int height)
        {
            // Renders only the first page, at the requested DPI, and passes it with the target
            // size to BraroRaTools.ResizeProportionalImage.
            return BraroRaTools.ResizeProportionalImage(PdfRenderer.RenderPage(path, 0, dpi), new System.Drawing.Size(width, height));
        }
        internal static string ExtractAttachmentFromFile(byte[] arrayByte)
        {
            // Each call writes a new, uniquely named .pdf to the temp folder. Nothing here deletes
            // it, so the caller owns the file.
            string fileFullPath = $"{Path.GetTempPath()}{Guid.NewGuid()}.pdf";
            try
            {
                using (FileStream fileStream = new FileStream(fileFullPath, FileMode.Create, FileAccess.Write))
                {
                    fileStream.Write(arrayByte, 0, arrayByte.Length);
                    return fileFullPath;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a null array, is logged and returns null.
                Logger.LogError("Helper.ExtractAttachmentFromFile" + ex.Message);
                return null;
            }
        }

        public static bool IsFileLocked(this FileInfo file)
        {
            FileStream fileStream = null;
            try
            {
                // FileShare.None makes the open fail with IOException while another handle exists.
                // A missing file throws FileNotFoundException, which is also an IOException, so it
                // reports true. Other exception types are not caught.
                fileStream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
                return false;
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                fileStream?.Dispose();
            }
        }

        public static bool IsValidPdf(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 4)
                return false;

            // Finds the %PDF marker anywhere in the first 1024 bytes, not only at offset 0. len is
            // min(length, 1024) - 3, which keeps bytes[i + 3] in range: a 4-byte array gives len 1
            // and checks only index 0.
            for (int i = 0, len = Math.Min(bytes.Length, 1024) - 3; i < len; i++)
            {
                if (bytes[i] == '%' && bytes[i + 1] == 'P' && bytes[i + 2] == 'D' && bytes[i + 3] == 'F')
                    return true;
            }

            return false;
        }
        public static bool IsValidImage(byte[] bytes)
        {
            if (bytes == null)
                return false;

            MemoryStream memoryStream = new MemoryStream(bytes);
            memoryStream.Position = 0;
            try
            {
                // Only an ArgumentException counts as not an image; the decoded image is not kept.
                System.Drawing.Image.FromStream(memoryStream);

            }
            catch (ArgumentException)
            {
                return false;

            }
            finally
            {
                memoryStream?.Dispose();
            }

            return true;
        }
        public static byte[] ImageToByteArray(System.Drawing.Image imageIn)
        {
            using (var ms = new MemoryStream())
            {
                // BMP is uncompressed, so the array is large. ImageToJpegByteArray below uses JPEG
                // instead.
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                return ms.ToArray();
            }
        }

        public static byte[] ImageToJpegByteArray(System.Drawing.Image imageIn)
        {
            using (var ms = new MemoryStream())
            {
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// To zwraca obraz z bity
        /// </summary>
        /// <param name="byteArray"></param>
        /// <returns></returns>
        public static System.Drawing.Image ByteArrayToImage(byte[] byteArray)
        {
            if (byteArray == null)
                return null;

            // Image.FromStream expects its stream to stay open for the image's lifetime, so this
            // stream is left open.
            return System.Drawing.Image.FromStream(new MemoryStream(byteArray));
        }
        /// <summary>
        /// Metoda do sortowania natualnego
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static System.Data.DataTable SortDataTable(System.Data.DataTable dataTable, string columnName)
        {
            // Clone copies the schema without rows, so the column type can still be changed to
            // decimal. ImportRow then converts every value, which must therefore be numeric. The
            // sort becomes numeric: 2, 10, 100 rather than the string order 10, 100, 2.
            System.Data.DataTable tmp = dataTable.Clone();

            tmp.Columns[columnName].DataType = typeof(decimal);
            foreach (System.Data.DataRow dr in dataTable.Rows)
                tmp.ImportRow(dr);

            // te 2 linijki kodu to TYLKO I WYŁĄCZNIE sortowanie na DataTable.
            tmp.AcceptChanges();
            System.Data.DataView tmpDw = tmp.DefaultView;
            tmpDw.Sort = columnName + " ASC";
            // ToTable returns a new table in view order; the input table is unchanged.
            return tmpDw.ToTable();
        }

        /// <summary>
        /// Metoda zamieniająca separator dziesiętny na separator bieżącej kultury
        /// </summary>
        public static string ConvertNumberSeparatorToCurrentCulture(string val)
        {
            char number = '.';
            // Uses CurrencyDecimalSeparator. Under a '.' culture, commas become dots ("1,5"
            // becomes "1.5"). Otherwise dots become the culture's first separator character, so
            // under ',' "1.5" becomes "1,5". Every occurrence is replaced.
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator == ".")
            {
                number = ',';
            }
            return val.Replace(number, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator[0]);
        }
    }
}
