/*
 * Setting codes run from 0x00 through 0x0d with no gaps, and each picks which user work-mode
 * option is being set.
 */
namespace Ralnotix.P2P.Standard.Entities
{
    public enum UserWorkMode
    {
        TALK_CLIENT_MODE = 0x00,        // 设置对讲模式
        TALK_SERVER_MODE = 0x01,
        TALK_ENCODE_TYPE = 0x02,
        ALARM_LISTEN_MODE = 0x03,       // 设置报警下监听
        CONFIG_AUTHORITY_MODE = 0x04,   // 设置配置权限
        TALK_TALK_CHANNEL = 0x05,       // 设置对讲通道
        RECORD_STREAM_TYPE = 0x06,      // 设置当前记录流类型
        TALK_SPEAK_PARAM = 0x07,        // 设置语音对讲参数
        RECORD_TYPE = 0x08,             // 设置录像类型
        /// <summary>
        /// TALK_MODE3 sits at 0x09, between the recording options and the playback mode rather than
        /// beside the other talk codes.
        /// </summary>
        TALK_MODE3 = 0x09,
        PLAYBACK_REALTIME_MODE = 0x0a,  // 设置回放的方式: (录像回放/收发消息)
        TALK_TRANSFER_MODE = 0x0b,      // 设置语音对讲的转发策略
        TALK_VT_PARAM = 0x0c,           // 设置可视对讲参数
        TARGET_DEV_ID = 0x0d,          // 设置心跳线程链接目标服务器设备ID
    }
}
