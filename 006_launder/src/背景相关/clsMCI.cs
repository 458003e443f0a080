/*
 * Tracks the play state, position and file name of a background music track in one structMCI
 * without producing sound; Play and Stop only change that state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace launder.背景相关
{
    /// <summary>
    /// 背景音乐播放器：记录播放状态与位置（本机没有 MCI 设备时不出声）
    /// </summary>
    public class clsMCI
    {
        public enum State
        {
            mPlaying = 1,
            mPuase = 2,
            mStop = 3
        }

        public struct structMCI
        {
            public int iDur;
            public int iPos;
            public string iName;
            public State state;
        }

        /// <summary>
        /// Public mutable struct field, so callers can read or change its members in place.
        /// </summary>
        public structMCI mc = new structMCI();

        public clsMCI(string fileName)
        {
            mc.iName = fileName;
            mc.state = State.mStop;
        }

        public void Play()
        {
            mc.state = State.mPlaying;
        }

        public void Stop()
        {
            mc.state = State.mStop;
            // Stopping also rewinds, so CurrentPosition reports 0 afterwards.
            mc.iPos = 0;
        }

        public int Duration
        {
            get { return mc.iDur; }
        }

        public int CurrentPosition
        {
            get { return mc.iPos; }
        }
    }
}
