/*
 * Collects alert readings for one indexed unit in five separate lists, one per alert kind:
 * prealarm PIR, prealarm MW and the over-threshold-2 channels IR1, IR2 and MW. Each Set method
 * stamps a reading with the current time and appends it. The matching Get and Count members then
 * read those readings back by position. Status, maximum and test result values are plain
 * properties kept apart from the lists. Only setting TestResult to FAILED has a side effect, which
 * refreshes the failure timestamp.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// Container for Tres alert statistics
    /// </summary>
    public class TresAlert
    {
        /// <summary>
        /// Backing field for TestResult, so that the setter can record the failure time next to the
        /// value.
        /// </summary>
        private TresTestResult _testResult;

        /// <summary>
        /// Each list starts empty and only grows; nothing in this class removes or reorders
        /// entries, so position 0 always holds the oldest reading.
        /// </summary>
        private List<TresAlertValue> _prealarmPIR = new List<TresAlertValue>();
        private List<TresAlertValue> _prealarmMw = new List<TresAlertValue>();
        private List<TresAlertValue> _overTh2Ir1 = new List<TresAlertValue>();
        private List<TresAlertValue> _overTh2Ir2 = new List<TresAlertValue>();
        private List<TresAlertValue> _overTh2Mw = new List<TresAlertValue>();

        /// <summary>
        /// Constructor
        /// </summary>
        public TresAlert(int index)
        {
            this.Index = index;
        }

        /// <summary>
        /// These status properties and the Max values below are set only by callers; none of the
        /// Set or Get methods reads or updates them.
        /// </summary>
        public TresAlertStatus StatusPrealarmPIR {get;set;}

        public TresAlertStatus StatusPrealarmMW { get; set; }

        public TresAlertStatus StatusPIR1Threshold2 { get; set; }

        public TresAlertStatus StatusPIR2Threshold2 { get; set; }

        public TresAlertStatus StatusMWThreshold2 { get; set; }

        public TresTestResult TestResult
        { 
            get
            {
                return _testResult;
            }
            set
            {
                // Assigning FAILED again moves the timestamp to the new time; any other result
                // leaves the last failure time unchanged.
                _testResult = value;

                // Set failed date if necessary
                if (value == TresTestResult.FAILED)
                    TestFailedTimeStamp = DateTime.Now;
            }
        }

        /// <summary>
        /// Tres tests could fail without a corresponding alert,
        /// this is the date of the last failed test
        /// </summary>
        public DateTime TestFailedTimeStamp
        { set; get; }

        public int Index { get; set; }

        public int MaxIr1 { get; set; }

        public int MaxIr2 { get; set; }

        public int MaxMw { get; set; }

        /// <summary>
        /// Each call adds a new entry even when the value repeats, so the counts reflect calls
        /// rather than distinct values.
        /// </summary>
        public void SetPrealarmPIR(int value)
        {
            TresAlertValue data = new TresAlertValue(DateTime.Now, value, TresAlertType.PrealarmPIR);
            _prealarmPIR.Add(data);
        }

        public void SetPrealarmMW(int value)
        {
            TresAlertValue data = new TresAlertValue(DateTime.Now, value, TresAlertType.PrealarmMW);
            _prealarmMw.Add(data);
        }

        public void SetOverTh2IR1(int value)
        {
            TresAlertValue data = new TresAlertValue(DateTime.Now, value, TresAlertType.OverTh2Ir1);
            _overTh2Ir1.Add(data);
        }

        public void SetOverTh2IR2(int value)
        {
            TresAlertValue data = new TresAlertValue(DateTime.Now, value, TresAlertType.OverTh2Ir2);
            _overTh2Ir2.Add(data);
        }

        public void SetOverTh2MW(int value)
        {
            TresAlertValue data = new TresAlertValue(DateTime.Now, value, TresAlertType.OverTh2Mw);
            _overTh2Mw.Add(data);
        }


        public TresAlertValue GetPrealarmPIR(int index)
        {
            // Out-of-range requests return null instead of throwing. With three stored readings,
            // index 2 gives the newest and index 3 gives null. A negative index passes both checks
            // and reaches the list indexer, which throws ArgumentOutOfRangeException.
            if (_prealarmPIR.Count == 0)
                return null;

            if (index >= _prealarmPIR.Count)
                return null;

            return _prealarmPIR[index];
        }

        public TresAlertValue GetPrealarmMW(int index)
        {
            if (_prealarmMw.Count == 0)
                return null;

            if (index >= _prealarmMw.Count)
                return null;

            return _prealarmMw[index];
        }

        public TresAlertValue GetOverTh2IR1(int index)
        {
            if (_overTh2Ir1.Count == 0)
                return null;

            if (index >= _overTh2Ir1.Count)
                return null;

            return _overTh2Ir1[index];
        }

        public TresAlertValue GetOverTh2IR2(int index)
        {
            if (_overTh2Ir2.Count == 0)
                return null;

            if (index >= _overTh2Ir2.Count)
                return null;

            return _overTh2Ir2[index];
        }

        public TresAlertValue GetOverTh2MW(int index)
        {
            if (_overTh2Mw.Count == 0)
                return null;

            if (index >= _overTh2Mw.Count)
                return null;

            return _overTh2Mw[index];
        }


        /// <summary>
        /// These counts bound the index for the matching Get methods, whose valid positions run
        /// from 0 to count minus one.
        /// </summary>
        public int OverTh2Ir1Count
        {
            get { return _overTh2Ir1.Count; }
        }

        public int OverTh2Ir2Count
        {
            get { return _overTh2Ir2.Count; }
        }

        public int OverTh2MwCount
        {
            get { return _overTh2Mw.Count; }
        }



        public int PrealarmPIRCount
        {
            get { return _prealarmPIR.Count; }
        }

        public int PrealarmMwCount
        {
            get { return _prealarmMw.Count; }
        }



    }
}
