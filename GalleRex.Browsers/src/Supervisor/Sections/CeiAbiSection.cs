using GalleRex.Browsers.Devices;
using GalleRex.Utilities;

namespace GalleRex.Browsers.Supervisor.Sections
{
    /// <summary>
    /// Sezione richiesta per la configurazione dell'interfaccia bidirezionale.
    /// </summary>
    public class CeiAbiSection : ISupervisorSectionInterface
    {
        /// <summary>
        /// Indice della periferica collegata con interfaccia di livello 2.
        /// </summary>
        private uint _idxLevel2 = 0;
        /// <summary>
        /// Numero di millisecondi prima di considerare la periferica identificata da IdxLevel2 non trovata.
        /// </summary>
        private uint _timeoutLevel2 = 0;
        /// <summary>
        /// Chiave di sicurezza dell'interfaccia bidirezionale.
        /// </summary>
        private byte[] _masterKey = null;
        /// <summary>
        /// Velocità di trasmissione dell'interfaccia bidirezionale.
        /// </summary>
        private CeiAbiBaudRate _baudRate;
        /// <summary>
        /// Protocollo di comunicazione dell'interfaccia bidirezionale.
        /// </summary>
        private CeiAbiProtocol _protocol;
        /// <summary>
        /// Tipo di protezione a livello di messaggio.
        /// </summary>
        private CeiAbiLevelProtection _levelProtection;

        /// <summary>
        /// Indirizzo periferica sorgente di livello 4.
        /// </summary>
        private uint _idxSourceLevel4 = 0;
        /// <summary>
        /// Indirizzo peirferica destinazione di livello 4.
        /// </summary>
        private uint _idxDestinationLevel4 = 0;
        /// <summary>
        /// Numero di timeout da attendere prima di considerare un messaggio di risposta non ricevuto.
        /// </summary>
        private uint _timeoutLevel4 = 0;

        /// <summary>
        /// Identifica se questa periferica è abilitata o meno.
        /// </summary>
        protected bool _enabled = true;

        /// <summary>
        /// Inizializza una nuova sezione CeiAbi.
        /// </summary>
        public CeiAbiSection()
        { }

        /// <summary>
        /// Restituisce/imposta l'indice della periferica collegata con interfaccia di livello 2.
        /// </summary>
        public uint IdxLevel2
        {
            // No setter here checks its range; every value is narrowed to 16 bits when
            // ToIniSection runs.
            get { return _idxLevel2; }
            set { _idxLevel2 = value; }
        }
        /// <summary>
        /// Restituisce/imposta il numero di millisecondi prima di considerare la periferica identificata da IdxLevel2 non trovata.
        /// </summary>
        public uint TimeoutLevel2
        {
            get { return _timeoutLevel2; }
            set { _timeoutLevel2 = value; }
        }
        /// <summary>
        /// Restituisce/imposta la chiave di sicurezza dell'interfaccia bidirezionale.
        /// </summary>
        public byte[] MasterKey
        {
            // The getter returns the stored array itself and the setter keeps the caller's array,
            // so changes made to it outside show up in this section. It is null until set.
            get { return _masterKey; }
            set { _masterKey = value; }
        }
        /// <summary>
        /// Restituisce/imposta la velocità di trasmissione dell'interfaccia bidirezionale.
        /// </summary>
        public CeiAbiBaudRate BaudRate
        {
            // Until set, BaudRate, Protocol and LevelProtection hold their enum's zero value, and
            // that is what ToIniSection writes.
            get { return _baudRate; }
            set { _baudRate = value; }
        }
        /// <summary>
        /// Restituisce/imposta il protocollo di comunicazione dell'interfaccia bidirezionale.
        /// </summary>
        public CeiAbiProtocol Protocol
        {
            get { return _protocol; }
            set { _protocol = value; }
        }
        /// <summary>
        /// Restituisce/imposta il tipo di protezione a livello di messaggio.
        /// </summary>
        public CeiAbiLevelProtection LevelProtection
        {
            get { return _levelProtection; }
            set { _levelProtection = value; }
        }
        /// <summary>
        /// Restituisce/imposta l'indirizzo periferica sorgente di livello 4.
        /// </summary>
        public uint IdxSourceLevel4
        {
            get { return _idxSourceLevel4; }
            set { _idxSourceLevel4 = value; }
        }
        /// <summary>
        /// Restituisce/imposta l'indirizzo peirferica destinazione di livello 4.
        /// </summary>
        public uint IdxDestinationLevel4
        {
            get { return _idxDestinationLevel4; }
            set { _idxDestinationLevel4 = value; }
        }
        /// <summary>
        /// Restituisce/imposta il numero di timeout da attendere prima di considerare un messaggio di risposta non ricevuto.
        /// </summary>
        public uint TimeoutLevel4
        {
            get { return _timeoutLevel4; }
            set { _timeoutLevel4 = value; }
        }
        /// <summary>
        /// Restituisce/imposta una booleano indicante se questa periferica è abilitata o meno.
        /// </summary>
        public bool Enabled
        {
            // Starts as true.
            get { return _enabled; }
            set { _enabled = value; }
        }
        /// <summary>
        /// Converte questa sezione in file ini.
        /// </summary>
        /// <returns>Sezione ini.</returns>
        public FileIniSection ToIniSection()
        {
            // Each value is cast to ushort, which keeps only the low 16 bits, e.g. a TimeoutLevel2
            // of 70000 is written as 4464. Enums are passed as their numeric values. Enabled is
            // not passed on, so the section is the same whether it is true or false.
            return SupervisorManager.GetCeiSection((ushort)IdxLevel2,(ushort)TimeoutLevel2, MasterKey, (ushort)BaudRate, (ushort)Protocol, (ushort)LevelProtection, (ushort)IdxSourceLevel4, (ushort)IdxDestinationLevel4, (ushort)TimeoutLevel4);
        }
    }
}
