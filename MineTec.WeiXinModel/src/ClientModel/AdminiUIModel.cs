/*
 * Shapes for WeiXin follower groups and tags. Two request bodies move one user or a list of users
 * to a target group. Two table records, both marked DbTableSet(1) with ID as primary key, hold a
 * group or a tag with its follower count. The rest are reply shapes for adding and listing tags.
 * WeiXinTagInFo also derives from TableTemplate and adds a system-default flag and a relation ID.
 * The reply types pre-create their nested tag object or list, so reading tag.id or iterating tags
 * on an unfilled reply does not hit null.
 */
using System.Collections.Generic;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.ClientModel
{
    /// <summary>
    /// 设置用户分组
    /// </summary>
    public class SetWeiXinClientGroupStruc
    {
        /// <summary>
        /// 要设置的用户
        /// </summary>
        [Field(
               Name = "openid",
               Order = 1
               )]
        public string openid { get; set; }
        /// <summary>
        /// 目标分组
        /// </summary>
        [Field(
               Name = "to_groupid",
               Order = 2
               )]
        public int to_groupid { get; set; }
    }
    /// <summary>
    /// 批量移动用户分组
    /// </summary>
    public class SetWeiXinClientListGroupStruc
    {
        /// <summary>
        /// 要设置的用户
        /// </summary>
        [Field(
               Name = "openid_list",
               Order = 1
               )]
        public List<string> openid_list { get; set; }
        /// <summary>
        /// 目标分组
        /// </summary>
        [Field(
               Name = "to_groupid",
               Order = 2
               )]
        public int to_groupid { get; set; }
    }
    /// <summary>
    /// 粉丝标签定义
    /// </summary>
    [DbTableSet(1)]
    public class WeiXinGroupInFo
    {
        /// <summary>
        /// ID
        /// </summary>
        [Field(
               Name = "ID",
               Order = 1
               )]
        [PrimaryKey]
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// 名称
        /// </summary>
        [Field(
               Name = "Name",
               Order = 2
               )]
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// 粉丝数量
        /// </summary>
        [Field(
               Name = "Count",
               Order = 3
               )]
        public int Count
        {
            get;
            set;
        }
        /// <summary>
        /// 重载tostring的方法
        /// </summary>
        /// <returns>显示代表值</returns>
        public override string ToString()
        {
            // Shows the group by its Name. WeiXinGroupInFo has no constructor, so this returns
            // null until Name is set, and ID and Count read 0.
            return Name;
        }
    }
    /// <summary>
    /// 点击，扫码标签
    /// </summary>
    [DbTableSet(1)]
    public class WeiXinTagInFo : TableTemplate
    {
        /// <summary>
        /// 点击，扫码标签
        /// </summary>
        public WeiXinTagInFo()
        {
            // ID starts at -1 rather than 0, Count at 0 and DefaultTag at false. RelationID is not
            // assigned here and stays null until set.
            ID = -1;
            Name = string.Empty;
            Count = 0;
            DefaultTag = false;
        }
        /// <summary>
        /// ID
        /// </summary>
        [Field(
               Name = "ID",
               Order = 1
               )]
        [PrimaryKey]
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// 标签名称
        /// </summary>
        [Field(
               Name = "标签名称",
               Order = 2
               )]
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// 粉丝数量
        /// </summary>
        [Field(
               Name = "粉丝数量",
               Order = 3
               )]
        public int Count
        {
            get;
            set;
        }
        /// <summary>
        /// 是否系统默认
        /// </summary>
        [Field(
               Name = "系统默认",
               Order = 4
               )]
        public bool DefaultTag
        {
            get;
            set;
        }
        /// <summary>
        /// 关联ID
        /// </summary>
        [Field(
               Name = "关联ID",
               Order = 5
               )]
        public string RelationID { get; set; }
    }
    /// <summary>
    /// 添加标签返回值
    /// </summary>
    public class AddWeiXinTagResultParam
    {
        /// <summary>
        /// 添加标签返回值
        /// </summary>
        public AddWeiXinTagResultParam()
        {
            // The nested tag is built here, so an unfilled reply still exposes id 0, an empty name
            // and count 0 instead of a null tag.
            tag = new WeiXinTagItem();
        }
        /// <summary>
        /// tag
        /// </summary>
        [Field(
               Name = "Tag",
               Order = 1
               )]
        public WeiXinTagItem tag { get; set; }
    }

    /// <summary>
    /// 获取标签返回值
    /// </summary>
    public class GetWeiXinTagResultParam
    {
        /// <summary>
        /// 获取标签返回值
        /// </summary>
        public GetWeiXinTagResultParam()
        {
            // Starts with an empty list, so iterating tags on an unfilled reply yields nothing
            // instead of throwing.
            tags = new List<WeiXinTagItem>();
        }
        /// <summary>
        /// tags
        /// </summary>
        [Field(
               Name = "Tags",
               Order = 1
               )]
        public List<WeiXinTagItem> tags { get; set; }
    }
    /// <summary>
    /// 标签
    /// </summary>
    public class WeiXinTagItem
    {
        /// <summary>
        /// 标签
        /// </summary>
        public WeiXinTagItem()
        {
            // Each item starts as id 0, empty name and count 0. The same type serves as the single
            // tag of AddWeiXinTagResultParam and as each entry of GetWeiXinTagResultParam.
            id = 0;
            name = string.Empty;
            count = 0;
        }
        /// <summary>
        /// ID
        /// </summary>
        [Field(
               Name = "ID",
               Order = 1
               )]
        public int id { get; set; }
        /// <summary>
        /// 标签名
        /// </summary>
        [Field(
               Name = "name",
               Order = 2
               )]
        public string name { get; set; }
        /// <summary>
        /// 粉丝数量
        /// </summary>
        [Field(
               Name = "count",
               Order = 3
               )]
        public int count { get; set; }
    }

}
