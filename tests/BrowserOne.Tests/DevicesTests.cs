using System.Collections.Generic;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;
using Xunit;

namespace BrowserOne.Tests
{
    public class DevicesTests
    {
        class LittleEndianArray : ByteArray
        {
            public LittleEndianArray(byte[] data) : base(data) { Endianess = Endianess.LittleEndian; }
        }

        [Fact]
        public void ElementsAreReadAndWrittenAtTheirOffsetInBothByteOrders()
        {
            ByteArray big = new ByteArray(new byte[] { 0xAA, 0x12, 0x34, 0xFF, 0xFF, 0xFF, 0xFE, 0 });
            new ByteElement(big);
            Int16Element word = new Int16Element(big);
            Int32Element dword = new Int32Element(big);
            Assert.Equal(1u, word.Offset);
            Assert.Equal(0x1234, word.Value);
            Assert.Equal(-2, dword.Value);
            word.Value = -2;
            Assert.Equal(new byte[] { 0xAA, 0xFF, 0xFE, 0xFF, 0xFF, 0xFF, 0xFE, 0 }, big.Data);

            ByteArray little = new LittleEndianArray(new byte[] { 0xAA, 0x12, 0x34, 0 });
            new ByteElement(little);
            Int16Element lword = new Int16Element(little);
            Assert.Equal(0x3412, lword.Value);
            lword.Value = 0x0102;
            Assert.Equal(new byte[] { 0xAA, 0x02, 0x01, 0 }, little.Data);
            Assert.Throws<OutOfSectionException>(() => lword.GetBytes(1, 2));
        }

        [Fact]
        public void StringElementIsPaddedAndCut()
        {
            ByteArray data = new ByteArray(new byte[6]);
            StringElement name = new StringElement(data, 4, "Name");
            new ByteIndexedSection(data, 2);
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
            Int16IndexedSection words = new Int16IndexedSection(data, 4);
            List<int> modified = new List<int>();
            words.OnElementModified += delegate(ByteArraySection section, int index) { modified.Add(index); };

            words[2] = 7;
            Assert.Equal(new[] { 2 }, modified);
            Assert.Equal(7, words[2]);

            modified.Clear();
            data.SetBytes(3, new byte[] { 1, 1, 1, 1 });
            Assert.Equal(new[] { 1, 2 }, modified);

            modified.Clear();
            words[3] = words[3];
            data.SetBytes(0, new byte[] { 5 });
            Assert.Empty(modified);
        }

        [Fact]
        public void MagicIsReadAndInvalidatedAndTheChangeCanBeUndone()
        {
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
    }
}
