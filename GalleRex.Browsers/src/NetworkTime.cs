using System;
using System.Net;
using System.Net.Sockets;

namespace GalleRex.Browsers
{
    /**
     * Tool class to extract the network time.
     */ 
    public class NetworkTime {
        public static DateTime GetLocalNetworkTime()
        {
            // The UTC time from the server is converted with the machine's current time zone
            // rules.
            return TimeZone.CurrentTimeZone.ToLocalTime(GetUTCNetworkTime());
        }
        public static DateTime GetUTCNetworkTime()
        {
            const int RECV_BUFFER_SIZE_BYTES = 48;

            /* Initialize a SNTP message. */
            byte[] sntpMessage = new byte[RECV_BUFFER_SIZE_BYTES];
            // 0x1B sets leap indicator 0, version 3 and mode 3 (client). The remaining 47 bytes
            // stay zero.
            sntpMessage[0] = 0x1B; // LI, Version, Mode.

            /* Get time server address and endpoint. */
            IPAddress[] tsAdresses = Dns.GetHostEntry("time.windows.com").AddressList;
            // Only the first resolved address is used. Port 123 is the NTP port.
            IPEndPoint tsEndpoint = new IPEndPoint(tsAdresses[0], 123);

            /* Open and connect the UDP socket to the server. */
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            s.Connect(tsEndpoint);
            // This must be set before Receive. If no reply comes within 5000 ms, Receive throws a
            // SocketException.
            s.ReceiveTimeout = 5000;

            /* Send the request and wait a response. */
            s.Send(sntpMessage);
            // The reply overwrites the request buffer. Bytes 40 to 47 hold the transmit timestamp.
            s.Receive(sntpMessage);

            /* Close the socket. */
            s.Close();
            
            /* Calculate the seconds and fraction of seconds since 1.1.1900. */
            UInt64 network_seconds = SwapEndianness(BitConverter.ToUInt32(sntpMessage, 40));
            // NTP fields are big-endian, so both words are swapped for BitConverter on a
            // little-endian host.
            UInt64 network_fraction = SwapEndianness(BitConverter.ToUInt32(sntpMessage, 44));

            /* Calculate the time in milliseconds since 1.1.1900. */
            UInt64 milliseconds = (network_seconds * 1000) + ((network_fraction * 1000) / 0x100000000L);
            
            /* Return the response time as DateTime value. */
            DateTime networkTime = (new DateTime(1900,1,1)).AddMilliseconds((long)milliseconds);
            return networkTime;
        }

        /// <summary>
        /// The input is masked to its low 32 bits before the bytes are reversed. For example,
        /// 0x11223344 becomes 0x44332211.
        /// </summary>
        private static UInt32 SwapEndianness(ulong x)
        {
            return (UInt32)(((x & 0x000000ff) << 24) +
                           ((x & 0x0000ff00) << 8) +
                           ((x & 0x00ff0000) >> 8) +
                           ((x & 0xff000000) >> 24));
        }
    }
}
