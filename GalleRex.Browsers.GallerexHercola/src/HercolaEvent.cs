/*
 * Decodes a 16-byte Hercola history event on top of the shared history parsing. After the base
 * class parses the record, ParseData reads 16 activation flags from the two bytes at offset 10 of
 * the event. It takes the scenario type from the top bits of byte 12. The scenario decides how
 * many flags form one group. HercolaEventGroups keeps the flags with that group size and renders
 * them as bracketed groups.
 */
using System;

using GalleRex.History;

namespace GalleRex.Browsers.GallerexHercola {
    public class HercolaEvent : HistoryEvent {
        public const uint HERCOLA_EVENT_SIZE = 16;

        public HercolaEvent (byte [] array, int index, HistoryEventDecoder decoder): base (array, index, decoder) {}

        protected override void ParseData (byte[] array, int index) {
            base.ParseData (array, index);

            uint activationPoints = CalculateEventOffset (index) + 10;

            bool[] data = new bool[HERCOLA_EVENT_SIZE];
            for (int i = 0; i < HERCOLA_EVENT_SIZE; i++) {
                // Flag i comes from byte i/8 with mask 0x80 >> (i%8), most significant bit first;
                // for example a byte 10 of 0xA0 sets data[0] and data[2], and data[8] is the top
                // bit of byte 11.
                data[i] = ((0x80 >> (i % 8)) & array[activationPoints + (i / 8)]) > 0;
            }

            uint scenarioType = CalculateEventOffset (index) + 12;
            // Shifting right by 6 keeps only the two highest bits, so the cast sees a value from 0
            // to 3.
            ScenarioType type = (ScenarioType)(array[scenarioType] >> 6);
            Groups = new HercolaEventGroups (data, GetSectorPerArea (type));
        }

        public override uint EventSize { get { return HERCOLA_EVENT_SIZE; } }

        /// <summary>
        /// Any scenario value not matched here falls back to groups of 4, the same as Area4Sector4.
        /// </summary>
        static uint GetSectorPerArea (ScenarioType type) {
            switch (type) {
                case ScenarioType.Area4Sector4:
                    return 4;
                case ScenarioType.Area2Sector8:
                    return 8;
                case ScenarioType.Area1Sector16:
                    return HERCOLA_EVENT_SIZE;
                default:
                    return 4;
            }
        }
    }

    public class HercolaEventGroups : EventGroups {
        private bool[] _data;

        public HercolaEventGroups (bool[] data) : this (data, 4) { }

        private uint _sections = 4;
        public HercolaEventGroups (bool[] data, uint sections) : base (data, sections) {
            _data = data;
            _sections = sections;
        }

        /// <summary>
        /// Prints _data.Length / _sections whole groups, with flag positions counted from 1 in each
        /// group; for 16 flags in groups of 4 with data[0] and data[5] set, this gives "[1---]
        /// [-2--] [----] [----]".
        /// </summary>
        public override String ToString () {
            if (_data == null) {
                return String.Empty;
            }
            var builder = new System.Text.StringBuilder ();
            for (int j = 0, limit = (int)(_data.Length / _sections); j < limit; j++) {
                int index = j * (int)_sections;
                builder.Append ("[");
                for (int i = 0; i < _sections; i++) {
                    builder.Append (_data[index + i] ? HexValue (i + 1) : "-");
                }
                builder.Append ("]");
                if (j < limit - 1) {
                    builder.Append (" ");
                }
            }
            return builder.ToString ();
        }

        /// <summary>
        /// Positions 1 to 9 print as digits and 10 to 16 as A to G, so a single 16-flag group fits
        /// one character per flag.
        /// </summary>
        private static String HexValue (int val) {
            switch (val) {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    return val.ToString ();
                case 10:
                    return "A";
                case 11:
                    return "B";
                case 12:
                    return "C";
                case 13:
                    return "D";
                case 14:
                    return "E";
                case 15:
                    return "F";
                case 16:
                    return "G";
                default:
                    return val.ToString ();
            }
        }
    }
}
