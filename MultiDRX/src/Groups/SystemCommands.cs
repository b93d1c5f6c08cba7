/*
 * Wraps the device's system commands (version, extended version, login, password change, clock and
 * DST read/write, firmware update) around the session's shared ComControl. Each public method
 * sends a request tagged with the session's resource ID and device ID. A return code the session
 * does not treat as successful throws CommunicationException at once, so a method that returns has
 * only had its request accepted. The actual result arrives later through a ComControl completion
 * event. The constructor wires these events to private handlers. Each handler drops events for
 * other resource IDs, casts the result code to CommunicationErrors and raises the matching public
 * event if it has subscribers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MultiDRX.Groups
{
    #region System Commands

    /// <summary>
    ///		System commands implementation.
    /// </summary>
    public class SystemCommands : CommandsGroup
    {
        #region Events
            /// <summary>
            /// Backing delegate for OnGetVersion. It stays null until someone subscribes, which is
            /// why the handler checks it before invoking.
            /// </summary>
            private VersionEvent _versionEvent;
            /// <summary>
            ///     Handles the event that occurs when reading device version.
            /// </summary>
            public event VersionEvent OnGetVersion { add { _versionEvent = (VersionEvent)Delegate.Combine(_versionEvent, value); } remove { _versionEvent = (VersionEvent)Delegate.Remove(_versionEvent, value); } }

            /// <summary>
            /// Raised only from the generic completion handler, and only for replies tagged with
            /// GET_VERSION_EXTENDED_PAR, never from a dedicated ComControl event.
            /// </summary>
            private VersionExtendedEvent _versionExtendedEvent;
            /// <summary>
            ///     Handles the event that occurs when reading device version.
            /// </summary>
            public event VersionExtendedEvent OnGetVersionExtended { add { _versionExtendedEvent = (VersionExtendedEvent)Delegate.Combine(_versionExtendedEvent, value); } remove { _versionExtendedEvent = (VersionExtendedEvent)Delegate.Remove(_versionExtendedEvent, value); } }

            /// <summary>
            /// Receives the outcome of Login; the args carry only the result code, no session or
            /// user data.
            /// </summary>
            private CommunicationEvent _loginEvent;
            /// <summary>
            ///     Handles the event that occurs when application logs the device.
            /// </summary>
            public event CommunicationEvent OnLogin { add { _loginEvent = (CommunicationEvent)Delegate.Combine(_loginEvent, value); } remove { _loginEvent = (CommunicationEvent)Delegate.Remove(_loginEvent, value); } }

            private CommunicationEvent _passwordChangedEvent;
            /// <summary>
            ///     Handles the event that occurs when application changes the password.
            /// </summary>
            public event CommunicationEvent OnPasswordChanged { add { _passwordChangedEvent = (CommunicationEvent)Delegate.Combine(_passwordChangedEvent, value); } remove { _passwordChangedEvent = (CommunicationEvent)Delegate.Remove(_passwordChangedEvent, value); } }

            /// <summary>
            /// Receives the device clock value read by GetDateTime, together with the result code.
            /// </summary>
            private DateTimeEvent _getDateTimeEvent;
            /// <summary>
            ///     Handles the event that occurs after reading the time in device.
            /// </summary>
            public event DateTimeEvent OnGetDateTime { add { _getDateTimeEvent = (DateTimeEvent)Delegate.Combine(_getDateTimeEvent, value); } remove { _getDateTimeEvent = (DateTimeEvent)Delegate.Remove(_getDateTimeEvent, value); } }

            /// <summary>
            /// Receives the DST and standard-time switch points read by GetDST, as month, day and
            /// hour for each.
            /// </summary>
            private DSTEvent _getDST = null;
            /// <summary>
            ///     Handles the event that occurs after reading DST time in device.
            /// </summary>
            public event DSTEvent OnGetDST { add { _getDST = (DSTEvent)Delegate.Combine(_getDST, value); } remove { _getDST = (DSTEvent)Delegate.Remove(_getDST, value); } }

            private CommunicationEvent _setDateTimeEvent;
            /// <summary>
            ///     Handles the event that occurs after setting the time in device.
            /// </summary>
            public event CommunicationEvent OnSetDateTime { add { _setDateTimeEvent = (CommunicationEvent)Delegate.Combine(_setDateTimeEvent, value); } remove { _setDateTimeEvent = (CommunicationEvent)Delegate.Remove(_setDateTimeEvent, value); } }

            /// <summary>
            /// Raised when a SetDST request completes; like the other setters, it reports only the
            /// result code.
            /// </summary>
            private CommunicationEvent _setDST = null;
            /// <summary>
            ///     Handles the event that occurs after setting DST time in device.
            /// </summary>
            public event CommunicationEvent OnSetDST { add { _setDST = (CommunicationEvent)Delegate.Combine(_setDST, value); } remove { _setDST = (CommunicationEvent)Delegate.Remove(_setDST, value); } }

            private CommunicationEvent _firmwareUpdateEvent = null;
            /// <summary>
            ///     Handles the event that occurs after updating device firmware.
            /// </summary>
            public event CommunicationEvent FirmwareUpdated { add { _firmwareUpdateEvent = (CommunicationEvent)Delegate.Combine(_firmwareUpdateEvent, value); } remove { _firmwareUpdateEvent = (CommunicationEvent)Delegate.Remove(_firmwareUpdateEvent, value); } }
        #endregion

        /// <summary>
        /// Selector that GetVersionExtended sends as the generic request parameter and that
        /// ComControl_GenericComplete compares with srtParam. Both sides use this constant, so
        /// changing it keeps them matched. Any generic reply carrying another value is ignored by
        /// this class.
        /// </summary>
        public const short GET_VERSION_EXTENDED_PAR = 3;

        #region Constructors
            /// <summary>
            /// Only the owning CommunicationSession can create the group, and it supplies the
            /// ComControl and resource ID that every request and filter here depends on.
            /// </summary>
            internal SystemCommands( CommunicationSession session ) 
                : base( session, CommandsGroupEnum.System )
            {
                // Handlers are attached to the session's control. The same events can report
                // completions for other resource IDs, so every handler filters with
                // IsCurrentSession before raising anything.
                _session.ComControl.GetVersionComplete += new AxMultiDRXLib._DMultiDRXEvents_GetVersionCompleteEventHandler( ComControl_GetVersionComplete );
                _session.ComControl.SystemAccessComplete += new AxMultiDRXLib._DMultiDRXEvents_SystemAccessCompleteEventHandler( ComControl_SystemAccessComplete );
                _session.ComControl.PasswordChangeComplete += new AxMultiDRXLib._DMultiDRXEvents_PasswordChangeCompleteEventHandler( ComControl_PasswordChangeComplete );
                _session.ComControl.GetDateTimeComplete += new AxMultiDRXLib._DMultiDRXEvents_GetDateTimeCompleteEventHandler( ComControl_GetDateTimeComplete );
                _session.ComControl.GetDaylightSavingTimeComplete += new AxMultiDRXLib._DMultiDRXEvents_GetDaylightSavingTimeCompleteEventHandler( ComControl_GetDaylightSavingTimeComplete );
                _session.ComControl.PutDateTimeComplete += new AxMultiDRXLib._DMultiDRXEvents_PutDateTimeCompleteEventHandler( ComControl_PutDateTimeComplete );
                _session.ComControl.PutDaylightSavingTimeComplete += new AxMultiDRXLib._DMultiDRXEvents_PutDaylightSavingTimeCompleteEventHandler( ComControl_PutDaylightSavingTimeComplete );
                _session.ComControl.FirmwareUpdateComplete += new AxMultiDRXLib._DMultiDRXEvents_FirmwareUpdateCompleteEventHandler( ComControl_FirmwareUpdateComplete );

                // GenericComplete serves every generic request, not just the extended version
                // read. Its handler must therefore filter on both the resource ID and the
                // parameter.
                _session.ComControl.GenericComplete += new AxMultiDRXLib._DMultiDRXEvents_GenericCompleteEventHandler( ComControl_GenericComplete );
            }
        #endregion
            
        #region ComControl Event Handlers
            private void ComControl_GenericComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_GenericCompleteEvent e)
            {
                // Replies for another resource ID are dropped before anything else is examined.
                if ( !IsCurrentSession( e.resourceID ) )
                    return;

                // Generic replies for other selectors belong to other requests, so no event is
                // raised for them here.
                if (e.srtParam != GET_VERSION_EXTENDED_PAR)
                    return;

                // The variant result is passed unchanged to VersionExtendedEventArgs; interpreting
                // its contents is left to the event args and subscribers.
                if ( _versionExtendedEvent != null )
                    _versionExtendedEvent( new VersionExtendedEventArgs( (CommunicationErrors)e.result, e.varResult ) );
            }

            private void ComControl_PasswordChangeComplete( object sender, AxMultiDRXLib._DMultiDRXEvents_PasswordChangeCompleteEvent e )
            {
                if ( !IsCurrentSession( e.resourceID ) )
                    return;

                // The args contain only the result code, so a subscriber cannot tell from them
                // which user's password was changed.
                if ( _passwordChangedEvent != null )
                    _passwordChangedEvent( new CommunicationEventArgs((CommunicationErrors) e.result ) );
            }

            private void ComControl_SystemAccessComplete( object sender, AxMultiDRXLib._DMultiDRXEvents_SystemAccessCompleteEvent e )
            {
                if ( !IsCurrentSession( e.resourceID ) )
                    return;

                // Subscribers learn only whether access was granted; the cast maps the control's
                // code straight onto CommunicationErrors.
                if ( _loginEvent != null )
                    _loginEvent( new CommunicationEventArgs((CommunicationErrors) e.result ) );
            }

            private void ComControl_GetVersionComplete( object sender, AxMultiDRXLib._DMultiDRXEvents_GetVersionCompleteEvent e )
            {
                if ( !IsCurrentSession( e.resourceID ) )
                    return;

                // The result is converted to int before the enum cast. Description, device class,
                // major and minor release fill VersionEventArgs in that order; Nebula's firmware
                // reader puts product family and type into the same last two positions.
                if ( _versionEvent != null )
                    _versionEvent( new VersionEventArgs((CommunicationErrors)(int)e.result, e.description, e.deviceClass, e.majorRelease, e.minorRelease ) );
            }

            private void ComControl_GetDateTimeComplete( object sender, AxMultiDRXLib._DMultiDRXEvents_GetDateTimeCompleteEvent e )
            {
                if ( !IsCurrentSession( e.resourceID ) )
                    return;

                // The boxed dateAndTime value is unboxed to DateTime. If the control supplies a
                // value of any other type, the cast throws InvalidCastException inside this
                // handler.
                if ( _getDateTimeEvent != null )
                    _getDateTimeEvent( new DateTimeEventArgs((CommunicationErrors) e.result, (DateTime)e.dateAndTime ) );
            }

            private void ComControl_GetDaylightSavingTimeComplete( object sender, AxMultiDRXLib._DMultiDRXEvents_GetDaylightSavingTimeCompleteEvent e )
            {
                if ( !IsCurrentSession( e.resourceID ) )
                    return;

                // The argument order is DST month, day, hour, then standard month, day, hour. It
                // must match DSTEventArgs' constructor, because all six are plain numbers and a
                // swap would not fail to compile.
                if ( _getDST != null )
                    _getDST( new DSTEventArgs((CommunicationErrors) e.result, e.dSTMonth, e.dSTDay, e.dSTHour, e.standardMonth, e.standardDay, e.standardHour ) );
            }

            private void ComControl_PutDateTimeComplete( object sender, AxMultiDRXLib._DMultiDRXEvents_PutDateTimeCompleteEvent e )
            {
                if ( !IsCurrentSession( e.resourceID ) )
                    return;

                // The args report only the outcome; to confirm the new clock value, call
                // GetDateTime again.
                if ( _setDateTimeEvent != null )
                    _setDateTimeEvent( new CommunicationEventArgs((CommunicationErrors)e.result ) );
            }

            private void ComControl_PutDaylightSavingTimeComplete( object sender, AxMultiDRXLib._DMultiDRXEvents_PutDaylightSavingTimeCompleteEvent e )
            {
                if ( !IsCurrentSession( e.resourceID ) )
                    return;

                if ( _setDST != null )
                    _setDST( new CommunicationEventArgs((CommunicationErrors)e.result ) );
            }

            /// <summary>
            /// Like the other handlers, this one checks the resource ID, so only a firmware update
            /// completing on this session raises FirmwareUpdated here.
            /// </summary>
            private void ComControl_FirmwareUpdateComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_FirmwareUpdateCompleteEvent e)
            {
                // The same resource-ID filter as the other handlers applies, so a firmware
                // completion from another session is ignored.
                if ( !IsCurrentSession( e.resourceID ) )
                    return;

                if (_firmwareUpdateEvent != null)
                    _firmwareUpdateEvent(new CommunicationEventArgs((CommunicationErrors)e.result));
            }
        #endregion

        #region Communication Methods
            /// <summary>
            ///		Request device version.
            /// </summary>
            public void GetVersion()
            {
                // The request is queued on the control; the version details come back only through
                // OnGetVersion. A return value the session does not deem successful is rethrown
                // with that same code.
                int ret = _session.ComControl.GetVersionRequest( _session.ResourceID, _session.DeviceID, (short)_group );
                if ( !CommunicationSession.ResultIsSuccessful( ret ) )
                {
                    throw new CommunicationException( ret );
                }
            }

            /// <summary>
            ///		Request extended device version.
            /// </summary>
            public void GetVersionExtended()
            {
                // The generic request takes its payload by reference as a variant. An empty byte
                // array wrapped in VariantWrapper supplies that argument with no data.
                object range = new VariantWrapper(new byte[] { });
                // The selector sent here is what makes ComControl_GenericComplete route the reply
                // to OnGetVersionExtended.
                int ret = _session.ComControl.GenericRequest(_session.ResourceID, _session.DeviceID, GET_VERSION_EXTENDED_PAR, ref range, (short)_group); 
                
                if ( !CommunicationSession.ResultIsSuccessful( ret ) )
                {
                    throw new CommunicationException( ret );
                }
            }

            /// <summary>
            ///		Logs device.
            /// </summary>
            /// <param name="user">User ID.</param>
            /// <param name="password">User Password.</param>
            public void Login( int user, string password )
            {
                // The user ID and password are handed to the control as given. Acceptance of the
                // login is reported later through OnLogin, not by this return.
                int ret = _session.ComControl.SystemAccessRequest( _session.ResourceID, _session.DeviceID, user, password, (short)_group );
                if ( !CommunicationSession.ResultIsSuccessful( ret ) )
                {
                    throw new CommunicationException( ret );
                }
            }

            /// <summary>
            ///		Change user's password in device.
            /// </summary>
            /// <param name="user">User ID.</param>
            /// <param name="password">User Password.</param>
            public void ChangePassword( int user, string password )
            {
                // Success here only means the request was accepted; OnPasswordChanged reports
                // whether the device applied the new password.
                int ret = _session.ComControl.PasswordChangeRequest( _session.ResourceID, _session.DeviceID, user, password, (short)_group );
                if ( !CommunicationSession.ResultIsSuccessful( ret ) )
                {
                    throw new CommunicationException( ret );
                }
            }

            /// <summary>
            ///		Request device time.
            /// </summary>
            public void GetDateTime()
            {
                // The clock value is delivered through OnGetDateTime, not returned.
                int ret = _session.ComControl.GetDateTimeRequest( _session.ResourceID, _session.DeviceID, (short)_group );
                if ( !CommunicationSession.ResultIsSuccessful( ret ) )
                {
                    throw new CommunicationException( ret );
                }
            }

            /// <summary>
            ///		Request DST time.
            /// </summary>
            public void GetDST()
            {
                // The switch points arrive through OnGetDST.
                int ret = _session.ComControl.GetDaylightSavingTimeRequest( _session.ResourceID, _session.DeviceID, (short)_group );
                if ( !CommunicationSession.ResultIsSuccessful( ret ) )
                {
                    throw new CommunicationException( ret );
                }
            }

            /// <summary>
            ///		Define the time in device.
            /// </summary>
            /// <param name="time">Date and Time to set.</param>
            public void SetDateTime( DateTime time )
            {
                // The DateTime is wrapped so the control receives it as a by-reference variant, as
                // PutDateTimeRequest requires.
                object t = new VariantWrapper(time);
                int ret = _session.ComControl.PutDateTimeRequest( _session.ResourceID, _session.DeviceID, ref t, (short)_group );
                if ( !CommunicationSession.ResultIsSuccessful( ret ) )
                {
                    throw new CommunicationException( ret );
                }
            }

            /// <summary>
            ///		Define the DST time in device.
            /// </summary>
            /// <param name="dst">Start of daylight saving time.</param>
            /// <param name="std">Start of standard time.</param>
            public void SetDST( DateTime dst, DateTime std )
            {
                // Only day, month and hour of each DateTime are sent, in that order, so year,
                // minutes and seconds are dropped. For example, dst = 25 March 02:30 sends 25, 3,
                // 2. OnGetDST reports month before day.
                int ret = _session.ComControl.PutDaylightSavingTimeRequest(_session.ResourceID, _session.DeviceID, (short)dst.Day, (short)dst.Month, (short)dst.Hour, (short)std.Day, (short)std.Month, (short)std.Hour, 0);
                if (!CommunicationSession.ResultIsSuccessful(ret))
                {
                    throw new CommunicationException( ret );
                }
            }

            /// <summary>
            ///		Update the firmware in device.
            /// </summary>
            /// <param name="info">Firmware info data.</param>
            /// <param name="data">Firmware program data.</param>
            public void FirmwareUpdate(byte[] info, byte[] data)
            {
                // Both arrays are wrapped as variants and passed by reference. The outcome of the
                // update is reported through FirmwareUpdated.
                object dataInfo = new VariantWrapper(info);
                object programData = new VariantWrapper(data);
                int ret = _session.ComControl.FirmwareUpdateRequest(_session.ResourceID, _session.DeviceID, ref dataInfo, ref programData, (short)_group);
                if (!CommunicationSession.ResultIsSuccessful(ret))
                {
                    throw new CommunicationException(ret);
                }
            }
        #endregion
    }

    #endregion
}
