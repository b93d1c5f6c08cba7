/*
 * Holds a device history record as raw bytes with its id and creation time. History parses those
 * bytes into a FileDeviceHistory on first read, and setting it stores the serialized bytes as
 * well, keeping the two in step. Equals compares contents with a byte array or a DeviceHistory.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Filesystem;

namespace GalleRex.Browsers.PlantManagement
{
    public class DatabaseDeviceHistory
    {
        private int _historyId;
        private byte[] _data;
        private FileDeviceHistory _nativeHistory;

        /// <summary>
        /// Construction time is the default; only Fill replaces it.
        /// </summary>
        private DateTime _datetime = DateTime.Now;

        internal DatabaseDeviceHistory(DataRow row)
        {
            Fill(row);
        }

        public DatabaseDeviceHistory(DeviceHistory history, Device device)
        {
            History = new FileDeviceHistory(history, device);
        }

        internal void Fill(DataRow row)
        {
            // Reads the columns history_id, date_created and history_data.
            HistoryId = (int)row["history_id"];
            DateTime = (DateTime)row["date_created"];

            Data = (byte[])row["history_data"];
        }

        internal DatabaseDeviceHistory(byte[] data)
        {
            Data = data;
        }

        #region Fields

        public int HistoryId
        {
            get { return _historyId; }
            internal set { _historyId = value; }
        }

        public DateTime DateTime
        {
            get { return _datetime; }
            protected set { _datetime = value; }
        }

        public byte[] Data
        {
            get { return _data; }
            protected set { _data = value; }
        }

        /// <summary>
        /// Returns a copy of Data with a trailing zero byte, for example {5, 6} gives {5, 6, 0};
        /// null Data gives a single zero byte.
        /// </summary>
        internal byte[] GetDataWithTerminator()
        {
            byte[] result = null;
            if (Data == null)
            {
                result = new byte[1];
                result[0] = 0;
            }
            else
            {
                result = new byte[Data.Length + 1];
                Data.CopyTo(result, 0);
                result[Data.Length] = 0;
            }
            
            return result;
        }

        public FileDeviceHistory History
        {
            get 
            {
                // Parsed once and then cached.
                if(_nativeHistory == null)
                {
                    _nativeHistory = new FileDeviceHistory(Data);
                }

                return _nativeHistory;
            }
            protected set 
            {
                if (value == null)
                    throw new ArgumentNullException("Impossibile settare lo storico a null");

                _nativeHistory = value;
                Data = value.ToArray();
            }
        }


        #endregion

        /// <summary>
        /// Compares lengths first, then byte by byte.
        /// </summary>
        static bool CompareData(byte[] obj1, byte[] obj2)
        {
            if (obj1.Length != obj2.Length)
                return false;

            for (int i = 0; i < obj1.Length; ++i)
                if (obj1[i] != obj2[i])
                    return false;

            return true;
        }

        public override string ToString()
        {
            return DateTime.ToString();
        }

        public override bool Equals(object obj)
        {

            // Byte arrays are compared with Data, DeviceHistory objects with the parsed history's
            // bytes, and anything else by reference.
            if (typeof(byte[]).IsInstanceOfType(obj))
                return CompareData(Data, (byte[])obj);
            if (typeof(DeviceHistory).IsInstanceOfType(obj))
                return CompareData(History.Data, ((DeviceHistory)obj).Data);
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
