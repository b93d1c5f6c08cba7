/*
 * Holds one name and value of an INI section, with the value optionally unescaped on construction
 * by UnEscape, plus the exceptions thrown while reading INI data. UnEscape works in two passes.
 * First, each backslash-x followed by decimal digits becomes the character with that code. Then
 * every remaining backslash pair is replaced by the character it stands for, and any other pair
 * throws UnrecognizedEscapeSequenceException.
 */
using System;

namespace GalleRex.Browsers
{
    public class INIField
    {
        #region Variabili

        string _name;
        string _value;

        INISection _section;

        #endregion

        #region Costruttori

        public INIField(string name, string value, INISection section, bool doUnEscape)
        {
            _name = name;

            // With doUnEscape false, the value is kept exactly as given.
            if (doUnEscape)
                _value = UnEscape(value);
            else
                _value = value;

            _section = section;
        }

        #endregion

        #region Proprietà

        public string Name
        {
            get { return _name; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string EscapedValue
        {
            get { return _value; }
        }

        #endregion

        #region Metodi Pubblici

        private static System.Text.RegularExpressions.Regex _regUnicode =
           new System.Text.RegularExpressions.Regex("\\\\x([0-9]+)");

        /// <summary>
        /// Example: the text a\;b\x65 becomes a;bA, because the x escape is read as decimal 65 and
        /// backslash-semicolon becomes a semicolon.
        /// </summary>
        public static string UnEscape(string data)
        {
            int i = 0;
            if (data == null)
                return data;

            if (data.IndexOf('\\') < 0)
                return data;

            // Unicode
            if (_regUnicode.IsMatch(data))
            {
                System.Text.RegularExpressions.MatchCollection matchs = _regUnicode.Matches(data);
                for (i = 0; i < matchs.Count; i++)
                {
                    // Digits are parsed as decimal, not hexadecimal, and a run too long for int
                    // makes int.Parse throw OverflowException. Replace swaps every copy of the
                    // matched text at once.
                    char value = (char)int.Parse(matchs[i].Groups[1].Value);
                    data = data.Replace(matchs[i].Groups[0].Value, value.ToString());
                }
            }

            i = 0;
            // After each replacement the search restarts just past the inserted character, so an
            // escaped backslash is not read again as the start of a new escape.
            while ((i = data.IndexOf('\\', i)) >= 0)
            {
                string s0, s2;
                string s1;

                s0 = data.Substring(0, i);
                // A backslash as the last character has nothing to escape and throws.
                if (i + 1 >= data.Length)
                    throw new UnrecognizedEscapeSequenceException(' ');

                s2 = "";

                if (i < data.Length)
                    s2 = data.Substring(i + 2);

                switch (data[i + 1])
                {
                    case '\\':
                        s1 = "\\";
                        break;
                    case '0':
                        s1 = "\0";
                        break;
                    case 'a':
                        s1 = "\a";
                        break;
                    case 'b':
                        s1 = "\b";
                        break;
                    case 't':
                        s1 = "\t";
                        break;
                    case 'r':
                        s1 = "\r";
                        break;
                    case 'n':
                        s1 = "\n";
                        break;
                    case ';':
                        s1 = ";";
                        break;
                    case '#':
                        s1 = "#";
                        break;
                    case '=':
                        s1 = "=";
                        break;
                    case ':':
                        s1 = ":";
                        break;
                    default:
                        // A backslash-x without digits also ends here, because the first pass
                        // replaces x only when digits follow it.
                        throw new UnrecognizedEscapeSequenceException(data[i + 1]);
                }

                data = s0 + s1 + s2;
                i = s0.Length + s1.Length;
            }

            return data;
        }

        #endregion

        public override string ToString()
        {
            // Gives a tab-indented name = value line.
            return "\t" + _name + " = " + _value;
        }
    }

    /// <summary>
    /// These exceptions carry a fixed message; the argument passed to each constructor is not
    /// stored.
    /// </summary>
    [Serializable()]
    public class UnrecognizedEscapeSequenceException : Exception
    {
        public UnrecognizedEscapeSequenceException(char escape)
            : base("Unrecognized Escape Sequence.")
        {
        }

        protected UnrecognizedEscapeSequenceException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable()]
    public class FieldOutsideSectionException : Exception
    {
        public FieldOutsideSectionException(string field)
            : base("Field Outside Section")
        {
        }        

        protected FieldOutsideSectionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable()]
    public class SectionNotFoundException : Exception
    {
        public SectionNotFoundException(string section)
            : base("Section Not Found")
        {
        }

        public SectionNotFoundException(string message, Exception inner) : base(message, inner)
        {
        }

        protected SectionNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
