/*
 * Unit tests for the byte-array section model, with each test building sections over a plain byte
 * array. They check typed values against the raw bytes in both byte orders, and bitmap flag
 * numbering across bytes. They also cover nibble and two-bit packing, padded and cut strings, and
 * modification events raised only for elements whose value changes. The last tests cover the magic
 * word with its undo step, and a copied setup that keeps its own additional info.
 */
using System.Collections.Generic;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Devices.Device485History;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Filesystem;
using Xunit;

namespace BrowserOne.Tests
{
    public class DevicesTests
    {
        [Fact]
        public void ElementsAreReadAndWrittenAtTheirOffsetInBothByteOrders()
        {
            // Bytes 2 and 3 are read big-endian as Year: 0x07E3 is 2019; Id is written back in the
            // same order, 0x1234 as 12 34.
            byte[] record = new byte[NebulaEvent.EVENT_SIZE];
            record[2] = 0x07;
            record[3] = 0xE3;
            NebulaEvent nebulaEvent = new NebulaEvent(record);
            Assert.Equal(2019, nebulaEvent.Year.Value);
            nebulaEvent.Id.Value = 0x1234;
            Assert.Equal(new byte[] { 0x12, 0x34 }, nebulaEvent.GetBytes(nebulaEvent.Id.Offset, 2));

            MDvr485Setup mdvr = new MDvr485Setup(new byte[MDvr485Setup.SETUP_SIZE]);
            UInt16Element output = mdvr.OutToCmd[1].NumeroUscitaCentrale;
            // This element is little-endian: 0x0102 at offset 1151 is stored as 02 01. Setting
            // byte 1152 to FF replaces the high byte, giving 0xFF02.
            Assert.Equal(1151u, output.RealOffset);
            output.Value = 0x0102;
            Assert.Equal(new byte[] { 0x02, 0x01 }, mdvr.GetBytes(1151, 2));
            mdvr.SetBytes(1152, new byte[] { 0xFF });
            Assert.Equal(0xFF02, output.Value);
            // A request of two bytes from offset 1 extends past the element's two bytes, so it
            // throws.
            Assert.Throws<OutOfSectionException>(() => output.GetBytes(1, 2));
        }

        [Fact]
        public void AnMDvr485OutputsEventMarksTheRiversOfItsOutput()
        {
            MDvr485Setup mdvr = new MDvr485Setup(new byte[MDvr485Setup.SETUP_SIZE]);
            mdvr.RiverType.Value = (byte)MDvr485Type.River8;
            mdvr.OutToCmd[0].NumeroUscitaCentrale.Value = 600;
            // Setting Event writes the event code into the output's Evento and also sets the
            // River8 bitmap bit for output 600, here index 75.
            new MDvr485SetupOutput(mdvr, null, 0).Event = MDvr485CommandListEnum.CMD_ALARM_1;
            Assert.True(mdvr.River8Bmp[75]);
            Assert.Equal((byte)MDvr485CommandListEnum.CMD_ALARM_1, mdvr.OutToCmd[0].Evento.Value);
        }

        [Fact]
        public void BitmapFlagsCountFromTheLowBitOfTheLastByte()
        {
            // Flags are numbered from bit 0 of the last of the four bytes upward: byte 3 bit 0 is
            // flag 0 and byte 0 bit 7 is flag 31.
            byte[] status = new byte[Siren485Status.STATUS_SIZE];
            status[3] = 0x01;
            status[0] = 0x80;
            Siren485Status siren = new Siren485Status(status);
            Assert.True(siren.Flags[Siren485StatusFlags.MEMORIA]);
            Assert.True(siren.Flags[Siren485StatusFlags.NO_ALIMENTAZIONE]);
            Assert.False(siren.Flags[Siren485StatusFlags.INSTALLAZIONE]);

            List<int> range = new List<int>();
            siren.Flags.OnElementsModified += delegate(BitmapSection section, int first, int last) { range.Add(first); range.Add(last); };
            // This flag is bit 0 of byte 2, flag 8. The modified event reports the whole byte's
            // range, 8 to 15, and flag 32 lies past the 32 bits, so it throws.
            siren.Flags[Siren485StatusFlags.LED_ESISTENZA_VITA] = true;
            Assert.Equal(0x01, siren.GetBytes(2, 1)[0]);
            Assert.Equal(new[] { 8, 15 }, range);
            Assert.Throws<DataValidationException>(() => siren.Flags.SetFlag(32, true));
        }

        [Fact]
        public void NibblesArePackedInReadingOrder()
        {
            SensoroneSetup sensor = new SensoroneSetup(SensoroneSetup.GetDefaultSetup(1, 0));
            Assert.Equal(3u, sensor.Integration.Offset);
            Assert.Equal(new byte[] { 2, 1 }, sensor.Integration.ToArray());
            Assert.True(sensor.Flags[SensoroneFlags.SingoloIr]);
            Assert.False(sensor.Flags[SensoroneFlags.WalkTest]);

            List<int> modified = new List<int>();
            sensor.Integration.OnElementModified += delegate(ByteArraySection section, int index) { modified.Add(index); };
            // Element 0 is the high nibble and element 1 the low one, so writing 0x1C keeps only
            // C: byte 3 goes from 0x21 to 0x2C. Both nibble indices of the byte are reported.
            sensor.Integration[1] = 0x1C;
            Assert.Equal(0x2C, sensor[3]);
            Assert.Equal(new[] { 0, 1 }, modified);

            ByteArray data = new ByteArray(new byte[] { 0x1B, 0xFF });
            // Five two-bit items need two bytes. 0x1B is 00 01 10 11, read from the top as 0, 1,
            // 2, 3, and the first pair of 0xFF gives 3.
            NibbleIndexedSection twos = new NibbleIndexedSection(data, NibbleSizes.TwoBits, 5);
            Assert.Equal(2u, twos.Length);
            Assert.Equal(new byte[] { 0, 1, 2, 3, 3 }, twos.ToArray());
        }

        [Fact]
        public void StringElementIsPaddedAndCut()
        {
            ByteArray data = new ByteArray(new byte[6]);
            // The string takes bytes 0 to 3; the section of two bytes created next takes bytes 4
            // and 5, which the string never writes.
            StringElement name = new StringElement(data, 4, "Name");
            new ByteIndexedSection(data, 2);
            // Short values are padded with spaces (0x20) that reading trims. Long values are cut
            // to four bytes, and reading stops at the first zero byte: 58 00 gives "X".
            name.Value = "AB";
            Assert.Equal(new byte[] { 0x41, 0x42, 0x20, 0x20, 0, 0 }, data.Data);
            Assert.Equal("AB", name.Value);
            name.Value = "ABCDEF";
            Assert.Equal(new byte[] { 0x41, 0x42, 0x43, 0x44, 0, 0 }, data.Data);
            Assert.Equal("ABCD", name.Value);
            data.SetBytes(0, new byte[] { 0x58, 0, 0x59, 0x59 });
            Assert.Equal("X", name.Value);
        }

        [Fact]
        public void IndexedElementsRaiseOneModifiedEventEach()
        {
            ByteArray data = new ByteArray(new byte[10]);
            new ByteElement(data);
            // The byte element takes byte 0, so the four words take bytes 1 to 8, word n at 1 +
            // 2n.
            Int16IndexedSection words = new Int16IndexedSection(data, 4);
            List<int> modified = new List<int>();
            words.OnElementModified += delegate(ByteArraySection section, int index) { modified.Add(index); };

            words[2] = 7;
            Assert.Equal(new[] { 2 }, modified);
            Assert.Equal(7, words[2]);

            modified.Clear();
            // Bytes 3 to 6 cover word 1 (bytes 3 and 4) and word 2 (bytes 5 and 6), so exactly
            // those two raise events.
            data.SetBytes(3, new byte[] { 1, 1, 1, 1 });
            Assert.Equal(new[] { 1, 2 }, modified);

            modified.Clear();
            // Writing an unchanged value, or a byte outside the section, raises no event.
            words[3] = words[3];
            data.SetBytes(0, new byte[] { 5 });
            Assert.Empty(modified);
        }

        [Fact]
        public void MagicIsReadAndInvalidatedAndTheChangeCanBeUndone()
        {
            // The magic is the last two bytes read big-endian, here 0x1234. Invalidating writes F0
            // 00 and records one undo step, whose Undo restores the bytes, clears IsModified and
            // records no further step.
            ByteArrayWithMagic setup = new ByteArrayWithMagic(new byte[] { 1, 2, 0x12, 0x34 });
            Assert.Equal(0x1234, setup.Magic);
            List<GalleRex.Undo.IUndoAction> steps = new List<GalleRex.Undo.IUndoAction>();
            setup.OnCreateUndoStep += steps.Add;

            setup.InvalidateMagic();
            Assert.Equal(0xF000, setup.Magic);
            Assert.Equal(new byte[] { 1, 2, 0xF0, 0x00 }, setup.Data);
            Assert.True(setup.IsModified);

            Assert.Single(steps);
            steps[0].Undo();
            Assert.Equal(0x1234, setup.Magic);
            Assert.False(setup.IsModified);
            Assert.Single(steps);
        }

        [Fact]
        public void ACopiedSetupKeepsItsOwnAdditionalInfo()
        {
            DeviceSetup setup = new DeviceSetup(new byte[] { 1, 2, 0x12, 0x34 });
            setup.AdditionalInfo.SetString("InfoIngresso01", "Door");
            // The copy starts unmodified with the source's additional info; later edits to the
            // copy leave the source's value unchanged.
            FileDeviceSetup copy = new FileDeviceSetup(setup, new Device());
            Assert.Equal("Door", copy.AdditionalInfo.GetString("InfoIngresso01"));
            Assert.False(copy.IsModified);

            copy.AdditionalInfo.SetString("InfoIngresso01", "Window");
            Assert.Equal("Door", setup.AdditionalInfo.GetString("InfoIngresso01"));
        }
    }
}
