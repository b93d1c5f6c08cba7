/*
 * Wraps a device's history as a raw byte array. The public and copy constructors assign through
 * the Data setter, which rejects null, so only the protected parameterless constructor can leave
 * the array unset.
 */
using System;

namespace GalleRex.Browsers.Devices
{
	/// <summary>
	/// Oggetto in cui sono memorizzati i dati dello storico.
	/// </summary>
    public class DeviceHistory
    {
        #region Internal fields
		
        private byte[] _data;

        #endregion

        #region Default constructor
		
        protected DeviceHistory() : base()
        {}

        protected DeviceHistory( DeviceHistory history )
        {
            // Shares the other instance's array reference; no copy of the bytes is made.
            Data = history.Data;
        }

		public DeviceHistory( byte[] data )
		{
			Data = data;
		}
		#endregion

		#region Public properties

        public byte[] Data
        {
            get { return _data; }
            protected set
            {
                if( value == null )
                    throw new ArgumentNullException( "Impossibile impostare i dati dello storico a null" );

                _data = value;
            }
        }
        #endregion
    }
}
