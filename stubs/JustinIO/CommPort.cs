// Stand-in for the JustinIO serial-port class (JustinIO.CommPort), for its caller
// F_quyi_chaxun (the garment-rack signal port): PortNum, BaudRate, ByteSize, Parity, StopBits,
// ReadTimeout, Open, Close, Opened, Read(n), Write(bytes). It works over the framework's
// System.IO.Ports.SerialPort; on Linux a Windows port name "COMn" is opened as /dev/ttyS(n-1).
// Not part of the program.
using System;
using System.IO;
using System.IO.Ports;

namespace JustinIO
{
    public class CommPort
    {
        private SerialPort port;

        /// <summary>Port name, e.g. "COM1".</summary>
        public string PortNum = "COM1";
        public int BaudRate = 9600;
        public byte ByteSize = 8;
        /// <summary>0 none, 1 odd, 2 even, 3 mark, 4 space.</summary>
        public byte Parity = 0;
        /// <summary>Number of stop bits: 2 means two, anything else one.</summary>
        public byte StopBits = 1;
        /// <summary>Milliseconds Read waits for the first byte.</summary>
        public int ReadTimeout = 1000;

        public bool Opened
        {
            get { return port != null && port.IsOpen; }
        }

        /// <summary>Opens the port with the settings above; throws when it cannot.</summary>
        public void Open()
        {
            Close();
            var p = new SerialPort(DeviceName(PortNum), BaudRate, (System.IO.Ports.Parity)Parity, ByteSize,
                StopBits == 2 ? System.IO.Ports.StopBits.Two : System.IO.Ports.StopBits.One);
            p.ReadTimeout = ReadTimeout > 0 ? ReadTimeout : SerialPort.InfiniteTimeout;
            p.Open();
            port = p;
        }

        public void Close()
        {
            if (port != null)
            {
                try { port.Close(); }
                finally { port = null; }
            }
        }

        /// <summary>Up to NumBytes bytes: waits ReadTimeout for the first, then takes what has arrived. Empty on timeout.</summary>
        public byte[] Read(int NumBytes)
        {
            if (!Opened) throw new InvalidOperationException("Comm Port Not Open");
            var buf = new byte[Math.Max(0, NumBytes)];
            if (buf.Length == 0) return buf;
            int n;
            try { n = port.Read(buf, 0, 1); }
            catch (TimeoutException) { return new byte[0]; }
            while (n < buf.Length && port.BytesToRead > 0)
                n += port.Read(buf, n, Math.Min(buf.Length - n, port.BytesToRead));
            Array.Resize(ref buf, n);
            return buf;
        }

        /// <summary>Writes the bytes; answers how many were written.</summary>
        public int Write(byte[] WriteBytes)
        {
            if (!Opened) throw new InvalidOperationException("Comm Port Not Open");
            port.Write(WriteBytes, 0, WriteBytes.Length);
            return WriteBytes.Length;
        }

        private static string DeviceName(string name)
        {
            int n;
            if (Path.DirectorySeparatorChar == '/' && name != null && name.StartsWith("COM", StringComparison.OrdinalIgnoreCase)
                && int.TryParse(name.Substring(3), out n) && n >= 1)
                return "/dev/ttyS" + (n - 1);
            return name;
        }
    }
}
