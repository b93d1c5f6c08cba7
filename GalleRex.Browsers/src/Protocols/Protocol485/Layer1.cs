using System.IO.Ports;

namespace GalleRex.Browsers.Protocols.Protocol485
{
    /// <summary>
    /// Bottom layer of the 485 protocol: writes frames to the serial port and hands the bytes that
    /// arrive to the layer above, which puts them back into frames.
    /// </summary>
    public class Layer1 : Layer485
    {
        private readonly SerialPort _serialPort;

        public Layer1(SerialPort serialPort)
        {
            _serialPort = serialPort;
            _serialPort.DataReceived += new SerialDataReceivedEventHandler(_serialPort_DataReceived);
        }

        /// <summary>
        /// -1 while the port is closed.
        /// </summary>
        public override int Send(byte[] data)
        {
            if (!_serialPort.IsOpen)
                return -1;

            _serialPort.Write(data, 0, data.Length);
            return 0;
        }

        private void _serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int count = _serialPort.BytesToRead;
            if (count <= 0)
                return;

            byte[] data = new byte[count];
            count = _serialPort.Read(data, 0, count);
            if (count < data.Length)
                System.Array.Resize(ref data, count);
            Upper.Receive(data);
        }
    }
}
