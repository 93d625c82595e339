/*
 * Exposes three static readonly marker strings, each wrapped in '#', so other code can reference
 * them instead of repeating the literal text.
 */
namespace MineTec.CompanyModel
{
    public class CompanyModelGlobal
    {
        /// <summary>
        /// 域名标记
        /// </summary>
        public static readonly string TagDomainUrl = "#ServerDomain#";

        /// <summary>
        /// 当前执行目录
        /// </summary>
        public static readonly string TagDataDirectory = "#DataDirectory#";

        /// <summary>
        /// 动作媒体资源地址
        /// </summary>
        public static readonly string TagActionMediaUrl = "#ActionMediaUrl#";
    }
}
