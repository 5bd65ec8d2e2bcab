// Stands in for the meter reader library Reader5: how the reader looks for a meter. The stand-in
// has no link to a device, so these settings are kept and shown only.
using System.Collections.Generic;

namespace Reader5
{
    public class ReaderSettings
    {
        public enum DetectionType { auto, Group, Manual }
        public enum MeterGroup { Riso, MPI }
        public enum MeterModel { MPI530, MPI536, MPI540, MPI540PE, MPI540PV }

        public DetectionType SearchType { get; set; } = DetectionType.auto;
        public List<MeterGroup> SearchGroup { get; set; } = new List<MeterGroup>();
        public List<MeterModel> SearchList { get; set; } = new List<MeterModel>();

        public override string ToString()
        {
            switch (SearchType)
            {
                case DetectionType.Group: return SearchType + ": " + string.Join(", ", SearchGroup);
                case DetectionType.Manual: return SearchType + ": " + string.Join(", ", SearchList);
                default: return SearchType.ToString();
            }
        }
    }
}
