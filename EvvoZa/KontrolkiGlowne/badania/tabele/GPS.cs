/*
 * Holds a GPS data string and a marker name as two public fields.
 */
using EvvoZa.DastawcyDanych;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public class GPS
    {
        public string DataGPS;
        public string MarkerName;
    }
}
