/*
 * Record types for a query, with gaps in the numbering.
 */
namespace Ralnotix.P2P.Standard.Entities
{
    public enum QueryRecordType
    {
        ALL,
        ALARM,
        MOTION_DETECT,
        ALARM_ALL,
        CARD,
        CONDITION,
        JOIN,
        /// <summary>
        /// Value 7 is skipped, so CARD_PICTURE is 8, then PICTURE 9, FIELD 10 and INTELLI_VIDEO 11.
        /// </summary>
        CARD_PICTURE = 8,
        PICTURE,
        FIELD,
        INTELLI_VIDEO,
        NET_DATA = 15,          //通过DVR中上卡下卡时产生的
        TRANS_DATA,           //DVR上运行的交易卡产生的数据
        IMPORTANT,        //来自门禁记录的重要卡事件
        TALK_DATA,      //门禁对讲信息
        INVALID = 256,
    }
}
