/*
 * Names three attachment kinds, numbered by order: Guest 0, Task 1, GuestLog 2.
 */
using WeldeRio.Utility;
using System.Threading.Tasks;

namespace MineTec.CompanyModel.ConfigModel
{
    /// <summary>
    /// 附件类型
    /// </summary>
    public enum AttachmentTypeOption
    {
        Guest,
        Task,
        GuestLog
    }
}
