using System;
using System.Net;
using System.Net.Sockets;

namespace AlbeLix.Nfe.Util
{
    /// <summary>
    /// Pega uma data/hora da internet através do protocolo NTP
    /// </summary>
    public class HoraCerta
    {
        /// <summary>
        /// Método para cobter a data do servidor de NTP
        /// </summary>
        /// <returns>O DateTime atual da internet</returns>
        public static DateTime GetNetworkTime()
        {
            //servidor de ntp: http://ntp.br/
            //opção: sul: a.st1.ntp.br 
            //      Sudeste: b.st1.ntp.br
            //      Centro-Oeste: c.st1.ntp.br 
            //      Nordeste: d.st1.ntp.br 
            //      Norte: e.st1.ntp.br 

            const string ntpServer = "pool.ntp.br";

            // NTP message size = 16 Bytes header + 8 Bytes timestamps = 48 Bytes total
            byte[] ntpData = new byte[48];

            //Setting the Leap Indicator, Version Number and Mode values
            ntpData[0] = 0x1B; // LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)

            //The UDP port number assigned to NTP is 123
            //NTP message size - 16 bytes of the digest (RFC 2030)
            IPAddress[] addresses = Dns.GetHostEntry(ntpServer).AddressList;
            // Only the first resolved address is used.
            IPEndPoint ipEndPoint = new IPEndPoint(addresses[0], 123);

            //NTP uses UDP
            Socket socket = new Socket(ipEndPoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp);

            // Receive waits at most 3 seconds and throws on timeout; the socket is not closed in
            // that case.
            socket.Connect(ipEndPoint);
            socket.ReceiveTimeout = 3000;
            socket.Send(ntpData);
            socket.Receive(ntpData);
            socket.Close();

            //Offset to get to the "Transmit Timestamp" field (time at which the reply 
            //departed the server for the client, in 64-bit timestamp format."
            const byte serverReplyTime = 40;

            //Get the seconds part
            ulong intPart = BitConverter.ToUInt32(ntpData, serverReplyTime);

            //Get the seconds fraction
            ulong fractPart = BitConverter.ToUInt32(ntpData, serverReplyTime + 4);

            //Convert From big-endian to little-endian
            intPart = SwapEndianness(intPart);
            fractPart = SwapEndianness(fractPart);

            // Example: fraction 0x80000000 adds 500 ms. Seconds count from 1900 in UTC.
            var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);

            //**UTC** time
            var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);

            return networkDateTime.ToLocalTime();
        }

        /// <summary>
        /// Reverses the byte order of the low 32 bits; higher bits are ignored.
        /// </summary>
        static uint SwapEndianness(ulong x)
        {
            return (uint)(((x & 0x000000ff) << 24) +
                          ((x & 0x0000ff00) << 8) +
                          ((x & 0x00ff0000) >> 8) +
                          ((x & 0xff000000) >> 24));
        }
    }
}
