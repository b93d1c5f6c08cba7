/*
 * Receives event calls through the _DMultiDRXEvents interface and hands each one to a matching
 * public delegate field, so managed code can react to an event by assigning a handler to that
 * field. Every event method checks its own field and, when a delegate is present, invokes it with
 * all arguments passed by reference; when the field is null the call returns without doing
 * anything. The fields start out null, so the code that owns an instance must fill in the
 * delegates it cares about before events arrive. The int field that is zeroed alongside the
 * delegates is never read by the methods here.
 */
namespace MultiDRXLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden marks the type as hidden in a type library, and ClassInterfaceType.None stops the
    /// runtime from generating a class interface. COM clients therefore reach this object only
    /// through the interfaces it implements, here _DMultiDRXEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DMultiDRXEvents_SinkHelper : _DMultiDRXEvents {
        /// <summary>
        /// Public and set to zero by the constructor. No method of this class reads or writes it
        /// afterwards, so its value is whatever outside code stores in it.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Each delegate field pairs with the event method of the same base name further down, and
        /// that method calls only this field. The delegate types are distinct, so a handler written
        /// for one field cannot be assigned directly to another field even where the parameter
        /// lists match. It has to be converted again, for example by passing the method group to
        /// the other delegate type.
        /// </summary>
        public _DMultiDRXEvents_WriteSetupPartCompleteEventHandler m_WriteSetupPartCompleteDelegate;
        
        public _DMultiDRXEvents_Comm485CompleteEventHandler m_Comm485CompleteDelegate;
        
        /// <summary>
        /// Like every delegate field, it is public, so any code holding the helper can replace or
        /// clear it at any time. The event method reads the field at the moment the event arrives.
        /// </summary>
        public _DMultiDRXEvents_GenericCompleteEventHandler m_GenericCompleteDelegate;
        
        public _DMultiDRXEvents_SendingIdentificationEventHandler m_SendingIdentificationDelegate;
        
        /// <summary>
        /// AsyncInfo is one of the few signatures that ends with an object rather than a short, so
        /// its handler takes five arguments with the object last.
        /// </summary>
        public _DMultiDRXEvents_AsyncInfoEventHandler m_AsyncInfoDelegate;
        
        public _DMultiDRXEvents_FirmwareUpdateCompleteEventHandler m_FirmwareUpdateCompleteDelegate;
        
        public _DMultiDRXEvents_SystemAccessCompleteEventHandler m_SystemAccessCompleteDelegate;
        
        public _DMultiDRXEvents_PasswordChangeCompleteEventHandler m_PasswordChangeCompleteDelegate;
        
        public _DMultiDRXEvents_GetExtendedMemoryCompleteEventHandler m_GetExtendedMemoryCompleteDelegate;
        
        public _DMultiDRXEvents_ReadExtendedMemoryCompleteEventHandler m_ReadExtendedMemoryCompleteDelegate;
        
        public _DMultiDRXEvents_WriteExtendedMemoryCompleteEventHandler m_WriteExtendedMemoryCompleteDelegate;
        
        public _DMultiDRXEvents_OpenResourceCompleteEventHandler m_OpenResourceCompleteDelegate;
        
        public _DMultiDRXEvents_CloseResourceCompleteEventHandler m_CloseResourceCompleteDelegate;
        
        public _DMultiDRXEvents_CheckConnectionCompleteEventHandler m_CheckConnectionCompleteDelegate;
        
        /// <summary>
        /// The handlers behind WaitingCallback, IncomingCall and ModemDisconnected, together with
        /// SendingIdentification, each receive a single short by reference, the smallest signature
        /// in the class.
        /// </summary>
        public _DMultiDRXEvents_WaitingCallbackEventHandler m_WaitingCallbackDelegate;
        
        public _DMultiDRXEvents_IncomingCallEventHandler m_IncomingCallDelegate;
        
        public _DMultiDRXEvents_ModemDisconnectedEventHandler m_ModemDisconnectedDelegate;
        
        /// <summary>
        /// The PollerShutdownComplete handler takes three shorts. The
        /// PollerOperationShutdownComplete handler below puts an int in second place and adds a
        /// further short.
        /// </summary>
        public _DMultiDRXEvents_PollerShutdownCompleteEventHandler m_PollerShutdownCompleteDelegate;
        
        public _DMultiDRXEvents_PollerOperationShutdownCompleteEventHandler m_PollerOperationShutdownCompleteDelegate;
        
        public _DMultiDRXEvents_GetArmBitmapCompleteEventHandler m_GetArmBitmapCompleteDelegate;
        
        public _DMultiDRXEvents_GetBypassBitmapCompleteEventHandler m_GetBypassBitmapCompleteDelegate;
        
        public _DMultiDRXEvents_GetInputBitmapCompleteEventHandler m_GetInputBitmapCompleteDelegate;
        
        public _DMultiDRXEvents_GetStatusBitmapCompleteEventHandler m_GetStatusBitmapCompleteDelegate;
        
        public _DMultiDRXEvents_GetDateTimeCompleteEventHandler m_GetDateTimeCompleteDelegate;
        
        /// <summary>
        /// GetDaylightSavingTimeComplete carries ten arguments, all shorts except the int in second
        /// place. A handler assigned here must list all ten as ref parameters in that order.
        /// </summary>
        public _DMultiDRXEvents_GetDaylightSavingTimeCompleteEventHandler m_GetDaylightSavingTimeCompleteDelegate;

        public _DMultiDRXEvents_PutDateTimeCompleteEventHandler m_PutDateTimeCompleteDelegate;
        
        public _DMultiDRXEvents_PutDaylightSavingTimeCompleteEventHandler m_PutDaylightSavingTimeCompleteDelegate;
        
        public _DMultiDRXEvents_GetDialerSetupCompleteEventHandler m_GetDialerSetupCompleteDelegate;
        
        public _DMultiDRXEvents_PutDialerSetupCompleteEventHandler m_PutDialerSetupCompleteDelegate;
        
        public _DMultiDRXEvents_GetHistoryCompleteEventHandler m_GetHistoryCompleteDelegate;
        
        public _DMultiDRXEvents_GetMagicCompleteEventHandler m_GetMagicCompleteDelegate;
        
        public _DMultiDRXEvents_GetNewEventCompleteEventHandler m_GetNewEventCompleteDelegate;
        
        public _DMultiDRXEvents_GetSetupCompleteEventHandler m_GetSetupCompleteDelegate;
        
        public _DMultiDRXEvents_PutSetupCompleteEventHandler m_PutSetupCompleteDelegate;
        
        public _DMultiDRXEvents_GetStatusCompleteEventHandler m_GetStatusCompleteDelegate;
        
        public _DMultiDRXEvents_GetVersionCompleteEventHandler m_GetVersionCompleteDelegate;
        
        public _DMultiDRXEvents_ReadMemCompleteEventHandler m_ReadMemCompleteDelegate;
        
        public _DMultiDRXEvents_ReadStringCompleteEventHandler m_ReadStringCompleteDelegate;
        
        public _DMultiDRXEvents_WriteStringCompleteEventHandler m_WriteStringCompleteDelegate;
        
        public _DMultiDRXEvents_ResetEventPntCompleteEventHandler m_ResetEventPntCompleteDelegate;
        
        public _DMultiDRXEvents_SendCommandCompleteEventHandler m_SendCommandCompleteDelegate;
        
        /// <summary>
        /// ReadSetupPartComplete has exactly the same parameter list as WriteSetupPartComplete
        /// (short, int, short, int, int, object, int, short). One method can serve both fields
        /// through method-group conversion, but each field still has to be set on its own.
        /// </summary>
        public _DMultiDRXEvents_ReadSetupPartCompleteEventHandler m_ReadSetupPartCompleteDelegate;
        
        /// <summary>
        /// Last delegate field; the constructor clears the fields in the same order they are
        /// declared.
        /// </summary>
        public _DMultiDRXEvents_UpdateProgressEventHandler m_UpdateProgressDelegate;
        
        /// <summary>
        /// The signature has to match the _DMultiDRXEvents declaration exactly, since this class
        /// implements that interface. Changing a parameter type, the order or a ref modifier breaks
        /// the implementation. The delegate type must change with it so the forwarding call below
        /// still compiles.
        /// </summary>
        public void WriteSetupPartComplete(ref short a0, 
                                           ref int a1, 
                                           ref short a2, 
                                           ref int a3, 
                                           ref int a4, 
                                           ref object a5, 
                                           ref int a6, 
                                           ref short a7) {
            // With no handler assigned the event is dropped: nothing is invoked, and the eight ref
            // arguments go back to the caller exactly as they arrived.
            if ((this.m_WriteSetupPartCompleteDelegate != null)) {
                // All arguments go by reference, so any value a handler assigns, including a
                // replacement object in a5, is visible to the caller once this method returns. If
                // the delegate combines several handlers, they run in order against the same
                // variables, and each sees what the previous one wrote.
                this.m_WriteSetupPartCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5, ref a6, ref a7);
            }
        }
        
        /// <summary>
        /// Comm485Complete opens with the common short, int, short, then takes three more shorts,
        /// its single object argument at a6 and a trailing short.
        /// </summary>
        public void Comm485Complete(ref short a0, 
                                    ref int a1, 
                                    ref short a2, 
                                    ref short a3, 
                                    ref short a4, 
                                    ref short a5, 
                                    ref object a6, 
                                    ref short a7) {
            // A missing handler makes the call a no-op. An exception thrown by the handler is not
            // caught here and propagates out of this method to whatever invoked it.
            if ((this.m_Comm485CompleteDelegate != null)) {
                this.m_Comm485CompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5, ref a6, ref a7);
            }
        }
        
        /// <summary>
        /// Six arguments: short, int, short, short, then an object and a final short.
        /// </summary>
        public void GenericComplete(ref short a0, 
                                    ref int a1, 
                                    ref short a2, 
                                    ref short a3, 
                                    ref object a4, 
                                    ref short a5) {
            if ((this.m_GenericCompleteDelegate != null)) {
                this.m_GenericCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5);
            }
        }
        
        /// <summary>
        /// Single-argument event. The handler receives one short by reference and may overwrite it
        /// for the caller.
        /// </summary>
        public void SendingIdentification(ref short a0) {
            if ((this.m_SendingIdentificationDelegate != null)) {
                this.m_SendingIdentificationDelegate(ref a0);
            }
        }
        
        /// <summary>
        /// Unlike most events here, the argument list ends with an object instead of a short.
        /// </summary>
        public void AsyncInfo(ref short a0, 
                              ref int a1, 
                              ref short a2, 
                              ref int a3, 
                              ref object a4) {
            if ((this.m_AsyncInfoDelegate != null)) {
                this.m_AsyncInfoDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        /// <summary>
        /// Four-argument form: short, int, short, short. The same list appears on
        /// CheckConnectionComplete, PutDateTimeComplete, PutDaylightSavingTimeComplete,
        /// PutDialerSetupComplete, ResetEventPntComplete and UpdateProgress, but each still needs
        /// its own delegate type.
        /// </summary>
        public void FirmwareUpdateComplete(ref short a0, 
                                           ref int a1, 
                                           ref short a2, 
                                           ref short a3) {
            if ((this.m_FirmwareUpdateCompleteDelegate != null)) {
                this.m_FirmwareUpdateCompleteDelegate(ref a0, ref a1, ref a2, ref a3);
            }
        }
        
        /// <summary>
        /// SystemAccessComplete, PasswordChangeComplete and GetMagicComplete all take short, int,
        /// short, int, short. They have a second int where other events put a short or an object.
        /// </summary>
        public void SystemAccessComplete(ref short a0, 
                                         ref int a1, 
                                         ref short a2, 
                                         ref int a3, 
                                         ref short a4) {
            if ((this.m_SystemAccessCompleteDelegate != null)) {
                this.m_SystemAccessCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        public void PasswordChangeComplete(ref short a0, 
                                           ref int a1, 
                                           ref short a2, 
                                           ref int a3, 
                                           ref short a4) {
            if ((this.m_PasswordChangeCompleteDelegate != null)) {
                this.m_PasswordChangeCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        /// <summary>
        /// Shape short, int, short, object, short, shared with the four bitmap events,
        /// GetDialerSetupComplete, GetHistoryComplete and GetStatusComplete. The object a3 is
        /// passed by reference, so a handler can hand back a different object.
        /// </summary>
        public void GetExtendedMemoryComplete(ref short a0, 
                                              ref int a1, 
                                              ref short a2, 
                                              ref object a3, 
                                              ref short a4) {
            if ((this.m_GetExtendedMemoryCompleteDelegate != null)) {
                this.m_GetExtendedMemoryCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        /// <summary>
        /// Same parameter list as ReadMemComplete: short, int, short, short, int, object, short.
        /// </summary>
        public void ReadExtendedMemoryComplete(ref short a0, 
                                               ref int a1, 
                                               ref short a2, 
                                               ref short a3, 
                                               ref int a4, 
                                               ref object a5, 
                                               ref short a6) {
            if ((this.m_ReadExtendedMemoryCompleteDelegate != null)) {
                this.m_ReadExtendedMemoryCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5, ref a6);
            }
        }
        
        /// <summary>
        /// Same layout as ReadExtendedMemoryComplete except that position a5 is an int rather than
        /// an object, so this handler receives no object.
        /// </summary>
        public void WriteExtendedMemoryComplete(ref short a0, 
                                                ref int a1, 
                                                ref short a2, 
                                                ref short a3, 
                                                ref int a4, 
                                                ref int a5, 
                                                ref short a6) {
            if ((this.m_WriteExtendedMemoryCompleteDelegate != null)) {
                this.m_WriteExtendedMemoryCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5, ref a6);
            }
        }
        
        /// <summary>
        /// OpenResourceComplete, CloseResourceComplete and PollerShutdownComplete take three
        /// shorts. They lack the int in second position that most other events carry.
        /// </summary>
        public void OpenResourceComplete(ref short a0, 
                                         ref short a1, 
                                         ref short a2) {
            if ((this.m_OpenResourceCompleteDelegate != null)) {
                this.m_OpenResourceCompleteDelegate(ref a0, ref a1, ref a2);
            }
        }
        
        public void CloseResourceComplete(ref short a0, 
                                          ref short a1, 
                                          ref short a2) {
            if ((this.m_CloseResourceCompleteDelegate != null)) {
                this.m_CloseResourceCompleteDelegate(ref a0, ref a1, ref a2);
            }
        }
        
        public void CheckConnectionComplete(ref short a0, 
                                            ref int a1, 
                                            ref short a2, 
                                            ref short a3) {
            if ((this.m_CheckConnectionCompleteDelegate != null)) {
                this.m_CheckConnectionCompleteDelegate(ref a0, ref a1, ref a2, ref a3);
            }
        }
        
        /// <summary>
        /// Forwards a single short like SendingIdentification and returns at once when no handler
        /// is set.
        /// </summary>
        public void WaitingCallback(ref short a0) {
            if ((this.m_WaitingCallbackDelegate != null)) {
                this.m_WaitingCallbackDelegate(ref a0);
            }
        }
        
        public void IncomingCall(ref short a0) {
            // When this field is null the event is ignored and the short comes back unchanged.
            if ((this.m_IncomingCallDelegate != null)) {
                this.m_IncomingCallDelegate(ref a0);
            }
        }
        
        public void ModemDisconnected(ref short a0) {
            if ((this.m_ModemDisconnectedDelegate != null)) {
                this.m_ModemDisconnectedDelegate(ref a0);
            }
        }
        
        public void PollerShutdownComplete(ref short a0, 
                                           ref short a1, 
                                           ref short a2) {
            if ((this.m_PollerShutdownCompleteDelegate != null)) {
                this.m_PollerShutdownCompleteDelegate(ref a0, ref a1, ref a2);
            }
        }
        
        /// <summary>
        /// Five arguments: the common short, int, short opening followed by two more shorts.
        /// </summary>
        public void PollerOperationShutdownComplete(ref short a0, 
                                                    ref int a1, 
                                                    ref short a2, 
                                                    ref short a3, 
                                                    ref short a4) {
            if ((this.m_PollerOperationShutdownCompleteDelegate != null)) {
                this.m_PollerOperationShutdownCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        /// <summary>
        /// The four bitmap events are separate methods with separate fields. Assigning a handler to
        /// one of them leaves the others null, and their events are ignored.
        /// </summary>
        public void GetArmBitmapComplete(ref short a0, 
                                         ref int a1, 
                                         ref short a2, 
                                         ref object a3, 
                                         ref short a4) {
            if ((this.m_GetArmBitmapCompleteDelegate != null)) {
                this.m_GetArmBitmapCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        public void GetBypassBitmapComplete(ref short a0, 
                                            ref int a1, 
                                            ref short a2, 
                                            ref object a3, 
                                            ref short a4) {
            if ((this.m_GetBypassBitmapCompleteDelegate != null)) {
                this.m_GetBypassBitmapCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        public void GetInputBitmapComplete(ref short a0, 
                                           ref int a1, 
                                           ref short a2, 
                                           ref object a3, 
                                           ref short a4) {
            if ((this.m_GetInputBitmapCompleteDelegate != null)) {
                this.m_GetInputBitmapCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        public void GetStatusBitmapComplete(ref short a0, 
                                            ref int a1, 
                                            ref short a2, 
                                            ref object a3, 
                                            ref short a4) {
            if ((this.m_GetStatusBitmapCompleteDelegate != null)) {
                this.m_GetStatusBitmapCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        /// <summary>
        /// GetDateTimeComplete puts its object argument at a3, followed by two shorts, making six
        /// arguments in all.
        /// </summary>
        public void GetDateTimeComplete(ref short a0, 
                                        ref int a1, 
                                        ref short a2, 
                                        ref object a3, 
                                        ref short a4, 
                                        ref short a5) {
            if ((this.m_GetDateTimeCompleteDelegate != null)) {
                this.m_GetDateTimeCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5);
            }
        }
        
        public void GetDaylightSavingTimeComplete(ref short a0, 
                                                  ref int a1, 
                                                  ref short a2, 
                                                  ref short a3, 
                                                  ref short a4, 
                                                  ref short a5, 
                                                  ref short a6, 
                                                  ref short a7, 
                                                  ref short a8, 
                                                  ref short a9) {
            if ((this.m_GetDaylightSavingTimeCompleteDelegate != null)) {
                this.m_GetDaylightSavingTimeCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5, ref a6, ref a7, ref a8, ref a9);
            }
        }
        
        public void PutDateTimeComplete(ref short a0, 
                                        ref int a1, 
                                        ref short a2, 
                                        ref short a3) {
            if ((this.m_PutDateTimeCompleteDelegate != null)) {
                this.m_PutDateTimeCompleteDelegate(ref a0, ref a1, ref a2, ref a3);
            }
        }
        
        public void PutDaylightSavingTimeComplete(ref short a0, 
                                                  ref int a1, 
                                                  ref short a2, 
                                                  ref short a3) {
            if ((this.m_PutDaylightSavingTimeCompleteDelegate != null)) {
                this.m_PutDaylightSavingTimeCompleteDelegate(ref a0, ref a1, ref a2, ref a3);
            }
        }
        
        public void GetDialerSetupComplete(ref short a0, 
                                           ref int a1, 
                                           ref short a2, 
                                           ref object a3, 
                                           ref short a4) {
            if ((this.m_GetDialerSetupCompleteDelegate != null)) {
                this.m_GetDialerSetupCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        public void PutDialerSetupComplete(ref short a0, 
                                           ref int a1, 
                                           ref short a2, 
                                           ref short a3) {
            if ((this.m_PutDialerSetupCompleteDelegate != null)) {
                this.m_PutDialerSetupCompleteDelegate(ref a0, ref a1, ref a2, ref a3);
            }
        }
        
        public void GetHistoryComplete(ref short a0, 
                                       ref int a1, 
                                       ref short a2, 
                                       ref object a3, 
                                       ref short a4) {
            if ((this.m_GetHistoryCompleteDelegate != null)) {
                this.m_GetHistoryCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        public void GetMagicComplete(ref short a0, 
                                     ref int a1, 
                                     ref short a2, 
                                     ref int a3, 
                                     ref short a4) {
            if ((this.m_GetMagicCompleteDelegate != null)) {
                this.m_GetMagicCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        /// <summary>
        /// Ten arguments, with two object slots, a5 and a6, between an int at a4 and three trailing
        /// shorts. The handler may replace either object, and the caller sees the change.
        /// </summary>
        public void GetNewEventComplete(ref short a0, 
                                        ref int a1, 
                                        ref short a2, 
                                        ref short a3, 
                                        ref int a4, 
                                        ref object a5, 
                                        ref object a6, 
                                        ref short a7, 
                                        ref short a8, 
                                        ref short a9) {
            if ((this.m_GetNewEventCompleteDelegate != null)) {
                this.m_GetNewEventCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5, ref a6, ref a7, ref a8, ref a9);
            }
        }
        
        /// <summary>
        /// GetSetupComplete and PutSetupComplete have identical lists (short, int, short, object,
        /// int, short). One method can serve both through method-group conversion, but each field
        /// must be set separately.
        /// </summary>
        public void GetSetupComplete(ref short a0, 
                                     ref int a1, 
                                     ref short a2, 
                                     ref object a3, 
                                     ref int a4, 
                                     ref short a5) {
            if ((this.m_GetSetupCompleteDelegate != null)) {
                this.m_GetSetupCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5);
            }
        }
        
        public void PutSetupComplete(ref short a0, 
                                     ref int a1, 
                                     ref short a2, 
                                     ref object a3, 
                                     ref int a4, 
                                     ref short a5) {
            if ((this.m_PutSetupCompleteDelegate != null)) {
                this.m_PutSetupCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5);
            }
        }
        
        public void GetStatusComplete(ref short a0, 
                                      ref int a1, 
                                      ref short a2, 
                                      ref object a3, 
                                      ref short a4) {
            if ((this.m_GetStatusCompleteDelegate != null)) {
                this.m_GetStatusCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4);
            }
        }
        
        /// <summary>
        /// After the common opening, this event carries a string at a4, passed by reference so a
        /// handler can replace it; three shorts follow it.
        /// </summary>
        public void GetVersionComplete(ref short a0, 
                                       ref int a1, 
                                       ref short a2, 
                                       ref short a3, 
                                       ref string a4, 
                                       ref short a5, 
                                       ref short a6, 
                                       ref short a7) {
            if ((this.m_GetVersionCompleteDelegate != null)) {
                this.m_GetVersionCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5, ref a6, ref a7);
            }
        }
        
        /// <summary>
        /// Same argument shapes as ReadExtendedMemoryComplete, but it has a separate delegate type
        /// and field, so a handler assigned to one does not receive the other's events.
        /// </summary>
        public void ReadMemComplete(ref short a0, 
                                    ref int a1, 
                                    ref short a2, 
                                    ref short a3, 
                                    ref int a4, 
                                    ref object a5, 
                                    ref short a6) {
            if ((this.m_ReadMemCompleteDelegate != null)) {
                this.m_ReadMemCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5, ref a6);
            }
        }
        
        /// <summary>
        /// ReadStringComplete carries its string earlier, at a3, followed by short, int and short.
        /// </summary>
        public void ReadStringComplete(ref short a0, 
                                       ref int a1, 
                                       ref short a2, 
                                       ref string a3, 
                                       ref short a4, 
                                       ref int a5, 
                                       ref short a6) {
            if ((this.m_ReadStringCompleteDelegate != null)) {
                this.m_ReadStringCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5, ref a6);
            }
        }
        
        /// <summary>
        /// Six arguments and no object or string; the int at a4 sits between shorts.
        /// </summary>
        public void WriteStringComplete(ref short a0, 
                                        ref int a1, 
                                        ref short a2, 
                                        ref short a3, 
                                        ref int a4, 
                                        ref short a5) {
            if ((this.m_WriteStringCompleteDelegate != null)) {
                this.m_WriteStringCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5);
            }
        }
        
        public void ResetEventPntComplete(ref short a0, 
                                          ref int a1, 
                                          ref short a2, 
                                          ref short a3) {
            if ((this.m_ResetEventPntCompleteDelegate != null)) {
                this.m_ResetEventPntCompleteDelegate(ref a0, ref a1, ref a2, ref a3);
            }
        }
        
        /// <summary>
        /// The heaviest use of object arguments in the class: five in a row, a3 through a7, between
        /// the common opening and one trailing short. Each can be replaced by the handler.
        /// </summary>
        public void SendCommandComplete(ref short a0, 
                                        ref int a1, 
                                        ref short a2, 
                                        ref object a3, 
                                        ref object a4, 
                                        ref object a5, 
                                        ref object a6, 
                                        ref object a7, 
                                        ref short a8) {
            if ((this.m_SendCommandCompleteDelegate != null)) {
                this.m_SendCommandCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5, ref a6, ref a7, ref a8);
            }
        }
        
        /// <summary>
        /// Same signature as WriteSetupPartComplete, with the same forwarding logic of a null check
        /// and a ref call.
        /// </summary>
        public void ReadSetupPartComplete(ref short a0, 
                                          ref int a1, 
                                          ref short a2, 
                                          ref int a3, 
                                          ref int a4, 
                                          ref object a5, 
                                          ref int a6, 
                                          ref short a7) {
            if ((this.m_ReadSetupPartCompleteDelegate != null)) {
                this.m_ReadSetupPartCompleteDelegate(ref a0, ref a1, ref a2, ref a3, ref a4, ref a5, ref a6, ref a7);
            }
        }
        
        /// <summary>
        /// The last event method, using the four-argument short, int, short, short form.
        /// </summary>
        public void UpdateProgress(ref short a0, 
                                   ref int a1, 
                                   ref short a2, 
                                   ref short a3) {
            if ((this.m_UpdateProgressDelegate != null)) {
                this.m_UpdateProgressDelegate(ref a0, ref a1, ref a2, ref a3);
            }
        }
        
        /// <summary>
        /// Internal, so only code in the same assembly can create an instance. The explicit
        /// assignments give the same state that C# default initialisation already provides: zero
        /// for the int and null for each delegate. A new helper therefore forwards no events until
        /// its fields are set.
        /// </summary>
        internal _DMultiDRXEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_WriteSetupPartCompleteDelegate = null;
            this.m_Comm485CompleteDelegate = null;
            this.m_GenericCompleteDelegate = null;
            this.m_SendingIdentificationDelegate = null;
            this.m_AsyncInfoDelegate = null;
            this.m_FirmwareUpdateCompleteDelegate = null;
            this.m_SystemAccessCompleteDelegate = null;
            this.m_PasswordChangeCompleteDelegate = null;
            this.m_GetExtendedMemoryCompleteDelegate = null;
            this.m_ReadExtendedMemoryCompleteDelegate = null;
            this.m_WriteExtendedMemoryCompleteDelegate = null;
            this.m_OpenResourceCompleteDelegate = null;
            this.m_CloseResourceCompleteDelegate = null;
            this.m_CheckConnectionCompleteDelegate = null;
            this.m_WaitingCallbackDelegate = null;
            this.m_IncomingCallDelegate = null;
            this.m_ModemDisconnectedDelegate = null;
            this.m_PollerShutdownCompleteDelegate = null;
            this.m_PollerOperationShutdownCompleteDelegate = null;
            this.m_GetArmBitmapCompleteDelegate = null;
            this.m_GetBypassBitmapCompleteDelegate = null;
            this.m_GetInputBitmapCompleteDelegate = null;
            this.m_GetStatusBitmapCompleteDelegate = null;
            this.m_GetDateTimeCompleteDelegate = null;
            this.m_GetDaylightSavingTimeCompleteDelegate = null;
            this.m_PutDateTimeCompleteDelegate = null;
            this.m_PutDaylightSavingTimeCompleteDelegate = null;
            this.m_GetDialerSetupCompleteDelegate = null;
            this.m_PutDialerSetupCompleteDelegate = null;
            this.m_GetHistoryCompleteDelegate = null;
            this.m_GetMagicCompleteDelegate = null;
            this.m_GetNewEventCompleteDelegate = null;
            this.m_GetSetupCompleteDelegate = null;
            this.m_PutSetupCompleteDelegate = null;
            this.m_GetStatusCompleteDelegate = null;
            this.m_GetVersionCompleteDelegate = null;
            this.m_ReadMemCompleteDelegate = null;
            this.m_ReadStringCompleteDelegate = null;
            this.m_WriteStringCompleteDelegate = null;
            this.m_ResetEventPntCompleteDelegate = null;
            this.m_SendCommandCompleteDelegate = null;
            this.m_ReadSetupPartCompleteDelegate = null;
            // Each field gets its own assignment. Adding an event means a new field, a new
            // forwarding method and, to keep this list complete, a matching line here.
            this.m_UpdateProgressDelegate = null;
        }
    }
}
