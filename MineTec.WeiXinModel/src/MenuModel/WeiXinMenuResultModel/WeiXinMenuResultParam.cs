/*
 * Reply shape for reading back the current menu configuration. WeiXinMenuResultParam derives from
 * WeiXinRequestReturn and holds an is_menu_open integer plus selfmenu_info, whose button list
 * holds WeiXinMenuResultSingleButton entries. Each button reaches its children through sub_button
 * and its articles through news_info. Both are wrapper objects around a list rather than bare
 * lists, so the paths are sub_button.list and news_info.list. Constructors create every wrapper
 * and list, so a freshly built tree can be walked down to empty lists without hitting a null
 * container.
 */
using WeldeRio.Utility;
using System.Collections.Generic;

namespace MineTec.WeiXinModel.MenuModel.WeiXinMenuResultModel
{
    /// <summary>
    /// 反回的自定义菜单配置
    /// </summary>
    public class WeiXinMenuResultParam : WeiXinRequestReturn
    {
        /// <summary>
        /// is_menu_open is an int that starts at 0, not a bool. selfmenu_info starts with an empty
        /// button list.
        /// </summary>
        public WeiXinMenuResultParam()
        {
            is_menu_open = 0;
            selfmenu_info = new WeiXinMenuSelfMenuInFoParam();
        }

        /// <summary>
        /// 菜单是否开启
        /// </summary>
        [FieldAttribute(Name = "菜单启用状态", Order = 1)]
        public int is_menu_open { get; set; }

        [FieldAttribute(Name = "selfmenu_info", Order = 1)]
        public WeiXinMenuSelfMenuInFoParam selfmenu_info { get; set; }
    }

    public class WeiXinMenuSelfMenuInFoParam
    {
        public WeiXinMenuSelfMenuInFoParam()
        {
            button = new List<WeiXinMenuResultSingleButton>();
        }

        [FieldAttribute(Name = "button", Order = 1)]
        public List<WeiXinMenuResultSingleButton> button { get; set; }
    }


    /// <summary>
    /// 菜单按钮
    /// </summary>
    public class WeiXinMenuResultSingleButton
    {
        /// <summary>
        /// Defaults type to click, starts key, name and url as empty strings, and creates both
        /// wrappers. value is the one string left null.
        /// </summary>
        public WeiXinMenuResultSingleButton()
        {
            type = WeiXinMenuTypeOption.click;
            key = string.Empty;
            name = string.Empty;
            url = string.Empty;
            // Children live one level deeper than on MenuResultSingleButton: child buttons are
            // reached as sub_button.list and articles as news_info.list.
            sub_button = new WeiXinMenuListButton();
            news_info = new WeiXinMenuNewsInFoListButton();
        }


        /// <summary>
        /// 菜单类型
        /// </summary>
        [FieldAttribute(Name = "type", Order = 1)]
        public WeiXinMenuTypeOption type { get; set; }


        /// <summary>
        /// 菜单名称
        /// </summary>
        [FieldAttribute(Name = "name", Order = 2)]
        public string name { get; set; }

        /// <summary>
        /// 关键词
        /// </summary>
        [FieldAttribute(Name = "key", Order = 3)]
        public string key { get; set; }

        /// <summary>
        /// 网址
        /// </summary>
        [FieldAttribute(Name = "url", Order = 4)]
        public string url { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        [FieldAttribute(Name = "值", Order = 5)]
        public string value { get; set; }

        /// <summary>
        /// 图文信息
        /// </summary>
        [FieldAttribute(Name = "图文", Order = 1)]
        public WeiXinMenuNewsInFoListButton news_info { get; set; }

        /// <summary>
        /// 子菜单
        /// </summary>
        [FieldAttribute(Name = "sub_button", Order = 5)]
        public WeiXinMenuListButton sub_button { get; set; }
    }

    /// <summary>
    /// 列表式菜单
    /// </summary>
    public class WeiXinMenuListButton
    {
        /// <summary>
        /// The list holds full WeiXinMenuResultSingleButton objects, which makes the tree recursive
        /// through sub_button.list.
        /// </summary>
        public WeiXinMenuListButton()
        {
            list = new List<WeiXinMenuResultSingleButton>();
        }

        /// <summary>
        /// 按钮集合
        /// </summary>
        [FieldAttribute(Name = "按钮集合", Order = 1)]
        public List<WeiXinMenuResultSingleButton> list { get; set; }
    }

    /// <summary>
    /// 列表式菜单
    /// </summary>
    public class WeiXinMenuNewsInFoListButton
    {
        /// <summary>
        /// Starts the article list empty so news_info.list is never null on a new button.
        /// </summary>
        public WeiXinMenuNewsInFoListButton()
        {
            list = new List<WeiXinMenuNewsInFoSingleButton>();
        }

        [FieldAttribute(Name = "图文集合", Order = 1)]
        public List<WeiXinMenuNewsInFoSingleButton> list { get; set; }
    }
    /// <summary>
    /// One article entry with no constructor, so every string starts null and show_cover starts at
    /// 0. Its label gives 0 as hiding the cover and 1 as showing it, and says an empty source_url
    /// means there is no view-original link.
    /// </summary>
    public class WeiXinMenuNewsInFoSingleButton
    {
        /// <summary>
        /// 文章标题
        /// </summary>
        [FieldAttribute(Name = " 图文消息的标题  ", Order = 1)]
        public string title { get; set; }

        /// <summary>
        /// author      
        /// </summary>
        [FieldAttribute(Name = "作者", Order = 1)]
        public string author { get; set; }

        /// <summary>
        /// digest
        /// </summary>
        [FieldAttribute(Name = "摘要 ", Order = 1)]
        public string digest { get; set; }

        /// <summary>
        /// show_cover
        /// </summary>
        [FieldAttribute(Name = "是否显示封面，0为不显示，1为显示", Order = 1)]
        public int show_cover { get; set; }

        /// <summary>
        /// cover_url
        /// </summary>
        [FieldAttribute(Name = "封面图片的URL", Order = 1)]
        public string cover_url { get; set; }

        /// <summary>
        /// content_url
        /// </summary>
        [FieldAttribute(Name = "正文的URL", Order = 1)]
        public string content_url { get; set; }

        /// <summary>
        /// source_url  外跳原文链接
        /// </summary>
        [FieldAttribute(Name = " 原文的URL，若置空则无查看原文入口  ", Order = 1)]
        public string source_url { get; set; }
    }

}
