/*
 * Builds the request body for creating a menu and the reply shape for reading menus back. On the
 * request side, MenuButtonBase carries only name. MenuSingleButton adds a type fixed by its
 * constructor, and three subclasses lock that type to click, view or miniprogram while adding key,
 * url, or url/appid/pagepath. MenuSubButton groups single buttons under one name. MenuParam
 * combines top-level buttons with a MenuMatchrule. On the reply side, MenuResult flattens every
 * button kind into MenuResultSingleButton, which nests through its own sub_button list.
 */
using WeldeRio.Utility;
using System.Collections.Generic;

namespace MineTec.WeiXinModel.MenuModel
{
    #region 菜单按钮基本结构
    /// <summary>
    /// Only name lives on this base class, so MenuParam.button can mix single buttons and
    /// MenuSubButton containers in one list.
    /// </summary>
    public class MenuButtonBase
    {
        [FieldAttribute(Name = "name", Order = 2)]
        public string name { get; set; }
    }

    /// <summary>
    /// 菜单匹配规则
    /// </summary>
    public class MenuMatchrule
    {
        /// <summary>
        /// All seven rule fields start as empty strings rather than null. The same class serves
        /// both the request (MenuParam) and the reply (MenuResultButtonGroup).
        /// </summary>
        public MenuMatchrule()
        {
            group_id = string.Empty;
            sex = string.Empty;
            country = string.Empty;
            province = string.Empty;
            city = string.Empty;
            client_platform_type = string.Empty;
            language = string.Empty;
        }

        [FieldAttribute(Name = "分组ID", Order = 1)]
        public string group_id { get; set; }

        [FieldAttribute(Name = "性别", Order = 2)]
        public string sex { get; set; }

        [FieldAttribute(Name = "国家", Order = 3)]
        public string country { get; set; }

        [FieldAttribute(Name = "省份", Order = 4)]
        public string province { get; set; }

        [FieldAttribute(Name = "市", Order = 5)]
        public string city { get; set; }

        [FieldAttribute(Name = "客户端类型", Order = 6)]
        public string client_platform_type { get; set; }

        [FieldAttribute(Name = "语言", Order = 7)]
        public string language { get; set; }
    }

    /// <summary>
    /// 菜单参数
    /// </summary>
    public class MenuParam
    {
        /// <summary>
        /// button starts empty and matchrule starts as a MenuMatchrule with all-empty fields, so a
        /// new MenuParam never has a null rule.
        /// </summary>
        public MenuParam()
        {
            button = new List<MenuButtonBase>();
            matchrule = new MenuMatchrule();
        }

        /// <summary>
        /// 菜单按钮
        /// </summary>
        [FieldAttribute(Name = "button", Order = 1)]
        public List<MenuButtonBase> button { get; set; }

        /// <summary>
        /// 菜单匹配规则
        /// </summary>
        [FieldAttribute(Name = "菜单类型", Order = 2)]
        public MenuMatchrule matchrule { get; set; }
    }
    #endregion

    #region 菜单按钮
    /// <summary>
    /// 单个菜单按钮
    /// </summary>
    public class MenuSingleButton : MenuButtonBase
    {
        /// <summary>
        /// The type is set at construction and there is no parameterless constructor, so each
        /// subclass passes in its own MenuTypeOption. The public setter still allows it to be
        /// changed later.
        /// </summary>
        public MenuSingleButton(MenuTypeOption theType)
        {
            type = theType;
        }

        /// <summary>
        /// 菜单类型
        /// </summary>
        [FieldAttribute(Name = "type", Order = 1)]
        public MenuTypeOption type { get; set; }
    }

    /// <summary>
    /// 菜单按钮
    /// </summary>
    public class MenuSingleClickButton : MenuSingleButton
    {
        /// <summary>
        /// 单个菜单按钮
        /// </summary>
        public MenuSingleClickButton()
            : base(MenuTypeOption.click)
        {
        }

        /// <summary>
        /// 关键词
        /// </summary>
        [FieldAttribute(Name = "key", Order = 3)]
        public string key { get; set; }
    }
    /// <summary>
    /// 单个菜单网址按钮
    /// </summary>
    public class MenuSingleViewButton : MenuSingleButton
    {
        /// <summary>
        /// 单个菜单按钮
        /// </summary>
        public MenuSingleViewButton()
            : base(MenuTypeOption.view)
        {
        }

        /// <summary>
        /// 网址
        /// </summary>
        [FieldAttribute(Name = "url", Order = 3)]
        public string url { get; set; }
    }

    /// <summary>
    /// 单个小程序
    /// </summary>
    public class MenuSingleMiniprogramButton : MenuSingleButton
    {
        /// <summary>
        /// Sets the type to miniprogram and starts url, appid and pagepath as empty strings. By
        /// contrast, the click button's key and the view button's url are never initialised and
        /// start null.
        /// </summary>
        public MenuSingleMiniprogramButton()
            : base(MenuTypeOption.miniprogram)
        {
            url = string.Empty;
            appid = string.Empty;
            pagepath = string.Empty;
        }

        /// <summary>
        /// 网址
        /// </summary>
        [FieldAttribute(Name = "url", Order = 3)]
        public string url { get; set; }

        /// <summary>
        /// appid
        /// </summary>
        [FieldAttribute(Name = "appid", Order = 4)]
        public string appid { get; set; }

        /// <summary>
        /// 落地页
        /// </summary>
        [FieldAttribute(Name = "落地页", Order = 5)]
        public string pagepath { get; set; }
    }

    /// <summary>
    /// 子菜单控制菜单
    /// </summary>
    public class MenuSubButton : MenuButtonBase
    {
        /// <summary>
        /// sub_button is typed List&lt;MenuSingleButton&gt;. It can hold click, view or miniprogram
        /// buttons but not another MenuSubButton, which derives only from MenuButtonBase, so
        /// request menus nest at most two levels deep.
        /// </summary>
        public MenuSubButton()
        {
            sub_button = new List<MenuSingleButton>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so sub_button already exists when name is
        /// assigned.
        /// </summary>
        public MenuSubButton(string name)
            : this()
        {
            this.name = name;
        }

        /// <summary>
        /// 子菜单
        /// </summary>
        [FieldAttribute(Name = "sub_button", Order = 2)]
        public List<MenuSingleButton> sub_button { get; set; }
    }
    #endregion

    #region 菜单反回制菜单
    /// <summary>
    /// Reply for reading menus back. menu holds one MenuResultButtonGroup and conditionalmenu holds
    /// the groups labelled as personalised menus. Both start non-null.
    /// </summary>
    public class MenuResult : WeiXinRequestReturn
    {
        public MenuResult()
        {
            menu = new MenuResultButtonGroup();
            conditionalmenu = new List<MenuResultButtonGroup>();
        }

        /// <summary>
        /// 菜单
        /// </summary>
        [FieldAttribute(Name = "menu", Order = 1)]
        public MenuResultButtonGroup menu { get; set; }

        /// <summary>
        /// 个性化菜单
        /// </summary>
        [FieldAttribute(Name = "个性化菜单", Order = 2)]
        public List<MenuResultButtonGroup> conditionalmenu { get; set; }
    }

    /// <summary>
    /// 菜单
    /// </summary>
    public class MenuResultButtonGroup
    {
        /// <summary>
        /// Starts with an empty button list, a MenuMatchrule with all-empty fields and an empty
        /// menuid. A group read back without a rule therefore still has a matchrule object to
        /// inspect.
        /// </summary>
        public MenuResultButtonGroup()
        {
            button = new List<MenuResultSingleButton>();
            matchrule = new MenuMatchrule();
            menuid = string.Empty;
        }
        /// <summary>
        /// Uses the flat MenuResultSingleButton shape rather than the typed request classes, so a
        /// single list can hold every button kind.
        /// </summary>
        [FieldAttribute(Name = "button", Order = 1)]
        public List<MenuResultSingleButton> button { get; set; }

        /// <summary>
        /// 菜单匹配规则
        /// </summary>
        [FieldAttribute(Name = "菜单规则", Order = 2)]
        public MenuMatchrule matchrule { get; set; }

        /// <summary>
        /// 菜单编号
        /// </summary>
        [FieldAttribute(Name = "菜单编号", Order = 3)]
        public string menuid { get; set; }
    }

    /// <summary>
    /// 菜单按钮
    /// </summary>
    public class MenuResultSingleButton
    {
        /// <summary>
        /// Puts the fields of every button kind on one class, each starting empty, with type
        /// defaulting to click. Which fields matter depends on type: a view button uses url, and a
        /// miniprogram button uses appid and pagepath.
        /// </summary>
        public MenuResultSingleButton()
        {
            type = MenuTypeOption.click;
            key = string.Empty;
            name = string.Empty;
            url = string.Empty;
            appid = string.Empty;
            pagepath = string.Empty;
            // sub_button is a list of this same class, so unlike MenuSubButton on the request
            // side, nothing in the type limits nesting depth.
            sub_button = new List<MenuResultSingleButton>();
        }


        /// <summary>
        /// 菜单类型
        /// </summary>
        [FieldAttribute(Name = "type", Order = 1)]
        public MenuTypeOption type { get; set; }

        /// <summary>
        /// 关键词
        /// </summary>
        [FieldAttribute(Name = "key", Order = 2)]
        public string key { get; set; }

        /// <summary>
        /// 菜单名称
        /// </summary>
        [FieldAttribute(Name = "name", Order = 3)]
        public string name { get; set; }

        /// <summary>
        /// 网址
        /// </summary>
        [FieldAttribute(Name = "url", Order = 4)]
        public string url { get; set; }

        /// <summary>
        /// 小程序的appid
        /// </summary>
        [FieldAttribute(Name = "appid", Order = 5)]
        public string appid { get; set; }

        /// <summary>
        /// 小程序的落地页
        /// </summary>
        [FieldAttribute(Name = "pagepath", Order = 6)]
        public string pagepath { get; set; }

        /// <summary>
        /// 子菜单
        /// </summary>
        [FieldAttribute(Name = "sub_button", Order = 7)]
        public List<MenuResultSingleButton> sub_button { get; set; }
    }
    #endregion
}
