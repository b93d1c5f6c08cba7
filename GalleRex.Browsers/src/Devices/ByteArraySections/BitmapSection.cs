/*
 * Treats a byte range of a container as a bit array with one flag per bit, so Count is eight times
 * the byte length. BitOrder decides where flag 0 lives. With FlagZeroInLessSignificantBit it is
 * the lowest bit of the last byte; otherwise it is the highest bit of the first byte. Each access
 * computes a byte offset and a mask and hands them to the base's flag reading and writing. When
 * bytes change, the byte range is turned into a range of flag indices for OnElementsModified
 * listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GalleRex;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Devices.ByteArraySections
{
  public class BitmapSection : ByteArraySection, IEnumerable<bool>
  {
    public BitmapSection(ISectionContainer array, uint length) : base(array, length) {}
    public BitmapSection(ISectionContainer array, uint length, string name) : base(array, length, name) {}

    public uint Count
    { 
      get { return this.Length * 8; } 
    }

    public bool this[int index]
    { 
      get { return this.GetFlag(index); }
      set { this.SetFlag(index, value); }
    }

    public bool GetFlag(int index)
    { 
      return this.GetFlags(this.GetByteOffset(index), this.GetByteMask(index)); 
    }

    public void SetFlag(int index, bool value)
    { 
      // Rejects an out-of-range index with a validation error that carries the allowed range, 0 to
      // Count - 1.
      if (index < 0 || index >= this.Count) 
      {
        throw new DataValidationException("VERR_INVALID_INDEX", index, 0, this.Count - 1);
      }

      this.SetFlags(this.GetByteOffset(index), this.GetByteMask(index), value); 
    }

    public override void RaiseSectionModifiedEvent(uint offset, uint length)
    {
      base.RaiseSectionModifiedEvent(offset, length);
      
      if (this.fOnElementsModified != null)
      {
        int firstIndex;
        int lastIndex;
        
        if (this.BitOrder == BitOrder.FlagZeroInLessSignificantBit)
        {
          // In this order, flag indices grow toward lower offsets, so the last changed byte holds
          // the lowest index. Example: Length 2, offset 0, length 1 gives first (2-0-1)*8 = 8 and
          // last 8+7 = 15.
          firstIndex = this.GetIndexFromByteOffset(offset + length - 1);
          lastIndex  = this.GetIndexFromByteOffset(offset) + 8 - 1;
        }
        else
        {
          // Example: offset 1 and length 1 give flags 8 through 15.
          firstIndex = this.GetIndexFromByteOffset(offset);
          lastIndex  = this.GetIndexFromByteOffset(offset + length) - 1;
        }

        fOnElementsModified(this, firstIndex, lastIndex);
      }
    }

    public bool[] ToArray()
    {
      bool[] bitmap = new bool[this.Count];

      for (int i = 0; i < this.Count; ++i) 
      {
        bitmap[i] = this[i];
      }

      return bitmap;
    }

    /// <summary>
    /// Example with Length 2 and flag 3: in FlagZeroInLessSignificantBit order this is byte 1 with
    /// mask 0x08; in the other order it is byte 0 with mask 0x10.
    /// </summary>
    uint GetByteOffset(int flagIndex)
    {
      if (this.BitOrder == BitOrder.FlagZeroInLessSignificantBit)  
      { 
        return (uint)(this.Length - (flagIndex / 8) - 1); 
      }
      else 
      { 
        return (uint)(flagIndex / 8); 
      }
    }

    byte GetByteMask(int flagIndex)
    {
      int offsetBitZeroBased = flagIndex % 8;
      if (this.BitOrder == BitOrder.FlagZeroInLessSignificantBit) 
      { 
        return (byte)(1 << offsetBitZeroBased); 
      }
      else 
      { 
        return (byte)(0x80 >> offsetBitZeroBased); 
      }
    }

    int GetIndexFromByteOffset(uint offset)
    {
      if (this.BitOrder == BitOrder.FlagZeroInLessSignificantBit) 
      { 
        return ((int)(this.Length - offset) - 1) * 8; 
      }
      else 
      { 
        return ((int)offset) * 8; 
      }
    }

    /// <summary>
    /// This backing delegate is read directly in RaiseSectionModifiedEvent, so the index work is
    /// skipped when nobody listens.
    /// </summary>
    BitmapSectionElementsModifiedEventHandler fOnElementsModified;

    public event BitmapSectionElementsModifiedEventHandler OnElementsModified 
    {
      add
      {
        fOnElementsModified = (BitmapSectionElementsModifiedEventHandler)Delegate.Combine(fOnElementsModified, value);
      }
      remove
      {
        fOnElementsModified = (BitmapSectionElementsModifiedEventHandler)Delegate.Remove(fOnElementsModified, value);
      }
    }

    public IEnumerator<bool> GetEnumerator()
    {
      return new BitmapSectionEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return new BitmapSectionEnumerator(this);
    }
  }
}
