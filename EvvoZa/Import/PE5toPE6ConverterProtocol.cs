using System;
using System.IO;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Pomocnicze;

namespace EvvoZa.Import
{
    /// <summary>
    /// Turns a protocol of the old program (a .pe5 file) into a protocol of this one: the old file
    /// is copied beside itself as .pe6, the copy is checked as a PE5 protocol and its missing
    /// parts are added by classProtokol. The .pe5 itself is not changed.
    /// </summary>
    internal class PE5toPE6ConverterProtocol : IDisposable
    {
        private readonly string _fileName;
        private PE5ProtokolParser _parser;

        public PE5toPE6ConverterProtocol(string fileName)
        {
            _fileName = fileName;
        }

        /// <summary>
        /// The path of the new .pe6, or null when the file is not a PE5 protocol or the conversion
        /// failed (the user has then been told).
        /// </summary>
        public string StartConvert()
        {
            string newFile = FreeFileName(Path.ChangeExtension(_fileName, ".pe6"));
            try
            {
                File.Copy(_fileName, newFile);
                _parser = new PE5ProtokolParser(newFile);
                bool isPE5 = _parser.OpenFile();
                _parser.Dispose();
                _parser = null;
                if (isPE5 && new classProtokol(newFile).RestoreProtocolElementAfterImportFromPE5(newFile))
                {
                    return newFile;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("PE5toPE6ConverterProtocol.StartConvert: " + ex.Message, true);
            }
            Dispose();
            if (File.Exists(newFile))
            {
                File.Delete(newFile);
            }
            MyKryptonMessageBox.Show(Program.mainForm,
                Program.interfaceLang.ReadString("Other", "ErrorConvertPE5", "ErrorConvertPE5") + " " + Path.GetFileName(_fileName),
                Application.ProductName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return null;
        }

        /// <summary>
        /// An existing protocol of the same name is kept: the new one gets " (2)", " (3)"... added.
        /// </summary>
        private static string FreeFileName(string file)
        {
            string result = file;
            for (int i = 2; File.Exists(result); i++)
            {
                result = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + " (" + i + ")" + Path.GetExtension(file));
            }
            return result;
        }

        public void Dispose()
        {
            _parser?.Dispose();
            _parser = null;
        }
    }
}
