/*
 * Holds a user's permissions as an 8-byte little-endian form of a 64-bit mask, where each
 * Permission value is a bit index and bit 0 is the lowest bit of byte 0. The long constructors
 * always set bit 0. The array constructors replace an all-zero array with one that has only bit 0
 * set. The indexer refuses to change bit 0 and rejects every write on a read-only instance. Two
 * lazily created read-only instances serve full access and not-logged users.
 * WinassistPermissionsString maps these bits onto the external-browser bitmap and returns its hex
 * text.
 */
using System;
using System.Text;

namespace GalleRex.Browsers.PlantManagement.Users
{
    public class PermissionsData
    {
        /// <summary>
        /// Every bit except the sign bit, so bit 63 stays clear even for full permissions.
        /// </summary>
        public const long FULL_PERMISSIONS = long.MaxValue;
        public const long NOT_LOGGED_PERMISSIONS = 9223372036854775553L;
        public const long MIN_PERMISSIONS = 1;
        public static PermissionsData FullPermission
        {
            get
            {
                // Created on first access and then returned as the same shared instance.
                if (_full == null)
                    _full = new PermissionsData(FULL_PERMISSIONS, true);
                return _full;
            }
        }

        public static PermissionsData NotLoggedUser
        {
            get
            {
                if (_notLogged == null)
                    _notLogged = new PermissionsData(NOT_LOGGED_PERMISSIONS, true);
                return _notLogged;
            }
        }

        public PermissionsData(long values, bool readOnly)
        {
            // Bit 0 is forced on. Example: values 0x10 are stored as 0x11, so bytes[0] is 0x11 and
            // the other seven are 0.
            Bytes = LongToByteArray(values | MIN_PERMISSIONS);
            ReadOnly = readOnly;
        }

        public PermissionsData(long values) : this(values, false) { }

        /// <summary>
        /// A non-zero array is stored as given, without copying or a length check; its length is
        /// checked only when GetValuesAsLong converts it.
        /// </summary>
        public PermissionsData(byte[] values, bool readOnly)
        {
            bool allZero = true;
            for(int i = 0; i < values.Length; i++)
            {
                if(values[i] != 0)
                {
                    allZero = false;
                    break;
                }
            }
            if(allZero)
                Bytes = LongToByteArray(MIN_PERMISSIONS);
            else
                Bytes = values;
            ReadOnly = readOnly;
        }

        public PermissionsData(byte[] values) : this(values, false) { }

        #region Public Functions
        public long GetValuesAsLong()
        {
            // Throws unless Bytes has exactly 8 entries.
            return PermissionsData.ByteArrayToLong(Bytes);
        }
        #endregion

        #region Public Properties
        public bool this[Permission permission]
        {
            get
            {
                // The enum value is used directly as the bit index.
                return this[(int)permission];
            }
            set
            {
                this[(int)permission] = value;
            }
        }
        public bool ReadOnly
        {
            get 
            {
                return _readonly;
            }
            // Only constructors and derived classes can change the flag.
            protected set 
            {
                _readonly = value;
            }
        }
        protected bool this[int flag]
        {
            get
            {
                // Example: flag 10 reads Bytes[1] with mask 1 << 2 = 4 and shifts the masked bit
                // down to 0 or 1. A flag of 64 or more indexes past the 8-byte array.
                byte value = Bytes[flag / 8];
                byte mask = (byte)(1 << (flag % 8));
                value = (byte)((value & mask) >> (flag % 8));
                return value == 1;
            }
            set
            {
                // Read-only is tested before the flag, so a write to a shared instance fails even
                // for bit 0.
                if(ReadOnly)
                    throw new InvalidOperationException(BSLocalization.getInstance().StringManager.GetString("UM_READ_ONLY_PERMISSIONS"));
                if(flag == 0)
                    throw new InvalidOperationException(BSLocalization.getInstance().StringManager.GetString("UM_NONE_NOT_EDITABLE"));
                if(value)
                {
                    // Setting ORs the bit in; the branch below clears it with the inverted mask,
                    // leaving the other bits of the byte unchanged.
                    byte mask = (byte)((1 << (flag % 8)));
                    Bytes[flag / 8] = (byte)(Bytes[flag / 8] | mask);
                }
                else
                {
                    byte mask = (byte)(1 << (flag % 8));
                    Bytes[flag / 8] = (byte)(Bytes[flag / 8] & ~mask);
                }
            }
        }
        public byte[] Bytes
        {
            get 
            {
                // Returns the stored array itself, not a copy.
                return _byteArray;
            }
            protected set 
            {
                _byteArray = value;
            }
        }
        public string WinassistPermissionsString
        {
            get
            {
                // A fresh all-clear bitmap is built on each read, so the text always reflects the
                // current bits.
                ExternalBrowserPermissionsData winassistPermissions = new ExternalBrowserPermissionsData();
                winassistPermissions[ExternalBrowserPermissions.EBP_AGGIORNA] = this[Permission.EnableDataStoring];
                winassistPermissions[ExternalBrowserPermissions.EBP_GETCONFIG] = this[Permission.ReadDeviceSetup];
                winassistPermissions[ExternalBrowserPermissions.EBP_MODPROGALARM] = this[Permission.EnableAlarmsPage];
                winassistPermissions[ExternalBrowserPermissions.EBP_MODPROGCOMBI] = this[Permission.EnableDialerPage];
                winassistPermissions[ExternalBrowserPermissions.EBP_MODPROGINPUT] = this[Permission.EnableZonesPage];
                winassistPermissions[ExternalBrowserPermissions.EBP_MODPROGORARI] = this[Permission.EnableTimerPage];
                // MODPROGOUTPUT, SENDCAMBIORA and SENDCOMMAND are set for every user, whatever
                // their own bits; every other entry copies one internal permission.
                winassistPermissions[ExternalBrowserPermissions.EBP_MODPROGOUTPUT] = true;
                winassistPermissions[ExternalBrowserPermissions.EBP_MODPROGUTENTI] = this[Permission.EnableUsersPage];
                winassistPermissions[ExternalBrowserPermissions.EBP_RICARICA] = this[Permission.EnableDataAcquiring];
                winassistPermissions[ExternalBrowserPermissions.EBP_SENDCAMBIORA] = true;
                winassistPermissions[ExternalBrowserPermissions.EBP_SENDCOMMAND] = true;
                winassistPermissions[ExternalBrowserPermissions.EBP_SENDCONFIG] = this[Permission.WriteDeviceSetup];
                winassistPermissions[ExternalBrowserPermissions.EBP_STAMPA] = this[Permission.ViewPrintPreview];
                winassistPermissions[ExternalBrowserPermissions.EBP_USECOMMS] = this[Permission.EnableDeviceConnection];
                winassistPermissions[ExternalBrowserPermissions.EBP_USETELEASS] = this[Permission.EnableCommunicatorConnection];
                winassistPermissions[ExternalBrowserPermissions.EBP_VISCODUSERS] = this[Permission.ViewUserCode];
                winassistPermissions[ExternalBrowserPermissions.EBP_VISPROGALLARMI] = this[Permission.ViewAlarmsPage];
                winassistPermissions[ExternalBrowserPermissions.EBP_VISPROGCOMBI] = this[Permission.ViewDialerPage];
                winassistPermissions[ExternalBrowserPermissions.EBP_VISPROGCONTROL] = this[Permission.ViewRemoteControl];
                winassistPermissions[ExternalBrowserPermissions.EBP_VISPROGINPUT] = this[Permission.ViewZonesPage];
                winassistPermissions[ExternalBrowserPermissions.EBP_VISPROGORARI] = this[Permission.ViewTimerPage];
                winassistPermissions[ExternalBrowserPermissions.EBP_VISPROGSAVE] = this[Permission.SaveSetup];
                winassistPermissions[ExternalBrowserPermissions.EBP_VISPROGUTENTI] = this[Permission.ViewUsersPage];
                return winassistPermissions.PermissionsString;
            }
        }
        #endregion

        #region Private Functions
        private static void CheckByteArrayParam(byte[] param)
        {
            if(param == null)
                throw new ArgumentNullException();
            // Only 8-byte arrays are accepted, the width of a long.
            if (param.Length != LONG_BYTES) //lunghezza di longs
            {
                string wrongPermissionString = BSLocalization.getInstance().StringManager.GetString("UM_PERMISSION_LENGTH") + " ";
                string expectedByteNumber = BSLocalization.getInstance().StringManager.GetString(" UM_BYTES_NOT") + " ";
                throw new ArgumentException(wrongPermissionString + LONG_BYTES + expectedByteNumber + param.Length);
            }
        }

        private static byte[] LongToByteArray(long longValues)
        {
            byte[] bytes = new byte[LONG_BYTES];
            long mask = 0x00000000000000ff;
            for (int i = 0; i < LONG_BYTES; i++)
            {
                // Byte i holds bits 8i to 8i+7. For i = 7 the mask is negative and the arithmetic
                // shift brings in sign bits, but the byte cast keeps only the low eight, so the
                // result is still right.
                bytes[i] = (byte)((longValues & mask) >> (8 * i));
                mask <<= 8;
            }
            return bytes;
        }

        /// <summary>
        /// Inverse of LongToByteArray. Example: {0x11, 0, 0, 0, 0, 0, 0, 0} gives 17.
        /// </summary>
        public static long ByteArrayToLong(byte[] data)
        {
            CheckByteArrayParam(data);
            long values = 0;
            for(int i = 0; i < data.Length; i++)
            {
                // Widening the byte to long keeps it non-negative, so no sign bits spread into the
                // higher positions.
                long value = (long)data[i];
                value <<= i * 8;
                values = value | values;
            }
            return values;
        }
        #endregion

        private static PermissionsData _full;
        private static PermissionsData _notLogged;
        private const int LONG_BYTES = 8;
        private byte[] _byteArray;
        private bool _readonly;
        private string _oldBrowserPermissions = String.Empty;
    }
}
