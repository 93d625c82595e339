using DAL = WeldeRio.Utility.DataBase;
using WeldeRio.Utility.DataBase;

namespace WeldeRio.Utility.DataBase
{
	/// <summary>
	/// 常用关键值
	/// </summary>
    [DbTableSetAttribute(1, ObjectTypeOption.DictionayTable)]
	public class SysKeyCountInFo:TableTemplate
	{	
		/// <summary>
		/// 表名
		/// </summary>
        [PrimaryKey]
        [Field(Name = "表名", Order = 1)]
		public string TableName { get; set; }
		/// <summary>
		/// 上级Key
		/// </summary>
        [PrimaryKey]
        [Field(Name = "上级Key", Order = 2)]
		public string SuperiorKey { get; set; }
		/// <summary>
		/// 关键值
		/// </summary>
        [Field(Name = "关键值", Order = 3)]
		public long KeyValue { get; set; }
	}
}
