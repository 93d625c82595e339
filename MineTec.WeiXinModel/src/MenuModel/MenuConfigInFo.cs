/*
 * Stores one menu configuration as a TableTemplate record keyed by a string ID. Besides the menu
 * name, value and remark, it keeps creator details and a status. It also holds the seven string
 * targeting fields that MenuMatchrule carries: group, sex, country, province, city, client
 * platform type and language. A menu id, a result message labelled as the publish result, and a
 * trigger count complete the record.
 */
using WeldeRio.Utility;
using System;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.MenuModel
{
    #region WeiXinMenuConfigInFo
    [DbTableSetAttribute(1)]
    public class MenuConfigInFo : TableTemplate
    {
        /// <summary>
        /// Every string starts empty rather than null. Status is the only field with a nonzero
        /// default (1), and CreateTime is stamped with the local clock at construction.
        /// </summary>
        public MenuConfigInFo()
        {
            ID = string.Empty;
            MenuName = string.Empty;
            MenuValue = string.Empty;
            MenuRemark = string.Empty;
            Status = 1;
            CreateUserID = string.Empty;
            CreateUserName = string.Empty;
            CreateTime = DateTime.Now;
            // GroupID, Sex, Country, Province, City, ClientPlatformType and Language map one for
            // one to MenuMatchrule's group_id through language, and all are kept as strings.
            GroupID = string.Empty;
            Sex = string.Empty;
            Country = string.Empty;
            Province = string.Empty;
            City = string.Empty;
            ClientPlatformType = string.Empty;
            // MenuID and ResultMessage start empty. TriggerCount, declared further down, is a
            // double that starts at 0 rather than an integer.
            MenuID = string.Empty;
            ResultMessage = string.Empty;
            TriggerCount = 0;
            Language = string.Empty;
        }

        /// <summary>
        /// ID
        /// </summary>
        [FieldAttribute(Name = "编号", Order = 1)]
        [PrimaryKeyAttribute]
        public string ID { get; set; }

        /// <summary>
        /// 菜单名称
        /// </summary>
        [FieldAttribute(Name = "菜单名称", Order = 2)]
        public string MenuName { get; set; }

        /// <summary>
        /// 菜单内容
        /// </summary>
        [FieldAttribute(Name = "菜单内容", Order = 3)]
        public string MenuValue { get; set; }

        /// <summary>
        /// 菜单备注
        /// </summary>
        [FieldAttribute(Name = "菜单备注", Order = 4)]
        public string MenuRemark { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [FieldAttribute(Name = "状态", Order = 5)]
        public int Status { get; set; }

        /// <summary>
        /// 建立人
        /// </summary>
        [FieldAttribute(Name = "建立人ID", Order = 6)]
        public string CreateUserID { get; set; }

        /// <summary>
        /// 建立人姓名
        /// </summary>
        [FieldAttribute(Name = "建立人", Order = 7)]
        public string CreateUserName { get; set; }

        /// <summary>
        /// 建立时间
        /// </summary>
        [FieldAttribute(Name = "建立时间", Order = 8)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 分组ID
        /// </summary>
        [FieldAttribute(Name = "分组ID", Order = 9)]
        public string GroupID { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [FieldAttribute(Name = "性别", Order = 10)]
        public string Sex { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        [FieldAttribute(Name = "国家", Order = 11)]
        public string Country { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        [FieldAttribute(Name = "省份", Order = 12)]
        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        [FieldAttribute(Name = "市", Order = 13)]
        public string City { get; set; }

        /// <summary>
        /// 客户端类型
        /// </summary>
        [FieldAttribute(Name = "客户端类型", Order = 14)]
        public string ClientPlatformType { get; set; }

        /// <summary>
        /// 菜单ID
        /// </summary>
        [FieldAttribute(Name = "菜单ID", Order = 15)]
        public string MenuID { get; set; }

        /// <summary>
        /// 发布结果
        /// </summary>
        [FieldAttribute(Name = "发布结果", Order = 16)]
        public string ResultMessage { get; set; }

        /// <summary>
        /// 菜单出发次数
        /// </summary>
        [FieldAttribute(Name = "菜单出发次数", Order = 17)]
        public double TriggerCount { get; set; }

        /// <summary>
        /// 语言
        /// </summary>
        [FieldAttribute(Name = "语言", Order = 18)]
        public string Language { get; set; }
    }
    #endregion
}
