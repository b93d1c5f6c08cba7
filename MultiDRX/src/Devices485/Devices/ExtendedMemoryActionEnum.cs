/*
 * Start and end pairs for read, write and partial write, valued 0 to 5; Open and Close alias the
 * read pair.
 */
namespace MultiDRX.Devices485.Devices
{
    public enum ExtendedMemoryActionEnum
    {
        InizioLettura = 0,
        FineLettura = 1,
        InizioScrittura = 2,
        FineScrittura = 3,
        InizioScritturaParziale = 4,
        FineScritturaParziale = 5,
        Open = InizioLettura,
        Close = FineLettura
    }
}
