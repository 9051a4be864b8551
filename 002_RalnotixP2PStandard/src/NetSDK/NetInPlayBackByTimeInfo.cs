/*
 * Playback-by-time input for native code: a time range, a window handle, two callbacks each paired
 * with a user pointer, and reserved bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralnotix.P2P.Standard.NetSDK
{
    public struct NetInPlayBackByTimeInfo
    {
        public NetTime stStartTime;
        public NetTime stStopTime;
        public IntPtr hWnd;
        /// <summary>
        /// The delegate is marshaled as a function pointer, so the managed delegate must stay
        /// referenced while native code may call it.
        /// </summary>
        public NetSdk.fDownLoadPosCallBack cbDownLoadPos;
        public IntPtr dwPosUser;
        public NetSdk.DataCallBack fDownLoadDataCallBack;
        public IntPtr dwDataUser;
        public int nPlayDirection;
        public int nWaittime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] bReserved;
    }
}
