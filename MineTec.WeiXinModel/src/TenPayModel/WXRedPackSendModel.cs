using System;

namespace MineTec.WeiXinModel.TenPayModel
{
    //发送
    public enum WXRedPackSendStatusOption
    {
        /// <summary>
        /// 发放中
        /// </summary>
        Sending,
        /// <summary>
        /// 已发放待领取
        /// </summary>
        Sent,
        /// <summary>
        ///发放失败
        /// </summary>
        Failed,
        /// <summary>
        /// 已领取
        /// </summary>
        Received,
        /// <summary>
        /// 已退款 
        /// </summary>
        Refund
    }
    public enum WXRedPackSendTypeOption
    {
        Manual,
        News,
        Integral
    }
    //红包业务
    public enum WXRedPackStatusOption
    {
        Defalut,
        Check,
        Open,
        Stop
    }
    public enum WXRedPackTypeOption
    {
        Fixed,
        Random,
        Group
    }
}
