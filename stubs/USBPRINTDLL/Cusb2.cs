// Stand-in for the USB/LPT receipt-printer library (USBPRINTDLL.Cusb2), for its caller
// NoDriverPrint: OnInitUSB, OnInitLptCort, wr_data, USBDataWrite, CloseConnection.
// The "printer" is a file in the spool folder (LAUNDER_SPOOL, see stubs/README.md): opening a
// port starts a new file usbprint-<port>-....bin, and each USBDataWrite appends the first n bytes
// of wr_data (raw ESC/POS) to it. Not part of the program.
using System;
using System.IO;
using LaunderStubs;

namespace USBPRINTDLL
{
    public class Cusb2
    {
        private readonly object gate = new object();
        private string file;

        /// <summary>The bytes the next USBDataWrite sends.</summary>
        public byte[] wr_data;

        /// <summary>Opens USB printer number <paramref name="index"/>; answers whether it opened.</summary>
        public bool OnInitUSB(int index)
        {
            return Connect("usb" + index);
        }

        /// <summary>Opens the parallel port (e.g. "LPT1"); answers whether it opened.</summary>
        public bool OnInitLptCort(string port)
        {
            if (string.IsNullOrEmpty(port)) return false;
            return Connect(port.ToLowerInvariant());
        }

        /// <summary>Sends the first <paramref name="length"/> bytes of wr_data; answers whether they were written.</summary>
        public bool USBDataWrite(int length)
        {
            lock (gate)
            {
                if (file == null || wr_data == null) return false;
                int n = Math.Max(0, Math.Min(length, wr_data.Length));
                using (var fs = new FileStream(file, FileMode.Append, FileAccess.Write, FileShare.Read))
                    fs.Write(wr_data, 0, n);
                return true;
            }
        }

        public void CloseConnection()
        {
            lock (gate) file = null;
        }

        private bool Connect(string port)
        {
            lock (gate)
            {
                try
                {
                    string f = StubPaths.NewSpoolFile("usbprint-" + port, ".bin");
                    File.WriteAllBytes(f, new byte[0]);
                    file = f;
                    return true;
                }
                catch (IOException) { return false; }
                catch (UnauthorizedAccessException) { return false; }
            }
        }
    }
}
