namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 消息对事件对象的动作类型选项
    /// </summary>
    public enum MsgActionTypeOption
    {
        /// <summary>
        /// 默认之前默认
        /// </summary>
        Default,
        /// <summary>
        /// 系统消息
        /// </summary>
        SystemMessage,
        /// <summary>
        /// 接收消息
        /// </summary>
        ReceiveMessage,
        /// <summary>
        /// 响应消息
        /// </summary>
        ResponseMessage,
        /// <summary>
        /// 发送消息
        /// </summary>
        SendMessage,
        /// <summary>
        /// 事件消息
        /// </summary>
        EventMessage,
        /// <summary>
        /// 群发消息
        /// </summary>
        MassMessage,
        /// <summary>
        /// 通知消息
        /// </summary>
        InformMessage,
        /// <summary>
        /// 广播消息
        /// </summary>
        BroadcastMessage,
        /// <summary>
        /// 用户消息
        /// </summary>
        UserMessage,
        /// <summary>
        /// 客制消息
        /// </summary>
        CustomMassMessage
    }
}
