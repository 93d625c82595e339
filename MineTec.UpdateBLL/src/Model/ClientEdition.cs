/*
 * Yields "Beta" for an internal build, and an empty string otherwise or when the beta check
 * throws.
 */
using MineTec.ShellBLL;

namespace MineTec.UpdateBLL.Model
{
	class ClientEdition
	{
		public static string Value
		{
			get
			{
				try
				{
					if (ShellBllGlobal.IsBeta())//如果是内部版
					{
						//seashell.settings可能还没有加载 这里影响到自动升级模块
						return "Beta";
					}
				}
				catch { }
				return string.Empty;//正式版更新时使用这个值
			}
		}
	}
}
