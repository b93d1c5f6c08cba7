using System;

namespace MultiDRX.Settings
{
    /// <summary>
    /// Thrown when serialized settings hold another number of fields than their type reads.
    /// </summary>
    public class WrongParametersCountException : Exception
    {
        public WrongParametersCountException(int found, int expected)
            : base(string.Format("{0} parameters found, {1} expected", found, expected))
        {
        }
    }
}
