namespace EvvoZa.KontrolkiGlowne.zalaczniki.elv_point_properties_control
{
    /// <summary>
    /// Properties of one charging point of an electric-vehicle charger (attachment elv), kept as
    /// JSON under the key "elv_point_properties_control_&lt;point number from 0&gt;".
    /// </summary>
    internal class elv_point_properties_control_config
    {
        public string textBoxEipaIdendity;
        public string textBoxOutputVoltageRange;
        public string comboBoxOutputVoltageType;
        public string textBoxChargingMaximumCurrent;
        public bool checkBoxPlug;
        public bool checkBoxSocket;
        public bool checkBoxTYP2Connector;
        public bool checkBoxCOMBO2;
        public bool checkBoxAnotherConnector;
        public string textBoxAnotherConnector;
    }
}
