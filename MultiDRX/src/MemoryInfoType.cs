using System;

namespace MultiDRX
{
    /// <summary>
    /// Enumeration describing memory types.
    /// </summary>
    public enum MemoryInfoType
    {

        /// <summary>
        /// Memory with 16 bits addresses.
        /// </summary>
        Memory16Bit,

        /// <summary>
        /// Memory with 32 bits addresses.
        /// </summary>
        Memory32Bit
    }
}
