/*
 * Computes a 16-bit end-around-carry sum over a byte array or over a whole file's contents and
 * compares it with an expected value. The file overload reads all bytes first and returns false
 * when the file data comes back null.
 */
using System;

namespace GalleRex.Browsers.Filesystem
{
    //16-bit Data Checksum Algorithm (16-bit CRC)
    public static class CRCHelper
    {
        public static bool CheckCRC(string fileName, UInt16 crc)
        {
            byte[] fileData = GetFileData(fileName);
            if (fileData == null) return false;
            return CheckCRC(fileData, crc);
        }

        public static bool CheckCRC(byte[] data, UInt16 crc)
        {
            return (CalculateDataCheckSum(data) == crc);
        }

        /// <summary>
        /// Reads the whole file into one array, looping because Read may return fewer bytes than
        /// requested. Any exception is swallowed, and the result is null when the failure happens
        /// before the buffer is allocated.
        /// </summary>
        public static byte[] GetFileData(string fileName)
        {
            byte[] buffer = null;

            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                buffer = new byte[fs.Length];

                Int32 startpos = 0;
                Int32 lengthToRead = buffer.Length;
                while (lengthToRead > 0)
                {
                    Int32 n = fs.Read(buffer, startpos, lengthToRead);
                    if (n <= 0) { throw (new System.IO.EndOfStreamException(String.Format("End of stream reached with {0} bytes left to read", lengthToRead))); }
                    lengthToRead -= n;
                    startpos += n;
                }
                fs.Close();
            }
            catch
            {
            }
            return buffer;

        }

        public static UInt16 CalculateDataCheckSum(byte[] data)
        {
            UInt32 crc = 0;
            for (int i = 0; i < data.Length; i++)
            {
                crc = crc + data[i];
                // A carry into bit 16 is folded back into the low end. For example, 0xFFFF + 0x02
                // = 0x10001 becomes 0x0001 + 1 = 0x0002. Empty data gives 0.
                if ((crc & 0x10000) == 0x10000)
                {
                    crc = crc & 0xFFFF;
                    crc += 1;
                }
            }
            return (UInt16)(crc & 0xFFFF);
        }
    }
}
