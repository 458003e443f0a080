// Stand-in for the USB caller-ID box ActiveX control (AxPHONIC_USBLib.AxPhonic_usb), for its
// callers (F_main, F_main.MenuActions and PhoneShow, the caller-ID window). There is no box here: the control
// simulates one box on handle 1. OpenDevice reports it plugged in (PLugIn, on the first tick of its
// poll timer, after OpenDevice has returned); a number "arrives"
// when a caller calls SimulateCall(number) or when lines appear in the caller file
// (LAUNDER_CALLER, default "callerid.txt" beside the exe; each line one number; the file is read
// and deleted), and the control then raises Ring and CallId so the program's handlers run.
// Not part of the program.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace AxPHONIC_USBLib
{
    public class AxPhonic_usb : Control, ISupportInitialize
    {
        /// <summary>Handle of the one simulated box.</summary>
        public const int BoxHandle = 1;
        /// <summary>Product type the simulated box answers to GetProductID.</summary>
        public const int BoxProductID = 1;

        private bool opened;
        private Timer poll;

        public event _DPhonic_usbEvents_PLugInEventHandler PLugIn;
        public event _DPhonic_usbEvents_PlugOutEventHandler PlugOut;
        public event _DPhonic_usbEvents_RingEventHandler Ring;
        public event _DPhonic_usbEvents_RingCancelEventHandler RingCancel;
        public event _DPhonic_usbEvents_CallIdEventHandler CallId;
        public event _DPhonic_usbEvents_DtmfKeyEventHandler DtmfKey;
        public event _DPhonic_usbEvents_HookOffEventHandler HookOff;
        public event _DPhonic_usbEvents_HangUpEventHandler HangUp;
        public event _DPhonic_usbEvents_PlayEndEventHandler PlayEnd;
        public event _DPhonic_usbEvents_ToneBusyEventHandler ToneBusy;
        public event _DPhonic_usbEvents_DeviceAlarmEventHandler DeviceAlarm;
        public event _DPhonic_usbEvents_DeviceErrorEventHandler DeviceError;

        /// <summary>The saved control state from the form's resources; kept, not interpreted.</summary>
        public AxHost.State OcxState { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>The caller file watched while the device is open.</summary>
        public static string CallerFile
        {
            get
            {
                string f = Environment.GetEnvironmentVariable("LAUNDER_CALLER");
                return string.IsNullOrEmpty(f) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "callerid.txt") : f;
            }
        }

        /// <summary>Opens the (simulated) box: answers 0 and reports it plugged in.</summary>
        public int OpenDevice(int flag)
        {
            if (!opened)
            {
                opened = true;
                // As with the real box, the plug-in report arrives as an event after OpenDevice
                // has returned (on the first tick), so handlers hooked just after the call see it.
                bool reported = false;
                poll = new Timer();
                poll.Interval = 500;
                poll.Tick += delegate
                {
                    if (!reported)
                    {
                        reported = true;
                        var h = PLugIn;
                        if (h != null) h(this, new _DPhonic_usbEvents_PLugInEvent(BoxHandle));
                    }
                    ReadCallerFile();
                };
                poll.Start();
            }
            return 0;
        }

        public int CloseDevice()
        {
            if (!opened) return 0;
            opened = false;
            if (poll != null) { poll.Stop(); poll.Dispose(); poll = null; }
            var h = PlugOut;
            if (h != null) h(this, new _DPhonic_usbEvents_PlugOutEvent(BoxHandle));
            return 0;
        }

        /// <summary>The box's own log: the simulated box keeps none.</summary>
        public int OpenLogFile(int flag) { return opened ? 0 : -1; }
        public int CloseLogFile() { return 0; }

        public int GetProductID(int uboxHandle)
        {
            return opened && uboxHandle == BoxHandle ? BoxProductID : -1;
        }

        /// <summary>Plays a voice file on the line: a missing file fails; otherwise playback ends at once (PlayEnd).</summary>
        public int PlayFile(int uboxHandle, string fileName)
        {
            if (!opened || uboxHandle != BoxHandle) return -1;
            if (fileName == null || !File.Exists(fileName.Replace('\\', Path.DirectorySeparatorChar))) return -1;
            var h = PlayEnd;
            if (h != null)
            {
                if (IsHandleCreated) BeginInvoke((MethodInvoker)delegate { h(this, new _DPhonic_usbEvents_PlayEndEvent(uboxHandle)); });
                else h(this, new _DPhonic_usbEvents_PlayEndEvent(uboxHandle));
            }
            return 0;
        }

        public int StopPlay(int uboxHandle) { return opened && uboxHandle == BoxHandle ? 0 : -1; }
        public int SoftHookon(int uboxHandle) { return opened && uboxHandle == BoxHandle ? 0 : -1; }
        public int SoftHookoff(int uboxHandle) { return opened && uboxHandle == BoxHandle ? 0 : -1; }

        /// <summary>A call arrives on the simulated box: raises Ring, then CallId with the number.</summary>
        public void SimulateCall(string callerNumber)
        {
            if (!opened) return;
            var ring = Ring;
            if (ring != null) ring(this, new _DPhonic_usbEvents_RingEvent(BoxHandle));
            var id = CallId;
            if (id != null) id(this, new _DPhonic_usbEvents_CallIdEvent(BoxHandle, callerNumber ?? ""));
        }

        private void ReadCallerFile()
        {
            string f = CallerFile;
            if (!File.Exists(f)) return;
            string[] lines;
            try
            {
                lines = File.ReadAllLines(f);
                File.Delete(f);
            }
            catch (IOException) { return; }
            foreach (string line in lines)
            {
                string number = line.Trim();
                if (number.Length > 0) SimulateCall(number);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && poll != null) { poll.Stop(); poll.Dispose(); poll = null; }
            base.Dispose(disposing);
        }
    }
}
