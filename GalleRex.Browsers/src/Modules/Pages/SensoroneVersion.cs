using System;

namespace GalleRex.Browsers.Modules.Pages
{
    public class SensoroneVersion : IComparable<SensoroneVersion>
    {
        short _major;
        short _minor;
        short _revision;
        short _build;
        uint _family;
        uint _type;

        public SensoroneVersion(short major, short minor)
        {
            Major = major;
            Minor = minor;
        }

        public SensoroneVersion(short major, short minor, short revision)
            : this(major, minor)
        {
            Revision = revision;
        }

        public SensoroneVersion(short major, short minor, short revision, short build)
            : this(major, minor, revision)
        {
            Build = build;
        }

        public SensoroneVersion(short major, short minor, short revision, short build, uint family, uint type)
            : this(major, minor, revision, build)
        {
            Family = family;
            Type = type;
        }

        public int CompareTo(SensoroneVersion that)
        {
            if (Major < that.Major) return -1;
            if (Major > that.Major) return 1;
            if (Major == that.Major)
            {
                if (Minor < that.Minor) return -1;
                if (Minor > that.Minor) return 1;
                if (Minor == that.Minor)
                {
                    if (Revision < that.Revision) return -1;
                    if (Revision > that.Revision) return 1;
                    if (Revision == that.Revision)
                    {
                        if (Build < that.Build) return -1;
                        if (Build > that.Build) return 1;
                        if (Build == that.Build) return 0;
                    }
                }
            }

            return 0;
        }

        public override string ToString()
        {
            return Major + "." + Minor + "." + Revision + "." + Build;
        }

        /// <summary>
        /// The setters are protected, so only the constructors and subclasses can change a part
        /// after creation.
        /// </summary>
        public short Major
        {
            get { return _major; }
            protected set { _major = value; }
        }

        public short Minor
        {
            get { return _minor; }
            protected set { _minor = value; }
        }

        public short Revision
        {
            get { return _revision; }
            protected set { _revision = value; }
        }

        public short Build
        {
            get { return _build; }
            protected set { _build = value; }
        }

        public uint Family
        {
            get { return _family; }
            protected set { _family = value; }
        }

        public uint Type
        {
            get { return _type; }
            protected set { _type = value; }
        }
    }
}
