using ComponentFactory.Krypton.Toolkit;
using System;

namespace EvvoZa.KontrolkiGlowne.NextTestDateManager
{
    public class NextTestDate
    {
        private DateTime _dateTest;

        public NextTestDate()
        {

        }

        public void SetNextTestDate(int year, KryptonTextBox control,string data)
        {
            _dateTest = DateTime.Now;
            string[] dataDsplit = data.TrimEnd().Split('\n');
            if (dataDsplit.Length > 0)
            {
                // Only the last line is parsed; trailing newlines are trimmed before splitting, so
                // the last recorded date is used.
                if (DateTime.TryParse(dataDsplit[dataDsplit.Length - 1], out DateTime parsed))
                {
                    _dateTest = parsed;
                }
            }
            // AddYears clamps Feb 29 to Feb 28 in non-leap years.
            control.Text = _dateTest.AddYears(year).ToShortDateString();
        }
    }
}
