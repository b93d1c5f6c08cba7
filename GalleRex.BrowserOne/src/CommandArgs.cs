using System.Collections.Generic;

namespace GalleRex.BrowserOne
{
    /// <summary>
    /// A container for command arguments.
    /// </summary>
    public class CommandArgs
    {
        /// <summary>
        /// Get a dictionary containing all of the named command arguments.
        /// </summary>
        public Dictionary<string, string> ArgPairs
        {
            // The same instance is always returned. Parse fills it with lower-cased keys.
            get { return mArgPairs; }
        }
        private Dictionary<string, string> mArgPairs = new Dictionary<string, string>();

        /// <summary>
        /// Get a list containing command parameters.
        /// </summary>
        public List<string> Params
        {
            // Holds, in order, the tokens that are not options.
            get { return mParams; }
        }
        private List<string> mParams = new List<string>();
        
    }
}
