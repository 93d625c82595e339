/*
 * Declares a parameterless void delegate for passing work as a callback.
 */
namespace MineTec.ShellBLL
{
	public delegate void TaskInvoker();
}
