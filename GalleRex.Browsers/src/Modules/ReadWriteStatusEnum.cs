/*
 * Numbers seven states 0 to 6; Reading and Writing are aliases equal to Read and Write.
 */
namespace GalleRex.Browsers.Modules
{
    public enum ReadWriteStatusEnum
    {
        Idle = 0,
        Read = 1,
        Write = 2,
        Read485 = 3,
        Write485 = 4,
        Opening = 5,
        Closing = 6,
        Reading = Read,
        Writing = Write,
    }
}
