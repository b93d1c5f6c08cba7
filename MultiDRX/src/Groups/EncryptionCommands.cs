/*
 * Sends encryption requests for one communication session through the COM control's GenericRequest
 * and turns the control's GenericComplete callbacks into events. Each request wraps a byte payload
 * in a VariantWrapper and passes the session's resource and device IDs, a parameter code from 100
 * to 103 and this group. A failed return code throws CommunicationException at once. The reply
 * arrives later through GenericComplete, is dropped unless its resource ID belongs to this
 * session, and is routed by parameter code to a matching event; any other code goes to
 * OnGenericRequest.
 */
using System;
using System.Collections.Generic;
using System.Text;

using AxMultiDRXLib;

namespace MultiDRX.Groups
{
    public class EncryptionCommands : CommandsGroup
    {
        public event CommunicationEvent OnGenerateCounter;
        public event CommunicationEvent OnChangeEncryptionKey;
        public event DataEvent OnSendAccountData;
        public event DataEvent OnGenericRequest;

        #region SRT Commands Codes

        public const short GENERATE_COUNTER_PAR = 100;
        public const short CHANGE_ENCRYPTION_KEY_PAR = 101;
        public const short SET_ENCRYPTION_KEY_PAR = 102;
        public const short SEND_ACCOUNT_DATA_PAR = 103;
        #endregion

        #region Constants
        public const short ENCRYPTION_KEY_LENGTH = 16;
        #endregion
        #region  Members
        private EncryptionHelper _helper;
        #endregion

        internal EncryptionCommands(CommunicationSession session)
            : base(session, CommandsGroupEnum.Encryption)
        {
            // The handler is attached in the constructor, so replies to requests issued by any
            // method here reach ComControl_GenericComplete.
            _session.ComControl.GenericComplete += new _DMultiDRXEvents_GenericCompleteEventHandler(ComControl_GenericComplete);
        }

        // "Generic" events.
        private void ComControl_GenericComplete(object sender, _DMultiDRXEvents_GenericCompleteEvent e)
        {
            // Replies whose resource ID does not belong to this session are ignored.
            if (!IsCurrentSession(e.resourceID))
            {
                return;
            }

            switch (e.srtParam)
            {
                case GENERATE_COUNTER_PAR:
                    if (OnGenerateCounter != null)
                    {
                        OnGenerateCounter(new CommunicationEventArgs((CommunicationErrors)e.result));
                    }
                    break;
                case CHANGE_ENCRYPTION_KEY_PAR:
                    if (OnChangeEncryptionKey != null)
                    {
                        OnChangeEncryptionKey(new CommunicationEventArgs((CommunicationErrors)e.result));
                    }
                    break;
                // Account data and unmatched codes carry the reply's variant result as data, while
                // counter and key-change replies carry only the result code.
                case SEND_ACCOUNT_DATA_PAR:
                    if (OnSendAccountData != null)
                    {
                        OnSendAccountData(new DataEventArgs((CommunicationErrors)(int)e.result, e.varResult));
                    }
                    break;
                default:
                    // SET_ENCRYPTION_KEY_PAR has no case of its own, so its replies arrive here
                    // along with any other code.
                    if (OnGenericRequest != null)
                    {
                        OnGenericRequest(new DataEventArgs((CommunicationErrors)(int)e.result, e.varResult));
                    }
                    break;
            }
        }

        /// <summary>
        /// Encryption helper.
        /// </summary>
        public EncryptionHelper Helper
        {
            get
            {
                // Created on first access with this session and reused afterwards.
                if (_helper == null)
                {
                    _helper = new EncryptionHelper(_session);
                }

                return _helper;
            }
        }

        public void GenerateCounter()
        {
            GenericRequest(GENERATE_COUNTER_PAR);
        }

        public void ChangeEncryptionKey(EncryptionKeyEnum keyType)
        {
            // Non-dynamic key types send no key bytes. A Dynamic key is 16 fresh bytes from the
            // cryptographic random generator.
            byte[] keyValue = new byte[0];

            if (keyType == EncryptionKeyEnum.Dynamic)
            {
                keyValue = new byte[ENCRYPTION_KEY_LENGTH];

                System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
                rng.GetBytes(keyValue);
            }

            ChangeEncryptionKey(keyType, keyValue);
        }

        public void ChangeEncryptionKey(EncryptionKeyEnum keyType, byte[] keyValue)
        {
            // The payload is the key type byte alone, or for Dynamic that byte followed by exactly
            // 16 key bytes, 17 bytes in all. For other types keyValue is ignored.
            List<byte> data = new List<byte>();  // first byte is the encryption type, other cotain the key
            data.Add((byte)keyType);

            if (keyType == EncryptionKeyEnum.Dynamic)
            {
                // A Dynamic request with a null key, or one not 16 bytes long, throws before
                // anything is sent.
                if ((keyValue == null) || (keyValue.Length != ENCRYPTION_KEY_LENGTH))
                {
                    throw new CommunicationException(CommunicationErrors.ArgumentSizeMismatch);
                }

                data.AddRange(keyValue);
            }

            GenericRequest(CHANGE_ENCRYPTION_KEY_PAR, data.ToArray());
        }

        public void SetEncryptionKey(EncryptionKeyEnum keyType)
        {
            SetEncryptionKey(keyType, new byte[0]);
        }

        public void SetEncryptionKey(EncryptionKeyEnum keyType, byte[] keyValue)
        {
            List<byte> data = new List<byte>();  // first byte is the encryption type, other cotain the key
            data.Add((byte)keyType);

            if (keyType == EncryptionKeyEnum.Dynamic)
            {
                if ((keyValue == null) || (keyValue.Length != ENCRYPTION_KEY_LENGTH))
                {
                    throw new CommunicationException(CommunicationErrors.ArgumentSizeMismatch);
                }

                data.AddRange(keyValue);
            }

            // Same payload layout as ChangeEncryptionKey, sent under code 102.
            GenericRequest(SET_ENCRYPTION_KEY_PAR, data.ToArray());
        }

        /// <summary>
        /// Only valid on a GallerexConnect connection, because the account name is read from that
        /// settings type.
        /// </summary>
        public void SendAccountData()
        {
            // Any other connection type throws InvalidOperation before a request is built.
            if (_session.Settings.Type != MultiDRX.Settings.ConnectionType.GallerexConnect)
            {
                throw new CommunicationException(CommunicationErrors.InvalidOperation);
            }

            // The payload is 0x05, then the account full name in ASCII, then a zero terminator.
            // Encoding.ASCII turns characters outside ASCII into '?'.
            List<byte> accountData = new List<byte>();
            accountData.Add(0x5);
            accountData.AddRange(Encoding.ASCII.GetBytes(((MultiDRX.Settings.GallerexConnectSettings)_session.Settings).GetAccountFullName()));
            accountData.Add(0);

            GenericRequest(SEND_ACCOUNT_DATA_PAR, accountData.ToArray());
        }

        #region Private Methods
        private void GenericRequest(short param)
        {
            // Parameterless requests still send an empty byte array.
            GenericRequest(param, new byte[0]);
        }

        private void GenericRequest(short param, object data)
        {
            // The VariantWrapper lets the payload be passed by reference as a variant to the COM
            // method.
            object varData = new System.Runtime.InteropServices.VariantWrapper(data);

            int ret = _session.ComControl.GenericRequest((int)_session.ResourceID, (short)_session.DeviceID, param, ref varData, (short)_group);

            // Only the immediate return code is checked here; the outcome of the operation itself
            // comes back through GenericComplete.
            if (!CommunicationSession.ResultIsSuccessful(ret))
            {
                throw new CommunicationException(ret);
            }
        }
        #endregion
    }
}
