// Stand-in for National Instruments' NI-488.2 GPIB driver (NationalInstruments.NI4882), which no
// registry serves. No GPIB bus is here: a Device carries its text over TCP to the simulator
// stand-in on this machine. Host and port come from the app settings "GpibHost" and "GpibPort"
// (environment variables GPIB_HOST and GPIB_PORT win), defaults localhost and 5025.
using System;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace NationalInstruments.NI4882
{
    /// <summary>I/O timeouts; the values match BKGPIB.Timeout, which casts between the two.</summary>
    public enum TimeoutValue
    {
        None = 0, T10us = 1, T30us = 2, T100us = 3, T300us = 4, T1ms = 5, T3ms = 6, T10ms = 7,
        T30ms = 8, T100ms = 9, T300ms = 10, T1s = 11, T3s = 12, T10s = 13, T30s = 14,
        T100s = 15, T300s = 16, T1000s = 17
    }

    public class Device : IDisposable
    {
        private static readonly int[] Milliseconds =
            { 0, 1, 1, 1, 1, 1, 3, 10, 30, 100, 300, 1000, 3000, 10000, 30000, 100000, 300000, 1000000 };
        private TcpClient client;
        private NetworkStream stream;
        private TimeoutValue timeout = TimeoutValue.T10s;

        public Device(int boardId, byte primaryAddress)
        {
            string host = Environment.GetEnvironmentVariable("GPIB_HOST") ?? ConfigurationManager.AppSettings["GpibHost"] ?? "localhost";
            string port = Environment.GetEnvironmentVariable("GPIB_PORT") ?? ConfigurationManager.AppSettings["GpibPort"] ?? "5025";
            client = new TcpClient(host, int.Parse(port));
            stream = client.GetStream();
            IOTimeout = timeout;
        }

        public TimeoutValue IOTimeout
        {
            get { return timeout; }
            set
            {
                timeout = value;
                client.ReceiveTimeout = client.SendTimeout = Milliseconds[(int)value];
            }
        }

        public void Write(string data)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(data);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Reads up to the end of a reply line; a reply that does not come in time throws.</summary>
        public byte[] ReadByteArray()
        {
            MemoryStream ms = new MemoryStream();
            try
            {
                int b;
                while ((b = stream.ReadByte()) >= 0)
                {
                    ms.WriteByte((byte)b);
                    if (b == '\n') break;
                }
            }
            catch (IOException ex)
            {
                if (ms.Length == 0) throw new TimeoutException("GPIB read timed out.", ex);
            }
            return ms.ToArray();
        }

        public string ReadString()
        {
            return Encoding.ASCII.GetString(ReadByteArray());
        }

        public void Dispose()
        {
            if (client != null) client.Close();
            client = null;
        }
    }
}
