/*
 * Relays commands to modules. SendCommand packs a module name, command text, optional parameter
 * and activation flag into event args, then raises CommandPending on the shared instance.
 */
namespace MineTec.ShellBLL
{
    using MineTec.ShellBLL.EventArgs;
    using System;

    public class ModuleManager
    {
        private static ModuleManager _instance;

        public event EventHandler<ModuleCommandEventArgs> CommandPending;

        /// <summary>
        /// With no subscriber the command is simply dropped. Subscribers run synchronously on the
        /// caller's thread.
        /// </summary>
        public void SendCommand(string moduleName, string command, object parameter = null, bool activateModule = true)
        {
            if (this.CommandPending != null)
            {
                ModuleCommandEventArgs e = new ModuleCommandEventArgs(moduleName, command, parameter, activateModule);
                this.CommandPending(this, e);
            }
        }

        public static ModuleManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ModuleManager();
                }
                return _instance;
            }
        }
    }
}
