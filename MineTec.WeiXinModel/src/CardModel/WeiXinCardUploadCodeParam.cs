/*
 * Carries a batch of codes for one card and the outcome of code operations.
 * WeiXinCardUploadCodeParam pairs a card_id with a list of code strings. Three classes derived
 * from the shared request result base report success and failure counts, a total count, and which
 * codes are missing. Each constructor sets every property it declares, so the lists start empty
 * and the counts at 0.
 */
using System.Collections.Generic;

namespace MineTec.WeiXinModel.CardModel
{
    /// <summary>
    /// 卡券复数传入Code码参数
    /// </summary>
   public class WeiXinCardUploadCodeParam
    {
       /// <summary>
       /// code starts as an empty list, so codes are appended with Add. Nothing here removes
       /// duplicates or limits how many codes one instance holds.
       /// </summary>
       public WeiXinCardUploadCodeParam()
        {
            this.card_id = string.Empty;
            this.code = new List<string>();
        }

       /// <summary>
       /// 卡卷ID
       /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "卡卷ID")]
       public string card_id { get; set; }

        /// <summary>
        /// code
        /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "code")] 
       public List<string> code { get; set; }
    }
   /// <summary>
   /// 插入成功Code码
   /// </summary>
   public class WeiXinCardUploadCodeResult : WeiXinRequestResultBase
   {
       /// <summary>
       /// succ_code and fail_code are counts starting at 0; duplicate_code is held as a single
       /// string that starts empty.
       /// </summary>
       public WeiXinCardUploadCodeResult()
       {
           this.succ_code = 0;
           this.duplicate_code = string.Empty;
           this.fail_code = 0;
       }

       /// <summary>
       /// 成功个数
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "成功个数")] 
       public int succ_code { get; set; }

       /// <summary>
       /// 	重复导入的code会自动被过滤
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "	重复导入的code会自动被过滤")]
       public string duplicate_code { get; set; }

       /// <summary>
       /// 失败个数
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 5, Name = "失败个数")]
       public int fail_code { get; set; }
   }
   /// <summary>
   /// 计算厂家导入code码数目
   /// </summary>
   public class WeiXinCardUploadCodeCountResult : WeiXinRequestResultBase
   {
       /// <summary>
       /// count starts at 0 until assigned.
       /// </summary>
       public WeiXinCardUploadCodeCountResult()
       {
           this.count = 0;
       }

       /// <summary>
       /// 数量
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "数量")] 
       public int count { get; set; }
   }
   /// <summary>
   /// 批量检查导入code的合法性
   /// </summary>
   public class WeiXinCardCheckCodeResult : WeiXinRequestResultBase
   {
       /// <summary>
       /// exist_code is an int starting at 0, while not_exist_code is a list of code strings
       /// starting empty, so a new instance lists no missing code.
       /// </summary>
       public WeiXinCardCheckCodeResult()
       {
           this.exist_code = 0;
           this.not_exist_code = new List<string>();
       }

       /// <summary>
       /// 已经成功存入的code
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "已经成功存入的code")]
       public int exist_code { get; set; }
       /// <summary>
       /// 没有存入的code
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "没有存入的code")]
       public List<string> not_exist_code { get; set; }

   }
}
