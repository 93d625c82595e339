/*
 * Describes one quick reply: its title, content, hotkey, group, display order, creator, session
 * type and message type. It is mapped to a table row keyed by ID through TableTemplate and the
 * Field attributes. GroupID is its only column marked AllowDBNull = false. The constructor sets
 * the starting values.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    ///     快捷回复信息
    /// </summary>
    [DbTableSet(1)]
    public class ShortcutReplyInFo: TableTemplate
    {
        /// <summary>
        /// Sets starting values. ShowIndex is not assigned here, but as an int it still starts at
        /// 0.
        /// </summary>
        public ShortcutReplyInFo()
        {
            ID = string.Empty;
            Title = string.Empty;
            Content = string.Empty;
            Hotkey = string.Empty;
            // GroupID starts as an empty string rather than null, which already meets its
            // AllowDBNull = false rule. An empty string is still not a real group, though.
            GroupID = string.Empty;
            CreateUserID = string.Empty;
            CreateTime = DateTime.Now;
            // A new reply applies to the Default session type until another is chosen.
            SessionType = SessionTypeOption.Default;
            // Text is the starting message type, so the reply's Content is plain text unless
            // MsgType is changed.
            MsgType = ShortcutReplyMessageTypeOption.Text;
        }
        #region 属性

        /// <summary>
        ///     ID
        /// </summary>
        [Field(Name = "ID", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        ///     标题
        /// </summary>
        [Field(Name = "标题", Order = 2)]
        public string Title { get; set; }

        /// <summary>
        ///     内容
        /// </summary>
        [Field(Name = "内容", Order = 3)]
        public string Content { get; set; }

        /// <summary>
        ///     快捷键
        /// </summary>
        [Field(Name = "快捷键", Order = 4)]
        public string Hotkey { get; set; }

        /// <summary>
        ///     类别ID
        /// </summary>
        [Field(Name = "类别ID", Order = 5, AllowDBNull = false)]
        public string GroupID { get; set; }


        /// <summary>
        ///     显示顺序
        /// </summary>
        [Field(Name = "显示顺序", Order = 6)]
        public int ShowIndex { get; set; }

        /// <summary>
        ///     建立人ID
        /// </summary>
        [Field(Name = "建立人ID", Order = 7)]
        public string CreateUserID { get; set; }

        /// <summary>
        ///     建立时间
        /// </summary>
        [Field(Name = "建立时间", Order = 8)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        ///     会话类型
        /// </summary>
        [Field(Name = "会话类型", Order = 9)]
        public SessionTypeOption SessionType { get; set; }

        /// <summary>
        ///     消息类型
        /// </summary>
        [Field(Name = "消息类型", Order = 10)]
        public ShortcutReplyMessageTypeOption MsgType { get; set; }
        #endregion
    }
}
