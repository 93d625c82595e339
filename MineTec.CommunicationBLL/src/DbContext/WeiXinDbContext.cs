/*
 * Opens a company-specific SQLite store that holds history sessions and messages, with one
 * database file in the company's folder under the application data path. The constructor
 * configures the database before calling InitDbContext, and the overrides add no custom table SQL,
 * seed data or version upgrades.
 */
#region

using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.DataBase;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.MessageModel;
#endregion

namespace MineTec.CommunicationBLL.DbContext
{
    /// <summary>
    /// 微信相关的数据库连接
    /// </summary>
    public class WeiXinDbContext : IDbContext
    {
        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyID { get; private set; }

        /// <summary>
        /// 会话集
        /// </summary>
        public DbTableSet<WeiXinHistorySessionInFo> WeiXinSessionInFoDbSet { get; set; }

        /// <summary>
        /// 消息集合
        /// </summary>
        public DbTableSet<WeiXinHistoryMessageInFo> WeiXinMessageInFoDbSet { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="CompanyID"></param>
        public WeiXinDbContext(string CompanyID)
        {
            DataBase = new SQLiteDataBase();
            this.CompanyID = CompanyID;
            // The path includes CompanyID, so different companies get separate database files.
            this.DataBase.DataBasePath = FileHelper.PathCombine(ShellBllGlobal.GetMinetecDataPath(),
                "\\" + CompanyID + "\\WXDB.db");
            this.DataBase.DisposeIsClose = true;
            this.DataBase.Password = "WXDB" + CompanyID;
            // Runs last, after the path, close-on-dispose and password are set, so initialization
            // works with the full configuration.
            InitDbContext();
        }

        /// <summary>
        /// 获取自定义Table的SQL创建语句的一部分
        /// </summary>
        /// <returns></returns>
        protected override TableParamModel InitCustomTableDbSetParam(string ModelName)
        {
            // Returning null means no model gets a custom table definition.
            return null;
        }

        /// <summary>
        /// 初始化表的初始数据
        /// </summary>
        protected override void InitTableData(string TableName)
        {
        }

        protected override void UpdateTableData(string TableName, int TableVersions)
        {
        }
    }
}
