using System;
using System.Collections.Generic;

namespace GalleRex.Browsers.Devices
{
	/// <summary>
	/// One keyed entry of the information kept beside a setup: a text or a byte array. A key holds
	/// arrays once an array entry has been made for it; every other key holds text.
	/// </summary>
	public class AdditionalInfo
	{
		public const string EMPTY_STRING = "";
		public static readonly BytesInfo EMPTY_ARRAY = BytesInfo.Empty;

		private static readonly List<string> _arrayKeys = new List<string>();

		private string _key;
		private object _value;

		/// <summary>
		/// Raised when the value changes, with the old and the new value.
		/// </summary>
		public event EventHandler<ValueEventArgs> ValueChanged;

		public AdditionalInfo(string key, string value)
		{
			_key = key;
			_value = value == null ? EMPTY_STRING : value;
		}

		public AdditionalInfo(string key, BytesInfo value)
		{
			_key = key;
			_value = value == null ? EMPTY_ARRAY : value;
			lock (_arrayKeys)
			{
				if (!_arrayKeys.Contains(key))
					_arrayKeys.Add(key);
			}
		}

		public static bool IsStringKey(string key)
		{
			lock (_arrayKeys)
			{
				return !_arrayKeys.Contains(key);
			}
		}

		public string Key
		{
			get { return _key; }
		}

		public object Value
		{
			get { return _value; }
		}

		public bool IsString
		{
			get { return _value is string; }
		}

		public bool IsEmpty
		{
			get { return IsString ? StringValue.Length == 0 : ArrayValue.Length == 0; }
		}

		public string StringValue
		{
			get { return _value as string; }
			set { ChangeValue(value == null ? EMPTY_STRING : value); }
		}

		public BytesInfo ArrayValue
		{
			get { return _value as BytesInfo; }
			set { ChangeValue(value == null ? EMPTY_ARRAY : value); }
		}

		private void ChangeValue(object value)
		{
			if (value.Equals(_value))
				return;
			object oldValue = _value;
			_value = value;
			if (ValueChanged != null)
				ValueChanged(this, new ValueEventArgs(oldValue, value));
		}
	}

	public class ValueEventArgs : EventArgs
	{
		private object _oldValue;
		private object _newValue;

		public ValueEventArgs(object oldValue, object newValue)
		{
			_oldValue = oldValue;
			_newValue = newValue;
		}

		public object OldValue
		{
			get { return _oldValue; }
		}

		public object NewValue
		{
			get { return _newValue; }
		}
	}
}
