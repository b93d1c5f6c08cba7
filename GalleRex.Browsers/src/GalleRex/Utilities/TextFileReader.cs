using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace GalleRex.Utilities
{
    /// <summary>
    /// Reads the section and parameter text files written by TextFileWriter:
    /// <code>
    /// [Section]
    /// Key=value
    /// Name="quoted text"
    /// Size=0x00000400
    /// Data=0A0B0C
    /// </code>
    /// Lines starting with ';' are comments. Named parameters are looked up in the whole current
    /// section (the whole file before the first FindSection), section and key names ignoring case;
    /// ReadAnyParameter and ReadRawLine go on from the line after the last one read.
    /// </summary>
    public class TextFileReader : IDisposable
    {
        private readonly List<string> _lines = new List<string>();
        private int _sectionStart;
        private int _sectionEnd;
        private int _position;

        public TextFileReader(string filename, Encoding encoding)
        {
            using (StreamReader reader = new StreamReader(filename, encoding))
                ReadLines(reader);
        }

        /// <summary>
        /// Reads the stream from its current position to the end; the stream stays open.
        /// </summary>
        public TextFileReader(Stream stream, Encoding encoding)
        {
            ReadLines(new StreamReader(stream, encoding));
        }

        private void ReadLines(TextReader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
                _lines.Add(line);
            _sectionEnd = _lines.Count;
        }

        /// <summary>
        /// Makes the section the current one. If it is missing, required throws
        /// InvalidDataException, else false comes back and the current section stays.
        /// </summary>
        public bool FindSection(string name, bool required)
        {
            string header = "[" + name + "]";
            for (int i = 0; i < _lines.Count; i++)
            {
                if (String.Equals(_lines[i].Trim(), header, StringComparison.OrdinalIgnoreCase))
                {
                    _sectionStart = _position = i + 1;
                    _sectionEnd = _sectionStart;
                    while (_sectionEnd < _lines.Count && !IsSectionHeader(_lines[_sectionEnd]))
                        _sectionEnd++;
                    return true;
                }
            }
            if (required)
                throw new InvalidDataException("Section " + header + " not found");
            return false;
        }

        /// <summary>
        /// The value of key in the current section; quoted removes the double quotes around it. A
        /// missing key gives null, or InvalidDataException if required.
        /// </summary>
        public string ReadStringParameter(string key, bool quoted, bool required)
        {
            string value = FindParameter(key, required);
            if (value != null && quoted && value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                value = value.Substring(1, value.Length - 2);
            return value;
        }

        /// <summary>
        /// A decimal or 0x-prefixed hexadecimal value; a missing key gives null, or
        /// InvalidDataException if required.
        /// </summary>
        public uint? ReadIntParameter(string key, bool required)
        {
            string value = FindParameter(key, required);
            if (value == null)
                return null;
            uint result;
            bool valid = value.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? UInt32.TryParse(value.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out result)
                : UInt32.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out result);
            if (!valid)
                throw new InvalidDataException("Invalid number in parameter " + key + ": " + value);
            return result;
        }

        /// <summary>
        /// Bytes written as hexadecimal digits; a missing key gives null, or InvalidDataException
        /// if required.
        /// </summary>
        public byte[] ReadByteArrayParameter(string key, bool required)
        {
            string value = FindParameter(key, required);
            return value == null ? null : ParseHex(value);
        }

        /// <summary>
        /// Makes the section current and gives the bytes that its lines hold in hexadecimal
        /// digits; a missing section gives null, or InvalidDataException if required.
        /// </summary>
        public byte[] ReadByteArraySection(string name, bool required)
        {
            if (!FindSection(name, required))
                return null;
            StringBuilder hex = new StringBuilder();
            for (int i = _sectionStart; i < _sectionEnd; i++)
            {
                if (!IsComment(_lines[i]))
                    hex.Append(_lines[i].Trim());
            }
            _position = _sectionEnd;
            return ParseHex(hex.ToString());
        }

        /// <summary>
        /// The next parameter of the current section after the last line read, its value as
        /// written (quotes kept). False at the end of the section.
        /// </summary>
        public bool ReadAnyParameter(out string key, out string value)
        {
            for (; _position < _sectionEnd; _position++)
            {
                if (SplitParameter(_lines[_position], out key, out value))
                {
                    _position++;
                    return true;
                }
            }
            key = value = null;
            return false;
        }

        /// <summary>
        /// The next line as it stands in the file; null at the end of the file.
        /// </summary>
        public void ReadRawLine(out string line)
        {
            line = _position < _lines.Count ? _lines[_position++] : null;
        }

        public void Dispose()
        {
            _lines.Clear();
        }

        private string FindParameter(string key, bool required)
        {
            string name, value;
            for (int i = _sectionStart; i < _sectionEnd; i++)
            {
                if (SplitParameter(_lines[i], out name, out value) && String.Equals(name, key, StringComparison.OrdinalIgnoreCase))
                {
                    _position = i + 1;
                    return value;
                }
            }
            if (required)
                throw new InvalidDataException("Parameter " + key + " not found");
            return null;
        }

        private static bool SplitParameter(string line, out string key, out string value)
        {
            int equal = line.IndexOf('=');
            if (equal <= 0 || IsComment(line) || IsSectionHeader(line))
            {
                key = value = null;
                return false;
            }
            key = line.Substring(0, equal).Trim();
            value = line.Substring(equal + 1).Trim();
            return true;
        }

        private static bool IsComment(string line)
        {
            string trimmed = line.TrimStart();
            return trimmed.Length == 0 || trimmed[0] == ';';
        }

        private static bool IsSectionHeader(string line)
        {
            string trimmed = line.Trim();
            return trimmed.StartsWith("[") && trimmed.EndsWith("]");
        }

        private static byte[] ParseHex(string hex)
        {
            hex = hex.Replace(" ", String.Empty);
            if (hex.Length % 2 != 0)
                throw new InvalidDataException("Odd number of hexadecimal digits");
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                if (!Byte.TryParse(hex.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out data[i]))
                    throw new InvalidDataException("Invalid hexadecimal digits: " + hex.Substring(i * 2, 2));
            }
            return data;
        }
    }
}
