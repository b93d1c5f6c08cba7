/*
 * Defines what a device form offers: loading device data with a state, per-step updates, a status
 * text and state, close requests, and events for abort and for enabling or disabling devices.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms.Device485Management
{
    public interface IDevice485Form
    {
        void InitDevice485Data(List<Device485Data> devicesData, Device485FormManagerState state);
        void PerformStep(string productName, bool errorOccurred, bool devicePresent, params object[] args);
        void SetEnableCheckStatus(bool value);

        /// <summary>
        /// Show, Parent, Shown and FormClosed match members of the Windows Forms Form class, so a
        /// Form subclass already supplies them.
        /// </summary>
        void Show(IWin32Window owner);
        Control Parent { get; set; }
        void RequestClose(bool delayed);
        event EventHandler Shown;
        event FormClosedEventHandler FormClosed;
        event EventHandler Abort;

        event EventHandler Enable485Devices;
        event EventHandler Disable485Devices;
        string StatusText { get; set; }

        Device485FormManagerState Status { get; set; }
    }
} // End Namespace
