using System;
using System.Text;
using GalleRex.Localization;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
    /// <summary>
    /// Exception raised when device data fails validation; its message is localized from a key and parameters.
    /// </summary>
    [Serializable()]
    public class DataValidationException : Exception, IStringManaged
    {
        /** 
         * The parameters to be passed to the message builder but also 
         * "strict" part of the error description. 
         */
        private Object[] _params;
        /** The error key to build message and/or type of error. */
        private String _key = String.Empty;
        
        // -------------------------------------------------------------

        /**
         * Creates a new message exception for setup file using variable 
         * set of parameters loaded inside an array of object "params".
         */ 
        public DataValidationException(string key, params Object[] args)
            : base(key)
        {   
            // The raw key also goes to the base constructor, so the base message holds the key
            // while the Message override returns localized text.
            _key = key;
            _params = args;
        }

        // -------------------------------------------------------------

        /// <summary>
        /// Gets or sets the original key that was used in getting the current message
        /// </summary>
        public String Key
        {
            get { return _key; }
            set { _key = value; }
        }
        /// <summary>
        /// Gets the parameters that are used in getting the current message
        /// </summary>
        public Object[] Parameters
        {
            get { return _params; }
        }
        /// <summary>
        /// Gets the text of this exception message.
        /// </summary>
        public override String Message
        {
            // The message is rebuilt from the current key and parameters on every read, so setting
            // Key changes the text returned.
            get { return StringManager.GetString(_key, _params); }
        }

        // -----------------------------------------------------------------

        /**
         * Returns the instance of the BSLocalization singleton to be used for string
         * localization and retrival.
         */
        public virtual GalleRex.Localization.StringManager StringManager
        {
            // This is virtual so a subclass can supply another string manager. It is looked up on
            // every access and not cached.
            get { return BSLocalization.getInstance().StringManager; }
        }
    }
}
