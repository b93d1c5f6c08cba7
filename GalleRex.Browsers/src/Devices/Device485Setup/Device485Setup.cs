using System;
using GalleRex.Browsers.Devices.ByteArraySections;
using System.Xml.Schema;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    /// <summary>
    /// Simple class to manage the input on River8 Fast
    /// </summary>
    public class River8FastSetup : RiverFastSetup
    {
        /// <summary>
        /// the number of inputs
        /// </summary>
        public const uint INPUTS_COUNT = 8;

        /// <summary>
        /// Create an instance of River8FastSetup
        /// </summary>
        /// <param name="data">can be null or a data array to init</param>
        public River8FastSetup(byte[] data) :
            base(data)
        {
        }

        /// <summary>
        /// return 8 the inputs count
        /// </summary>
        /// <returns>the inputs count</returns>
        protected override uint GetInputsCount()
        {
            return 8;
        }
    }

    /// <summary>
    /// Simple class to manage the input on River4 Fast
    /// </summary>
    public class River4FastSetup : RiverFastSetup
    {
        /// <summary>
        /// the number of inputs
        /// </summary>
        public const int INPUTS_COUNT = 4;

        /// <summary>
        /// Create an instance of River4FastSetup
        /// </summary>
        /// <param name="data">can be null or a data array to init</param>
        public River4FastSetup(byte[] data) :
            base(data)
        {
        }

        /// <summary>
        /// return 4 the inputs count
        /// </summary>
        /// <returns>the inputs count</returns>
        protected override uint GetInputsCount()
        {
            return 4;
        }
    }

    /// <summary>
    /// Simple class to manage the input on River2 Fast
    /// </summary>
    public class River2FastSetup : RiverFastSetup
    {
        /// <summary>
        /// the number of inputs
        /// </summary>
        public const int INPUTS_COUNT = 2;

        /// <summary>
        /// Create an instance of River2FastSetup
        /// </summary>
        /// <param name="data">can be null or a data array to init</param>
        public River2FastSetup(byte[] data) :
            base(data)
        {
        }

        /// <summary>
        /// Indexer to get the RiverFastInput at the specified index
        /// </summary>
        public override RiverFastInput this[int index]
        {
            get
            {
                // Only inputs 0 and 1 are exposed here; index 2 and above throws
                // IndexOutOfRangeException, while negative indices go on to the base indexer.
                if (index < 2)
                    return base[index];
                throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// return 4 the inputs count
        /// </summary>
        /// <returns>the inputs count</returns>
        protected override uint GetInputsCount()
        {
            return 4;
        }
    }

    /// <summary>
    /// One detector input built over two byte elements. The setters keep the pair either both zero
    /// or both non-zero: clearing one clears the other, and setting one while the other is zero
    /// copies the value across.
    /// </summary>
    public class RiverFastInput
    {
        ByteElement _sensibility;
        ByteElement _integration;

        public event EventHandler SensibilityChanged;
        public event EventHandler IntegrationChanged;

        /// <summary>
        /// Create a new instance of Input with the specified Elements
        /// </summary>
        /// <param name="sensibility">the element of the sensibility</param>
        /// <param name="integration">the element of the integration</param>
        public RiverFastInput(ByteElement sensibility, ByteElement integration)
        {
            _sensibility = sensibility;
            _integration = integration;

            // Both elements must be non-null because subscribing dereferences them here; their
            // modification events are passed on as SensibilityChanged and IntegrationChanged.
            _sensibility.OnSectionModified += new SectionModifiedEventHandler(_sensibility_OnSectionModified);
            _integration.OnSectionModified += new SectionModifiedEventHandler(_integration_OnSectionModified);
        }

        private void _integration_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            if (IntegrationChanged != null)
                IntegrationChanged(this, new EventArgs());
        }

        private void _sensibility_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            if (SensibilityChanged != null)
                SensibilityChanged(this, new EventArgs());
        }

        /// <summary>
        /// Get or set the value for the Sensibility
        /// </summary>
        public byte Sensibility
        {
            get
            {
                return _sensibility.Value;
            }
            set
            {
                if (_sensibility == null || _integration == null) return;

                // Example: with Integration 0, setting Sensibility to 5 makes both 5; with
                // Integration 3, setting 7 leaves Integration at 3; setting 0 makes both 0.
                if (value == 0)
                {
                    // This element is written before Integration is touched, so the nested
                    // Integration setter already sees the new value and the cascade stops after
                    // one step.
                    _sensibility.Value = 0;
                    if (Integration != 0)
                    {
                        Integration = 0;
                    }
                }
                else
                {
                    _sensibility.Value = value;
                    if (Integration == 0)
                    {
                        Integration = value;
                    }
                }
            }
        }

        /// <summary>
        /// Get or set the value for the Integration
        /// </summary>
        public byte Integration
        {
            get
            {
                return _integration.Value;
            }
            set
            {
                if (_sensibility == null || _integration == null) return;

                // Mirror of the Sensibility setter: zero clears Sensibility, and a non-zero value
                // is copied to Sensibility only while Sensibility is zero.
                if (value == 0)
                {
                    _integration.Value = 0;
                    if (Sensibility != 0)
                    {
                        Sensibility = 0;
                    }
                }
                else
                {
                    _integration.Value = value;
                    if (Sensibility == 0)
                    {
                        Sensibility = value;
                    }
                }
            }
        }
    }
}
