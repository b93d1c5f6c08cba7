/*
 * Drives one device on an RS-485 bus by building a Command485 for each operation from a numeric
 * command code. Each command gets a completion handler and is passed to SendCommand, and results
 * come back through the public events. A firmware-version query (code 86) is queued ahead of most
 * operations; its handler sets or clears the mismatch flag that GetCanSendCommand uses to refuse
 * other commands. History reading is a chain: an info query (73) gives the byte count and
 * metadata, then handlers request data packets (72) one after another into a shared list until
 * nothing remains.
 */
using System;
using System.Collections.Generic;

using MultiDRX.Devices485.Commands;

namespace MultiDRX.Devices485.Devices {
 public class Tres: Device485 {
   public const uint DEVICE_CLASS = 128;

   [Obsolete]
   public const uint DEVICE_FAMILY = 0;
   public const String PRODUCT_NAME = "Tres";
   public const uint SETUP_SIZE = 0x10;

   public event VersionEvent ReadFwVersionCompleted;
   public event DataEvent ReadBaseStatusCompleted;
   public event DataEvent ReadExtendedStatusCompleted;
   public event DataEvent ReadWaveFormsCompleted;
   public event HistoryEvent ReadHistoryCompleted;
   public event CommunicationEvent SetDateTimeCompleted;

   private List<Byte> _historyBytesReaded = new List<Byte>();
   private DateTime _historyTimestamp = DateTime.Now;
   /// <summary>
   /// Starts true, so every command except the version query is refused until a version reply
   /// confirms a supported family.
   /// </summary>
   private bool _deviceTypeMismatch = true;
   private Byte _bufferSize = 40;
   /// <summary>
   /// Matches what the BufferSize setter derives from the default 40: 40 - 4 = 36, already a
   /// multiple of three.
   /// </summary>
   private Byte _waveFormBufferSize = 36;
   // parâmetros do histórico
   private int _historyBytesToRead;
   private Byte _historyTemperature;
   private Byte _historyIrThreshold;
   private Byte _historyMwThreshold;
   /// <summary>
   /// Family and type come from reply bytes 0 and 1 of the version query, and are reset to 0 each
   /// time a reply is handled.
   /// </summary>
   private uint _productFamily;
   private uint _productType;

   public Tres(uint address): base(DEVICE_CLASS, address) { 
    // Na versão 3.0 EPROM do TRES possui 0x10 bytes
    // por isso é definido como NÃO extendida
     EpromIsExtended = false;
     // The EEPROM length follows SetupSize, which is 0x10 bytes unless a subclass overrides it.
     EpromLength = this.SetupSize;
   }

   // Define o tamanho do buffer de dados dos pacotes 
   // Valores menores que 1 são ignorados
   // Valores maiores que 120 serão definidos como 120 bytes
   public virtual byte BufferSize {
     get {
       return this._bufferSize;
     }
     set {
       if (value < 1) {
         return;
       }
       if (value > 120) {
         this._bufferSize = 120;
       } else {
         this._bufferSize = value;
       }
       // The waveform size is four less than the value passed in, not the clamped one, then
       // rounded down to a multiple of three and capped at 120. For example, 50 gives 46 and then
       // 45; 200 gives 196, then 195, then 120.
       _waveFormBufferSize = value;
       this._waveFormBufferSize -= 4;
       this._waveFormBufferSize -= (byte)(this._waveFormBufferSize % 3);
       if (this._waveFormBufferSize > 120) {
         this._waveFormBufferSize = 120;
       }
     }
   }
     
   public virtual uint ProductFamily {
     get {
       return this._productFamily;
     }
   }
     
   public virtual uint ProductType {
     get {
       return this._productType;
     }
   }
     
   public override string ProductName {
     get {
       return PRODUCT_NAME;
     }
   }
     
   public virtual uint SetupSize {
     get {
       return MultiDRX.Devices485.Devices.Tres.SETUP_SIZE;
     }
   }
     
   /// <summary>
   /// Only families 0 and 1 are accepted.
   /// </summary>
   public static bool IsProductFamilySupported(uint productFamily) {
     switch (productFamily) {
       case 0:case 1: {
         return true;
       }
       default: {
         return false;
       }
     }
   }

   public override bool IsWrong {
     get {
       return _deviceTypeMismatch;
     }
   }
     
   public static void Register() {
    AddDevice(PRODUCT_NAME, typeof(MultiDRX.Devices485.Devices.Tres));
   }

   /// <summary>
   /// The checks run in order. The version query always passes, whether it is matched by type or by
   /// code 86, so the mismatch flag can be refreshed. After that the mismatch flag blocks
   /// everything else. EEPROM writes must also match the last data byte, whose upper five bits are
   /// the family and lower three the type; for example 0x09 gives family 1, type 1. Family 0 skips
   /// the type comparison.
   /// </summary>
   protected override CommunicationErrors GetCanSendCommand(Command485 command) {
     if (typeof(ReadFirmwareVersionCommand).IsInstanceOfType(command)) {
       return MultiDRX.CommunicationErrors.Ok;
     }
     if (command.Command == 86) {
       return CommunicationErrors.Ok;
     }
     if (IsWrong) {
       return MultiDRX.CommunicationErrors.DeviceTypeMismatch;
     }
     if (typeof(WriteEpromCommand).IsInstanceOfType(command)) {
       uint productFamilyToWrite = (uint)((command.CommandData[command.CommandData.Length - 1] & 248) >> 3);
       uint productTypeToWrite = (uint)command.CommandData[command.CommandData.Length - 1] & 7;
     
       if (productFamilyToWrite != this.ProductFamily) {
         return MultiDRX.CommunicationErrors.DeviceTypeMismatch;
       }
       if (productFamilyToWrite != 0 && productTypeToWrite != this.ProductType) {
         return MultiDRX.CommunicationErrors.DeviceTypeMismatch;
       }
     }
     return CommunicationErrors.Ok;
   }

   /// <summary>
   /// The version query is only queued here, so the mismatch flag changes when its reply is
   /// handled, not before base.ReadEprom runs.
   /// </summary>
   public override void ReadEprom() {
     this.ReadFwVersion();
     base.ReadEprom();
   }
     
   public override void WriteEprom(byte[] data) {
     this.ReadFwVersion();
     base.WriteEprom(data);
   }
     
   public override void UpdateStatus() {
     this.ReadFwVersion();
   }
     
   public virtual void ReadFwVersion() {
     Command485 command = new Command485(86, this);
     command.CommandExecuted += new EventHandler<DataEventArgs>(this.command_ReadFwVersionExecuted);
     SendCommand(command);
   }
     
   /// <summary>
   /// Every reply starts with mismatch set and family and type cleared. If the reply is successful
   /// but has fewer than three bytes, it is reported as DeviceNotSupported; an unsupported family
   /// is reported as DeviceTypeMismatch. The event fires in every case. Nibbles are split
   /// differently per byte: Data[2] = 0x23 gives hw 2 and hwRev 3, while Data[3] = 0x45 gives fwRev
   /// 4 and fw 5.
   /// </summary>
   protected virtual void command_ReadFwVersionExecuted(object sender, DataEventArgs e) {
     byte hw = 0;
     byte hwRev = 0;
     byte fw = 0;
     byte fwRev = 0;
     _productFamily = 0;
     _productType = 0;
     CommunicationErrors errorCode = e.ErrorCode;
     _deviceTypeMismatch = true;
     if (e.IsSuccessful) {
       if (e.Data.Length < 3) { // Doc v3.08
         errorCode = MultiDRX.CommunicationErrors.DeviceNotSupported; // Doc v3.08
       } else if (!IsProductFamilySupported(e.Data[0])) { // Doc v3.08
         errorCode = MultiDRX.CommunicationErrors.DeviceTypeMismatch;
       } else {
         _deviceTypeMismatch = false;
         hw = (byte)((e.Data[2] & 240) >> 4);
         hwRev = (byte)(e.Data[2] & 15);
         _productFamily = e.Data[0];
         _productType = e.Data[1];
         if (e.Data.Length >= 4) { // Doc v3.08
           fwRev = (byte)((e.Data[3] & 240) >> 4);
           fw = (byte)(e.Data[3] & 15);
         }
       }
     }
     if (this.ReadFwVersionCompleted != null) {
       this.ReadFwVersionCompleted(new VersionEventArgs(errorCode, PRODUCT_NAME, (short)DEVICE_CLASS, (short)hw, (short)hwRev, (short)fwRev, (short)fw));
     }
   }

   public virtual void ReadBaseStatus() {
     // The version query is queued only while the flag is still set.
     if (this._deviceTypeMismatch) {
       this.ReadFwVersion();
     }
     Command485 command = new Command485(65, this);
     command.CommandExecuted += new EventHandler<DataEventArgs>(this.command_ReadBaseStatusExecuted);
     SendCommand(command);
   }
     
   public virtual void ReadBaseStatus(bool arm) {
     if (this._deviceTypeMismatch) {
       this.ReadFwVersion();
     }
     // The arm flag travels as a single data byte, 1 or 0.
     Command485 command = new Command485(65, new byte[] { (arm ?(byte)0x01 :(byte)0x00) }, this);
     command.CommandExecuted += new EventHandler<DataEventArgs>(this.command_ReadBaseStatusExecuted);
     SendCommand(command);
   }
     
   protected virtual void command_ReadBaseStatusExecuted(object sender, DataEventArgs e) {
     if (this.ReadBaseStatusCompleted != null) {
       this.ReadBaseStatusCompleted(e);
     }
   }
     
   public virtual void ReadExtendedStatus() {
     if (this._deviceTypeMismatch) {
       this.ReadFwVersion();
     }
     Command485 command = new Command485(67, this);
     command.CommandExecuted += new EventHandler<DataEventArgs>(this.command_ReadExtendedStatusExecuted);
     SendCommand(command);
   }
     
   protected virtual void command_ReadExtendedStatusExecuted(object sender, DataEventArgs e) {
     if (this.ReadExtendedStatusCompleted != null) {
       this.ReadExtendedStatusCompleted(e);
     }
   }
     
   public virtual void ReadWaveForms() {
     if (this._deviceTypeMismatch) {
       this.ReadFwVersion();
     }
     // The derived waveform buffer size is the only data byte sent.
     Command485 command = new Command485(87, new byte[] { this._waveFormBufferSize }, this);
     command.CommandExecuted += new EventHandler<DataEventArgs>(this.command_ReadWaveFormsExecuted);
     SendCommand(command);
   }
     
   protected virtual void command_ReadWaveFormsExecuted(object sender, DataEventArgs e) {
     if (this.ReadWaveFormsCompleted != null) {
       this.ReadWaveFormsCompleted(e);
     }
   }
     
   public virtual void ReadHistory() {
     if (this._deviceTypeMismatch) {
       this.ReadFwVersion();
     }
     // The list is cleared so the read offset sent in the first data packet starts at 0.
     this._historyBytesReaded.Clear();
     Command485 command = new Command485(73, this);
     command.CommandExecuted += new EventHandler<DataEventArgs>(this.command_ReadHistoryInfo);
     SendCommand(command);
   }

   protected virtual void command_ReadHistoryInfo(object sender, DataEventArgs e) {
     CommunicationErrors errorCode = e.ErrorCode;
     if (e.IsSuccessful) {
       // Any length other than 16 is reported as PackeDataSizeError. The count is big-endian from
       // bytes 0 and 1; for example 0x01, 0x2C gives 300. A count of zero falls through and
       // reports the reply's own error code with empty data.
       if (e.Data.Length == 16) {
         this._historyBytesToRead = ((int)e.Data[0] << 8) + (int)e.Data[1];
         if (this._historyBytesToRead > 0) {
           // The bytes are day, month, year after 2000, hour, minute and second. An invalid
           // combination makes the DateTime constructor throw ArgumentOutOfRangeException.
           this._historyTimestamp = new DateTime(e.Data[4]+2000, (Int32)e.Data[3], (Int32)e.Data[2], (Int32)e.Data[5], (Int32)e.Data[6], (Int32)e.Data[7]);
           this._historyTemperature = e.Data[8];
           this._historyIrThreshold = e.Data[9];
           this._historyMwThreshold = e.Data[10];
           this.ReadNextHistoryPacket();
           return;
         }
       } else {
         errorCode = MultiDRX.CommunicationErrors.PackeDataSizeError;
       }
     }
     if (this.ReadHistoryCompleted != null) {
       this.ReadHistoryCompleted(new HistoryEventArgs(errorCode, DateTime.Now, 0, 0, 0, new Byte[0]));
     }
   }

   protected virtual void ReadNextHistoryPacket() {
     // Each packet asks for whichever is smaller, the remaining count or BufferSize, and never
     // leaves a single byte for the last packet. With 81 remaining and a buffer of 40 the sizes
     // are 40, 39 (because 40 would leave 1), then 2.
     Byte bytesToRead = (Byte)((this._historyBytesToRead > this.BufferSize) ? this.BufferSize : this._historyBytesToRead);
     if (bytesToRead > 1 && this._historyBytesToRead - bytesToRead == 1) {
       bytesToRead--; // o último buffer não pode ser 1
     }
     // The offset is the number of bytes received so far, split into high and low bytes, so only
     // its low 16 bits are sent.
     Byte addrByte1 = (Byte)((this._historyBytesReaded.Count & 65280) >> 8);
     Byte addrByte2 = (Byte)(this._historyBytesReaded.Count & 255);
     Command485 command = new Command485(72, new Byte[] { addrByte1, addrByte2, bytesToRead }, this);
     command.CommandExecuted += new EventHandler<DataEventArgs>(this.command_ReadHistoryData);
     SendCommand(command);
     // The remaining count drops when the request is sent, not when the reply arrives, so the data
     // handler's check means "more still to request".
     this._historyBytesToRead -= bytesToRead;
   }
     
   protected virtual void command_ReadHistoryData(object sender, DataEventArgs e) {
     if (e.IsSuccessful) {
       // An empty successful reply adds nothing, so the next request reuses the same offset.
       if (e.Data.Length > 0) {
         this._historyBytesReaded.AddRange(e.Data);
       }
       if (this._historyBytesToRead > 0) {
         this.ReadNextHistoryPacket();
         return;
       }
       // Completion is raised only once nothing remains, and it carries all the accumulated bytes
       // and the metadata saved from the info reply.
       if (this.ReadHistoryCompleted != null) {
         this.ReadHistoryCompleted(new HistoryEventArgs(MultiDRX.CommunicationErrors.Ok, this._historyTimestamp, this._historyTemperature, this._historyIrThreshold, this._historyMwThreshold, this._historyBytesReaded.ToArray()));
         return;
       }
     } else {
       // A failed packet ends the chain and reports empty data, and bytes already collected are
       // not passed on.
       if (this.ReadHistoryCompleted != null) {
         this.ReadHistoryCompleted(new HistoryEventArgs(e.ErrorCode, DateTime.Now, 0, 0, 0, new Byte[0]));
       }
     }
   }
     
   /// <summary>
   /// The version query is queued every time, ahead of the clock command, whose year is a single
   /// byte.
   /// </summary>
   public virtual void SetDateTime(byte day, byte month, byte year, byte hours, byte minutes, byte seconds) {
     this.ReadFwVersion();
     Command485 command = new Command485(79, new byte[] { day, month, year, hours, minutes, seconds }, this);
     command.CommandExecuted += new EventHandler<DataEventArgs>(this.command_SetDateTimeExecuted);
     SendCommand(command);
   }
     
   protected virtual void command_SetDateTimeExecuted(object sender, DataEventArgs e) {
     if (this.SetDateTimeCompleted != null) {
       this.SetDateTimeCompleted(e);
     }
   }
 }
}
