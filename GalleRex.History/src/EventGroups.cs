using System;
using System.Text;

namespace GalleRex.History
{
    /// <summary>
    /// The groups (areas, sectors...) that an event concerns: one flag per element, sections
    /// elements to a group. The text lists the one-based numbers of the set flags, each group's in
    /// brackets: 8 flags in sections of 4 with flags 0 and 5 set give "[1] [6]".
    /// </summary>
    public class EventGroups
    {
        private bool[] _data;
        private uint _sections;

        public EventGroups(bool[] data, uint sections)
        {
            _data = data;
            _sections = sections;
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            for (int start = 0; start < _data.Length; start += (int)_sections)
            {
                StringBuilder group = new StringBuilder();
                for (int i = start; i < start + _sections && i < _data.Length; i++)
                {
                    if (_data[i]) { group.Append(group.Length > 0 ? "," : "").Append(i + 1); }
                }
                if (group.Length > 0)
                {
                    builder.Append(builder.Length > 0 ? " [" : "[").Append(group).Append("]");
                }
            }
            return builder.ToString();
        }
    }
}
