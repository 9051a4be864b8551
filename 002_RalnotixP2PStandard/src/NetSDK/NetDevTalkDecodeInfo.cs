/*
 * Talk audio decode parameters, laid out as a struct for native interop, with a reserved field
 * marshaled as a fixed 60-byte array.
 */
using System.Runtime.InteropServices;

namespace Ralnotix.P2P.Standard.NetSDK
{
    public struct NetDevTalkDecodeInfo
    {
        public TalkCodingType encodeType;

        public int nAudioBit;

        public uint dwSampleRate;

        public int nPacketPeriod;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public byte[] reserved;
    }
}
