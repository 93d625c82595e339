namespace MineTec.WeiXinModel.MenuModel
{
    /// <summary>
    /// 菜单按钮类型（发给微信的 type）
    /// </summary>
    public enum MenuTypeOption
    {
        click,
        view,
        miniprogram
    }

    /// <summary>
    /// 微信返回的菜单按钮类型
    /// </summary>
    public enum WeiXinMenuTypeOption
    {
        click,
        view,
        miniprogram
    }
}
