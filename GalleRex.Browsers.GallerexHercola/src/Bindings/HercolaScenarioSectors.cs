/*
 * Maps one scenario's sector selection, stored as a flat row of flags in the shared setup data,
 * onto four per-area bool arrays. The scenario name and the flags are read and written directly in
 * that data at this item's Index. Each area is a block of SectorPerAreaValue positions in the row.
 */
using System;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    internal class HercolaScenarioSectors : HercolaBindingItem
    {
        public HercolaScenarioSectors(HercolaSetupV8 data, int index)
            : base(data, index)
        {
        }

        /// <summary>
        /// The Value of the entry at Index is read or replaced directly.
        /// </summary>
        public string ScenarioName
        {
            get
            {
                return SetupData.ScenarioName[this.Index].Value;
            }
            set
            {
                SetupData.ScenarioName[this.Index].Value = value;
            }
        }

        /// <summary>
        /// Area1 to Area4 map to areas 0 to 3. Each get builds a new array, so changing its
        /// elements writes nothing back; the setter must be used.
        /// </summary>
        public bool[] Area1 
        {
            get { return this.GetAreaAsBool(0); }
            set { this.SetAreaFromBool(0, value); }
        }

        public bool[] Area2
        {
            get { return this.GetAreaAsBool(1); }
            set { this.SetAreaFromBool(1, value); }
        }

        public bool[] Area3
        {
            get { return this.GetAreaAsBool(2); }
            set { this.SetAreaFromBool(2, value); }
        }

        public bool[] Area4
        {
            get { return this.GetAreaAsBool(3); }
            set { this.SetAreaFromBool(3, value); }
        }

        private bool[] GetAreaAsBool(int area)
        {
            bool[] rt = new bool[this.SetupData.SectorPerAreaValue];

            // Only 8 and 16 sector per arera is possible.
            if (SetupData.SectorPerAreaValue == 8 && area > 1)
            {
                return rt;
            }
            if (SetupData.SectorPerAreaValue == 16 && area > 0)
            {
                return rt;
            }

            for (int x = 0; x < SetupData.SectorPerAreaValue; x++)
            {
                // The area's block starts at area times the sector count, e.g. 8 per area, area 1,
                // x 3 gives position 11.
                byte relAbs7 = (byte)(area * SetupData.SectorPerAreaValue + x);
                bool val = SetupData.SelectionSectorButtons[this.Index][relAbs7];
                rt[x] = val;
            }

            return rt;
        }

        private void SetAreaFromBool(int area, bool[] val)
        {
            //// Input has to be validated
            bool[] neu = new bool[this.SetupData.SectorPerAreaValue];

            // If the length differs or the area is outside the readable range, neu stays all
            // false, so the write clears that block; val must not be null.
            if (val.Length == this.SetupData.SectorPerAreaValue)
            {
                if (SetupData.SectorPerAreaValue != 8 || area <= 1)
                {
                    if (SetupData.SectorPerAreaValue != 16 || area <= 0)
                    {
                        neu = val;
                    }
                }
            }

            // The old flags are read before the loop overwrites them.
            bool[] alt = this.GetAreaAsBool(area);

            for (int x = 0; x < SetupData.SectorPerAreaValue; x++)
            {
                byte relAbs7 = (byte)(area * SetupData.SectorPerAreaValue + x);

                this.SetupData.SelectionSectorButtons[this.Index][relAbs7] = neu[x];

                //// Remove sector selection for this scenario
                if (!neu[x] && alt[x])
                {
                    this.SetupData.SelectionSectorButtons[this.Index][relAbs7] = false;
                }
            }
        }
    }
}
