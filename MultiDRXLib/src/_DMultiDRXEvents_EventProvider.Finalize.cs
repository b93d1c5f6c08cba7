namespace MultiDRXLib {
    using System.Runtime.InteropServices;

    internal sealed partial class _DMultiDRXEvents_EventProvider {

        /// <summary>
        /// The finalization step that Dispose runs: every sink still advised is unadvised and the
        /// connection point is released.
        /// </summary>
        void Finalize() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    foreach (_DMultiDRXEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
