namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    ///会话设置选项
    /// </summary>
    public enum SessionSetOption
    {
        /// <summary>
        /// 设置会话标签
        /// </summary>
        SetSessionTag,
        /// <summary>
        /// 设置会话备注
        /// </summary>
        SetSessionRemark,
        /// <summary>
        /// 设置访客备注
        /// </summary>
        SetGuestRemark,
        /// <summary>
        /// 设置访客昵称
        /// </summary>
        SetGuestAlias,
        /// <summary>
        /// 设置访客手机
        /// </summary>
        SetGuestPhone,
        /// <summary>
        /// 设置访客分组信息
        /// </summary>
        SetGuestGroup,
        /// <summary>
        /// 设置访客微信号
        /// </summary>
        SetGuestWeiXinCode,
        /// <summary>
        /// 设置访客，和那个员工接触过
        /// </summary>
        SetGuestUser,
        /// <summary>
        /// 接受/拒绝 订阅
        /// </summary>
        SetGuestSubscribe,
        /// <summary>
        /// 设置受邀状态
        /// </summary>
        SetInvite,
        /// <summary>
        /// 设置访客年级（小程序）
        /// </summary>
        SetGuestAge,
        /// <summary>
        /// 设置访客姓名（小程序）
        /// </summary>
        SetGuestName,
        /// <summary>
        /// 设置自动拨打访客电话（小程序）
        /// </summary>
        SetAutoCallGuest,
        /// <summary>
        /// 设置访客标签
        /// </summary>
        SetGuestTag,
        /// <summary>
        /// 设置访客组（员工分组）
        /// </summary>
        SetTeamUser
    }
}
