/*
 * Gives indexed access to statistics entries. Each entry exposes a read-only RssiBar byte and
 * settable Total, Retransmission and Loss counters.
 */
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    public interface INGTRXStatistics
    {
        INGTRXStatWrapper this[int index] { get; }
        uint Count { get; }
    }

    public interface INGTRXStatWrapper 
    {
        byte RssiBar { get; }
        uint Total { get; set; }
        ushort Retransmission { get; set; }
        ushort Loss { get; set; }
    }
} // End Namespace
