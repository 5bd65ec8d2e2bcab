/*
 * Maps each import file name to the content elements that file supplies, so a caller can ask which
 * elements a given file name supplies.
 */
using EvvoZa.Enums;
using System;
using System.Collections.Generic;

namespace EvvoZa.Dictionary
{
    public static class EnumImportDictionary
    {
        /// <summary>
        /// Each value is a factory, so every lookup builds a new list and a caller may change the
        /// list it gets without affecting later lookups. Keys match by exact, case-sensitive name.
        /// </summary>
        public static Dictionary<string, Func<List<EnumImportElements>>> FileNameWithContentElements = new Dictionary<string, Func<List<EnumImportElements>>>() {
            {"uniwersalData.db5", ()=> new List<EnumImportElements>(){ EnumImportElements.Meter, EnumImportElements.ObjectAndOwner, EnumImportElements.MeasurementTechnician }},
            {"Harmonogram.db5", ()=> new List<EnumImportElements>(){ EnumImportElements.Schedule } },
            {"point.db5", ()=> new List<EnumImportElements>(){ EnumImportElements.TestPoint}},
            {"Fuses.db5", ()=> new List<EnumImportElements>(){ EnumImportElements.Fuses} },
            {"logo.png", ()=> new List<EnumImportElements>(){ EnumImportElements.Logo}},
            {"dictionary.db5", ()=> new List<EnumImportElements>(){ EnumImportElements.Dictionary}},
        };
        public static List<EnumImportElements> GetContentElements(string key)
        {
            // An unknown file name yields null rather than an exception, so callers must check the
            // result.
            if (!FileNameWithContentElements.ContainsKey(key))
                return null;

            return FileNameWithContentElements[key]();
        }
    }
}
