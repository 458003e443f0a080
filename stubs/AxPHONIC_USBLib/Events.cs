// Stand-in for the USB caller-ID box control (AxPHONIC_USBLib): the event argument and handler
// types that F_main and PhoneShow (the caller-ID window) use. Not part of the program.
namespace AxPHONIC_USBLib
{
    public class _DPhonic_usbEvents_PLugInEvent
    {
        public int uboxHandle;
        public _DPhonic_usbEvents_PLugInEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    public delegate void _DPhonic_usbEvents_PLugInEventHandler(object sender, _DPhonic_usbEvents_PLugInEvent e);

    public class _DPhonic_usbEvents_PlugOutEvent
    {
        public int uboxHandle;
        public _DPhonic_usbEvents_PlugOutEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    public delegate void _DPhonic_usbEvents_PlugOutEventHandler(object sender, _DPhonic_usbEvents_PlugOutEvent e);

    public class _DPhonic_usbEvents_RingEvent
    {
        public int uboxHandle;
        public _DPhonic_usbEvents_RingEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    public delegate void _DPhonic_usbEvents_RingEventHandler(object sender, _DPhonic_usbEvents_RingEvent e);

    public class _DPhonic_usbEvents_RingCancelEvent
    {
        public int uboxHandle;
        public _DPhonic_usbEvents_RingCancelEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    public delegate void _DPhonic_usbEvents_RingCancelEventHandler(object sender, _DPhonic_usbEvents_RingCancelEvent e);

    public class _DPhonic_usbEvents_CallIdEvent
    {
        public int uboxHandle;
        public string callerNumber;
        public _DPhonic_usbEvents_CallIdEvent(int uboxHandle, string callerNumber)
        {
            this.uboxHandle = uboxHandle;
            this.callerNumber = callerNumber;
        }
    }

    public delegate void _DPhonic_usbEvents_CallIdEventHandler(object sender, _DPhonic_usbEvents_CallIdEvent e);

    public class _DPhonic_usbEvents_DtmfKeyEvent
    {
        public int uboxHandle;
        public int dtmfCode;
        public _DPhonic_usbEvents_DtmfKeyEvent(int uboxHandle, int dtmfCode)
        {
            this.uboxHandle = uboxHandle;
            this.dtmfCode = dtmfCode;
        }
    }

    public delegate void _DPhonic_usbEvents_DtmfKeyEventHandler(object sender, _DPhonic_usbEvents_DtmfKeyEvent e);

    public class _DPhonic_usbEvents_HookOffEvent
    {
        public int uboxHandle;
        public _DPhonic_usbEvents_HookOffEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    public delegate void _DPhonic_usbEvents_HookOffEventHandler(object sender, _DPhonic_usbEvents_HookOffEvent e);

    public class _DPhonic_usbEvents_HangUpEvent
    {
        public int uboxHandle;
        public _DPhonic_usbEvents_HangUpEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    public delegate void _DPhonic_usbEvents_HangUpEventHandler(object sender, _DPhonic_usbEvents_HangUpEvent e);

    public class _DPhonic_usbEvents_PlayEndEvent
    {
        public int uboxHandle;
        public _DPhonic_usbEvents_PlayEndEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    public delegate void _DPhonic_usbEvents_PlayEndEventHandler(object sender, _DPhonic_usbEvents_PlayEndEvent e);

    public class _DPhonic_usbEvents_ToneBusyEvent
    {
        public int uboxHandle;
        public _DPhonic_usbEvents_ToneBusyEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    public delegate void _DPhonic_usbEvents_ToneBusyEventHandler(object sender, _DPhonic_usbEvents_ToneBusyEvent e);

    public class _DPhonic_usbEvents_DeviceAlarmEvent
    {
        public int uboxHandle;
        public int param;
        public _DPhonic_usbEvents_DeviceAlarmEvent(int uboxHandle, int param)
        {
            this.uboxHandle = uboxHandle;
            this.param = param;
        }
    }

    public delegate void _DPhonic_usbEvents_DeviceAlarmEventHandler(object sender, _DPhonic_usbEvents_DeviceAlarmEvent e);

    public class _DPhonic_usbEvents_DeviceErrorEvent
    {
        public int uboxHandle;
        public _DPhonic_usbEvents_DeviceErrorEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    public delegate void _DPhonic_usbEvents_DeviceErrorEventHandler(object sender, _DPhonic_usbEvents_DeviceErrorEvent e);
}
