namespace GalleRex.Browsers.Supervisor.Sections
{
    /// <summary>
    /// Rappresenta la lista di attuatori del supervisore
    /// </summary>
    public class ActuatorSection : DeviceSupervisorSection<ActuatorItem>
    {
        /// <summary>
        /// The element count is passed unchanged to the base section.
        /// </summary>
        public ActuatorSection(uint elementCount) : base(elementCount) { }

        #region IElementCreator<ActuatorItem> Membri di

        /// <summary>
        /// Crea un nuovo attuatore lista
        /// </summary>
        public override ActuatorItem CreateElement(params object[] args)
        {
            // The arguments are ignored, so every new element is a default ActuatorItem.
            return new ActuatorItem();
        }

        #endregion

        #region IFileIniSectionProvider Membri di

        /// <summary>
        /// Crea un oggetto FileIniSection conteneente i valori della lista attuatori
        /// </summary>
        /// <returns></returns>
        public override Devices.FileIniSection ToIniSection()
        {
            // Written under the actuator section name from IniForSupervisorSection.
            return ToIniSection(IniForSupervisorSection.ActuatorName);
        }

        #endregion
    }

    /// <summary>
    /// Rappresenta un attuatore dentro la lista di un supervisore
    /// </summary>
    public class ActuatorItem  : DeviceItem
    {
        public ActuatorItem(){}
    }
}
