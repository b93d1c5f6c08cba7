namespace MultiDRX
{
    /// <summary>
	/// Element class enumeration
	/// </summary>
	public enum ElementClasses
    {
        /// <summary>
        /// NotDefined is zero, so it is the value of an uninitialised ElementClasses; the remaining
        /// members take consecutive values in the order listed.
        /// </summary>
        NotDefined,
        CentralUnit,
        SatelliteUnit,
        CommandElement,
        ViewElement,
        TxElement,
        RecordElement,
        OutputElement,
        PowerElement,
        Area,
        Sensor,
        Aggregation,
        Output,
        GroupingOfSensorByType,
        AcousticSignalElement,
        Operator,
        Sound = AcousticSignalElement
    }
}
