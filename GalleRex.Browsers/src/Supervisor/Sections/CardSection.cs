/*
 * A supervisor section of card devices whose elements are plain CardItem objects, written out
 * under the Card INI section through the base class's generic ToIniSection.
 */
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor.Sections
{
    public class CardSection : DeviceSupervisorSection<CardItem>
    {
        #region Costructor

        public CardSection(uint elementCount) : base(elementCount) { }
        #endregion

        #region Supervisor

        public override CardItem CreateElement(params object[] args)
        {
            return new CardItem();
        }

        public override FileIniSection ToIniSection()
        {
            return ToIniSection(IniForSupervisorSection.Card);
        }
        #endregion
    }

    /// <summary>
    /// Card items
    /// </summary>
    public class CardItem : DeviceItem { }
}
