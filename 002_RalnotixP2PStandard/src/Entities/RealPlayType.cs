/*
 * Real-time play modes with explicit hex values, so reordering members leaves their numbers
 * unchanged.
 */
namespace Ralnotix.P2P.Standard.Entities
{
    public enum RealPlayType
    {
        LiveStream = 0x00,
        MultiChannelPreview = 0x01,
        MainStream = 0x02,
        ExtraStream1 = 0x03,
        ExtraStream2 = 0x04,
        ExtraStream3 = 0x05,

        /// <summary>
        /// Preview layouts by window count fill 0x06 to 0x0E in value order, not window-count
        /// order.
        /// </summary>
        MultiChannelPreview_1Window = 0x06,
        MultiChannelPreview_4Windows = 0x07,
        MultiChannelPreview_8Windows = 0x08,
        MultiChannelPreview_9Windows = 0x09,
        MultiChannelPreview_16Windows = 0x0A,
        MultiChannelPreview_6Windows = 0x0B,
        MultiChannelPreview_12Windows = 0x0C,
        MultiChannelPreview_25Windows = 0x0D,
        MultiChannelPreview_36Windows = 0x0E,

        // 测试通道
        TestChannel = 0xff,
    }
}
