/*
 * Carries a module name, a command string, an untyped parameter and an activate flag as event
 * data; the constructor sets all four, and each stays settable afterwards.
 */
using System;

namespace MineTec.ShellBLL.EventArgs
{
	public class ModuleCommandEventArgs : System.EventArgs
	{
		public string ModuleName
		{
			get;
			set;
		}

		public string Command
		{
			get;
			set;
		}

		public object Parameter
		{
			get;
			set;
		}

		public bool ActivateModule
		{
			get;
			set;
		}

		public ModuleCommandEventArgs(string moduleName, string command, object parameter, bool activateModule)
		{
			ModuleName = moduleName;
			Command = command;
			Parameter = parameter;
			ActivateModule = activateModule;
		}
	}
}
