/*
 * Declares Receive and Send, which take a byte array and return an int, and SetLayers, which links
 * an upper and a lower layer.
 */
namespace GalleRex.Browsers.Protocols.Protocol485
{
    public interface ILayer
    {
        int Receive(byte[] data);
        int Send(byte[] data);

        void SetLayers(ILayer upper, ILayer lower);
    }
} // End Namespace
