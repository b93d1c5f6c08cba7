/*
 * Adapts a COM event source to .NET add and remove methods, one pair per event. The constructor
 * keeps the source as a connection point container. The first add looks up one connection point
 * for a fixed interface ID. Each add advises a new sink helper, stores the returned cookie and one
 * handler on it, and appends it to a shared list. Each remove finds the earliest helper whose
 * field for that event equals the handler, unadvises it, and, if it was the last helper, releases
 * the connection point and clears the list so a later add starts over. Every add and remove holds
 * a monitor lock on the provider instance.
 */
namespace MultiDRXLib {
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    ///_DMultiDRXEvents_EventProvider
    ///</summary>
    internal sealed partial class _DMultiDRXEvents_EventProvider : _DMultiDRXEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set only by the constructor. Init asks it for the connection point, so it has to stay
        /// valid for as long as handlers may be added, including after the last removal, when Init
        /// runs again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds every live sink helper for all event kinds as plain objects, which the remove
        /// methods cast back. It is null before the first add and again after the last removal.
        /// While it is set, each entry has already been advised and carries its cookie.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until the first add, and null again after the last helper is removed and the object
        /// released. Add methods treat null here as the signal to call Init; remove methods test
        /// the helper list instead.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point and creates an empty helper list. Every add method calls
        /// it whenever the connection point field is null, while already holding the provider lock,
        /// so two lookups cannot overlap.
        /// </summary>
        void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The interface ID of the outgoing event interface is built from a fixed 16-byte
            // array. FindConnectionPoint takes the ID by reference, so it has to be held in a
            // local variable.
            System.Guid g = new System.Guid(new byte[] { 108, 54, 24, 209, 148, 81, 163, 78, 144, 7, 18, 96, 175, 47, 53, 193 });
            // If this lookup throws, neither field below is assigned. The connection point stays
            // null, so the next add call runs Init again from the start.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            // The connection point and the list are assigned one after the other under the
            // caller's lock. Together they move the provider from the unconnected state to the
            // connected state before any helper is advised.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            // Init runs only when the connection point is null. At that moment the old list is
            // null or empty, because helpers are added only after a successful Advise, so
            // replacing it drops no live subscription.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///WriteSetupPartComplete Event
        ///</summary>
        public void add_WriteSetupPartComplete(_DMultiDRXEvents_WriteSetupPartCompleteEventHandler value) {
            // Locks on the provider itself, so this add cannot interleave with any other add or
            // remove on the same instance. The matching Exit is in the finally block, so the lock
            // is released even if Init or Advise throws.
            System.Threading.Monitor.Enter(this);
            try {
                // A null connection point means either nothing has subscribed yet or the last
                // subscriber was removed and the point released. In both cases the lookup is
                // repeated before advising.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each handler gets its own helper and its own COM subscription instead of being
                // combined with earlier handlers. After three adds, the source holds three advises
                // and the list holds three helpers.
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is stored. If it throws, the helper never enters
                // the list, so no later remove can try to unadvise a cookie that was never issued.
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                // The cookie identifies this one subscription on the connection point and is all
                // Unadvise needs later, so it is kept on the helper that owns the subscription.
                helper.m_dwCookie = cookie;
                // Only this event's field is set; every other delegate field on the helper stays
                // null, and the remove methods rely on that when they test for null before
                // comparing. A null value is stored as is, which leaves a helper that no remove
                // call can match.
                helper.m_WriteSetupPartCompleteDelegate = value;
                // Appending keeps insertion order. If the same handler is added twice, the earlier
                // helper is the one a remove call finds first.
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///WriteSetupPartComplete Event
        ///</summary>
        public void remove_WriteSetupPartComplete(_DMultiDRXEvents_WriteSetupPartCompleteEventHandler value) {
            // Takes the same lock as the add methods, so the list and the connection point cannot
            // change between reading the count and removing an entry.
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means nothing is subscribed, either because no add ever ran or
                // because the last helper was already removed. The call then does nothing and
                // throws nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is read once, before the scan. This holds up because the loop
                    // stops right after its single RemoveAt, so it never indexes past the
                    // shortened list.
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // An empty but non-null list occurs if the first Advise threw after Init
                    // succeeded. In that case the loop is skipped and the connection point is
                    // kept.
                    if ((0 < length)) {
                        do {
                            // The list holds helpers for every event kind, so each entry is cast
                            // back and judged only by this event's own delegate field.
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The null test skips helpers created for other events. Delegate
                            // equality compares target and method, so a new delegate built from
                            // the same instance method matches one added earlier.
                            if (((null != helper.m_WriteSetupPartCompleteDelegate) 
                                        && helper.m_WriteSetupPartCompleteDelegate.Equals(value))) {
                                // Only the first match is removed per call. With helpers [A, B,
                                // A2], where A and A2 hold the same handler, one remove drops A
                                // and leaves A2 subscribed until a second remove.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise runs after the entry has left the list. If it throws,
                                // the helper is already gone from the list, and the finally block
                                // still releases the lock.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Compares the count taken before removal. With 2 helpers, 2 > 1,
                                // so the loop ends and one helper stays. With exactly 1, the list
                                // is now empty and the connection point is released below.
                                if ((length > 1)) {
                                    break;
                                }
                                // The runtime wrapper for the connection point is released once no
                                // helper remains. Both fields are then cleared, so the next add
                                // sees null and calls Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Nulling the list instead of leaving it empty keeps the two
                                // fields in step. The state after the last removal then matches
                                // the state right after construction.
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // A helper that does not match moves the index on. If no entry
                            // matches, the loop ends at the saved count and nothing is unadvised
                            // or released.
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                // Released in finally, so an exception from Unadvise or ReleaseComObject does not
                // leave the provider locked for other threads.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Comm485Complete Event
        ///</summary>
        public void add_Comm485Complete(_DMultiDRXEvents_Comm485CompleteEventHandler value) {
            // Follows the same sequence as every other add method: lock, connect on demand, advise
            // a new helper, record its cookie and handler, then append it.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                // The helper object itself is passed as the sink. The connection point returns the
                // subscription cookie through the out parameter, and the next line copies it onto
                // the helper.
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Only the Comm485Complete field is set, so this helper can be matched only by
                // remove_Comm485Complete. Removing the same delegate through another event's
                // remove method leaves it subscribed.
                helper.m_Comm485CompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Comm485Complete Event
        ///</summary>
        public void remove_Comm485Complete(_DMultiDRXEvents_Comm485CompleteEventHandler value) {
            // With no matching Comm485Complete handler in the list, the scan visits every entry,
            // changes nothing, and returns after releasing the lock.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers for other events have a null Comm485Complete field, so they
                            // are skipped even if they carry this same delegate under another
                            // event.
                            if (((null != helper.m_Comm485CompleteDelegate) 
                                        && helper.m_Comm485CompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // With a single Comm485Complete helper, length is 1. The match at
                                // index 0 is removed and unadvised, this test fails, and the
                                // provider returns to having no connection point.
                                if ((length > 1)) {
                                    break;
                                }
                                // The release comes after Unadvise because the connection point is
                                // still needed to end the last subscription.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///GenericComplete Event
        ///</summary>
        public void add_GenericComplete(_DMultiDRXEvents_GenericCompleteEventHandler value) {
            // Adding the same delegate again is not merged with the earlier add: each call advises
            // and stores a separate helper that carries that delegate.
            System.Threading.Monitor.Enter(this);
            try {
                // After a full unsubscribe the connection point is null again, so adding
                // GenericComplete then triggers a fresh FindConnectionPoint on the same container.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // If Advise threw above, this line and the append never run. The new helper is
                // discarded and the list is unchanged.
                helper.m_GenericCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///GenericComplete Event
        ///</summary>
        public void remove_GenericComplete(_DMultiDRXEvents_GenericCompleteEventHandler value) {
            // Undoes one earlier add_GenericComplete whose delegate equals value. The lock is held
            // across the whole scan.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Equals is called only on a non-null stored delegate, so helpers for
                            // other events never cause a null dereference here.
                            if (((null != helper.m_GenericCompleteDelegate) 
                                        && helper.m_GenericCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // When other helpers remain, the connection point stays open for
                                // them, whichever events they belong to.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes one SendingIdentification handler. The lock is taken on the provider object,
        /// so any other code that locks on this same object contends with every add and remove
        /// here.
        /// </summary>
        public void add_SendingIdentification(_DMultiDRXEvents_SendingIdentificationEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // The handler is stored after the cookie. Once the helper is in the list, it
                // always holds both its cookie and its handler.
                helper.m_SendingIdentificationDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one SendingIdentification subscription per call: the earliest-added one
        /// that equals the given handler.
        /// </summary>
        public void remove_SendingIdentification(_DMultiDRXEvents_SendingIdentificationEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_SendingIdentificationDelegate) 
                                        && helper.m_SendingIdentificationDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: helpers [SendingIdentification d, AsyncInfo e].
                                // Removing d sees length 2, drops index 0, unadvises, and breaks,
                                // which leaves the AsyncInfo helper and the connection point in
                                // place.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// An AsyncInfo handler added while other events already have helpers reuses the existing
        /// connection point; Init is skipped because the field is non-null.
        /// </summary>
        public void add_AsyncInfo(_DMultiDRXEvents_AsyncInfoEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                // Advise returns a separate cookie for each subscription on this connection point,
                // which is why each handler's helper can later be unadvised on its own.
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AsyncInfoDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Passing null removes nothing. Every stored non-null AsyncInfo delegate compared with
        /// Equals(null) gives false, so the list is left unchanged.
        /// </summary>
        public void remove_AsyncInfo(_DMultiDRXEvents_AsyncInfoEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_AsyncInfoDelegate) 
                                        && helper.m_AsyncInfoDelegate.Equals(value))) {
                                // RemoveAt shifts later entries down by one. That is harmless here
                                // only because the loop breaks right afterwards and never uses the
                                // index again.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Init and Advise both run under the lock, so two threads adding FirmwareUpdateComplete
        /// handlers at once cannot both see a null connection point and both look it up.
        /// </summary>
        public void add_FirmwareUpdateComplete(_DMultiDRXEvents_FirmwareUpdateCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                helper.m_FirmwareUpdateCompleteDelegate = value;
                // ArrayList is not synchronized on its own. This lock is what keeps concurrent
                // adds and removes from corrupting the shared list.
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Has no effect when this FirmwareUpdateComplete handler was never added or was already
        /// removed, apart from briefly taking the lock.
        /// </summary>
        public void remove_FirmwareUpdateComplete(_DMultiDRXEvents_FirmwareUpdateCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_FirmwareUpdateCompleteDelegate) 
                                        && helper.m_FirmwareUpdateCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                // Reached only when this helper was the only entry. Any helper for
                                // another event would have made the count above 1 and ended the
                                // loop first.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Returns nothing. The only trace of the caller kept by the provider is the delegate
        /// stored on the helper in the shared list.
        /// </summary>
        public void add_SystemAccessComplete(_DMultiDRXEvents_SystemAccessCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A fresh helper per call means nothing from an earlier, already removed
                // SystemAccessComplete subscription is reused.
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SystemAccessCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The scan walks from index 0 upward, so among equal SystemAccessComplete handlers the one
        /// added first is unsubscribed first.
        /// </summary>
        public void remove_SystemAccessComplete(_DMultiDRXEvents_SystemAccessCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_SystemAccessCompleteDelegate) 
                                        && helper.m_SystemAccessCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // From here on the provider no longer refers to the connection
                                // point, but it still keeps the container reference set in the
                                // constructor for the next Init.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// If Init throws, nothing is advised and the finally block releases the lock. The caller
        /// sees the exception and the provider stays unconnected.
        /// </summary>
        public void add_PasswordChangeComplete(_DMultiDRXEvents_PasswordChangeCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Stores the PasswordChangeComplete handler that remove_PasswordChangeComplete
                // later compares against.
                helper.m_PasswordChangeCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matching looks only at the PasswordChangeComplete field, so a helper for that event is
        /// found even when it sits behind helpers for many other events.
        /// </summary>
        public void remove_PasswordChangeComplete(_DMultiDRXEvents_PasswordChangeCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_PasswordChangeCompleteDelegate) 
                                        && helper.m_PasswordChangeCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with three PasswordChangeComplete helpers, three remove
                                // calls see lengths 3, 2 and 1, so only the third call releases
                                // the connection point.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Nothing checks whether this handler is already subscribed. Adding it twice leaves two
        /// helpers, both advised, each with its own cookie.
        /// </summary>
        public void add_GetExtendedMemoryComplete(_DMultiDRXEvents_GetExtendedMemoryCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GetExtendedMemoryCompleteDelegate = value;
                // The helper enters the list only after both its cookie and its delegate are set,
                // so a remove scan never sees a half-filled entry.
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removal compares the stored delegate with the given one through Equals, so the caller
        /// does not have to pass the exact delegate instance it added.
        /// </summary>
        public void remove_GetExtendedMemoryComplete(_DMultiDRXEvents_GetExtendedMemoryCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetExtendedMemoryCompleteDelegate) 
                                        && helper.m_GetExtendedMemoryCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The cookie comes from the helper being removed, so exactly the
                                // subscription that Advise created for this handler is ended.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ReadExtendedMemoryComplete handler. The steps and their order are the same
        /// as for every other event on this provider.
        /// </summary>
        public void add_ReadExtendedMemoryComplete(_DMultiDRXEvents_ReadExtendedMemoryCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // The connection point, not the list, decides when to connect. Inside Init both
                // become non-null together.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ReadExtendedMemoryCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Works even if other events still have handlers: only the ReadExtendedMemoryComplete
        /// field of each helper is consulted.
        /// </summary>
        public void remove_ReadExtendedMemoryComplete(_DMultiDRXEvents_ReadExtendedMemoryCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_ReadExtendedMemoryCompleteDelegate) 
                                        && helper.m_ReadExtendedMemoryCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // With the list cleared, a later ReadExtendedMemoryComplete remove
                                // finds a null list and returns at once, until some add
                                // reconnects.
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Any add method can be the first call on the provider. Whichever one it is performs the
        /// lookup, and all events then share that one connection point.
        /// </summary>
        public void add_WriteExtendedMemoryComplete(_DMultiDRXEvents_WriteExtendedMemoryCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // The WriteExtendedMemoryComplete field is the only one set, which lets the shared
                // list hold helpers of every kind side by side.
                helper.m_WriteExtendedMemoryCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Looks for the first WriteExtendedMemoryComplete helper equal to value and ends its
        /// subscription.
        /// </summary>
        public void remove_WriteExtendedMemoryComplete(_DMultiDRXEvents_WriteExtendedMemoryCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_WriteExtendedMemoryCompleteDelegate) 
                                        && helper.m_WriteExtendedMemoryCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Because length was read before RemoveAt, this test means there
                                // was more than one helper, not that helpers remain; with length
                                // 2, one entry is left after the removal.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OpenResourceComplete handler, connecting first if no connection point is
        /// held.
        /// </summary>
        public void add_OpenResourceComplete(_DMultiDRXEvents_OpenResourceCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                // If the connection point rejects the sink, Advise throws, the finally releases
                // the lock, and this OpenResourceComplete handler is not recorded.
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OpenResourceCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one OpenResourceComplete handler. Handlers for other events are untouched,
        /// even if they use the same delegate.
        /// </summary>
        public void remove_OpenResourceComplete(_DMultiDRXEvents_OpenResourceCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_OpenResourceCompleteDelegate) 
                                        && helper.m_OpenResourceCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Once this field is null, later remove calls on any event find
                                // the list null and skip everything, until an add runs Init.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a CloseResourceComplete handler. Each call costs one Advise on the connection
        /// point, whether or not an equal handler is already present.
        /// </summary>
        public void add_CloseResourceComplete(_DMultiDRXEvents_CloseResourceCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                helper.m_CloseResourceCompleteDelegate = value;
                // The list now owns the helper; it stays reachable from here until a matching
                // remove takes it out.
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest CloseResourceComplete helper equal to value. If none matches, the
        /// whole list is scanned without any change.
        /// </summary>
        public void remove_CloseResourceComplete(_DMultiDRXEvents_CloseResourceCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_CloseResourceCompleteDelegate) 
                                        && helper.m_CloseResourceCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    // Ends the scan as soon as one helper is gone, so a second
                                    // helper with the same CloseResourceComplete handler survives
                                    // this call.
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a CheckConnectionComplete handler under the provider lock, so Init, Advise
        /// and the append all happen as one step for other callers.
        /// </summary>
        public void add_CheckConnectionComplete(_DMultiDRXEvents_CheckConnectionCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                // The sink passed to Advise is this helper alone, so the cookie ties the COM
                // subscription to exactly one handler.
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                helper.m_CheckConnectionCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one CheckConnectionComplete handler. A null list, an empty list and a list
        /// with no match all leave the provider as it was.
        /// </summary>
        public void remove_CheckConnectionComplete(_DMultiDRXEvents_CheckConnectionCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_CheckConnectionCompleteDelegate) 
                                        && helper.m_CheckConnectionCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Ends the COM subscription with the cookie saved when this helper
                                // was advised.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a WaitingCallback handler. The helper list grows by exactly one entry when
        /// this returns normally.
        /// </summary>
        public void add_WaitingCallback(_DMultiDRXEvents_WaitingCallbackEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Only the WaitingCallback field is filled, so this helper is invisible to every
                // other event's remove method.
                helper.m_WaitingCallbackDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the earliest WaitingCallback helper equal to value. Entries before it that belong
        /// to other events are stepped over one index at a time.
        /// </summary>
        public void remove_WaitingCallback(_DMultiDRXEvents_WaitingCallbackEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_WaitingCallbackDelegate) 
                                        && helper.m_WaitingCallbackDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                // The last WaitingCallback helper leaving an otherwise empty list
                                // ends the provider's hold on the connection point.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an IncomingCall handler. If the provider was fully unsubscribed earlier, this
        /// call reconnects it through Init.
        /// </summary>
        public void add_IncomingCall(_DMultiDRXEvents_IncomingCallEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                // The out cookie from Advise is copied onto the helper on the next line, before
                // the helper becomes visible in the list.
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                helper.m_IncomingCallDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one IncomingCall handler, taking the lock first so the count read below
        /// matches the list it scans.
        /// </summary>
        public void remove_IncomingCall(_DMultiDRXEvents_IncomingCallEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_IncomingCallDelegate) 
                                        && helper.m_IncomingCallDelegate.Equals(value))) {
                                // Removed from the list before Unadvise, so the helper is dropped
                                // even if the COM call fails afterwards.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ModemDisconnected handler. Two such adds with equal delegates produce two
        /// independent subscriptions.
        /// </summary>
        public void add_ModemDisconnected(_DMultiDRXEvents_ModemDisconnectedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ModemDisconnectedDelegate = value;
                // Every successful add grows the shared list by one. Its length is the number of
                // live advises across all events.
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one ModemDisconnected subscription. Repeat the call once per earlier add to
        /// remove them all.
        /// </summary>
        public void remove_ModemDisconnected(_DMultiDRXEvents_ModemDisconnectedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_ModemDisconnectedDelegate) 
                                        && helper.m_ModemDisconnectedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: helpers [ModemDisconnected x, IncomingCall y,
                                // ModemDisconnected x]. This remove sees length 3, drops index 0
                                // and breaks; a second call sees length 2 and drops the entry now
                                // at index 1.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a PollerShutdownComplete handler. Locking before the null check stops two
        /// adds from both running Init.
        /// </summary>
        public void add_PollerShutdownComplete(_DMultiDRXEvents_PollerShutdownCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Sets the PollerShutdownComplete field only; the similarly named
                // PollerOperationShutdownComplete field on this helper stays null.
                helper.m_PollerShutdownCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only helpers whose PollerShutdownComplete field equals value;
        /// PollerOperationShutdownComplete helpers are a separate field and never match here.
        /// </summary>
        public void remove_PollerShutdownComplete(_DMultiDRXEvents_PollerShutdownCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_PollerShutdownCompleteDelegate) 
                                        && helper.m_PollerShutdownCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                // Skipped whenever the list held more than one helper before this
                                // removal, so the connection point outlives any single event's
                                // last handler.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a PollerOperationShutdownComplete handler. It shares the connection point
        /// with every other event of this provider.
        /// </summary>
        public void add_PollerOperationShutdownComplete(_DMultiDRXEvents_PollerOperationShutdownCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is stored unchanged; whatever it references stays reachable until a
                // matching remove drops the helper.
                helper.m_PollerOperationShutdownCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one PollerOperationShutdownComplete handler. A handler added only under
        /// PollerShutdownComplete is not found here.
        /// </summary>
        public void remove_PollerOperationShutdownComplete(_DMultiDRXEvents_PollerOperationShutdownCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_PollerOperationShutdownCompleteDelegate) 
                                        && helper.m_PollerOperationShutdownCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Leaves the provider with no list, the same as before its first
                                // add.
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetArmBitmapComplete handler. The helper's other event fields stay null.
        /// </summary>
        public void add_GetArmBitmapComplete(_DMultiDRXEvents_GetArmBitmapCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GetArmBitmapCompleteDelegate = value;
                // After this append, the helper is counted by every remove method when it
                // snapshots the list length.
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first GetArmBitmapComplete helper equal to value. A helper counts
        /// toward length even when it belongs to another event.
        /// </summary>
        public void remove_GetArmBitmapComplete(_DMultiDRXEvents_GetArmBitmapCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetArmBitmapCompleteDelegate) 
                                        && helper.m_GetArmBitmapCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // A list holding one GetArmBitmapComplete helper and one helper
                                // for any other event has length 2, so the connection point
                                // survives this removal.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetBypassBitmapComplete handler; the first such add on an unconnected
        /// provider performs the connection point lookup.
        /// </summary>
        public void add_GetBypassBitmapComplete(_DMultiDRXEvents_GetBypassBitmapCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                // One Advise per add call, so N adds of GetBypassBitmapComplete handlers produce N
                // cookies on the connection point.
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GetBypassBitmapCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes a single GetBypassBitmapComplete helper, scanning in insertion order.
        /// </summary>
        public void remove_GetBypassBitmapComplete(_DMultiDRXEvents_GetBypassBitmapCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetBypassBitmapCompleteDelegate) 
                                        && helper.m_GetBypassBitmapCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The helper's cookie is the only link between this list entry and
                                // the connection point's subscription.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetInputBitmapComplete handler. The lock is held from the null check to the
        /// append.
        /// </summary>
        public void add_GetInputBitmapComplete(_DMultiDRXEvents_GetInputBitmapCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Sets the GetInputBitmapComplete field that remove_GetInputBitmapComplete
                // compares against.
                helper.m_GetInputBitmapCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one GetInputBitmapComplete handler. The loop runs at most the number of
        /// helpers that existed when the count was read.
        /// </summary>
        public void remove_GetInputBitmapComplete(_DMultiDRXEvents_GetInputBitmapCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetInputBitmapCompleteDelegate) 
                                        && helper.m_GetInputBitmapCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                // Only the last remaining helper, of whatever event, brings the
                                // provider back to the unconnected state.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetStatusBitmapComplete handler. This is separate from GetStatusComplete,
        /// which has its own field and methods.
        /// </summary>
        public void add_GetStatusBitmapComplete(_DMultiDRXEvents_GetStatusBitmapCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Only the GetStatusBitmapComplete field is set, so remove_GetStatusComplete
                // cannot remove this helper even with the same delegate.
                helper.m_GetStatusBitmapCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest helper whose GetStatusBitmapComplete delegate equals value.
        /// </summary>
        public void remove_GetStatusBitmapComplete(_DMultiDRXEvents_GetStatusBitmapCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetStatusBitmapCompleteDelegate) 
                                        && helper.m_GetStatusBitmapCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // With helpers [GetStatusBitmapComplete a, GetStatusComplete a],
                                // removing a here sees length 2, takes index 0 and stops; the
                                // GetStatusComplete helper remains.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetDateTimeComplete handler. A throw from Init or Advise reaches the caller
        /// after the lock is released.
        /// </summary>
        public void add_GetDateTimeComplete(_DMultiDRXEvents_GetDateTimeCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Stores the GetDateTimeComplete handler on a helper that already holds its
                // cookie.
                helper.m_GetDateTimeCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one GetDateTimeComplete subscription. PutDateTimeComplete helpers use a
        /// different field and are skipped.
        /// </summary>
        public void remove_GetDateTimeComplete(_DMultiDRXEvents_GetDateTimeCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetDateTimeCompleteDelegate) 
                                        && helper.m_GetDateTimeCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Clearing the connection point lets the next add on any event
                                // reconnect through Init instead of advising on a released object.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetDaylightSavingTimeComplete handler, connecting first if the provider has
        /// no connection point.
        /// </summary>
        public void add_GetDaylightSavingTimeComplete(_DMultiDRXEvents_GetDaylightSavingTimeCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Only the GetDaylightSavingTimeComplete field is filled;
                // PutDaylightSavingTimeComplete has its own field and stays null.
                helper.m_GetDaylightSavingTimeCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest GetDaylightSavingTimeComplete helper equal to value; no match
        /// leaves everything as it was.
        /// </summary>
        public void remove_GetDaylightSavingTimeComplete(_DMultiDRXEvents_GetDaylightSavingTimeCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetDaylightSavingTimeCompleteDelegate) 
                                        && helper.m_GetDaylightSavingTimeCompleteDelegate.Equals(value))) {
                                // Taking the entry out first keeps the list consistent with the
                                // subscriptions the provider still intends to keep.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a PutDateTimeComplete handler. A separate helper and cookie are created for
        /// each call.
        /// </summary>
        public void add_PutDateTimeComplete(_DMultiDRXEvents_PutDateTimeCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Sets the PutDateTimeComplete field; a helper never carries more than the one
                // field its add method sets.
                helper.m_PutDateTimeCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one PutDateTimeComplete handler. The null field test is what keeps
        /// GetDateTimeComplete helpers out of the match.
        /// </summary>
        public void remove_PutDateTimeComplete(_DMultiDRXEvents_PutDateTimeCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_PutDateTimeCompleteDelegate) 
                                        && helper.m_PutDateTimeCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Uses the count from before removal: with length 1, this falls
                                // through to releasing the connection point.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a PutDaylightSavingTimeComplete handler. It reuses the connection point if
        /// one is already held.
        /// </summary>
        public void add_PutDaylightSavingTimeComplete(_DMultiDRXEvents_PutDaylightSavingTimeCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // The handler is recorded after Advise succeeded, so a stored helper always
                // corresponds to a live subscription.
                helper.m_PutDaylightSavingTimeCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one PutDaylightSavingTimeComplete subscription, the earliest one added.
        /// </summary>
        public void remove_PutDaylightSavingTimeComplete(_DMultiDRXEvents_PutDaylightSavingTimeCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_PutDaylightSavingTimeCompleteDelegate) 
                                        && helper.m_PutDaylightSavingTimeCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                // The release runs once per emptied list. A second remove after
                                // this finds the list null and does not reach this line.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetDialerSetupComplete handler under the provider lock.
        /// </summary>
        public void add_GetDialerSetupComplete(_DMultiDRXEvents_GetDialerSetupCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Fills in the GetDialerSetupComplete field that the matching remove method looks
                // at.
                helper.m_GetDialerSetupCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest helper whose GetDialerSetupComplete delegate equals value;
        /// PutDialerSetupComplete helpers do not match.
        /// </summary>
        public void remove_GetDialerSetupComplete(_DMultiDRXEvents_GetDialerSetupCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetDialerSetupCompleteDelegate) 
                                        && helper.m_GetDialerSetupCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Stops after one removal when other helpers remain, so the rest
                                // of the list stays untouched.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a PutDialerSetupComplete handler, creating a new subscription even if an
        /// equal handler is already registered.
        /// </summary>
        public void add_PutDialerSetupComplete(_DMultiDRXEvents_PutDialerSetupCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Only the PutDialerSetupComplete field is set; GetDialerSetupComplete on this
                // helper stays null.
                helper.m_PutDialerSetupCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one PutDialerSetupComplete handler; a null or already removed handler
        /// leaves the list unchanged.
        /// </summary>
        public void remove_PutDialerSetupComplete(_DMultiDRXEvents_PutDialerSetupCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_PutDialerSetupCompleteDelegate) 
                                        && helper.m_PutDialerSetupCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // After this, m_ConnectionPoint and m_aEventSinkHelpers are both
                                // null, the state every add method checks for before calling Init.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetHistoryComplete handler. Concurrent adds on other events wait on the
        /// same lock.
        /// </summary>
        public void add_GetHistoryComplete(_DMultiDRXEvents_GetHistoryCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Stores the GetHistoryComplete handler; the helper is appended right after, still
                // under the lock.
                helper.m_GetHistoryCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one GetHistoryComplete subscription, judged by delegate equality rather than by
        /// instance.
        /// </summary>
        public void remove_GetHistoryComplete(_DMultiDRXEvents_GetHistoryCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetHistoryCompleteDelegate) 
                                        && helper.m_GetHistoryCompleteDelegate.Equals(value))) {
                                // The index is valid here because the count was read under the
                                // same lock that every add and remove holds.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetMagicComplete handler. As with every add, the caller needs no prior
        /// setup call; connection happens on demand.
        /// </summary>
        public void add_GetMagicComplete(_DMultiDRXEvents_GetMagicCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Sets the GetMagicComplete field, leaving the helper's other delegate fields
                // null.
                helper.m_GetMagicCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest GetMagicComplete helper equal to value, then ends its subscription
        /// with the stored cookie.
        /// </summary>
        public void remove_GetMagicComplete(_DMultiDRXEvents_GetMagicCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetMagicCompleteDelegate) 
                                        && helper.m_GetMagicCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // With more than one helper before removal, the loop ends here and
                                // the connection point stays in use.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetNewEventComplete handler. A new helper is advised even if an equal
        /// handler is already present.
        /// </summary>
        public void add_GetNewEventComplete(_DMultiDRXEvents_GetNewEventCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Sets only the GetNewEventComplete field, so no other event's remove method will
                // match this helper.
                helper.m_GetNewEventCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one GetNewEventComplete handler. The do-while runs at least once only because
        /// the length test above guarantees an entry.
        /// </summary>
        public void remove_GetNewEventComplete(_DMultiDRXEvents_GetNewEventCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetNewEventCompleteDelegate) 
                                        && helper.m_GetNewEventCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                // Releases the connection point only after the list has become
                                // empty, so no remaining helper loses its source.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetSetupComplete handler. Unrelated to GetDialerSetupComplete and
        /// PutSetupComplete, which have their own fields.
        /// </summary>
        public void add_GetSetupComplete(_DMultiDRXEvents_GetSetupCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Only the GetSetupComplete field is set.
                helper.m_GetSetupCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest GetSetupComplete helper equal to value. Helpers for
        /// PutSetupComplete or GetDialerSetupComplete are skipped by the null test.
        /// </summary>
        public void remove_GetSetupComplete(_DMultiDRXEvents_GetSetupCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetSetupCompleteDelegate) 
                                        && helper.m_GetSetupCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: list [GetSetupComplete s]. Length 1, match at 0,
                                // removal and Unadvise, then this test fails and the provider
                                // disconnects.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a PutSetupComplete handler, connecting first if needed.
        /// </summary>
        public void add_PutSetupComplete(_DMultiDRXEvents_PutSetupCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Sets the PutSetupComplete field that remove_PutSetupComplete later checks.
                helper.m_PutSetupCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one PutSetupComplete subscription; if the handler was added twice, one helper
        /// remains afterwards.
        /// </summary>
        public void remove_PutSetupComplete(_DMultiDRXEvents_PutSetupCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_PutSetupCompleteDelegate) 
                                        && helper.m_PutSetupCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Clearing the field before releasing the lock means no other
                                // thread can see the released connection point through this
                                // provider.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetStatusComplete handler; each call adds one helper and one advise.
        /// </summary>
        public void add_GetStatusComplete(_DMultiDRXEvents_GetStatusCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Only the GetStatusComplete field is set; GetStatusBitmapComplete on this helper
                // stays null.
                helper.m_GetStatusCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest GetStatusComplete helper equal to value, scanning past helpers of
        /// every other event.
        /// </summary>
        public void remove_GetStatusComplete(_DMultiDRXEvents_GetStatusCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetStatusCompleteDelegate) 
                                        && helper.m_GetStatusCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Keeps the connection point whenever the list held two or more
                                // helpers before this removal.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a GetVersionComplete handler under the same lock as every other add.
        /// </summary>
        public void add_GetVersionComplete(_DMultiDRXEvents_GetVersionCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Records the GetVersionComplete handler on a helper whose cookie is already set.
                helper.m_GetVersionCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one GetVersionComplete handler; with a null list this returns straight
        /// away.
        /// </summary>
        public void remove_GetVersionComplete(_DMultiDRXEvents_GetVersionCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_GetVersionCompleteDelegate) 
                                        && helper.m_GetVersionCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise is given the cookie stored on this helper when it was
                                // added, so only its own subscription ends.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ReadMemComplete handler. If Advise throws, the list and the handler are
        /// unchanged.
        /// </summary>
        public void add_ReadMemComplete(_DMultiDRXEvents_ReadMemCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Only the ReadMemComplete field is set.
                helper.m_ReadMemCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest helper whose ReadMemComplete delegate equals value.
        /// </summary>
        public void remove_ReadMemComplete(_DMultiDRXEvents_ReadMemCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_ReadMemCompleteDelegate) 
                                        && helper.m_ReadMemCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                // When this helper was the last one, the connection point is
                                // released and both fields are cleared before the lock is let go.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ReadStringComplete handler. A matching WriteStringComplete subscription
        /// needs its own add.
        /// </summary>
        public void add_ReadStringComplete(_DMultiDRXEvents_ReadStringCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Sets the ReadStringComplete field only.
                helper.m_ReadStringCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one ReadStringComplete subscription; WriteStringComplete helpers are never
        /// matched here.
        /// </summary>
        public void remove_ReadStringComplete(_DMultiDRXEvents_ReadStringCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_ReadStringCompleteDelegate) 
                                        && helper.m_ReadStringCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // With length 2 or more before removal, this exits and leaves
                                // every other helper and the connection point as they were.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a WriteStringComplete handler, advising a new helper on the shared connection
        /// point.
        /// </summary>
        public void add_WriteStringComplete(_DMultiDRXEvents_WriteStringCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Only the WriteStringComplete field is set.
                helper.m_WriteStringCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest WriteStringComplete helper equal to value; a handler never added
        /// here is simply not found.
        /// </summary>
        public void remove_WriteStringComplete(_DMultiDRXEvents_WriteStringCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_WriteStringCompleteDelegate) 
                                        && helper.m_WriteStringCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Leaves the provider in the same state as after construction,
                                // ready for Init on the next add.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ResetEventPntComplete handler. The first add on an unconnected provider
        /// also performs the connection point lookup.
        /// </summary>
        public void add_ResetEventPntComplete(_DMultiDRXEvents_ResetEventPntCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Only the ResetEventPntComplete field is set on this helper.
                helper.m_ResetEventPntCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one ResetEventPntComplete subscription, the first equal one in insertion order.
        /// </summary>
        public void remove_ResetEventPntComplete(_DMultiDRXEvents_ResetEventPntCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_ResetEventPntCompleteDelegate) 
                                        && helper.m_ResetEventPntCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The list entry is already gone at this point, whatever Unadvise
                                // does.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SendCommandComplete handler. Concurrent adds and removes on this provider
        /// are serialized by the lock.
        /// </summary>
        public void add_SendCommandComplete(_DMultiDRXEvents_SendCommandCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Sets the SendCommandComplete field only.
                helper.m_SendCommandCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest helper whose SendCommandComplete delegate equals value.
        /// </summary>
        public void remove_SendCommandComplete(_DMultiDRXEvents_SendCommandCompleteEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_SendCommandCompleteDelegate) 
                                        && helper.m_SendCommandCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // A list of [SendCommandComplete c, UpdateProgress u] has length
                                // 2, so removing c here leaves u and the connection point in
                                // place.
                                if ((length > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///ReadSetupPartComplete Event
        ///</summary>
        public void add_ReadSetupPartComplete(_DMultiDRXEvents_ReadSetupPartCompleteEventHandler value) {
            // Same flow as every other add: connect if the connection point is null, advise a new
            // helper, store its cookie and the ReadSetupPartComplete handler, append it.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Only the ReadSetupPartComplete field is set; WriteSetupPartComplete stays null
                // and cannot match this helper.
                helper.m_ReadSetupPartCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///ReadSetupPartComplete Event
        ///</summary>
        public void remove_ReadSetupPartComplete(_DMultiDRXEvents_ReadSetupPartCompleteEventHandler value) {
            // Removes at most one ReadSetupPartComplete helper per call, the earliest equal one,
            // under the provider lock.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_ReadSetupPartCompleteDelegate) 
                                        && helper.m_ReadSetupPartCompleteDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    // Exits when other helpers were present before removal;
                                    // otherwise execution falls through to releasing the
                                    // connection point.
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///UpdateProgress Event
        ///</summary>
        public void add_UpdateProgress(_DMultiDRXEvents_UpdateProgressEventHandler value) {
            // Connects on demand, then advises a new helper carrying this UpdateProgress handler
            // and appends it to the shared list.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DMultiDRXEvents_SinkHelper helper = new _DMultiDRXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(helper)), out cookie);
                helper.m_dwCookie = cookie;
                // Only the UpdateProgress field is set, so the helper is matched only by
                // remove_UpdateProgress.
                helper.m_UpdateProgressDelegate = value;
                this.m_aEventSinkHelpers.Add(((object)(helper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///UpdateProgress Event
        ///</summary>
        public void remove_UpdateProgress(_DMultiDRXEvents_UpdateProgressEventHandler value) {
            // Removes one UpdateProgress subscription. If it was the only helper of any kind, the
            // provider also disconnects.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int length = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < length)) {
                        do {
                            _DMultiDRXEvents_SinkHelper helper = ((_DMultiDRXEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((null != helper.m_UpdateProgressDelegate) 
                                        && helper.m_UpdateProgressDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((length > 1)) {
                                    break;
                                }
                                // Example: list [UpdateProgress p]. Length is 1, p is removed and
                                // unadvised, the length test fails, and the connection point is
                                // released and both fields nulled.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < length));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only stores the source; no connection is made until the first add. An object that does
        /// not implement IConnectionPointContainer makes the cast throw InvalidCastException here.
        /// </summary>
        public _DMultiDRXEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the instance's Finalize logic directly, then tells the runtime not to finalize this
        /// object again.
        /// </summary>
        public void Dispose() {
            // Called first, so its cleanup has already happened by the time finalization is
            // suppressed.
            this.Finalize();
            // Without this, the garbage collector would also call the finalizer later, running the
            // same logic a second time.
            System.GC.SuppressFinalize(this);
        }
    }
}
