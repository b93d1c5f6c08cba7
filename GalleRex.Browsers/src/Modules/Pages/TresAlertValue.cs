/*
 * Holds one timestamped alert reading of a given type, comparable with others by time.
 */
using System;

namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// Container for a single Tres alert
    /// </summary>
    public class TresAlertValue : IComparable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TresAlertValue(DateTime timestamp, int value, TresAlertType type)
        {
            Timestamp = timestamp;
            Value = value;
            Type = type;
        }

        /// <summary>
        /// Orders instances only by Timestamp and ignores Value and Type, so sorting a mixed list
        /// puts the earliest reading first; a non-null argument of another type raises
        /// ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            // null is considered lesser than whatever object
            if (obj == null)
                return 1;

            TresAlertValue info = obj as TresAlertValue;
            if (info != null)
                return Timestamp.CompareTo(info.Timestamp);
            else
                throw new ArgumentException("Object is not a TresAlertValue");
        }

        public DateTime Timestamp { get; set; }

        public int Value { get; set; }

        public TresAlertType Type { get; set; }
    }
}
