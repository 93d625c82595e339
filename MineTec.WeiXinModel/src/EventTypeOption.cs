using WeldeRio.Utility;

namespace MineTec.WeiXinModel
{
    /// <summary>
    /// 事件类型
    /// </summary>
    [EnumTypeOptionAttribute("Event")]
    public enum EventTypeOption
    {
        Default = 0,
        subscribe = 1,
        unsubscribe = 2,
        scan = 3,
        location = 4,
        click = 5,
        view = 6,
        MASSSENDJOBFINISH = 7,
        scancode_push = 8,
        scancode_waitmsg = 9,
        pic_sysphoto = 10,
        pic_photo_or_album = 11,
        pic_weixin = 12,
        location_select = 13,
        WifiConnected = 14,
        poi_check_notify = 15,/* 门店审核事件推送	门店小程序审核 */
        card_pass_check = 16,/* 卡券通过审核 	待审核的卡券通过后，微信会通知第三方平台	卡券通知 */
        card_not_pass_check = 17,/* 卡券未通过审核 	待审核的卡券未通过后，微信会通知第三方平台	卡券通知 */
        user_get_card = 18,/* 用户领取卡券	用户在领取卡券时，微信会把这个事件推送到开发者填写的URL	卡券通知 */
        TEMPLATESENDJOBFINISH = 19,/* 不推荐使用，使用JSSDK公众号模板消息功能 */
        qualification_verify_success = 20,/* 资质认证成功（此时立即获得接口权限）	资质认证成功的时候会推送此事件，认证成功后即可获得全部接口权限	微信认证事件推送   */
        qualification_verify_fail = 21,/* 资质认证失败	资质认证失败的时候会推送此事件   */
        naming_verify_success = 22,/* 名称认证成功	名称认证成功即可继续提交资质认证，资质认证成功才能获得接口权限  */
        naming_verify_fail = 23,/* 名称认证失败	名称认证失败的时候会推送此事件，这时需要门店重新填写门店名称并再次提交审核  */
        annual_renew = 24,/* 年审通知	认证有效期快到期的时候会推送此事件，需要商户在指定时间内续费  */
        verify_expired = 25,/* 认证过期失效通知	认证已经过了有效期，但是商户没有及时续费，导致认证过期失效，门店将不能正常使用  */
        kf_create_session = 26,
        kf_close_session = 27,
        kf_switch_session = 28,
        user_consume_card = 29,/* 用户核销事件推送 */
        user_enter_session_from_card = 30,/* 用户通过卡券进入会话事件推送 */
        user_del_card = 31,/* 微信粉丝删除事件推送 */
        user_gifting_card = 32,/* 会员转赠事件 */
        merchant_order = 33,/* 会员下单事件 */
        user_enter_tempsession = 34,/* 临时会话事件信息 */
        user_view_card = 35,/* 浏览会员卡事件 */
        user_pay_from_pay_cell = 36,/* 用户在微信支付完成后进入会员卡事件推送 */
        update_member_card = 37,/* 会员信息变更事件推送 */
        card_sku_remind = 38,/* 库存报警事件推送 */
        card_pay_order = 39,/* 用户券点购买事件推送 */
        submit_membercard_user_info = 40,/* 开卡事件推送 */
    }
}
