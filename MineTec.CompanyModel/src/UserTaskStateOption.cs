namespace MineTec.CompanyModel
{
    public enum UserTaskStateOption
    {
        /// <summary>
        /// 登记
        /// </summary>
        Record,
        /// <summary>
        /// 完成
        /// </summary>
        Complete,
        /// <summary>
        /// 等待
        /// </summary>
        Await,
        /// <summary>
        /// 丢失
        /// </summary>
        Lost,
        /// <summary>
        /// 领取
        /// </summary>
        Get,
        /// <summary>
        /// 退还
        /// </summary>
        Back,
        /// <summary>
        /// 撤销
        /// </summary>
        Cancel
    }
}
