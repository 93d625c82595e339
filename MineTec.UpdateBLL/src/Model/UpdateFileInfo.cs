using System;
using System.Xml.Serialization;

namespace MineTec.UpdateBLL.Model
{
	/// <summary>
	/// 文件信息
	/// </summary>
	[Serializable]
	public class UpdateFileInfo
	{
		/// <summary>
		/// 文件名
		/// </summary>
		[XmlAttribute("filename")]
		public string Filename { get; set; }
		/// <summary>
		/// 文件存储路径
		/// </summary>
		[XmlAttribute("path")]
		public string Path { get; set; }
		/// <summary>
		/// 文件版本号
		/// </summary>
		[XmlAttribute("version")]
		public string Version { get; set; }
		/// <summary>
		/// 文件大小
		/// </summary>
		[XmlAttribute("size")]
		public long Length { get; set; }
		/// <summary>
		/// 文件MD5
		/// </summary>
		[XmlAttribute("hash")]
		public string Hash { get; set; }
		/// <summary>
		/// 父对象
		/// </summary>
		[XmlIgnore]
		public UpdateInfo UpdateInfo { get; set; }

		//是否下载完成
		[XmlIgnore]
		public bool IsCompleted { get; set; }
		//是否镶嵌在DLL中的文件
		[XmlIgnore]
		public bool IsAssembly
		{
			get { return !string.IsNullOrEmpty(Version); }
		}
		[XmlIgnore]
		//文件已下载字节数
		public long BytesReceived { get; set; }

		public override string ToString()
		{
			return Filename;
		}
	}
}
