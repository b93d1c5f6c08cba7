using MultiDRX;

namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// One line of the report of the remote commands that the panel refused: which command on
    /// which element, and the panel's answer. A module's status page gives its own texts through
    /// a derived report.
    /// </summary>
    public class CommandReport
    {
        private readonly BrowserModule _module;
        private readonly RemoteCommand _command;

        public CommandReport(BrowserModule module, RemoteCommand command)
        {
            _module = module;
            _command = command;
        }

        protected BrowserModule Module
        {
            get { return _module; }
        }

        protected RemoteCommand Command
        {
            get { return _command; }
        }

        public virtual string Description
        {
            get { return string.Format("{0} {1} {2}", _command.Type, _command.ElementCLass, _command.ElementNumber); }
        }

        public virtual string Error
        {
            get { return _command.Result.ToString(); }
        }
    }
}
