/*
 * Defines the event argument classes the shell layer raises. It also defines CacheCommand, which
 * holds the same module name, command, parameter and activation flag that
 * ModuleManager.SendCommand carries.
 */
using System;
using System.Windows.Forms;
using MineTec.CompanyModel;

namespace MineTec.ShellBLL
{
    /// <summary>
    /// Public fields rather than properties, so callers set them directly.
    /// </summary>
    public class NotifyEventArgs : System.EventArgs
    {
        public bool IsNotify;
        public bool isNeedIconNotify;
        public bool IsFromMiniMode;
    }

    #region PopupClickedEventArgs
    public class PopupClickedEventArgs : System.EventArgs
    {
        public string Parameter { get; set; }

        public PopupClickedEventArgs(string parameter)
        {
            this.Parameter = parameter;
        }
    }
    #endregion

    #region CompanyPackEventArgs
    public class CompanyPackEventArgs : System.EventArgs
    {
        public CompanyPackeModel CompanyPackeModel { get; set; }
    }
    #endregion

    #region CommandEventArgs
    public class CommandEventArgs : System.EventArgs
    {
        public CacheCommand command { get; set; }
    }
    #endregion

    public class FlowChangedEventArgs : System.EventArgs
    {
        public int Level { get; set; }
    }

    /// <summary>
    /// Plain holder for one module command, with no behavior of its own.
    /// </summary>
    public class CacheCommand
    {
        public string ModuleName { get; set; }

        public string Command { get; set; }

        public Object Parameter { get; set; }
        /// <summary>
        /// 指示目标模块是否需要激活
        /// </summary>
        public bool ActivateModule { get; set; }
    }
}
