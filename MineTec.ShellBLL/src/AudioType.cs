/*
 * Enumerates four audio kinds, numbered from zero: NewMsg through Error.
 */
namespace MineTec.ShellBLL
{
	public enum AudioType
	{
		NewMsg,
		NewContact,
		NewSysMsg,
		Error
	}
}
