/*
 * Wraps a Hercola setup image and keeps its RS-485 device list and its zone-to-module addressing
 * in one place. When built from another DeviceSetup, it first fills in every missing RS-485 device
 * entry with that product's default setup; when built from raw bytes, it leaves the list as it is.
 * The setup bytes are wrapped as HercolaSetupDataV8, and the zone checks cast Setup back to that
 * type to read input types and flags. Lookups turn a zero-based zone index into a one-based module
 * address and throw when that module has no entry.
 */
using System;
using System.Text;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.GallerexHercola.Supervisor;

namespace GalleRex.Browsers.GallerexHercola
{
    public class HercolaSetupV8 : DeviceSetup
    {
        /// <summary>
        /// These are address counts per module kind. With 8, 4 or 2 zones per address, each count
        /// covers 64 zones (8×8, 16×4, 32×2).
        /// </summary>
        public const uint RIVER8_COUNT = 8;
        public const uint RIVER4_COUNT = 16;
        public const uint RIVER2_COUNT = 32;

        public HercolaSetupV8(DeviceSetup setup)
            : base(setup)
        {
            // Runs only in this constructor, so a setup loaded from raw bytes keeps whatever
            // device list it carries.
            CheckDevices485();
        }

        public HercolaSetupV8(byte[] setup)
            : base(setup)
        {
        }

        protected override ByteArrayWithMagic CreateSetup(byte[] data)
        {
            // IsZoneRadio, RadioZoneOnRiverRf and SetNotUsedRiverRfToDefault cast Setup to
            // HercolaSetupDataV8, the type this factory produces.
            return new HercolaSetupDataV8(data);
        }

        public byte Class { get; set; }

        public Device RemoteDevice { get; set; }

        public override string IniFileDefaultName
        {
            get
            {
                return "Hercola_Setup.ini";
            }
        }

        public override FileIniSection[] GetIniSections ()
        {
            // A new supervisor is built from the current setup on every call. When RemoteDevice is
            // null, the description passed is an empty string.
            HercolaSupervisor supervisor = new HercolaSupervisor (Setup);
            supervisor.UpdateSupervisorInformation(this, RemoteDevice != null ? RemoteDevice.Description : String.Empty);
            return supervisor.IniManager.GetIniSections();
        }

        /// <summary>
        /// Walks each product's addresses from 1 upward: RiverRF and RiverFastPlus 1–8, RiverMini4
        /// and RiverTH 1–16, RiverMini2 1–32, Tres 1–64 and Leda485 1–254. It adds only the pairs
        /// GetDevice doesn't find, each with that product's default setup bytes, and leaves
        /// existing entries and their settings untouched.
        /// </summary>
        public void CheckDevices485() // all device types should have a entry.. else create them!
        {
             // Check for and create Hercola River RF devices
            for (int i = 1; i <= RIVER8_COUNT; i++)
            {
                GalleRex.Browsers.Devices.Device485Item d = this.Devices485.GetDevice("RiverRF", (uint)i);
                if (d == null)
                {
                    byte[] defaultSetup = Browsers.Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName("RiverRF");
                    this.Devices485.Add(MultiDRX.Devices485.Device485.CreateDevice("RiverRF", (uint)i), defaultSetup);
                }
            }

            // Check for and create Hercola River Fast+ devices
            for (int i = 1; i <= RIVER8_COUNT; i++)
            {
                GalleRex.Browsers.Devices.Device485Item d = this.Devices485.GetDevice("RiverFastPlus", (uint)i);
                if (d == null)
                {
                    byte[] defaultSetup = Browsers.Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName("RiverFastPlus");
                    this.Devices485.Add(MultiDRX.Devices485.Device485.CreateDevice("RiverFastPlus", (uint)i), defaultSetup);
                }
            }

            // Check for and create Hercola River Mini 4 devices
            for (int i = 1; i <= RIVER4_COUNT; i++)
            {
                GalleRex.Browsers.Devices.Device485Item d = this.Devices485.GetDevice("RiverMini4", (uint)i);
                if (d == null)
                {
                    byte[] defaultSetup = Browsers.Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName("RiverMini4");
                    this.Devices485.Add(MultiDRX.Devices485.Device485.CreateDevice("RiverMini4", (uint)i), defaultSetup);
                }
            }

            // Check for and create Hercola River TH devices
            for (int i = 1; i <= RIVER4_COUNT; i++)
            {
                GalleRex.Browsers.Devices.Device485Item d = this.Devices485.GetDevice("RiverTH", (uint)i);
                if (d == null)
                {
                    byte[] defaultSetup = Browsers.Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName("RiverTH");
                    this.Devices485.Add(MultiDRX.Devices485.Device485.CreateDevice("RiverTH", (uint)i), defaultSetup);
                }
            }

            // Check for and create Hercola River Mini 2 devices
            for (int i = 1; i <= RIVER2_COUNT; i++)
            {
                GalleRex.Browsers.Devices.Device485Item d = this.Devices485.GetDevice("RiverMini2", (uint)i);
                if (d == null)
                {
                    byte[] defaultSetup = Browsers.Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName("RiverMini2");
                    this.Devices485.Add(MultiDRX.Devices485.Device485.CreateDevice("RiverMini2", (uint)i), defaultSetup);
                }
            }

            // Check for and create Hercola Tres devices
            for (int i = 1; i <= 64; i++)
            {
                GalleRex.Browsers.Devices.Device485Item d = this.Devices485.GetDevice("Tres", (uint)i);
                if (d == null)
                {
                    byte[] defaultSetup = Browsers.Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName("Tres");
                    this.Devices485.Add(MultiDRX.Devices485.Device485.CreateDevice("Tres", (uint)i), defaultSetup);
                }
            }

            // Check for and create Hercola Leda devices
            for (int i = 1; i <= 254; i++)
            {
                GalleRex.Browsers.Devices.Device485Item d = this.Devices485.GetDevice("Leda485", (uint)i);
                if (d == null)
                {
                    byte[] defaultSetup = Browsers.Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName("Leda485");
                    this.Devices485.Add(MultiDRX.Devices485.Device485.CreateDevice("Leda485", (uint)i), defaultSetup);
                } 
            }
        }

        /// <summary>
        /// This property and Devices485 below pass reads and writes straight through to the base
        /// members.
        /// </summary>
        public new AdditionalInfoCollection AdditionalInfo
        {
            get
            {
                return base.AdditionalInfo;
            }
            set
            {
                base.AdditionalInfo = value;
            }
        }

        public new Devices485Collection Devices485
        {
            get
            {
                return base.Devices485;
            }
            set
            {
                base.Devices485 = value;
            }
        }

        /// <summary>
        /// Shared by every River getter. A missing product/address pair is reported as an
        /// IndexOutOfRangeException with a localized message, so callers never get null.
        /// </summary>
        public Device485Item GetRiver(string productName, uint riverAddress)
        {
            Device485Item device = Devices485.GetDevice(productName, riverAddress);
                if (device == null)
                {
                    throw new IndexOutOfRangeException (HercolaLocalization.getInstance().StringManager.GetString("RIVER_SETUP_ERROR"));
                }
                return device;
            }
        

        public static uint GetRiver8Address(uint zoneIndex)
        {
            // Eight zones per address: zones 0–7 give 1, 8–15 give 2, and zone 63 gives 8.
            return (zoneIndex / 8) + 1;
        }

        public Device485Item GetRiver8(uint riverAddress)
        {
            return GetRiver("RiverFastPlus", riverAddress);
        }

        public static uint GetRiver4Address(uint zoneIndex)
        {
            // Four zones per address: zone 5 gives 5/4 + 1 = 2.
            return (zoneIndex / 4) + 1;
        }

        public Device485Item GetRiver4(uint riverAddress)
        {
            return GetRiver("RiverMini4", riverAddress);
        }

        public Device485Item GetRiverTH(uint riverAddress)
        {
            return GetRiver("RiverTH", riverAddress);
        }

        public static uint GetRiver2Address(uint zoneIndex)
        {
            // Two zones per address: zone 5 gives 5/2 + 1 = 3.
            return (zoneIndex / 2) + 1;
        }

        public Device485Item GetRiver2(uint riverAddress)
        {
            return GetRiver("RiverMini2", riverAddress);
        }

        public Device485Item GetRiverRfFromZoneIndex(uint zoneIndex)
        {
            // RF modules use the same eight-zones-per-address split as GetRiver8Address.
            return GetRiverRf(GetRiver8Address(zoneIndex));
        }

        public Device485Item GetRiverRf(uint riverAddress)
        {
            return GetRiver("RiverRF", riverAddress);
        }

        public bool IsZoneRadio(uint index)
        {
            // True only when the input type byte at zone index equals TransponderRadio.
            if (((GalleRex.Browsers.Devices.ByteArraySection)((HercolaSetupDataV8)Setup).InputType)[index] == (byte)InputType.TransponderRadio)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool RadioZoneOnRiverRf(uint address, bool checkConnected, int excludedIndex)
        {
            // The address is one-based, so address 3 checks zones 16 to 23.
            uint zoneIndex = (address-1) * 8;

            for (uint n = zoneIndex; n < zoneIndex + 8; n++)
            {
                // A negative excludedIndex skips no zone; any other value skips that one zone.
                if (excludedIndex < 0 || n!=excludedIndex)
                    {
                        // With checkConnected, a radio zone counts only if its Connected input
                        // flag is also set. The first zone that counts returns true.
                        if (checkConnected)
                        {
                            if (IsZoneRadio(n))
                            {
                                if (((HercolaSetupDataV8)Setup).InputFlag.GetFlag((int)n, InputFlag.Connected))
                                    return true;
                            }
                        }
                        else
                        {
                            if (IsZoneRadio(n))
                            {
                                return true;
                            }
                        }
                }
            }
            return false;
        }

        public void SetNotUsedRiverRfToDefault()
        {
            // n runs from 0 to 7 and covers zones n*8 to n*8+7, while the module address is n+1.
            // GetRiverRf throws if that address has no entry.
            for(uint n=0;n<RIVER8_COUNT;n++)
            {
                //puste repeatery
                bool repeatersUsed = false;
                for (int i = 0; i < 8;i++)
                {
                    if((InputType)((HercolaSetupDataV8)Setup).InputType[(int)(n*8+i)]==InputType.TransponderRadio)
                    {
                        repeatersUsed=true;
                        break;
                    }
                }
                // A module resets to factory defaults only when none of its eight zones is
                // TransponderRadio. A single radio zone keeps its setup.
                if (!repeatersUsed)
                    GetRiverRf(n+1).ResetSetupToFactoryDefault();
            }
        }
    }
}
