/*
 * Holds a device event made of a number, a parameter, a timestamp and optional extra bytes.
 * Equality compares all four. An event counts as empty when it equals the lazily created Empty
 * instance, whose number and parameter are zero, whose timestamp is DateTime.MinValue and whose
 * extra data is null.
 */
using System;
using GalleRex.Utilities;

namespace MultiDRX
{
    public class RemoteEvent
    {
        private static RemoteEvent _empty;
        private int _number;
        private int _parameter;
        private DateTime _datetime = DateTime.MinValue;
        private byte[] _extraData;
        private RemoteEvent() { }
        public RemoteEvent(int number, int parameter, DateTime datetime)
            : this(number, parameter, datetime, null)
        { }
        /// <summary>
        /// The extra object is passed through CommunicationSession.CloneVariantArray; if the result
        /// is not a byte array, the event has null extra data.
        /// </summary>
        internal RemoteEvent(int number, int parameter, DateTime datetime, object extra)
            : this(number,parameter, datetime, CommunicationSession.CloneVariantArray(extra) as byte[])
        { }
        public RemoteEvent(int number, int parameter, DateTime datetime, byte[] extra)
        {
            _number = number;
            _parameter = parameter;
            _datetime = datetime;
            _extraData = extra;
        }
        public DateTime DateTime
        {
            get
            {
                return _datetime;
            }
        }
        public int Number
        {
            get
            {
                return _number;
            }
        }
        public int Parameter
        {
            get
            {
                return _parameter;
            }
        }
        public byte[] ExtraData
        {
            get
            {
                return _extraData;
            }
        }
        /// <summary>
        /// Compares by value, so an event built with 0, 0, DateTime.MinValue and null extra data is
        /// also empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return Equals(Empty);
            }
        }
        public static RemoteEvent Empty
        {
            get
            {
                // Created on first access and then reused, so later reads return the same
                // instance.
                if (_empty == null)
                {
                    _empty = new RemoteEvent();
                }
                return _empty;

            }
        }
        /// <summary>
        /// Objects that are not RemoteEvent, null included, fall back to object equality, which
        /// gives false for null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!typeof(RemoteEvent).IsInstanceOfType(obj))
            {
                return base.Equals(obj);
            }
            RemoteEvent devt = (RemoteEvent)obj;
            if (!devt._number.Equals(_number))
            {
                return false;
            }
            if (!devt._parameter.Equals(_parameter))
            {
                return false;
            }
            if (!devt._datetime.Equals(_datetime))
            {
                return false;
            }
            // Exactly one side null means unequal; when both are null or both are set,
            // ArrayUtilities.CompareByteArrays decides.
            if (devt._extraData == null && _extraData != null)
            {
                return false;
            }
            else if (devt._extraData != null && _extraData == null)
            {
                return false;
            }
            else if (!ArrayUtilities.CompareByteArrays(devt._extraData, _extraData))
            {
                return false;
            }
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
