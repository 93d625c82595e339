/*
 * Declares a void delegate that takes one untyped object argument.
 */
namespace MineTec.ShellBLL
{
	public delegate void TaskInvokerParam(object obj);
}
