/*
 * Drives a USB telephone ActiveX control and tracks each connected box as a Channel. The caller
 * assigns Phonic_usb and then calls PhoneShowStart, which opens device 0, builds a hidden monitor
 * ListView and attaches the event handlers. Each plug-in adds a Channel to ChannelArray and a row
 * to Linelist whose index equals the channel's _lineID. Every handler looks the Channel up by its
 * device handle and updates that row. Per channel, a step machine driven by PlayEnd and DtmfKey
 * answers the call, plays a welcome, takes 8 account digits, 6 password digits and a 1–3 menu key,
 * then says goodbye and hangs up. The public phonecallid and phone_state fields expose the last
 * caller number and the last event text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using AxPHONIC_USBLib;
namespace launder.来电显示
{
    class PhoneShow
    {
        /// <summary>
        /// Must be assigned before PhoneShowStart, since that method and LoadListen dereference it
        /// directly.
        /// </summary>
        public AxPHONIC_USBLib.AxPhonic_usb Phonic_usb = null; //来电控件
        /// <summary>
        /// Created in PhoneShowStart before LoadListen attaches the handlers, so it already exists
        /// when any event arrives.
        /// </summary>
        private ArrayList ChannelArray;
        /// <summary>
        /// Never placed on a form here; it serves as an in-memory table whose item index must equal
        /// each Channel._lineID.
        /// </summary>
        private ListView Linelist = new ListView();    //监视列表框
        /// <summary>
        /// Caller number from the latest OnCallId; OnHangup clears it.
        /// </summary>
        public string phonecallid = "";
        public string phone_state = "无";
        public PhoneShow()
        {
        }
        /// <summary>
        /// Returns false only when OpenDevice(0) returns non-zero; in every other case it returns
        /// true.
        /// </summary>
        public bool PhoneShowStart()
        {
            bool bRetVal = true;
            if (Phonic_usb.OpenDevice(0) != 0)
            {
                return false;
            }
            Phonic_usb.OpenLogFile(0);
            ChannelArray = new ArrayList();

            Linelist.GridLines = true;
            Linelist.View = System.Windows.Forms.View.Details;
            Linelist.FullRowSelect = true;
            Linelist.Columns.Add("ID", 60);
            Linelist.Columns.Add("类型", 60);
            Linelist.Columns.Add("状态", 60);
            Linelist.Columns.Add("主叫", 100);
            Linelist.Columns.Add("DTMF", 100);
            // The handlers are attached only after ChannelArray and the columns exist.
            LoadListen();
            phone_state = "打开硬件端口";
            return bRetVal;
        }
        private void LoadListen()
        {
            Phonic_usb.Enabled = true;
            Phonic_usb.Location = new System.Drawing.Point(409, 12);
            Phonic_usb.Name = "Phonic_usb";
            Phonic_usb.Size = new System.Drawing.Size(153, 99);
            Phonic_usb.TabIndex = 0;
            // The control works without being visible; the position and size have no effect on
            // screen.
            Phonic_usb.Visible = false;

            Phonic_usb.PlayEnd += new AxPHONIC_USBLib._DPhonic_usbEvents_PlayEndEventHandler(this.OnPlayEnd);
            Phonic_usb.DeviceAlarm += new AxPHONIC_USBLib._DPhonic_usbEvents_DeviceAlarmEventHandler(this.OnDeviceAlarm);
            Phonic_usb.PLugIn += new AxPHONIC_USBLib._DPhonic_usbEvents_PLugInEventHandler(this.OnPlugIn);
            Phonic_usb.DtmfKey += new AxPHONIC_USBLib._DPhonic_usbEvents_DtmfKeyEventHandler(this.OnDtmfKey);
            Phonic_usb.Ring += new AxPHONIC_USBLib._DPhonic_usbEvents_RingEventHandler(this.OnRing);
            Phonic_usb.ToneBusy += new AxPHONIC_USBLib._DPhonic_usbEvents_ToneBusyEventHandler(this.OnToneBusy);
            Phonic_usb.HookOff += new AxPHONIC_USBLib._DPhonic_usbEvents_HookOffEventHandler(this.OnHookOff);
            Phonic_usb.HangUp += new AxPHONIC_USBLib._DPhonic_usbEvents_HangUpEventHandler(this.OnHangup);
            Phonic_usb.RingCancel += new AxPHONIC_USBLib._DPhonic_usbEvents_RingCancelEventHandler(this.OnRingCancel);
            Phonic_usb.PlugOut += new AxPHONIC_USBLib._DPhonic_usbEvents_PlugOutEventHandler(this.OnPlugOut);
            Phonic_usb.CallId += new AxPHONIC_USBLib._DPhonic_usbEvents_CallIdEventHandler(this.OnCallId);
            Phonic_usb.DeviceError += new AxPHONIC_USBLib._DPhonic_usbEvents_DeviceErrorEventHandler(this.OnDeviceError);
        }
        /// <summary>
        /// Any exception from Dispose is swallowed; the event handlers stay attached.
        /// </summary>
        public void PhoneShowClose()
        {
            try
            {
                Phonic_usb.Dispose();
            }
            catch
            { }
        }
        /// <summary>
        /// Linear search by device handle. Returns null for a handle that was never registered, and
        /// every handler checks for that before touching Linelist.
        /// </summary>
        private Channel GetChannel(int handle)
        {
            foreach (Channel channel in ChannelArray)
            {
                if (channel._handle == handle)
                    return channel;
            }
            return null;
        }

        #region EVENT DEFINE
        //事件定义
        private void OnPlugIn(object sender, _DPhonic_usbEvents_PLugInEvent e)
        {
            Channel channel = new Channel();
            // The new line id is the current count, which is the index of the row added below;
            // with two boxes already present, the third gets id 2.
            channel.Inital(e.uboxHandle, ChannelArray.Count);

            int nProdID = Phonic_usb.GetProductID(e.uboxHandle);
            string strProdName = "";

            // Maps the product id to a model name for the type column; any id outside 1–4 shows
            // "unkown product".
            switch (nProdID)
            {
                case (int)LINETYPE_ENUM.FXS_PHONE_LINE_36D:
                    strProdName = "FI3102A";
                    break;

                case (int)LINETYPE_ENUM.FXS_PHONE_LINE_56D:
                    strProdName = "FI3002B";
                    break;

                case (int)LINETYPE_ENUM.FXS_PHONE_LINE_HUB:
                    strProdName = "FI3001B";
                    break;

                case (int)LINETYPE_ENUM.FXS_PHONE_LINE_8FDB:
                    strProdName = "FI3101A";
                    break;

                default:
                    strProdName = "unkown product";
                    break;
            }

            // The row and the channel are added together so row order and ArrayList order stay
            // aligned.
            ListViewItem lvItem = new ListViewItem(new string[] { ChannelArray.Count.ToString(), strProdName, "空闲", "", "" });
            lvItem.Tag = channel;
            Linelist.Items.Add(lvItem);
            ChannelArray.Add(channel);
            phone_state = "接入电话设备";
        }

        private void OnPlugOut(object sender, _DPhonic_usbEvents_PlugOutEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                foreach (ListViewItem lvItem in Linelist.Items)
                {
                    if ((Channel)lvItem.Tag == channel)
                    {
                        lvItem.Remove();
                        ChannelArray.Remove(channel);
                        break;
                    }
                }
                for (int i = 0; i < Linelist.Items.Count; i += 1)
                {
                    Linelist.Items[i].SubItems[(int)eColums.COL_LINE_ID].Text = i.ToString();
                    ((Channel)Linelist.Items[i].Tag)._lineID = i;
                }
                phone_state = "移除电话设备";
            }
        }

        private void OnDeviceAlarm(object sender, _DPhonic_usbEvents_DeviceAlarmEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                string szAlarm = "UBOX ";

                szAlarm += channel._lineID.ToString();

                // Alarm codes 1–4 append a description; any other code shows only "UBOX" and the
                // line id.
                switch (e.param)
                {
                    case (int)DEVALARM_ENUM.DEVALARM_MICIN_INIT_ERROR:
                        szAlarm += "未能找到ubox 的MIC 设备!";
                        break;
                    case (int)DEVALARM_ENUM.DEVALARM_MICIN_OPENDEVEVT_ERROR:
                        szAlarm += "未能打开ubox 的MIC 设备!";
                        break;
                    case (int)DEVALARM_ENUM.DEVALARM_SPKOUT_OPENDEVEVT_ERROR:
                        szAlarm += "未能打开ubox 的放音设备!";
                        break;
                    case (int)DEVALARM_ENUM.DEVALARM_UBOXHARD_ERROR:
                        szAlarm += "设备故障!";
                        break;
                }

                // Blocks the event thread until the user dismisses the box.
                MessageBox.Show(szAlarm);
            }
        }

        private void OnDeviceError(object sender, _DPhonic_usbEvents_DeviceErrorEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                string szAlarm = "UBOX ";
                szAlarm += channel._lineID.ToString();
                szAlarm += " 设备错误!";
                MessageBox.Show(szAlarm);
            }
        }

        private void OnRing(object sender, _DPhonic_usbEvents_RingEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                // Counts rings for the current call; OnRingCancel and OnHangup reset the count.
                channel._ringCount++;
                //电话状态
                string strState = "振铃 " ;
                strState += channel._ringCount.ToString();
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_STATE].Text = strState;
                // On the third ring, and on any later one, the line is answered by SoftHookoff and
                // the welcome prompt starts, entering STEP_WELCOME.
                if (channel._ringCount >= 3)
                {
                    Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_STATE].Text = "通话";
                    Phonic_usb.SoftHookoff(channel._handle);
                    Phonic_usb.PlayFile(channel._handle, "voice\\欢迎.wav");
                    channel._step = (long)EnumStep.STEP_WELCOME;
                }
            }
            phone_state = "开始振铃";
        }

        private void OnRingCancel(object sender, _DPhonic_usbEvents_RingCancelEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_STATE].Text = "空闲";
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_CALLER].Text = "";
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_DTMF].Text = "";
                // Resets the count so the next call needs three fresh rings before it is answered
                // automatically.
                channel._ringCount = 0;
                phone_state = "拿起电话";
            }
        }

        private void OnCallId(object sender, _DPhonic_usbEvents_CallIdEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_STATE].Text = "通话";
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_CALLER].Text = e.callerNumber;
                // Caller ID alone answers the line and starts the welcome, whatever the ring count
                // is.
                phonecallid = e.callerNumber;
                Phonic_usb.SoftHookoff(channel._handle);
                Phonic_usb.PlayFile(channel._handle, "voice\\欢迎.wav");
                channel._step = (long)EnumStep.STEP_WELCOME;
                phone_state = "电话号码：" + e.callerNumber;
            }
        }

        private void OnDtmfKey(object sender, _DPhonic_usbEvents_DtmfKeyEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                // Digits build up across keypresses and are cleared when a step completes or the
                // call ends: 8 digits end account entry and 6 end the password.
                channel._strDTMF = channel._strDTMF + ((char)e.dtmfCode).ToString();
                // In STEP_IDLE, STEP_WELCOME, STEP_GOODBY and STEP_HANGUP, keys only accumulate in
                // _strDTMF without changing the step.
                switch (channel._step)
                {
                    case (long)EnumStep.STEP_INPUT_COUNT:
                        if (channel._strDTMF.Length >= 8)
                        {
                            channel._step = (long)EnumStep.STEP_INPUT_PASS;
                            Phonic_usb.PlayFile(channel._handle, "voice\\密码.wav");
                            channel._strDTMF = "";
                        }
                        break;

                    case (long)EnumStep.STEP_INPUT_PASS:
                        if (channel._strDTMF.Length >= 6)
                        {
                            channel._step = (long)EnumStep.STEP_CONSULT_DETAIL;
                            Phonic_usb.PlayFile(channel._handle, "voice\\具体内容.wav");
                            channel._strDTMF = "";
                        }
                        break;

                    // Only the latest key counts here: 1, 2 or 3 each move to STEP_GOODBY with a
                    // different prompt, and any other key leaves the step unchanged.
                    case (long)EnumStep.STEP_CONSULT_DETAIL:
                        switch ((char)e.dtmfCode)
                        {
                            case '1':
                                channel._step = (long)EnumStep.STEP_GOODBY;
                                Phonic_usb.PlayFile(channel._handle, "voice\\余额是.wav");
                                break;

                            case '2':
                                channel._step = (long)EnumStep.STEP_GOODBY;
                                Phonic_usb.PlayFile(channel._handle, "voice\\利率是.wav");
                                break;

                            case '3':
                                channel._step = (long)EnumStep.STEP_GOODBY;
                                Phonic_usb.PlayFile(channel._handle, "voice\\利息是.wav");
                                break;
                        }
                        break;
                }
                // Shows the digits collected so far; right after a step completes the cell is
                // empty.
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_DTMF].Text = channel._strDTMF;
            }
        }

        private void OnPlayEnd(object sender, _DPhonic_usbEvents_PlayEndEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                // Only three transitions happen on playback end: WELCOME plays the account prompt
                // and waits for digits, GOODBY plays the goodbye and moves to HANGUP, and HANGUP
                // returns to IDLE and puts the line on hook. The prompts of the other steps wait
                // for keys in OnDtmfKey.
                switch (channel._step)
                {
                    case (long)EnumStep.STEP_WELCOME:
                        channel._step = (long)EnumStep.STEP_INPUT_COUNT;
                        Phonic_usb.PlayFile(channel._handle, "voice\\账号.wav");
                        break;
                    case (long)EnumStep.STEP_GOODBY:
                        // 播放再见声音
                        channel._step = (long)EnumStep.STEP_HANGUP;
                        Phonic_usb.PlayFile(channel._handle, "voice\\再见.wav");
                        break;
                    case (long)EnumStep.STEP_HANGUP:
                        channel._step = (long)EnumStep.STEP_IDLE;
                        channel._strDTMF = "";
                        Phonic_usb.SoftHookon(channel._handle);
                        break;
                }
            }
            phone_state = "放音结束";
        }

        /// <summary>
        /// Clears the row, the ring count, the digits and the step so the next call starts afresh,
        /// and empties phonecallid.
        /// </summary>
        private void OnHangup(object sender, _DPhonic_usbEvents_HangUpEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_STATE].Text = "空闲";
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_CALLER].Text = "";
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_DTMF].Text = "";
                channel._ringCount = 0;
                channel._strDTMF = "";
                channel._step = (long)EnumStep.STEP_IDLE;
                phonecallid = "";
                phone_state = "挂机";
            }
        }

        private void OnHookOff(object sender, _DPhonic_usbEvents_HookOffEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                // Updates only the row; the channel's step, digits and phonecallid are left as
                // they are.
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_STATE].Text = "摘机";
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_CALLER].Text = "";
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_DTMF].Text = "";
            }
        }

        private void OnToneBusy(object sender, _DPhonic_usbEvents_ToneBusyEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                // Stops playback and hangs up at once. Unlike OnHangup, the state cell is emptied
                // rather than set to 空闲, and _ringCount, phonecallid and phone_state keep their
                // values.
                Phonic_usb.StopPlay(channel._handle);
                Phonic_usb.SoftHookon(channel._handle);
                channel._strDTMF = "";
                channel._step = (long)EnumStep.STEP_IDLE;
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_STATE].Text = "";
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_CALLER].Text = "";
                Linelist.Items[channel._lineID].SubItems[(int)eColums.COL_DTMF].Text = "";
            }
        }


        #endregion
       // 状态定义
        private enum EnumStep
        {
            /// <summary>
            /// Values run 0 to 6 in this order; STEP_IDLE is 0, which matches the 0 that
            /// Channel.Inital writes to _step.
            /// </summary>
            STEP_IDLE,
            STEP_WELCOME,
            STEP_INPUT_COUNT,
            STEP_INPUT_PASS,
            STEP_CONSULT_DETAIL,
            STEP_GOODBY,
            STEP_HANGUP
        }
        //列定义
        private enum eColums
        {
            /// <summary>
            /// Index of each subitem, in the same order as the columns added in PhoneShowStart and
            /// the row arrays built in OnPlugIn.
            /// </summary>
            COL_LINE_ID,
            COL_LINE_TYPE,
            COL_STATE,
            COL_CALLER,
            COL_DTMF,
            COL_MAX,
        }
        //设备型号
        private enum LINETYPE_ENUM
        {
            /// <summary>
            /// Product ids returned by GetProductID, used in OnPlugIn.
            /// </summary>
            FXS_PHONE_LINE_36D = 1,
            FXS_PHONE_LINE_56D = 2,
            FXS_PHONE_LINE_HUB = 3,
            FXS_PHONE_LINE_8FDB = 4
        }
        //设备告警
        private enum DEVALARM_ENUM
        {
            /// <summary>
            /// Values of e.param in OnDeviceAlarm.
            /// </summary>
            DEVALARM_MICIN_INIT_ERROR = 1,
            DEVALARM_MICIN_OPENDEVEVT_ERROR = 2,
            DEVALARM_SPKOUT_OPENDEVEVT_ERROR = 3,
            DEVALARM_UBOXHARD_ERROR = 4
        }
    }
    /// <summary>
    /// State of one connected box; the PhoneShow handlers read and write its public fields
    /// directly.
    /// </summary>
    class Channel
    {
        public string _strDTMF;        // 用户用过电话机输入的签名
        public long _step;        // 目前系统的逻辑状态
        public long _timer;       // 系统的时间计数器

        public int _handle;       // 通道句柄
        public int _lineID;       // 系统中的通道顺序
        public int _ringCount;    // 已经计算的响铃次数

        /// <summary>
        /// Stores the handle and line id and resets the digits, step, timer and ring count to their
        /// starting values.
        /// </summary>
        public void Inital(int handle, int lineID)
        {
            _lineID = lineID;
            _handle = handle;
            _strDTMF = "";
            _step = 0;
            _timer = 0;
            _ringCount = 0;
        }
    };

}
