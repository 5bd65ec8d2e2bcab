/*
 * Kinds of imported data, with None, value 0, as the default.
 */
using System.Collections.Generic;

namespace EvvoZa.Enums
{
    public enum EnumImportElements
    {
        None,
        MeasurementTechnician,
        Meter, 
        TestPoint,
        ObjectAndOwner,
        Fuses,
        Logo,
        Dictionary,
        Schedule,
    }
}
