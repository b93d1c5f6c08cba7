using System;

namespace MultiDRX.Groups
{
    /// <summary>
    /// Runs the steps that turn on the encryption of a session, one request after the completion
    /// of the previous one: master key 0, counter, account data (Gallerex Connect only), slave key,
    /// dynamic key. OnEnableEncryption reports the end, with the first error met; a server that
    /// answers the account data with an address asks for a redirect, reported by OnRedirect.
    /// </summary>
    public class EncryptionHelper
    {
        public event CommunicationEvent OnEnableEncryption;
        public event DataEvent OnRedirect;

        private CommunicationSession _session;
        private EnableEncryptionSteps _step = EnableEncryptionSteps.EncryptionEnabled;

        internal EncryptionHelper(CommunicationSession session)
        {
            _session = session;
            _session.Encryption.OnChangeEncryptionKey += new CommunicationEvent(Encryption_OnStepCompleted);
            _session.Encryption.OnGenerateCounter += new CommunicationEvent(Encryption_OnStepCompleted);
            _session.Encryption.OnSendAccountData += new DataEvent(Encryption_OnSendAccountData);
        }

        public void EnableEncryption(EncryptionTypeEnum type)
        {
            _step = EnableEncryptionSteps.ChangeToMaster0Key;
            try
            {
                _session.Encryption.ChangeEncryptionKey(EncryptionKeyEnum.Master0);
            }
            catch (CommunicationException ex)
            {
                End(ex.ErrorCode);
            }
        }

        private void Encryption_OnSendAccountData(DataEventArgs args)
        {
            // An address in the answer means the account is served elsewhere.
            if (args.IsSuccessful && args.Data != null && args.Data.Length > 0)
            {
                _step = EnableEncryptionSteps.EncryptionEnabled;
                if (OnRedirect != null)
                    OnRedirect(args);
                return;
            }
            Encryption_OnStepCompleted(args);
        }

        private void Encryption_OnStepCompleted(CommunicationEventArgs args)
        {
            if (_step == EnableEncryptionSteps.EncryptionEnabled)
                return;
            if (!args.IsSuccessful)
            {
                End(args.ErrorCode);
                return;
            }
            try
            {
                switch (_step)
                {
                    case EnableEncryptionSteps.ChangeToMaster0Key:
                        _step = EnableEncryptionSteps.GenerateCounter;
                        _session.Encryption.GenerateCounter();
                        break;
                    case EnableEncryptionSteps.GenerateCounter:
                        if (_session.Settings.Type == MultiDRX.Settings.ConnectionType.GallerexConnect)
                        {
                            _step = EnableEncryptionSteps.SendAccountData;
                            _session.Encryption.SendAccountData();
                            break;
                        }
                        _step = EnableEncryptionSteps.ChangetoSlaveKey;
                        _session.Encryption.ChangeEncryptionKey(EncryptionKeyEnum.Slave);
                        break;
                    case EnableEncryptionSteps.SendAccountData:
                        _step = EnableEncryptionSteps.ChangetoSlaveKey;
                        _session.Encryption.ChangeEncryptionKey(EncryptionKeyEnum.Slave);
                        break;
                    case EnableEncryptionSteps.ChangetoSlaveKey:
                        _step = EnableEncryptionSteps.ChangetoDynamicKey;
                        _session.Encryption.ChangeEncryptionKey(EncryptionKeyEnum.Dynamic);
                        break;
                    case EnableEncryptionSteps.ChangetoDynamicKey:
                        End(CommunicationErrors.Ok);
                        break;
                }
            }
            catch (CommunicationException ex)
            {
                End(ex.ErrorCode);
            }
        }

        private void End(CommunicationErrors result)
        {
            _step = EnableEncryptionSteps.EncryptionEnabled;
            if (OnEnableEncryption != null)
                OnEnableEncryption(new CommunicationEventArgs(result));
        }
    }
}
