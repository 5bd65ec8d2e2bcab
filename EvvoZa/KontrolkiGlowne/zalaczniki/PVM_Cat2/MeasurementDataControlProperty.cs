namespace EvvoZa.KontrolkiGlowne.zalaczniki.PVM_Cat2.MeasurmentDataControl
{
    /// <summary>
    /// The tested photovoltaic module as the PVM category 2 report describes it: identity, the
    /// maker's data (values at STC as given by the maker) and the installation. Kept as JSON under
    /// the key "MeauserDataControl".
    /// </summary>
    internal class MeasurementDataControlProperty
    {
        public string ID;
        public string Name;
        public string Manufacturer;
        public string Model;
        public int YearOfManufacture;
        /// <summary>Protection class 1..3 (I, II, III); 0 when not given.</summary>
        public int SafetyClass;
        public string Description;
        public int Cycle;
        public string PVInstalationGrid;
        public string Pmax;
        public string Isc;
        public string Uoc;
        public string PmppSTC;
        public string IscSTC;
        public string UocSTC;
    }
}
