using System;
using System.Collections.Generic;
using System.Linq;

namespace MultiDRX
{
    /// <summary>
    /// Specifies a group of commands to be executed on a remote MultiDRX Server
    ///             /// Each group is executed by sending the command on after the other and processing each one
    ///             /// Finally, the Executed event is fired when all results are available
    ///             /// </summary>
    public class RemoteCommandGroup
    {
        /// <summary>
        /// Results are assigned to commands in the order the commands were added.
        /// </summary>
        private List<RemoteCommand> _commands = new List<RemoteCommand>();

        /// <summary>
        /// Gets the command at the specified index, or an Empty command if a wrong index is specified
        ///             /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public RemoteCommand this[int index]
        {
            get
            {
                // Indexes at or past Count return RemoteCommand.Empty instead of throwing.
                if (index < _commands.Count)
                    return _commands[index];
                else
                    return RemoteCommand.Empty;
            }
        }

        public event EventHandler Executed;

        /// <summary>
        /// Gets the count of commands in the group
        ///             /// </summary>
        public int Count
        {
            get
            {
                return _commands.Count;
            }
        }

        /// <summary>
        /// Gets the count of results available
        ///             /// </summary>
        public int ResultsCount
        {
            get
            {
                return _curResult;
            }
        }

        /// <summary>
        /// Whether all responses have bene received
        ///             /// </summary>
        public bool Completed
        {
            get
            {
                // An empty group counts as completed from the start, so Executed never fires for
                // it.
                return _curResult >= Count;
            }
        }

        /// <summary>
        /// Adds a command to the end of the list
        ///             /// </summary>
        public void AddCommand(RemoteCommandType type, ElementClasses el_class, int el_element)
        {
            this.AddCommand(new RemoteCommand(type, el_class, el_element));
        }

        /// <summary>
        /// Adds a command to the end of the list
        ///             /// </summary>
        public void AddCommand(RemoteCommand command)
        {
            _commands.Add(command);
        }

        /// <summary>
        /// Adds a result to the current result object
        ///             /// </summary>
        /// <param name="result"></param>
        internal void AddResult(RemoteCommandResult result)
        {
            // Results that arrive after completion are dropped, so Executed fires only once, when
            // the last result arrives.
            if (Completed)
                return;

            _commands[_curResult++].Result = result;

            if (Completed)
                OnExecuted();
        }

        /// <summary>
        /// This is the index of the next command waiting for a result, which also equals the number
        /// of results received.
        /// </summary>
        private int _curResult = 0;

        /// <summary>
        /// Returns how many groups needs to be sent, where max (int) is the max number of commands per groups
        ///             /// </summary>
        public int GroupsCount(int max)
        {
            // This is ceiling division: 10 commands with max 4 give 3 groups. max must be
            // non-zero.
            if ((this._commands.Count % max) == 0)
                return this._commands.Count / max;
            else
                return (this._commands.Count / max) + 1;
        }

        /// <summary>
        /// Returns the list of all commands that "failed" - to be used to re-try after the first execution
        ///             /// </summary>
        public List<RemoteCommand> GetFailedCommandsList()
        {
            List<RemoteCommand> ret = new List<RemoteCommand>();
            for (int i = 0; i < this.Count; i++)
            {
                // Empty placeholders are never reported as failed.
                if (!this[i].IsEmpty && this[i].IsFailed)
                    ret.Add(this[i]);
            }
            return ret;
        }

        /// <summary>
        /// Raises the Executed event
        ///             /// </summary>
        protected virtual void OnExecuted()
        {
            if(Executed!=null)
                Executed(this, EventArgs.Empty);
        }
    }
}
