/*
 * River input types run from 0 to 5, with 0xFF reserved for Unsupported; input states run from 0
 * to 3.
 */
namespace MultiDRX.Devices485.Devices
{
    public enum RiverTypesEnum
    {
        Normal = 0,
        Radio = 1,
        Fast = 2,
        TripleBal = 3,
        Th420ma = 4,
        ThTemperature = 5,

        Unsupported = 0xFF
    }

    public enum RiverInputStatusEnum
    {
        Shortcut = 0,
        Normal = 1,
        Unbalanced = 2,
        Cut = 3
    }
}
