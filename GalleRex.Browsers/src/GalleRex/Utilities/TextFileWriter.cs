using System;
using System.IO;
using System.Text;

namespace GalleRex.Utilities
{
    /// <summary>
    /// Writes the section and parameter text files that TextFileReader reads.
    /// </summary>
    public class TextFileWriter : IDisposable
    {
        /// <summary>
        /// Bytes written on each line of a byte array section.
        /// </summary>
        private const int BYTES_PER_LINE = 32;

        private readonly StreamWriter _writer;
        private bool _empty = true;

        /// <summary>
        /// Creates or overwrites the file.
        /// </summary>
        public TextFileWriter(string filename, Encoding encoding)
        {
            _writer = new StreamWriter(filename, false, encoding);
        }

        /// <summary>
        /// Writes to the stream, which stays open after Dispose.
        /// </summary>
        public TextFileWriter(Stream stream, Encoding encoding)
        {
            _writer = new StreamWriter(stream, encoding, 1024, true);
        }

        /// <summary>
        /// Starts a section; the parameters written next belong to it.
        /// </summary>
        public void CreateSection(string name)
        {
            if (!_empty)
                WriteLine(String.Empty);
            WriteLine("[" + name + "]");
        }

        /// <summary>
        /// Writes key=value, or key="value" if quoted.
        /// </summary>
        public void WriteStringParameter(string key, string value, bool quoted)
        {
            WriteLine(key + "=" + (quoted ? "\"" + value + "\"" : value));
        }

        /// <summary>
        /// Writes the value in decimal, or in hexadecimal with 0x before it.
        /// </summary>
        public void WriteIntParameter(string key, long value, bool hex)
        {
            WriteLine(key + "=" + (hex ? "0x" + value.ToString("X8") : value.ToString()));
        }

        /// <summary>
        /// Writes the bytes as hexadecimal digits.
        /// </summary>
        public void WriteByteArrayParameter(string key, byte[] data)
        {
            WriteLine(key + "=" + ToHex(data, 0, data.Length));
        }

        /// <summary>
        /// Writes a section holding the bytes in hexadecimal digits, 32 bytes a line.
        /// </summary>
        public void WriteByteArraySection(string name, byte[] data)
        {
            CreateSection(name);
            for (int i = 0; i < data.Length; i += BYTES_PER_LINE)
                WriteLine(ToHex(data, i, Math.Min(BYTES_PER_LINE, data.Length - i)));
        }

        public void Dispose()
        {
            _writer.Dispose();
        }

        private void WriteLine(string line)
        {
            _writer.WriteLine(line);
            _empty = false;
        }

        private static string ToHex(byte[] data, int start, int count)
        {
            StringBuilder hex = new StringBuilder(count * 2);
            for (int i = start; i < start + count; i++)
                hex.Append(data[i].ToString("X2"));
            return hex.ToString();
        }
    }
}
