/*
 * Carries the outcome of a communication operation as a CommunicationErrors code. Success is
 * decided by CommunicationSession.ResultIsSuccessful, and equality depends on that code alone.
 */
using System;
using GalleRex.Utilities;

namespace MultiDRX
{
    public class CommunicationEventArgs : EventArgs
    {
        /// <summary>
        /// Shared instance holding CommunicationErrors.Fail, returned by Generic.
        /// </summary>
        private static CommunicationEventArgs _generic = new CommunicationEventArgs(CommunicationErrors.Fail);
        private CommunicationErrors _result;
        internal CommunicationEventArgs(CommunicationErrors result)
        {
            ErrorCode = result;
        }
        public bool IsSuccessful
        {
            get
            {
                return CommunicationSession.ResultIsSuccessful(_result);
            }
        }
        /// <summary>
        /// The setter is protected, so only derived types can change the code after construction.
        /// </summary>
        public CommunicationErrors ErrorCode
        {
            get
            {
                return _result;
            }
            protected set
            {
                _result = value;
            }
        }
        public static CommunicationEventArgs Generic
		{ 
			 get
			 {
				 return _generic;
			 }
		}
        /// <summary>
        /// Any CommunicationEventArgs, subclasses included, equals this one when the error codes
        /// match; other objects and null fall back to object equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && typeof(CommunicationEventArgs).IsInstanceOfType(obj))
            {
                return ((CommunicationEventArgs)obj).ErrorCode == this.ErrorCode;
            }
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
