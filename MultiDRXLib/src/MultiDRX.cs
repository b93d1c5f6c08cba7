namespace MultiDRXLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the control: the dispatch interface together with its events. Its
    /// Guid is the one of _DMultiDRX, and CoClass names the class that creates the object.
    /// </summary>
    [ComImport, Guid("934D443D-A470-4B33-8C34-93118053F302"), CoClass(typeof(MultiDRXClass))]
    public interface MultiDRX : _DMultiDRX, _DMultiDRXEvents_Event
    {
    }

    /// <summary>
    /// Managed side of the source interface _DMultiDRXEvents. _DMultiDRXEvents_EventProvider
    /// connects the handlers to the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_DMultiDRXEvents), typeof(_DMultiDRXEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DMultiDRXEvents_Event
    {
    }
}
