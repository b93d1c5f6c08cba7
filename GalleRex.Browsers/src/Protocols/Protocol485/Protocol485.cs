/*
 * Runs a request/reply exchange over a serial port through a three-level stack: this object on
 * top, a Layer2 in the middle holding the settable address, and a Layer1 bound to the port. One
 * timer marks a request in flight. Send refuses while it runs and starts it after handing data
 * down; Receive accepts a reply only while it runs, stops it and raises RequestComplete; if it
 * elapses first, Timeout is raised. So only one request can be outstanding at a time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;

namespace GalleRex.Browsers.Protocols.Protocol485
{
    public class Protocol485 : Layer485
    {
        public event EventHandler Timeout;
        public event RequestCompleteHandler RequestComplete;

        private System.Timers.Timer _timer = new System.Timers.Timer();
        private SerialPort _serialPort = new SerialPort();
        private Layer2 _layer2;

        private List<byte> _txBuffer = new List<byte>(128);

        public Protocol485()
        {
            // Replaces the port made by the field initializer; COM1 is only the default name,
            // overwritten by OpenComPort.
            _serialPort = new SerialPort("COM1", 19200, Parity.None, 8);
            _serialPort.Encoding = Encoding.Unicode;

            _layer2 = new Layer2();
            Layer1 layer1 = new Layer1(_serialPort);

            // Each layer is told its upper and lower neighbour; null marks the two ends of the
            // stack.
            SetLayers(null, _layer2);
            _layer2.SetLayers(this, layer1);
            layer1.SetLayers(_layer2, null);

            // Default timeout is 400ms
            _timer.Interval = 400;
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(_timer_Elapsed);
        }

        public void SetLevel2Address(byte level2Address)
        {
            _layer2.Address = level2Address;
        }

        public double TimeoutInterval
        {
            get
            {
                return _timer.Interval;
            }
            set
            {
                _timer.Interval = value;
            }
        }

        public int OpenComPort(string comPort)
        {
            // Closing first lets one instance move to another port, and also cancels any pending
            // timeout.
            CloseComPort();

            try
            {
                _serialPort.PortName = comPort;
                _serialPort.Open();
            }
            catch
            {
                // Any failure opening the port is reported as -1 rather than thrown.
                return -1;
            }

            return 0;
        }

        public void CloseComPort()
        {
            _timer.Stop();

            if (_serialPort.IsOpen == false)
                return;

            _serialPort.Close();
        }

        public void Abort()
        {
            _timer.Stop();

        }
        public override int Send(byte[] data)
        {
            // -1 while a previous request still awaits its reply or timeout.
            if (_timer.Enabled == true)
                return -1;

            int retVal = base.Send(data);
            _timer.Start();

            return retVal;
        }

        public override int Receive(byte[] data)
        {
            // A reply arriving after a timeout, or with no request pending, is dropped with -1.
            if (_timer.Enabled == false)
                return -1;

            _timer.Stop();

            if (RequestComplete != null)
                RequestComplete(this, new CommandEventArgs(data));

            return 0;
        }

        public int SendCommand(byte command)
        {
            return SendCommand(command, new byte[0]);
        }

        /// <summary>
        /// The command byte comes first, then args: command 0x10 with {1, 2} sends {0x10, 1, 2}.
        /// _txBuffer is shared by every call.
        /// </summary>
        public int SendCommand(byte command, byte[] args)
        {
            _txBuffer.Clear();
            _txBuffer.Add(command);

            for (int i = 0; i < args.Length; i++)
                _txBuffer.Add(args[i]);

            return Send(_txBuffer.ToArray());
        }

        /// <summary>
        /// System.Timers raises Elapsed on a thread-pool thread when no SynchronizingObject is set,
        /// so Timeout handlers may run off the UI thread.
        /// </summary>
        private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _timer.Stop();
            Console.WriteLine("Timeout on 485 Protocol");
            if (Timeout != null)
                Timeout(this, new EventArgs());
        }
    }

    public class CommandEventArgs : EventArgs
    {
        private byte[] _data;

        public CommandEventArgs(byte[] data)
        {
            _data = data;
        }

        public byte[] Data
        {
            get
            {
                return _data;
            }
        }
    }
}
