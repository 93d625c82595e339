namespace MineTec.CommunicationModule.AutoMassInvent
{
    public enum AutoMassOptionType
    {
        /// <summary>
        /// 停止
        /// </summary>
        Stop,

        /// <summary>
        /// 开始
        /// </summary>
        Start,

        /// <summary>
        /// 删除
        /// </summary>
        Del,

        /// <summary>
        /// 修改
        /// </summary>
        Edit
    }
}
