using System;
using MultiDRX.Devices485.Commands;

namespace MultiDRX.Devices485
{
    /// <summary>
    /// Rappresenta il gruppo di comandi. Il gruppo di comandi è un oggetto che lavora in coordinazione
    /// con un <see cref="CommunicationSession"/>
    /// </summary>
    public class Commands485Group
    {
        /// <summary>
        /// Runs a fixed list of commands in order. The group completes when every command has
        /// replied or as soon as any reply carries an error.
        /// </summary>
        public event EventHandler<DataEventArgs> CommandExecuted;
        public event EventHandler Completed;

        private Command485[] _commands;
        private int _sent;
        private int _recv;
        private CommunicationErrors _lastError = CommunicationErrors.Ok;

        protected Commands485Group()
        {
        }

        /// <summary>
        /// Inizializza la classe <see cref="Commands485Group"/> con un singolo comando <see cref="Command485"/>
        /// </summary>
        /// <param name="command">Commando <see cref="Command485"/> da associare all'oggetto <see cref="Commands485Group"/></param>
        public Commands485Group(Command485 command)
            : this(new Command485[] { command })
        {
        }

        /// <summary>
        /// Inizializza la classe <see cref="Commands485Group"/> con un certo numero di comandi <see cref="Command485"/>
        /// </summary>
        /// <param name="commands">Gruppo di comandi <see cref="Command485"/> da associare all'oggetto <see cref="Commands485Group"/></param>
        public Commands485Group(Command485[] commands)
        {
            // A null or empty array is rejected, so Commands.Length is always at least 1.
            if (commands == null || commands.Length <= 0)
                throw new ArgumentNullException("Impossibile creare un gruppo di comandi vuoto");
            Commands = commands;
        }

        /// <summary>
        /// Completion counts replies, not sends. The caller must not ask for more commands than
        /// there are before the replies come back, or the index runs past the array.
        /// </summary>
        public Command485 GetNextCommand()
        {
            if (IsCompleted)
                throw new InvalidOperationException("Non c'è nessun ulteriore comando da eseguire");
            return Commands[SentCommandsCount++];
        }

        /// <summary>
        /// Ottiene il numero di comandi inviati
        /// </summary>
        public int SentCommandsCount
        {
            get { return _sent; }
            protected set { _sent = value; }
        }

        /// <summary>
        /// Ottiene il numero di comandi ricevuti
        /// </summary>
        public int ReceivedCommandsCount
        {
            get { return _recv; }
            protected set { _recv = value; }
        }

        /// <summary>
        /// Indica se durante l'esecuzione degli ultimi comandi ci sono stati degli errori
        /// </summary>
        public bool IsFailed { get { return LastError != CommunicationErrors.Ok; } }

        /// <summary>
        /// Indica se tutti i comandi sono stati inviati ed eseguiti
        /// </summary>
        public bool IsCompleted
        {
            get
            {
                // Any non-Ok code ends the group early, even if commands are still unsent.
                return (ReceivedCommandsCount == Commands.Length || IsFailed);
            }
        }

        /// <summary>
        /// Ottiene l'ultimo errore verificatosi durante il ciclo di calcolo e lettura alla periferica
        /// </summary>
        public CommunicationErrors LastError
        {
            get { return _lastError; }
            protected set { _lastError = value; }
        }

        protected Command485[] Commands
        {
            get { return _commands; }
            set
            {
                if (value == null) throw new ArgumentNullException("Impossibile settare l'array dei comandi ad un valore nullo");
                _commands = value;
                // Every element is subscribed. A command listed twice counts two replies each time
                // it executes.
                foreach (Command485 item in value)
                {
                    item.CommandExecuted += new EventHandler<DataEventArgs>(cmd_CommandExecuted);
                }
            }
        }

        void cmd_CommandExecuted(object sender, DataEventArgs e)
        {
            // Count and error are updated before the event is raised, so handlers see the current
            // IsCompleted. LastError always holds the code of the latest reply.
            ReceivedCommandsCount++;
            LastError = e.ErrorCode;
            OnCommandExecuted(e);
        }

        protected virtual void OnCommandExecuted(DataEventArgs args)
        {
            if (CommandExecuted != null)
                CommandExecuted(this, args);
            // Completed is raised after CommandExecuted for the same reply.
            if (IsCompleted)
                OnCompleted();
        }

        protected void OnCompleted()
        {
            if (Completed != null)
                Completed(this, EventArgs.Empty);
        }
    }
}
