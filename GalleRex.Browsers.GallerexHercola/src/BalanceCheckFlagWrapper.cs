/*
 * Exposes a single bitmap section through an indexer keyed by BalanceCheckFlag, where each flag's
 * numeric value is its bit position, so callers name bits instead of passing numbers.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class BalanceCheckFlagWrapper : BitmapSection
    {
        public BalanceCheckFlagWrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }

        public bool this[BalanceCheckFlag flag]
        {
            get
            {
                // The byte cast sends the call to the inherited byte indexer; without it the call
                // would recurse into this one.
                return this[(byte)flag];
            }
            set
            {
                this[(byte)flag] = value;
            }
        }
    }
}
