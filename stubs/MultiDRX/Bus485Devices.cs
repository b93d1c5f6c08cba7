// STAND-IN, not the real thing: the RS485 bus of the simulated panel (SimulatedPanel.cs) of the
// communication control's stand-in, with one device of each kind that the program reads at address 1:
// power supply, siren, Sensorone, MDVR, Nebula, RiverTH and the radio gateway, and a River Mini at address 2
// (it shares the RiverTH's device class, so one address holds only one of the two). Each device keeps one
// memory for its EPROM setup and its extended memory: what is written is read back. Version commands
// answer with the device's identity, status commands with a device at rest (all zero; the RiverTH
// answers its status and readings from its own type, inputs and temperatures, the Sensorone its
// waveforms from its channels' levels, its temperature and whether it is armed), firmware update commands are accepted
// (the radio gateway's bootloader runs from an update's start to its end of writing, and it tells so);
// an unknown command is refused (NAK) and an absent device does not answer.
using System;
using System.Collections.Generic;
using System.Text;

namespace MultiDRXLib
{
    internal class Bus485Devices
    {
        const byte ACK = 0x06;
        const byte NAK = 0x15;
        const byte ENQ = 0x05;
        const int MEMORY_SIZE = 0x40000;

        class Device
        {
            public string Name;
            public byte[] Version;
            public byte[] ShortVersion;
            public Dictionary<short, int> Status = new Dictionary<short, int>();
            public bool Updatable;
            public bool Bootloader;     // updatable: its bootloader runs, from an update's start to its end of writing
            public byte[] Memory;
            public byte[] RiverStatus;  // River: type (bits 1-3) and tamper (bit 0), then two bits per input
            public short[] Readings;    // RiverTH: the inputs' readings in tenths of a degree
            public byte[] Signals;      // Sensorone: the levels of its channels (PIR 1, PIR 2, MW)
            public int Temperature;     // Sensorone: degrees
            public bool Armed;          // Sensorone: armed (its status's 0x04), as the panel arms the sensors it tests
        }

        readonly Dictionary<int, Device> _devices = new Dictionary<int, Device>();

        public Bus485Devices()
        {
            Device power = Add("PowerSupply485", 0x41, Version(0x16, "PowerSupply485"), null);
            _devices[Key(0x40, 1)] = power;
            power.Memory = new byte[MEMORY_SIZE];
            power.Memory[0] = 1;    // its setup's first byte is its address: the one it answers at
            power.Status[83] = 0x57;
            power.Status[67] = 2;
            power.Status[71] = 2;
            Device siren = Add("Leda485", 0x42, Version(10, "Leda485"), null);
            siren.Status[0x43] = 12;
            Device sensorone = Add("Tres", 128, Version(0, "Tres"), new byte[] { 1, 1, 0x10, 0x10 });
            sensorone.Status[65] = 8;
            sensorone.Status[67] = 8;
            sensorone.Status[73] = 16;
            sensorone.Signals = new byte[] { 128, 128, 128 };
            sensorone.Temperature = 22;
            sensorone.Armed = true;
            Add("MDDVR485", 0x91, Version(0x19, "MDDVR485"), null);
            Device nebula = Add("Nebula", 0x58, null, new byte[] { 0, 0, 0x10, 0x10 });
            nebula.Status[67] = 41;
            nebula.Status[73] = 16;
            Device riverMini = Add("RiverMini4", 0x73, Version(0, "RiverMini4"), null, 2);
            riverMini.RiverStatus = new byte[] { 2 << 1, 0x55 };  // fast type, four inputs at rest
            Device riverTH = Add("RiverTH", 0x73, Version(0, "RiverTH"), null);
            riverTH.RiverStatus = new byte[] { 5 << 1, 0x55 };  // temperature type, four inputs at rest
            riverTH.Readings = new short[] { 215, 198, -45, 0 };
            Device gateway = Add("GatewayNGTRX", 0x51, Version(0, "GatewayNGTRX"), null);
            gateway.Updatable = true;
        }

        static int Key(int deviceClass, int address)
        {
            return (deviceClass << 16) | address;
        }

        Device Add(string name, int deviceClass, byte[] version, byte[] shortVersion, int address = 1)
        {
            Device device = new Device();
            device.Name = name;
            device.Version = version;
            device.ShortVersion = shortVersion;
            _devices[Key(deviceClass, address)] = device;
            return device;
        }

        /// <summary>Model (two bytes), version 1.0.0.0, brand, language, description and its terminator.</summary>
        static byte[] Version(int model, string description)
        {
            List<byte> version = new List<byte> { (byte)(model >> 8), (byte)model, 1, 0, 0, 0, 1, 1 };
            version.AddRange(Encoding.ASCII.GetBytes(description));
            version.Add(0);
            return version.ToArray();
        }

        public short Execute(short deviceClass, short address, short command, byte[] data, out byte[] reply)
        {
            reply = null;
            Device device;
            if (!_devices.TryGetValue(Key(deviceClass, address), out device)) {
                return (short)mdxResultCodes.mdxrcPacketTimeout;
            }
            if (device.Memory == null) {
                device.Memory = new byte[MEMORY_SIZE];
            }
            try {
                reply = Answer(device, command, data);
            }
            catch (IndexOutOfRangeException) {
                // A command too short for its kind is refused.
                reply = new byte[] { NAK };
            }
            return (short)mdxResultCodes.mdxrcOk;
        }

        static byte[] Answer(Device device, short command, byte[] data)
        {
            int length;
            if (device.Signals != null && command == 87) {     // Sensorone waveforms: the samples asked for, status (armed or not), temperature + 50
                List<byte> frame = new List<byte> { (byte)(data[0] - data[0] % 3) };
                for (int i = 0; i < frame[0]; i++) frame.Add(device.Signals[i % 3]);
                frame.AddRange(new byte[] { 0, (byte)(device.Armed ? 4 : 0), (byte)(device.Temperature + 50) });
                return frame.ToArray();
            }
            switch (command) {
                case 118:           // version
                case 0x7A:          // radio module version
                case 0x75:          // bootloader version
                    return device.Version ?? new byte[] { NAK };
                case 86:            // short version of the sensors
                    return device.ShortVersion ?? device.Version ?? new byte[] { NAK };
                case 69:            // read EPROM: offset, length
                    return Read(device, data[0], data[1]);
                case 101:           // read EPROM, two offset bytes
                    return Read(device, data[0] | (data[1] << 8), data[2]);
                case 70:            // write EPROM: offset, data
                    return Write(device, data[0], data, 1);
                case 102:           // write EPROM, two offset bytes
                    return Write(device, data[0] | (data[1] << 8), data, 2);
                case 0x52:          // read memory: three offset bytes, length
                    return Read(device, data[0] | (data[1] << 8) | (data[2] << 16), data[3]);
                case 0x57:          // write memory: three offset bytes, length, data
                    if (data.Length < 4) return new byte[] { ACK };
                    return Write(device, data[0] | (data[1] << 8) | (data[2] << 16), data, 4);
                case 0x4D:          // memory operation (open, close)
                    return new byte[] { ACK };
            }
            if (device.RiverStatus != null && command == 0x41) {     // River status
                return (byte[])device.RiverStatus.Clone();
            }
            if (device.Readings != null && command == 0x4A) {        // RiverTH readings: type byte, a big-endian word per input
                List<byte> readings = new List<byte> { device.RiverStatus[0] };
                foreach (short reading in device.Readings) {
                    readings.Add((byte)(reading >> 8));
                    readings.Add((byte)reading);
                }
                return readings.ToArray();
            }
            if (device.Updatable && command >= 0xE0 && command <= 0xE4) {
                if (command == 0xE3) device.Bootloader = true;                     // update started
                if (command == 0xE0 && data[0] == 1) device.Bootloader = false;    // end of writing: the new firmware runs
                return new byte[] { command == 0xE4 && !device.Bootloader ? ENQ : ACK, 0 };     // bootloader running? ENQ: no
            }
            if (device.Status.TryGetValue(command, out length)) {
                byte[] status = new byte[length];
                if (length == 2) status[0] = ACK;
                return status;
            }
            return new byte[] { NAK };
        }

        static byte[] Read(Device device, int offset, int length)
        {
            if (offset + length > MEMORY_SIZE) return new byte[] { NAK };
            byte[] part = new byte[length];
            Array.Copy(device.Memory, offset, part, 0, length);
            return part;
        }

        static byte[] Write(Device device, int offset, byte[] data, int start)
        {
            if (offset + data.Length - start > MEMORY_SIZE) return new byte[] { NAK };
            Array.Copy(data, start, device.Memory, offset, data.Length - start);
            return new byte[] { ACK };
        }
    }
}
