/*
 * An exception that carries a communication error code and builds its Message from localized
 * strings keyed by that code. The int constructor casts without checking, so any number can be
 * stored, including ones with no named enum member.
 */
using System;
using MultiDRX;

namespace MultiDRX
{
    [Serializable]
    public class CommunicationException : Exception
    {
        private CommunicationErrors _error ;
        
        internal CommunicationException(int error)
        {
            _error = (CommunicationErrors)error;
        }

        internal CommunicationException(CommunicationErrors error)
        {
            _error = error;
        }

        public CommunicationErrors ErrorCode
        {
            get
            {
                return _error;
            }
        }

        public override string Message
        {
            get
            {
                return GetErrorString(this.ErrorCode);
            }
        }

        public static string GetErrorString(CommunicationErrors error)
        {
            string lookFor = "MDXRC_ERROR_"+((int)error).ToString();

            string ret = MultiDRXLocalization.getInstance().StringManager.GetString(lookFor);
            // A lookup that returns the key itself is treated as missing, and the generic unknown
            // text is used instead. For example, error 7 looks up "MDXRC_ERROR_7"; if that key
            // maps to some text T, the result is "T (7)".
            if (!ret.Equals(lookFor))
                return ret + " (" + (int)error + ")";

            return MultiDRXLocalization.getInstance().StringManager.GetString("MDXRC_ERROR_UNKNOWN") + " (" + (int)error + ")";
        }
    }
};
