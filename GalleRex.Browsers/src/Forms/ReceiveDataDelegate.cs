/*
 * Declares a callback that takes a received block of bytes.
 */
namespace GalleRex.Browsers.Forms
{
    public delegate void ReceiveDataDelegate(byte[] data);
} // End Namespace
