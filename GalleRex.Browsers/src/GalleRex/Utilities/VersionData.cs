using System;

namespace GalleRex.Utilities
{
    /// <summary>
    /// A version of four numbers, Major.Minor.Build.Revision, compared in that order.
    /// </summary>
    public class VersionData : IComparable<VersionData>
    {
        private readonly uint[] _parts = new uint[4];

        public VersionData(uint major, uint minor, uint build, uint revision)
        {
            _parts[0] = major;
            _parts[1] = minor;
            _parts[2] = build;
            _parts[3] = revision;
        }

        /// <summary>
        /// From the signed numbers that the communication events carry.
        /// </summary>
        public VersionData(int major, int minor, int build, int revision)
            : this((uint)major, (uint)minor, (uint)build, (uint)revision) { }

        /// <summary>
        /// Major.Minor.0.0, as a device reports it at connection.
        /// </summary>
        public VersionData(int major, int minor) : this(major, minor, 0, 0) { }

        /// <summary>
        /// Parses "1.2.3.4"; missing trailing numbers are 0. Throws FormatException if the text is
        /// no version.
        /// </summary>
        public VersionData(string version) : this(version, true) { }

        /// <summary>
        /// Parses like VersionData(string); with throwOnError false a text that is no version
        /// gives 0.0.0.0.
        /// </summary>
        public VersionData(string version, bool throwOnError)
        {
            string[] parts = (version ?? String.Empty).Trim().Split('.');
            bool valid = parts.Length <= 4;
            for (int i = 0; valid && i < parts.Length; i++)
                valid = UInt32.TryParse(parts[i], out _parts[i]);
            if (!valid)
            {
                if (throwOnError)
                    throw new FormatException("Invalid version: " + version);
                Array.Clear(_parts, 0, 4);
            }
        }

        public uint Major { get { return _parts[0]; } }
        public uint Minor { get { return _parts[1]; } }
        public uint MajorVersion { get { return Major; } }
        public uint MinorVersion { get { return Minor; } }
        public uint Build { get { return _parts[2]; } }
        public uint Revision { get { return _parts[3]; } }

        /// <summary>
        /// The first count numbers (1 to 4) joined by dots, e.g. AsString(3) gives "1.2.3".
        /// </summary>
        public string AsString(int count)
        {
            string[] parts = new string[count];
            for (int i = 0; i < count; i++)
                parts[i] = _parts[i].ToString();
            return String.Join(".", parts);
        }

        public override string ToString()
        {
            return AsString(4);
        }

        public int CompareTo(VersionData other)
        {
            if (ReferenceEquals(other, null))
                return 1;
            for (int i = 0; i < 4; i++)
            {
                if (_parts[i] != other._parts[i])
                    return _parts[i].CompareTo(other._parts[i]);
            }
            return 0;
        }

        public override bool Equals(object obj)
        {
            VersionData other = obj as VersionData;
            return other != null && CompareTo(other) == 0;
        }

        public override int GetHashCode()
        {
            return (int)(_parts[0] << 24 ^ _parts[1] << 16 ^ _parts[2] << 8 ^ _parts[3]);
        }
    }
}
