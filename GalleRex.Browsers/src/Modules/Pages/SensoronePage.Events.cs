/*
 * Declares the events that SensoronePage exposes for setup, history, live plotting, screen
 * navigation and copy/paste, plus a parameterless constructor that chains to the three-argument
 * constructor with a null module, a fixed page name string and a null image.
 */
using System;
using System.Windows.Forms;
using GalleRex.Browsers.Devices;
using System.Drawing;
using GalleRex.Forms.Wizard;
using GalleRex.Browsers.Devices.Bindings;

namespace GalleRex.Browsers.Modules.Pages {
    /// <summary>
    /// Page to control Sensorone Loggers
    /// </summary>
    public partial class SensoronePage : ModulePage, ISensoroneSetupItem {
        /// <summary>
        /// These are field-like EventHandler events, so each stays null until a handler subscribes,
        /// and raising code must check for null first.
        /// </summary>
        public event EventHandler ReadSetupRequest;
        public event EventHandler WriteSetupRequest;
        public event EventHandler ReadHistoryRequest;
        public event EventHandler SetupChanged;
        public event EventHandler HistoryReturns;
        public event EventHandler StopPlotLive;
        public event EventHandler ScrollTrackEvent;
        public event EventHandler HistoryEvent;
        public event EventHandler PrevScreenEvent;
        public event EventHandler NextScreenEvent;
        public event EventHandler CopySetup;
        public event EventHandler PasteSetup;

        /// <summary>
        /// Class Construktor
        /// </summary>
        public SensoronePage()
            : this((BrowserModule)null, "GEN_UnknownPage", (Image)null) {
        }
    }
}
