/*
 * Holds one input's low threshold, high threshold and hysteresis as typed elements inside a
 * byte-array section of SIZE bytes, and keeps the three values consistent. A threshold is disabled
 * by storing an extreme of short: the minimum for the low, the maximum for the high. Every setter
 * silently ignores a value out of range, and while both thresholds are enabled the high must stay
 * at least 2 × hysteresis + 10 above the low. Switching a threshold on through its Enabled
 * property picks the subclass default or the nearest value that keeps that spacing, then
 * UpdateHisteresys turns the hysteresis on or off to match. Each element's modification is relayed
 * as the matching public event.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using System;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    public abstract class RiverTHInputBase : ByteArraySection
    {
        /// <summary>
        /// Length in bytes of one input's section, passed to the base constructor; RiverTHSetupBase
        /// also uses it to compute the expected size of the whole setup.
        /// </summary>
        public const uint SIZE = 5;

        public const short LOW_THRESHOLD_DISABLED = short.MinValue;
        public const short HIGH_THRESHOLD_DISABLED = short.MaxValue;

        /// <summary>
        /// Zero is the only hysteresis value accepted outside the 1..50 range, and it is stored
        /// while both thresholds are disabled.
        /// </summary>
        public const byte HISTERESYS_DISABLED = 0;
        public const byte HISTERESYS_MIN = 1;
        public const byte HISTERESYS_DEF = 10;
        public const byte HISTERESYS_MAX = 50;

        Int16Element _lowThreshold;
        Int16Element _highThreshold;
        ByteElement _histeresys;

        public event EventHandler LowThresholdChanged;
        public event EventHandler HighThresholdChanged;
        public event EventHandler HisteresysChanged;

        public RiverTHInputBase(ISectionContainer array) : base(array, SIZE)
        {
            _lowThreshold = new Int16Element(this);
            _highThreshold = new Int16Element(this);
            _histeresys = new ByteElement(this);

            _lowThreshold.OnSectionModified += new SectionModifiedEventHandler(_lowThreshold_OnSectionModified);
            _highThreshold.OnSectionModified += new SectionModifiedEventHandler(_highThreshold_OnSectionModified);
            _histeresys.OnSectionModified += new SectionModifiedEventHandler(_histeresys_OnSectionModified);
        }

        /// <summary>
        /// Range and defaults supplied by each subclass; both threshold setters check against
        /// LowThresholdMin and HighThresholdMax.
        /// </summary>
        public abstract short LowThresholdMin { get; }
        public abstract short LowThresholdDefault { get; }
        public abstract short HighThresholdMax { get; }
        public abstract short HighThresholdDefault { get; }

        public bool LowThresholdEnabled
        {
            get
            {
                return LowThreshold != LOW_THRESHOLD_DISABLED;
            }
            set
            {
                // Setting the current state is a no-op, so an enabled threshold keeps its value
                // and UpdateHisteresys is not called.
                if (value == LowThresholdEnabled)
                {
                    return;
                }

                if (value)
                {
                    // The default low is used unless the high is enabled and the default would sit
                    // within 2 × hysteresis + 10 below it. Example: high 60 and hysteresis 10 give
                    // a limit of 30, so a default of 50 is replaced by 30.
                    if (HighThresholdEnabled && LowThresholdDefault > HighThreshold - (2 * Histeresys) - 10)
                    {
                        short lowThr = (short)(HighThreshold - (2 * Histeresys) - 10);

                        // If the computed low falls under the minimum, the high is raised first,
                        // while the low is still disabled, so the high setter's spacing check
                        // passes; only then is the low set to its minimum.
                        if (lowThr < LowThresholdMin)
                        {
                            // Caso peraltro non previsto nell'implementazione attuale
                            HighThreshold = (short)(LowThresholdMin + (2 * Histeresys) + 10);
                            LowThreshold = LowThresholdMin;
                        }
                        else
                        {
                            LowThreshold = lowThr;
                        }
                    }
                    else
                    {
                        LowThreshold = LowThresholdDefault;
                    }
                }
                else
                {
                    LowThreshold = LOW_THRESHOLD_DISABLED;
                }

                // Runs after the threshold change so the hysteresis follows the new enabled state.
                UpdateHisteresys();
            }
        }

        public bool HighThresholdEnabled
        {
            get
            {
                return HighThreshold != HIGH_THRESHOLD_DISABLED;
            }
            set
            {
                if (value == HighThresholdEnabled)
                {
                    return;
                }

                if (value)
                {
                    // Mirror of the low case. With temperature limits, low 690 and hysteresis 10
                    // give 710, above the 700 maximum, so the low is first moved to 700 − 30 = 670
                    // and then the high is set to 700. The high is still disabled during the first
                    // step, which lets the low setter accept 670.
                    if (LowThresholdEnabled && (HighThresholdDefault < (LowThreshold + (2 * Histeresys) + 10)))
                    {
                        short highThr = (short)(LowThreshold + (2 * Histeresys) + 10);

                        if (highThr > HighThresholdMax)
                        {
                            // Per Temperature previsto
                            LowThreshold = (short)(HighThresholdMax - 2 * Histeresys - 10);
                            HighThreshold = HighThresholdMax;
                        }
                        else
                        {
                            HighThreshold = highThr;
                        }
                    }
                    else
                    {
                        HighThreshold = HighThresholdDefault;
                    }
                }
                else
                {
                    HighThreshold = HIGH_THRESHOLD_DISABLED;
                }

                UpdateHisteresys();
            }
        }
        public short LowThreshold
        {
            get
            {
                return _lowThreshold.Value;
            }
            set
            {
                // Any non-disabled value must lie within LowThresholdMin..HighThresholdMax and, if
                // the high is enabled, no higher than high − 2 × hysteresis − 10; a rejected value
                // leaves the stored one unchanged and raises no event.
                if (value != LOW_THRESHOLD_DISABLED && ((value > HighThresholdMax || value < LowThresholdMin) 
                    || (HighThresholdEnabled && value > HighThreshold - 2 * Histeresys - 10)))
                {
                    return;
                }

                _lowThreshold.Value = value;
            }
        }
        public short HighThreshold
        {
            get
            {
                return _highThreshold.Value;
            }
            set
            {
                // Same range as the low; if the low is enabled the value must be at least low + 2
                // × hysteresis + 10.
                if (value != HIGH_THRESHOLD_DISABLED && ((value > HighThresholdMax || value < LowThresholdMin) 
                    || (LowThresholdEnabled && value < LowThreshold + 2 * Histeresys + 10)))
                {
                    return;
                }

                _highThreshold.Value = value;
            }
        }
        public byte Histeresys
        {
            get
            {
                return _histeresys.Value;
            }
            set
            {
                // A new hysteresis is refused if the current thresholds are too close for it.
                // Example: low 100 and high 150 span 50, so 20 (needing 50) is accepted and 21
                // (needing 52) is not.
                if (value != HISTERESYS_DISABLED && ((value < HISTERESYS_MIN || value > HISTERESYS_MAX) 
                    || (HighThresholdEnabled && LowThresholdEnabled && (HighThreshold - LowThreshold) < (2 * value + 10))))
                {
                    return;
                }

                _histeresys.Value = value;
            }
        }
        public bool HisteresysEnabled
        {
            get
            {
                // True whenever at least one threshold is enabled.
                return LowThresholdEnabled || HighThresholdEnabled;
            }
        }

        /// <summary>
        /// Gives the hysteresis its default when a threshold is on and it is still zero, and clears
        /// it when both are off. The default goes through the checked setter, so it is dropped if
        /// the thresholds are closer than 30.
        /// </summary>
        public void UpdateHisteresys()
        {
            if (LowThresholdEnabled || HighThresholdEnabled)
            {
                if (Histeresys == HISTERESYS_DISABLED)
                {
                    Histeresys = HISTERESYS_DEF;
                }
            }
            else
            {
                Histeresys = HISTERESYS_DISABLED;
            }
        }

        /// <summary>
        /// The three handlers relay element changes with this input as sender and no arguments; the
        /// section, offset and length are not passed on.
        /// </summary>
        private void _histeresys_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            if (HisteresysChanged != null)
            {
                HisteresysChanged(this, EventArgs.Empty);
            }
        }

        private void _highThreshold_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            if (HighThresholdChanged != null)
            {
                HighThresholdChanged(this, EventArgs.Empty);
            }
        }

        private void _lowThreshold_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            if (LowThresholdChanged != null)
            {
                LowThresholdChanged(this, EventArgs.Empty);
            }
        }
    }
}
