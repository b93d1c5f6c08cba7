/*
 * Event argument types for module events: ModuleEventArgs carries the BrowserModule concerned, and
 * ModuleCancelEventArgs adds a Cancel flag that handlers set to veto. ModuleInfoEventArgs carries
 * only a ModuleInfo, for when no module object exists, and ModuleStatusEventArgs adds a boolean
 * status.
 */
#region Using Directives

using System;

using GalleRex.Browsers.Devices;
using GalleRex.Localization;

#endregion

#region References Directives

using System.Windows.Forms;

#endregion

namespace GalleRex.Browsers.Modules
{
    /// <summary>
    /// Eventi con argomento ModuleEventArgs
    /// </summary>
    public class ModuleEventArgs : EventArgs
    {
        #region Fields

        private BrowserModule _module;

        #endregion

        #region Constructors

        /// <summary>
        /// Crea una nuova istanza
        /// </summary>
        /// <param name="module"></param>
        public ModuleEventArgs(BrowserModule module)
        {
            Module = module;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Modulo associato
        /// </summary>
        public BrowserModule Module
        {
            get { return _module; }
            // Protected, so outside code cannot change the module after construction.
            protected set { _module = value; }
        }

        #endregion
    }

    /// <summary>
    /// Cancel starts false. ModulesManager reads it after raising LoadingModule or UnloadingModule.
    /// Any handler may set it, and a later handler may clear it again.
    /// </summary>
    public class ModuleCancelEventArgs : ModuleEventArgs
    {
        #region Fields

        private bool _cancel;

        #endregion

        #region Constructors

        /// <summary>
        /// Creat una nuova istanza
        /// </summary>
        /// <param name="module"></param>
        public ModuleCancelEventArgs(BrowserModule module) : base(module) { }

        #endregion

        #region Properties

        /// <summary>
        /// Indica se l'evento deve essere cancellato
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        #endregion
    }

    public class ModuleInfoEventArgs : EventArgs
    {
        #region Fields

        private ModuleInfo _info;

        #endregion

        #region Constructors

        /// <summary>
        /// Crea una nuova istanza
        /// </summary>
        /// <param name="info"></param>
        public ModuleInfoEventArgs(ModuleInfo info)
        {
            // ModulesManager raises it around creating the module from its ModuleInfo.
            this.ModuleInfo = info;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Informazioni sul modulo
        /// </summary>
        public ModuleInfo ModuleInfo
        {
            get { return _info; }
            protected set { _info = value; }
        }

        #endregion
    }

    public class ModuleStatusEventArgs : ModuleEventArgs
    {
        private bool _status;

        /// <summary>
        /// Unlike Module, Status can be changed by any handler.
        /// </summary>
        public ModuleStatusEventArgs(BrowserModule module, bool status) : base(module)
        {
            this.Status = status;
        }

        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
}
