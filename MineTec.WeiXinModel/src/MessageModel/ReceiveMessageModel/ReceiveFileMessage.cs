/*
 * Models a received file message in two shapes. ReceiveFileMessage extends the shared receive base
 * with the file's title, description, key, MD5 and total length. ReceiveFileMessageRecordModel is
 * a standalone copy of those fields plus a file URL, and it does not inherit the sender, time or
 * type fields. Both tag each property with a Field name and Order, and the record model uses
 * Chinese names for its title, description and URL.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    /// <summary>
    /// 微信发送文件信息
    /// </summary>
    public class ReceiveFileMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveFileMessage()
        {
            // The base constructor runs first and sets MsgType to Default, so this line replaces
            // it with file on every instance.
            MsgType = MsgTypeOption.file;
            // Strings start empty rather than null, so a freshly built message can be read without
            // null checks until a caller assigns null.
            Title = string.Empty;
            Description = string.Empty;
            FileKey = string.Empty;
            FileMd5 = string.Empty;
            // FileTotalLen is an int, so values above int.MaxValue (2,147,483,647) cannot be
            // stored.
            FileTotalLen = 0;
        }

        /// <summary>
        /// 文件名
        /// </summary>
        [Field(Name = "Title", Order = 4)]
        public string Title { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        [Field(Name = "Description", Order = 5)]
        public string Description { get; set; }

        /// <summary>
        /// FileKey
        /// </summary>
        [Field(Name = "FileKey", Order = 6)]
        public string FileKey { get; set; }

        /// <summary>
        /// Md5
        /// </summary>
        [Field(Name = "FileMd5", Order = 7)]
        public string FileMd5 { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        [Field(Name = "FileTotalLen", Order = 8)]
        public int FileTotalLen { get; set; }
    }

    /// <summary>
    /// 微信发送文件信息
    /// </summary>
    public class ReceiveFileMessageRecordModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveFileMessageRecordModel()
        {
            Title = string.Empty;
            Description = string.Empty;
            FileKey = string.Empty;
            FileMd5 = string.Empty;
            FileTotalLen = 0;
            // FileUrl has no counterpart on ReceiveFileMessage, so it stays empty unless the code
            // building this record fills it.
            FileUrl = string.Empty;
        }

        /// <summary>
        /// 文件名
        /// </summary>
        [Field(Name = "标题", Order = 4)]
        public string Title { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        [Field(Name = "说明", Order = 5)]
        public string Description { get; set; }

        /// <summary>
        /// FileKey
        /// </summary>
        [Field(Name = "FileKey", Order = 6)]
        public string FileKey { get; set; }

        /// <summary>
        /// Md5
        /// </summary>
        [Field(Name = "FileMd5", Order = 7)]
        public string FileMd5 { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        [Field(Name = "FileTotalLen", Order = 8)]
        public int FileTotalLen { get; set; }

        /// <summary>
        /// 文件URL
        /// </summary>
        [Field(Name = "文件地址", Order = 9)]
        public string FileUrl { get; set; }
    }
}
