/*
 * Wraps the setup-group requests of the session's ComControl and turns the control's completion
 * callbacks into .NET events. The requests cover the device setup, setup parts, the dialer setup,
 * and plain or extended memory. Request methods check only the immediate return code and throw
 * CommunicationException when it fails. The payload arrives later in the matching
 * ComControl_*Complete handler, which ignores callbacks whose resourceID is not this session's. A
 * cached setup image and its magic value are kept: successful whole or partial setup reads and
 * writes update them, each setup request sends the current magic, and connect or disconnect resets
 * both.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MultiDRX.Groups
{
    public class SetupCommands : CommandsGroup
    {
        public event SetupEvent OnReadSetup;
        public event SetupEvent OnWriteSetup;

        public event DataEvent OnReadSetupPart;
        public event DataEvent OnWriteSetupPart;

        public event DataEvent OnReadDialerSetup;
        public event CommunicationEvent OnWriteDialerSetup;

        public event MemoryInfoEvent OnGetExtendedMemoryInfo;
        public event DataEvent OnReadExtendedMemory;
        public event CommunicationEvent OnWriteExtendedMemory;

        public event MemoryDataEvent OnReadMemory;

        /// <summary>
        /// Magic value the cache falls back to on construction, connect, disconnect and
        /// InvalidateMagic; it is sent with setup requests until a successful completion supplies
        /// the device-reported value.
        /// </summary>
        public const int DEFAULT_MAGIC = 61440;

        /// <summary>
        /// Cached setup image; null means nothing has been read or written since the last reset,
        /// which turns partial-update caching into a no-op and makes writes send the new data as
        /// the old data too.
        /// </summary>
        private byte[] _currentSetup;
        private int _currentMagic = DEFAULT_MAGIC;

        /// <summary>
        /// Created lazily by the ExtendedMemoryHelper property.
        /// </summary>
        private ExtendedMemoryHelper _extendedMemoryHelper;

        /// <summary>
        /// Subscribes to every completion event this group handles, plus session connect and
        /// disconnect, and only then clears the cache.
        /// </summary>
        internal SetupCommands(CommunicationSession session) : base(session, CommandsGroupEnum.Setup)
        {
            _session.ComControl.GetSetupComplete += new AxMultiDRXLib._DMultiDRXEvents_GetSetupCompleteEventHandler(this.ComControl_GetSetupComplete);
            _session.ComControl.PutSetupComplete += new AxMultiDRXLib._DMultiDRXEvents_PutSetupCompleteEventHandler(this.ComControl_PutSetupComplete);

            _session.ComControl.ReadSetupPartComplete += new AxMultiDRXLib._DMultiDRXEvents_ReadSetupPartCompleteEventHandler(ComControl_ReadSetupPartComplete);
            _session.ComControl.WriteSetupPartComplete += new AxMultiDRXLib._DMultiDRXEvents_WriteSetupPartCompleteEventHandler(ComControl_WriteSetupPartComplete);

            _session.ComControl.GetDialerSetupComplete += new AxMultiDRXLib._DMultiDRXEvents_GetDialerSetupCompleteEventHandler(ComControl_GetDialerSetupComplete);
            _session.ComControl.PutDialerSetupComplete += new AxMultiDRXLib._DMultiDRXEvents_PutDialerSetupCompleteEventHandler(ComControl_PutDialerSetupComplete);

            _session.ComControl.ReadMemComplete += new AxMultiDRXLib._DMultiDRXEvents_ReadMemCompleteEventHandler(ComControl_ReadMemComplete);

            _session.ComControl.GetExtendedMemoryComplete += new AxMultiDRXLib._DMultiDRXEvents_GetExtendedMemoryCompleteEventHandler(ComControl_GetExtendedMemoryComplete);
            _session.ComControl.ReadExtendedMemoryComplete += new AxMultiDRXLib._DMultiDRXEvents_ReadExtendedMemoryCompleteEventHandler(ComControl_ReadExtendedMemoryComplete);
            _session.ComControl.WriteExtendedMemoryComplete += new AxMultiDRXLib._DMultiDRXEvents_WriteExtendedMemoryCompleteEventHandler(ComControl_WriteExtendedMemoryComplete);

            _session.OnConnect += new CommunicationEvent(_session_OnConnect);
            _session.OnDisconnect += new CommunicationEvent(_session_OnDisconnect);

            ResetSetup();
        }

        #region observables

        internal void ComControl_GetSetupComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_GetSetupCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
                return;

            // The cache is replaced only on success; on failure the event still fires, but carries
            // the previously cached setup and magic, which are null and DEFAULT_MAGIC after a
            // reset.
            if (CommunicationSession.ResultIsSuccessful((CommunicationErrors)e.result))
                CloneSetup(e.setup, e.magic);

            if (OnReadSetup != null)
                OnReadSetup(new SetupEventArgs((CommunicationErrors)e.result, _currentSetup, _currentMagic));
        }

        internal void ComControl_PutSetupComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_PutSetupCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
                return;

            // After a successful write the cache takes the new setup and new magic reported back,
            // so the next WriteSetup sends that image as its old setup.
            if (CommunicationSession.ResultIsSuccessful((CommunicationErrors)e.result))
                CloneSetup(e.newSetup, e.newMagic);

            if (OnWriteSetup != null)
                OnWriteSetup(new SetupEventArgs((CommunicationErrors)e.result, _currentSetup, _currentMagic));
        }
        
        private void ComControl_ReadSetupPartComplete (object sender, AxMultiDRXLib._DMultiDRXEvents_ReadSetupPartCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
                return;

            // The args are built first so the cache update and the event share the same Data and
            // Offset; for example, a 16-byte part at offset 32 overwrites cache bytes 32 to 47.
            DataEventArgs args = new DataEventArgs((CommunicationErrors)e.result, e.setupPart, e.partOffset);

            // CloneSetupPart skips both the copy and the magic update when no full setup is
            // cached.
            if (CommunicationSession.ResultIsSuccessful((CommunicationErrors)e.result))
                CloneSetupPart(args.Data, e.magic, args.Offset);

            if (OnReadSetupPart != null)
                OnReadSetupPart(args);
        }

        private void ComControl_WriteSetupPartComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_WriteSetupPartCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
                return;

            DataEventArgs args = new DataEventArgs((CommunicationErrors)e.result, e.setupPart, e.partOffset);

            // Mirrors the read handler but takes newMagic, the value reported after the write.
            if (CommunicationSession.ResultIsSuccessful((CommunicationErrors)e.result))
                CloneSetupPart(args.Data, e.newMagic, args.Offset);

            if (OnWriteSetupPart != null)
                OnWriteSetupPart(args);
        }

        internal void ComControl_GetDialerSetupComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_GetDialerSetupCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
                return;

            // Dialer setup is not cached; the result and data are forwarded whether or not the
            // call succeeded.
            if (OnReadDialerSetup != null)
                OnReadDialerSetup(new DataEventArgs((CommunicationErrors)e.result, e.setup));
        }

        internal void ComControl_PutDialerSetupComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_PutDialerSetupCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
                return;

            if (OnWriteDialerSetup != null)
                OnWriteDialerSetup(new CommunicationEventArgs((CommunicationErrors)e.result));
        }

        internal void ComControl_ReadMemComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_ReadMemCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
                return;

            // The MemoryData is built from the raw variant regardless of the result code.
            if (OnReadMemory != null)
                OnReadMemory(new MemoryDataEventArgs((CommunicationErrors)e.result, new MemoryData((byte)e.memoryType, (uint)e.address, e.memoryData)));
        }

        internal void ComControl_GetExtendedMemoryComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_GetExtendedMemoryCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
                return;

            // Starts as an empty array, so a failed call reports zero-length info rather than
            // null; this handler always tags the info as Memory32Bit.
            byte[] extdMemInfo = new byte[0];

            if (CommunicationSession.ResultIsSuccessful((CommunicationErrors)e.result))
                extdMemInfo = CommunicationSession.CloneVariantArray(e.extdMemInfo);

            if (OnGetExtendedMemoryInfo != null)
                OnGetExtendedMemoryInfo(new MemoryInfoEventArgs((CommunicationErrors)e.result, extdMemInfo, MemoryInfoType.Memory32Bit));
        }

        internal void ComControl_ReadExtendedMemoryComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_ReadExtendedMemoryCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
                return;

            // Unlike the info handler, a failed read leaves the data null, so subscribers must
            // check the result before using Data.
            byte[] memData = null;
            if (CommunicationSession.ResultIsSuccessful((CommunicationErrors)e.result))
                memData = CommunicationSession.CloneVariantArray(e.memData);

            if (OnReadExtendedMemory != null)
                OnReadExtendedMemory(new DataEventArgs((CommunicationErrors)e.result, memData));

        }

        internal void ComControl_WriteExtendedMemoryComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_WriteExtendedMemoryCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
                return;

            if (OnWriteExtendedMemory != null)
                OnWriteExtendedMemory(new CommunicationEventArgs((CommunicationErrors)e.result));
        }

        #endregion

        #region events
        /// <summary>
        /// Clearing the cache on both disconnect and connect keeps a setup or magic from one
        /// connection from carrying over into the next.
        /// </summary>
        private void _session_OnDisconnect(CommunicationEventArgs args)
        {
            ResetSetup();
        }

        private void _session_OnConnect(CommunicationEventArgs args)
        {
            ResetSetup();
        }

        #endregion

        #region session variables
        /// <summary>
        /// Stored in the session's option string; only the exact, case-sensitive value "Yes" reads
        /// as true, so a missing key or any other text gives false.
        /// </summary>
        public bool ReadDefaultSetup
        {
            get
            {
                Dictionary<string, string> optionString = _session.GetOptionString();

                return (optionString.ContainsKey("ReadDefaultSetup") && optionString["ReadDefaultSetup"].Equals("Yes"));
            }

            // Fetches the option dictionary, adds or overwrites only this key, then writes the
            // dictionary back.
            set
            {
                Dictionary<string, string> optionString = _session.GetOptionString();

                if (optionString.ContainsKey("ReadDefaultSetup"))
                    optionString["ReadDefaultSetup"] = (value ? "Yes" : "No");
                else
                    optionString.Add("ReadDefaultSetup", (value ? "Yes" : "No"));

                _session.SetOptionString(optionString);
            }
        }

        /// <summary>
        /// Returns 0 when the option is absent; short.Parse throws if the stored text is not a
        /// whole number in the short range, e.g. "40000".
        /// </summary>
        public short SetupTransferTimeout
        {
            get
            {
                Dictionary<string, string> optionString = _session.GetOptionString();

                if (optionString.ContainsKey("SetupTransferTimeout"))
                    return short.Parse(optionString["SetupTransferTimeout"]);

                return 0;
            }

            set
            {
                Dictionary<string, string> optionString = _session.GetOptionString();
                
                if (optionString.ContainsKey("SetupTransferTimeout"))
                    optionString["SetupTransferTimeout"] = value.ToString();
                else
                    optionString.Add("SetupTransferTimeout", value.ToString());

                _session.SetOptionString(optionString);
            }
        }
        #endregion

        #region request functions
        /// <summary>
        /// Sends the cached magic and the group code; the setup itself arrives in
        /// ComControl_GetSetupComplete, which raises OnReadSetup.
        /// </summary>
        public void ReadSetup()
        {
            int result = _session.ComControl.GetSetupRequest(_session.ResourceID, _session.DeviceID, _currentMagic, (short)_group);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);
        }

        public void WriteSetup(byte[] setup)
        {
            object oldSetup;
            object newSetup = new VariantWrapper(setup);

            // With no cached setup, the new setup doubles as the old one; otherwise the cached
            // image is sent as the old value.
            oldSetup = newSetup;

            if (_currentSetup != null)
                oldSetup = new VariantWrapper(_currentSetup);

            int result = _session.ComControl.PutSetupRequest(_session.ResourceID, _session.DeviceID, ref oldSetup, ref newSetup, _currentMagic, (short)_group);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);
        }

        /// <summary>
        /// Offset and size are passed through as given; the reply goes to
        /// ComControl_ReadSetupPartComplete.
        /// </summary>
        public void ReadSetupPart(int offset, int size)
        {
            int result = _session.ComControl.ReadSetupPartRequest(_session.ResourceID, _session.DeviceID, offset, size, _currentMagic, (short)_group);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);
        }

        /// <summary>
        /// Uses the MemoryInfo address as the offset into the setup and casts Address and Size to
        /// int; Type is not sent.
        /// </summary>
        public void ReadSetupPart(MemoryInfo info)
        {
            int result = _session.ComControl.ReadSetupPartRequest(_session.ResourceID, _session.DeviceID, (int)info.Address, (int)info.Size, _currentMagic, (short)_group);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);
        }

        public void WriteSetupPart(byte[] part, int offset)
        {
            object oldSetupPart;
            object newSetupPart = new VariantWrapper(part);

            oldSetupPart = newSetupPart;
            // The old value is the matching slice of the cache; for example, a 4-byte part at
            // offset 10 sends cache bytes 10 to 13. Array.Copy throws ArgumentException if offset
            // plus part length runs past the cached setup.
            if (_currentSetup != null)
            {
                byte[] partialSetup = new byte[part.Length];
                Array.Copy(_currentSetup, offset, partialSetup, 0, part.Length);
                oldSetupPart = new VariantWrapper(partialSetup);
            }

            int result = _session.ComControl.WriteSetupPartRequest(_session.ResourceID, _session.DeviceID, offset, ref oldSetupPart, ref newSetupPart, _currentMagic, (short)_group);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);
        }

        /// <summary>
        /// Resets only the magic and leaves the cached setup in place.
        /// </summary>
        public void InvalidateMagic()
        {
            Magic = DEFAULT_MAGIC;
        }

        /// <summary>
        /// Unlike setup requests, dialer requests carry no magic and do not touch the cache.
        /// </summary>
        public void ReadDialerSetup(int address, int setupSize)
        {
            int result = _session.ComControl.GetDialerSetupRequest(_session.ResourceID, _session.DeviceID, address, setupSize, (short)_group);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);
        }

        public void WriteDialerSetup(int address, byte[] setup)
        {
            object newDialerSetup = new VariantWrapper(setup);

            int result = _session.ComControl.PutDialerSetupRequest(_session.ResourceID, _session.DeviceID, ref newDialerSetup, address, (short)_group);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);
        }

        /// <summary>
        /// Built on first access with the shared session and reused afterwards.
        /// </summary>
        public ExtendedMemoryHelper ExtendedMemoryHelper
        {
            get
            {
                if (_extendedMemoryHelper == null)
                    _extendedMemoryHelper = new ExtendedMemoryHelper(_session);

                return _extendedMemoryHelper;
            }
        }

        /// <summary>
        /// Sends Type, Address and Size from info; the data returns through
        /// ComControl_ReadMemComplete as OnReadMemory.
        /// </summary>
        public void ReadMemory(MemoryInfo info)
        {
            int result = _session.ComControl.ReadMemRequest(_session.ResourceID, _session.DeviceID, (short)info.Type, (int)info.Address, (int)info.Size, (short)_group);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);
        }

        public void GetExtendedMemoryInfo()
        {
            int result = _session.ComControl.GetExtendedMemoryRequest(_session.ResourceID, _session.DeviceID, (short)_group);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);
        }

        /// <summary>
        /// Takes the same parameters as ReadMemory but goes to the extended-memory request; the
        /// reply raises OnReadExtendedMemory.
        /// </summary>
        public void ReadExtendedMemory(MemoryInfo info)
        {
            int result = _session.ComControl.ReadExtendedMemoryRequest(_session.ResourceID, _session.DeviceID, (short)info.Type, (int)info.Address, (int)info.Size, (short)_group);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);
        }

        /// <summary>
        /// No size is passed, only Type, Address and the Data array.
        /// </summary>
        public void WriteExtendedMemory(MemoryData data)
        {
            object newData = new VariantWrapper(data.Data);

            int result = _session.ComControl.WriteExtendedMemoryRequest(_session.ResourceID, _session.DeviceID, (short)data.Type, (int)data.Address, ref newData, (short)_group);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);
        }

        #endregion

        #region getter and setter
        /// <summary>
        /// Exposes the cache array itself, not a copy, so edits through it change what later writes
        /// send as old data; assigning null has the same effect as having no cached setup.
        /// </summary>
        public byte[] Setup
        {
            get { return _currentSetup; }
            set { _currentSetup = value; }
        }

        /// <summary>
        /// Setting this changes the magic that every later setup request sends, until a successful
        /// completion or a reset overwrites it.
        /// </summary>
        public int Magic
        {
            get { return _currentMagic; }
            set { _currentMagic = value; }
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Replaces the whole cache with the result of CommunicationSession.CloneVariantArray and
        /// takes the device-reported magic.
        /// </summary>
        private void CloneSetup(object setup, int magic)
        {
            _currentSetup = CommunicationSession.CloneVariantArray(setup);
            _currentMagic = magic;
        }

        /// <summary>
        /// Patches the cached image in place; with no cache, both the patch and the magic are
        /// skipped, so reading a part alone never builds a setup.
        /// </summary>
        private void CloneSetupPart(byte[] part, int magic, int offset)
        {
            if (_currentSetup == null)
                return;

            Array.Copy(part, 0, _currentSetup, offset, part.Length);
            _currentMagic = magic;
        }

        /// <summary>
        /// Returns to the no-setup state used on construction, connect and disconnect.
        /// </summary>
        private void ResetSetup()
        {
            _currentSetup = null;
            _currentMagic = DEFAULT_MAGIC;
        }

        #endregion
    }   // End public class SetupCommands
}
