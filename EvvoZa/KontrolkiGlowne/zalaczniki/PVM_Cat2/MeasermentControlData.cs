namespace EvvoZa.KontrolkiGlowne.zalaczniki.PVM_Cat2.MeasurmentControl
{
    /// <summary>
    /// The measured values of the module (Isc, Uoc, Pmpp), their values converted to STC, the
    /// maker's nominal STC values and the results of the comparison. Kept as JSON under the key
    /// "MeasurementsControl".
    /// </summary>
    internal class MeasermentControlData
    {
        public string Isc;
        public string IscSTC;
        public string IscSTCn;
        public string IscResult;
        public string Uoc;
        public string UocSTC;
        public string UocSTCn;
        public string UocResult;
        public string Pmpp;
        public string PmppSTC;
        public string PmppSTCn;
        public string PmppResult;
    }
}
