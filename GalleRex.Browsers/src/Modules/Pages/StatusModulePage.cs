/*
 * A tab page that tracks a device's connection flag and its polled status bytes, and sends remote
 * commands built from grid selections. Setting Connected adds or removes the ReadStatus operation
 * on the session poller. The session's status-read event, attached on each module session change
 * and detached on disposal, feeds the Status property. Commands go from selected grid rows into a
 * sorted group, which is converted to a RemoteCommandGroup and executed through the session's
 * remote control. When a group reports that it has executed, a dialog lists the commands that
 * failed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MultiDRX;
using MultiDRX.Groups;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Forms;
using System.Collections.Generic;
using GalleRex.Forms;
using GalleRex.Browsers.PlantManagement.Users;

namespace GalleRex.Browsers.Modules.Pages
{
    public partial class StatusModulePage : ModulePage
    {
        public const string STATUS_PAGE_KEY = "STP_Title";

        #region Public Events
        public event EventHandler ConnectedChanged;
        public event EventHandler StatusChanged;
        #endregion

        #region Constructor Functions
        /// <summary>
        /// Builds only the designer container: no module is set and no SessionChanged handler is
        /// attached.
        /// </summary>
        protected StatusModulePage()
        {
            InitializeComponent();
        }

        //costruttore usato dalle classi derivate, usato per inizializzare gli eventi di connessione e status
        public StatusModulePage(BrowserModule module)
            : this(module, STATUS_PAGE_KEY, ModuleIcons.Stato)
        { }

        /// <summary>
        /// Subscribes to SessionChanged so that AttachSessionEvents runs on every session change.
        /// Dispose removes only the status handler, not this subscription.
        /// </summary>
        public StatusModulePage(BrowserModule module, string key, Image image)
            : base(module, key, image)
        {
            InitializeComponent();
            Module.SessionChanged += new EventHandler(Module_SessionChanged);
        }
        #endregion

        #region Public functions
        //avvia il polling dello stato
        public void StartPoller()
        {
            try
            {
                // Any exception, including one from a missing session, is only written to the
                // console, so a failed start leaves polling off without telling the user.
                Module.Session.Poller.AddOperation(PollerOperations.ReadStatus);
            }
            catch (Exception ex)
            {
                Console.WriteLine("avvio dell'attività di polling dello stato fallita. probabilmente è già stata aggiunta (" + ex.Message + ")");
            }
        }

        //ferma il polling dello stato: da usare nelle funzioni di pulizia del dispositivo
        public void StopPoller()
        {
            try
            {
                // Removal is skipped while the session is closed. A null Session throws here and
                // is caught like any other failure.
                if (Module.Session.IsOpen)
                    Module.Session.Poller.RemoveOperation(PollerOperations.ReadStatus);
            }
            catch (Exception ex)
            {
                Console.WriteLine("rimozione dell'attività di polling dello stato fallita. probabilmente è già stata rimossa (" + ex.Message + ")");
            }
        }
        #endregion

        #region Public Properties
        //grafica stato connesso / non connesso
        public bool Connected
        {
            get
            {
                return _connected;
            }
            set
            {
                // The equality guard means assigning the same value again does not restart or
                // re-stop the poller and raises no event.
                if (_connected != value)
                {
                    _connected = value;
                    OnConnectedChanged();
                }
            }
        }

        //grafica linea di stato
        public ByteArray Status
        {
            get
            {
                return _status;
            }
            set
            {
                // Only an assignment that differs from the stored value raises StatusChanged.
                // In-place updates through SetBytes do not pass through this setter.
                if (_status != value)
                {
                    _status = value;
                    OnStatusChanged();
                }
            }
        }
        //stato comando remoto
        public virtual bool IsCommandEnabled
        {
            get
            {
                // With no session, commands count as disabled; otherwise the session's own flag
                // decides.
                if (Module.Session == null)
                    return false;
                return Module.Session.IsCommandEnabled;
            }
        }

        public override Permission PermissionToView
        {
            get
            {
                return Permission.ViewRemoteControl;
            }
        }

        /// <summary>
        /// Editing needs the same remote-control permission as viewing.
        /// </summary>
        public override Permission PermissionToEdit
        {
            get
            {
                return Permission.ViewRemoteControl;
            }
        }
        #endregion

        #region Protected Functions
        protected virtual void SendCommand(ElementClasses elementClass, RemoteCommandType command, DataGridViewModule grid)
        {
            // Each selected zero-based row index is shifted by one, so a selection of rows 0 and 3
            // adds commands 1 and 4.
            RemoteCommandSortedGroup comsortedSearch = new RemoteCommandSortedGroup(elementClass, command);
            foreach (int i in grid.GetSelectedRows())
                comsortedSearch.AddCommand(i + 1);
            SendCommand(comsortedSearch);
        }

        protected virtual void SendCommand(ElementClasses elementClass, RemoteCommandType command, DataGridViewModule grid, int groupBy)
        {
            // Same as the overload above, but groupBy is also passed to the sorted group.
            RemoteCommandSortedGroup comsortedSearch = new RemoteCommandSortedGroup(elementClass, command, groupBy);
            foreach (int i in grid.GetSelectedRows())
                comsortedSearch.AddCommand(i + 1);
            SendCommand(comsortedSearch);
        }

        protected virtual void SendCommandPerArea(ElementClasses elementClass, RemoteCommandType command, DataGridViewModule grid, int sectorPerArea)
        {
            // Sending per area is the grouped overload, with sectorPerArea passed as groupBy.
            SendCommand(elementClass, command, grid, sectorPerArea);
        }

        protected virtual void SendCommand(RemoteCommandSortedGroup group)
        {
            // The sorted group is converted first, so every send path ends in the
            // RemoteCommandGroup overload below.
            SendCommand(group.ConvertToGroup());
        }

        protected virtual void SendCommand(RemoteCommandGroup group)
        {
            // A missing session returns silently, while a disabled command is reported to the user
            // with a localized error and nothing is executed.
            if (Module.Session == null)
                return;
            if (!IsCommandEnabled)
            {
                ShowError(BSLocalization.getInstance().StringManager.GetString("STP_CommandDisabled"));
                return;
            }
            try
            {
                // The handler is subscribed before Execute, so the report is produced whenever the
                // group raises Executed, even if that happens during Execute itself.
                group.Executed += group_Executed;
                Module.Session.RemoteControl.Execute(group);
            }
            catch (Exception ex)
            {
                // Execution errors are shown through the module's message box instead of being
                // propagated to the caller.
                Module.ManagedMsgBox.ShowException(ex);
            }
        }
        #endregion

        #region Private functions
        private void group_Executed(object sender, EventArgs e)
        {
            // The sender is cast to RemoteCommandGroup, so this handler only fits Executed events
            // raised by such groups.
            OnCommandGroupExecuted((RemoteCommandGroup)sender);
        }

        protected virtual void OnCommandGroupExecuted(RemoteCommandGroup group)
        {
            ShowCommandReport(group);
        }

        //funzione oggetto dell'evento: stampa commandreport
        protected virtual void ShowCommandReport(RemoteCommandGroup group)
        {
            List<CommandReport> myReport = new List<CommandReport>();
            List<RemoteCommand> failedCommandsList = group.GetFailedCommandsList();
            // Nothing is shown when no command failed. Otherwise each failed command becomes one
            // report row through the overridable CreateCommandReport.
            if (failedCommandsList.Count <= 0)
                return;
            for (int i = 0; i < failedCommandsList.Count; i++)
                myReport.Add(CreateCommandReport(failedCommandsList[i]));

            // The dialog is modal, owned by the module's parent form, and bound to the list of
            // report rows.
            ReportDialog dialog = new ReportDialog();
            dialog.AddTextBoxColumn("STP_CommandDesc", "Description");
            dialog.AddTextBoxColumn("STP_ErrorDesc", "Error");
            dialog.ErrorKey = "STP_CommandErrorMessage";
            dialog.StringManager = BSLocalization.getInstance().StringManager;
            dialog.DataSource = myReport;
            dialog.ShowDialog(Module.ParentForm);
        }

        protected virtual CommandReport CreateCommandReport(RemoteCommand command)
        {
            return new CommandReport(Module, command);
        }

        /// <summary>
        /// Called only for the first successful status read. A derived page can override it to
        /// build a different ByteArray from those bytes.
        /// </summary>
        protected virtual ByteArray CreateStatus(byte[] data)
        {
            return new ByteArray(data);
        }

        protected virtual void AttachSessionEvents()
        {
            // Does nothing without a session; otherwise OnReadStatus receives every status read of
            // the current session.
            if (Module.Session == null)
                return;
            Module.Session.Status.OnReadStatus += OnReadStatus;
        }

        protected virtual void DetachSessionEvents()
        {
            // Removes the handler only from the session that is current at this moment.
            if (Module.Session == null)
                return;
            Module.Session.Status.OnReadStatus -= OnReadStatus;
        }

        //metodo che implementa l'evento al cambio di sessione che aggiorna l'event handler del messaggio di stato
        private void Module_SessionChanged(object sender, EventArgs e)
        {
            // The handler is attached to the new session; nothing here detaches it from the
            // earlier one.
            AttachSessionEvents();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, and before the base class is disposed.
            DetachSessionEvents();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private bool _connected; //stato della connessione al dispositivo
        private ByteArray _status; //stato pull-polled del dipositivo
    }
}
