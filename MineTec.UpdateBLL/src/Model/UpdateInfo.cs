/*
 * Describes an update manifest read from XML rooted at update_manifest: release metadata plus the
 * list of files to fetch. Clone gives a copy with its own list and file entries, so per-file
 * progress can change on one without affecting the other.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace MineTec.UpdateBLL.Model
{
	/// <summary>
	/// 更新信息
	/// </summary>
	[Serializable]
	[XmlRoot("update_manifest")]
	public class UpdateInfo
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public UpdateInfo()
		{
			// Files starts as an empty list rather than null.
			Files = new List<UpdateFileInfo>();
		}
		/// <summary>
		/// 是否强制更新
		/// </summary>
		[XmlElement("is_force_update")]
		public bool IsForceUpdate { get; set; }
		/// <summary>
		/// 主程序版本号
		/// </summary>
		[XmlElement("main_version")]
		public string MainVersion { get; set; }
		/// <summary>
		/// 发布时间
		/// </summary>
		[XmlElement("publish_time")]
		public string PublishTime { get; set; }
		/// <summary>
		/// 更新包大小
		/// </summary>
		[XmlElement("size")]
		public long Length { get; set; }
		/// <summary>
		/// 下载路径
		/// </summary>
		[XmlElement("download_url")]
		public string DownloadUrl { get; set; }
		/// <summary>
		/// 更新说明链接
		/// </summary>
		[XmlElement("change_set")]
		public string ChangeSet { get; set; }
		/// <summary>
		/// 附加说明
		/// </summary>
		[XmlElement("comments")]
		[XmlText]
		public string Comments { get; set; }
		/// <summary>
		/// 更新列表
		/// </summary>
		[XmlArray("files"), XmlArrayItem("file")]
		public List<UpdateFileInfo> Files { get; set; }
		/// <summary>
		/// 起始更新时间
		/// </summary>
		[XmlIgnore]
		public int StartTicks { get; set; }

		/// <summary>
		/// 克隆
		/// </summary>
		/// <returns></returns>
		public UpdateInfo Clone()
		{
			// MemberwiseClone copies every field, StartTicks included, but would leave Files
			// shared, so the list is rebuilt below; a null Files stays null.
			var clone = (UpdateInfo)MemberwiseClone();
			if (Files != null)
			{
				clone.Files = new List<UpdateFileInfo>();
				foreach (var file in Files)
				{
					if (file == null)
					{
						// Null entries are kept so the copy has the same count and order.
						clone.Files.Add(null);
						continue;
					}
					// A back-reference to this manifest is pointed at the clone; one to another
					// manifest is kept unchanged.
					clone.Files.Add(new UpdateFileInfo
					{
						Filename = file.Filename,
						Path = file.Path,
						Version = file.Version,
						Length = file.Length,
						Hash = file.Hash,
						UpdateInfo = ReferenceEquals(file.UpdateInfo, this) ? clone : file.UpdateInfo,
						IsCompleted = file.IsCompleted,
						BytesReceived = file.BytesReceived
					});
				}
			}
			return clone;
		}
	}
}
