/*
 * Numbers element kinds from NotDefined = 0 up to Operator = 15. Every other name is an alias:
 * Sound, Zone, and one ECD_ name for each kind.
 */
namespace MultiDRX
{
    /// <summary>
	/// Element class enumeration
	/// </summary>
	public enum ElementClasses
    {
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
        /// <summary>
        /// Aliases share values, so ToString on such a value may return either name, and a switch
        /// can hold only one case label per value.
        /// </summary>
        Sound = AcousticSignalElement,
        Zone = Sensor,
        ECD_NOT_DEFINED = NotDefined,
        ECD_CENTRAL_UNIT = CentralUnit,
        ECD_SATELLITE = SatelliteUnit,
        ECD_CMD = CommandElement,
        ECD_VIEW = ViewElement,
        ECD_TX = TxElement,
        ECD_RECORD = RecordElement,
        ECD_OUTPUT_ELEMENT = OutputElement,
        ECD_POWER = PowerElement,
        ECD_AREA = Area,
        ECD_SENSOR = Sensor,
        ECD_AGGREGATION = Aggregation,
        ECD_OUTPUT = Output,
        ECD_SENSOR_GROUP = GroupingOfSensorByType,
        ECD_ACOUSTIC_SIGNAL = AcousticSignalElement,
        ECD_OPERATOR = Operator
    }
}
