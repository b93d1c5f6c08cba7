/*
 * Pairs a product name with a byte array, both stored and returned as given.
 */
namespace GalleRex.Browsers.Config
{
    public class Device485DefaultSetup
    {
        /// <summary>
        /// Starts empty rather than null, so ProductName reads as empty until set.
        /// </summary>
        private string _name = string.Empty;

        public Device485DefaultSetup()
        {
        }

        public string ProductName
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public byte[] DefaultSetup
        {
            get
            {
                return this._setup;
            }
            set
            {
                this._setup = value;
            }
        }

        /// <summary>
        /// Null until DefaultSetup is assigned; callers share the stored array reference.
        /// </summary>
        private byte[] _setup;
    }
}
