/*
 * Wraps a private copy of a byte array, with null input becoming the shared empty array, and hands
 * out a fresh copy from each GetBytes call; Equals against another BytesInfo compares contents
 * rather than references.
 */
using System;

namespace GalleRex.Browsers.Devices
{
  public class BytesInfo
  {
    byte[] _data = EMPTY_ARRAY;

    public BytesInfo(byte[] data)
    {
      if (data == null)
      {
        _data = EMPTY_ARRAY;
        return;
      }

      this._data = (byte[])data.Clone();
    }

    public static BytesInfo Empty
    {
      get
      {
        return _empty;
      }
    }

    public byte[] GetBytes()
    {
      return (byte[])_data.Clone();
    }

    public int Length
    {
      get
      {
        return _data.Length;
      }
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (typeof(BytesInfo).IsInstanceOfType(obj))
      {
        // Lengths are compared first because ByteArray.Equals only checks this._data.Length bytes
        // and would accept a longer array whose first bytes match.
        return this._data.Length == ((BytesInfo)obj)._data.Length
          && ByteArray.Equals(this._data, 0, ((BytesInfo)obj)._data, 0, (uint)this._data.Length);
      }

      return base.Equals(obj);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    static readonly byte[] EMPTY_ARRAY = new byte[0];
    static BytesInfo _empty = new BytesInfo(EMPTY_ARRAY);
  }
}
