using System;
using System.Collections.Generic;

namespace GalleRex.Browsers.Protocols.Protocol485
{
	#region Class Layer485
	/// <summary>
	/// The PPP layer, as specified in section 3.2 of
	/// UNI R-094-8230/E rev 4, September 99 (S485)
	/// </summary>
	public class Layer485 : ILayer
	{
		#region Vars
		/// <summary>
		/// SetLayers must be called before Send or Receive, which use these references without a
		/// null check.
		/// </summary>
		private ILayer _upper;
		private ILayer _lower;
		#endregion
		#region Constructors
		public Layer485()
		{
			// does nothing
		}
		#endregion				
		#region ILayered Members
		/// <summary>
		/// Get refers to the layer above the layer this
		/// instance of the Layer485 type is communicating with
		/// </summary>
		public ILayer Upper
		{
			get
			{
				return _upper;
			}
		}
		/// <summary>
		/// Get refers to the layer below the layer this
		/// instance of the Layer485 type is communicating with
		/// </summary>
		public ILayer Lower
		{
			get
			{
				return _lower;
			}
		}
		/// <summary>
		/// Set the corresponding layer above this layer
		/// and the layer below this layer
		/// </summary>
		/// <param name="upper">The object that implements ILayer
		///                     that resides above this layer in the stack</param>
		/// <param name="lower">The object that implemetns ILayer
		///                     that resides below this layer in the stack</param>
		public virtual void SetLayers(ILayer upper, ILayer lower)
		{
			_upper = upper;
			_lower = lower;
		}
		/// <summary>
		/// Receive is called when the layer residing below the 
		/// current instance of the Layer485 type wishes to send
		/// information up the protocol stack.  We pass the information
		/// up to the upper layer, because the Layer485 type does not
		/// do any formatting.
		/// </summary>
		/// <param name="data">byte[] buffer containing the received
		///                    data</param>
		/// <returns>The number of bytes of data that was passed up to
		///          the caller</returns>
		public virtual int Receive(byte[] data)
		{
			// Pass-through: returns whatever the upper layer returns.
			return _upper.Receive(data);
		}
		/// <summary>
		/// Send is called when the layer residing above
		/// the 485 layer this instance of the Layer485 type 
		/// wishes to send information down the protocol stack.  
		/// 
		/// The data is passed unchanged to the lower layer
		/// to perform whatever formatting it needs.
		/// </summary>
		/// <param name="data">Payload data formatted by upper layers</param>
		/// <returns>The number of bytes of data that was sent to the
		///          lower layer</returns>
		public virtual int Send(byte[] data)
		{
			// Pass-through: returns whatever the lower layer returns.
			return _lower.Send(data);
		}
		#endregion
	}
	#endregion			
	#region Class Layer2
	/// <summary>
	/// Layer 2, as specified in section 4.2 of
	/// UNI 6904-1997 1st Edition  (S485)
	/// </summary>
	public class Layer2 : Layer485
	{
		#region Constants
		// definisce la dimensione della routine, compresi stx e etx
		public const uint FRAME_MIN_SIZE = 7;
		// 6+255
		public const uint FRAME_MAX_SIZE = 261;
        /// <summary>
        /// Inside a frame these three bytes travel as DLE followed by the byte with bit 7 set.
        /// Example: 0x02 is sent as 0x10 0x82.
        /// </summary>
        public const byte STX = (byte) 0x02;
        public const byte ETX = (byte)0x03;
        public const byte DLE = (byte)0x10;
		#endregion
		#region Vars
		// dice se e' stato ricevuto il primo byte di start
		bool _stx;
		// per gestire il caso di dle
		bool _dle;

		// dati per lo stack
		byte _class = 128;
		/// <summary>
		/// Addresses of 255 or more use the extended header in Send.
		/// </summary>
		int _address = 1;

		// I dati vengono accumulati nel rxBuffer dalla receive e passati verso l'upper quando un pacchetto completo e' ricevuto e il checksum e' stato validato dalla Validate
		// inoltre viene aggiunto il primo start 0x02
		private List<byte> _rxBuffer = new List<byte>(128);

		//  I dati vengono passati dentro il txBuffer dalla send (contenente dati upper) e completati con indirizzi di livello 2 e crc e inviati poi verso il layer inferiore con SendBuffer aggiungendo ETX
		// inoltre viene aggiunto il primo start 0x02
		private List<byte> _txBuffer = new List<byte>(128);
		#endregion
		#region Constructors
		public Layer2()
		{
			// does nothing
		}		
		#endregion
		#region Properties
		/// <summary>
		/// Get/Set class byte used for sending for this instance of the Layer2 type
		/// </summary>
		public byte Class
		{
			get
			{
				return _class;
			}
			set
			{
				// Sent as the first byte after STX and passed through StuffByte like any other
				// byte.
				_class = value;
			}
		}
		/// <summary>
		/// Get/Set address byte used for sending for this instance of the Layer2 type
		/// </summary>
		public int Address
		{
			get
			{
				return _address;
			}
			set
			{
				// Values below 255 go out as one byte. Values of 255 and above use 0xFF plus two
				// address bytes, of which only the low 16 bits are sent.
				_address = value;
			}
		}
		#endregion
		#region ILayer Members
		/// <summary>
		/// Deals with the data passed up from the layer below
		/// the current layer specified in the protocol stack
		/// this instance of the Layer2 type resides on.
		/// control chars are stripped off, unstuffing is performed (after the unstuffing all elements of the frame have 0 in the bit 7), 
		/// and frame checking is performed.
		/// </summary>
		/// <param name="data">Raw data buffer passed in from the
		///                    Layer1 (or other) type</param>
		/// <returns>Bytes received or -1 if the packet is not yet completely
		/// received for this instance of the Layer2 type</returns>
		public override int Receive(byte[] data)
		{
            // -1 means no complete, valid frame was delivered during this call.
            int r = -1;
			// processa tutti i dati appena arrivati
			for (int i = 0; i < data.Length; i++)
			{
				// se il buffer è pieno, lo svuota e viene preso dalla routine successiva
				if (_rxBuffer.Count >= FRAME_MAX_SIZE)
				{
					// A frame that would store more than FRAME_MAX_SIZE bytes is dropped and
					// reception waits for the next STX.
					_rxBuffer.Clear();
					_stx = false;
				}
				// processa il dato
				switch (data[i])
				{
					// A new STX discards any partial frame, so a lost ETX costs only that one
					// frame.
					case STX:
						// Inizio del messaggio...
						if (_stx)
							_rxBuffer.Clear();
						_rxBuffer.Add(STX);
						_stx = true;
						continue;
					// ETX ends this call: any bytes after it in data are not processed.
					case ETX:
						// Se ricevo un ETX senza aver ricevuto uno STX
						// il pacchetto deve essere scartato
						if (_stx)
						{
							_rxBuffer.Add(ETX);
                            // -1 on any rejection; otherwise the upper layer's result.
                            r = ReceivePacket();
						}
						_stx = false;
						_rxBuffer.Clear();
                        return r;
					// Bytes that arrive outside a frame, before any STX, are dropped.
					default:
						// Un altro byte...
						if (_stx)
                            UnstuffByte(data[i]);
						continue;
				}
			}
            return r;
		}
		/// <summary>
		/// Control and unstuffing are performed before this method is called.		
		/// so this method peforms frame and crc checking, and dispachting to the left-upper layers
		/// </summary>
		/// <returns>return the number of data unesd</returns>
		private int ReceivePacket()
		{

            // The stored frame after unstuffing is STX, byte 1, length, the payload, the checksum,
            // then ETX. The checksum covers index 1 through Count-3. Only frames whose byte 1 is
            // 0xFF are accepted.
            if (_rxBuffer[0] != STX)
                return -1;

            // test for the 'no answer' error condition
            // of the quertz protocol
            if (_rxBuffer[1] != 0xFF)
            {
                _rxBuffer.Clear();
                return -1;
            }

            // Byte 2 is the payload length, so at most 255 bytes reach the upper layer. Only those
            // payload bytes, starting at index 3, are passed up.
            byte length = _rxBuffer[2];
            // The quertz protocol can generate a zero length
            // packet that the front-end needs to discard
            if (length == 0)
            {
                _rxBuffer.Clear();
                return -1;
            }


            // the message must have the receved length declared in the header
            // so we nned to check it before sending the frame to upper layer


            // header [ 1: c 2:lenmsb 3:lenlsb ] and crc and ETX  1+ 1+ 1+ 1+ 1   = 6 
            // header [ 1: c 2:len            ] and crc and ETX  1+ 1+ 1+ 1      = 5
            if (_rxBuffer.Count - 5 != length)
            {
                // Five bytes of overhead. Example: length 4 needs 9 stored bytes: STX, byte 1,
                // length, 4 payload bytes, checksum, ETX.
                _rxBuffer.Clear();
                return -1;
            }

            // Setup the CRC test
            byte rcvCrc = _rxBuffer[_rxBuffer.Count - 2];

            // CRC is calculated with : 
            // the message ONLY (without STX, CRC and ETX bytes)
            byte cCrc = CalculateCRC(_rxBuffer.GetRange(1, _rxBuffer.Count - 3).ToArray());

            // find the crc erorrs
            if(rcvCrc != cCrc)
            {
                // Clear and return
                _rxBuffer.Clear();
                return -1;
            }

            // after frame checking, we now have a good packet 
            // to check for ETX
            if (_rxBuffer[_rxBuffer.Count - 1] != ETX)
                return -1;


            // send the packet to the uppper layers, sengind only the data
            return Upper.Receive(_rxBuffer.GetRange(3, length).ToArray());

		}
		/// <summary>
		/// Send is called when the layer residing above
		/// the 485 layer this instance of the Layer485 type 
		/// wishes to send information down the protocol stack.  
		/// 
        /// it frames the data given creating the .usual 485 routine
        /// the data given vcan be only 252 bytes long, the second byte of the 
        /// protocol can be mapped on 2 bytes (see package docs for details) we support both
		/// </summary>
		/// <param name="data">Payload data formatted by upper layers</param>
		/// <returns>The number of bytes of data that was sent to the
		///          lower layer</returns>
		public override int Send(byte[] data)
		{
            // checks the databuffer
            if (data.Length > (FRAME_MAX_SIZE-2))
                return -1;

            // The check above accepts up to 259 bytes, but (byte)data.Length keeps only the low 8
            // bits. Example: a 256-byte payload is sent with length 0.
            _txBuffer.Clear();

            // since the txbuffer doesn't contain STX, ETX and DLE informations
            // we can add the class and other  lengths
            _txBuffer.Add(Class);

            // The Address can be mapped on 2 bytes
            if (Address >= 255)
            {
                // Extended header: 0xFF, length, address MSB, address LSB. Example: Address 300
                // (0x012C) gives FF, length, 01, 2C.
                _txBuffer.Add((byte)0xFF);
                _txBuffer.Add((byte)data.Length);
                // MSB
                _txBuffer.Add((byte)((Address & 0xFF00) >> 8));
                // LSB
                _txBuffer.Add((byte)(Address & 0x00ff));
            }
            else
            {
                // Short header: the address byte, then the length byte.
                _txBuffer.Add((byte)Address);
                _txBuffer.Add((byte)data.Length);
            }
            // The checksum is taken over these unstuffed bytes, matching ReceivePacket, which
            // checks after unstuffing.
            _txBuffer.AddRange(data);

            // calculate the CRC from this 
            byte crc = CalculateCRC(_txBuffer.GetRange(0, _txBuffer.Count).ToArray());

            // now, we can clean the buffer, add the first STX and 
            // check character by character the stuffing
            _txBuffer.Clear();
            // The buffer is rebuilt: STX, then each header, payload and checksum byte through
            // StuffByte, then a bare ETX.
            _txBuffer.Add(STX);
            
            // class has already header bit on 1, no need to stuff
            StuffByte(Class);
            
            // This must make the same header choice as above, so the stuffed bytes match the
            // checksummed ones.
            if (Address >= 255)
            {
                StuffByte(0xFF);
                StuffByte((byte)data.Length);
                // MSB
                StuffByte((byte)((Address & 0xFF00) >> 8));
                // LSB
                StuffByte((byte)(Address & 0x00ff));
            }
            else
            {
                StuffByte((byte)Address);
                StuffByte((byte)data.Length);
            }

            // stuff the payload data
            for (int i = 0; i < data.Length; i++)
                StuffByte(data[i]);


            // Add the CRC
            StuffByte(crc);

            // Add the ETX
            _txBuffer.Add(ETX);

            // finally, invoke the Lower layer send on the data
            return Lower.Send(_txBuffer.ToArray());
		}

        /// <summary>
        /// Receive strips bare STX and ETX before calling here. A DLE is not stored; it only marks
        /// the next byte. That mark is not reset at STX or ETX, so it carries over to the next byte
        /// received.
        /// </summary>
        private void UnstuffByte(byte data)
        {
            switch (data)
            {
                case STX:
                    return;
                case ETX:
                    return;
                case DLE:
                    // Ok, this is a DLE, so we can unstuff the next char
                    _dle = true;
                    return;
                default:
                    // Ok, the char can be unstuffed here
                    // unstuff
                    if (_dle)
                    {
                        // Clearing bit 7 reverses StuffByte. Example: 0x82 is stored as 0x02.
                        data = (byte)((int)data & 127);
                        _dle = false;
                    }

                    // Add the char to the buffer.
                    _rxBuffer.Add(data);
                    return;
            }
        }

        /// <summary>
        /// Only STX, ETX and DLE are escaped. Example: 0x10 becomes 0x10 0x90. Other bytes,
        /// including ones already above 0x7F, are sent unchanged.
        /// </summary>
        private void StuffByte(byte data)
        {
            switch (data)
            {
                case STX:
                case ETX:
                case DLE:
                    data = (byte)((int)data | 128);
                    _txBuffer.Add(DLE);
                    break;
            }
            _txBuffer.Add(data);
            }

		/// <summary>
		/// Calculate the 8 bit character based checksum to append to the payload
		/// </summary>
		/// <param name="data">the data we are going to checksum</param>
		/// <returns>The character based checksum</returns>
        private byte CalculateCRC(byte[] data)
        {
            // End-around-carry sum: a carry out of bit 7 is dropped and added back as 1. Example:
            // 0xF0 + 0x20 = 0x110, which becomes 0x10 + 1 = 0x11.
            UInt16 checksum = 0;

            for (int i = 0; i < data.Length; i++)
            {
                checksum = (UInt16)(checksum + data[i]);

                // From the protocol spec
                if ((checksum & 256) == 256)
                {
                    checksum = (UInt16)(checksum & 255);
                    ++checksum;
                }// End if checksum has exceeded the 8-bit limit.
            }// End for i

            checksum &= 255;

            return (byte)checksum;
        }
		#endregion
	}
	#endregion
}
