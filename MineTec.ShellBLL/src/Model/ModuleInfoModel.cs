/*
 * Describes one module the shell can load: its IDs and names, the DLL name and version, the class
 * to instantiate, the class for its settings, its position in the main window's menu, whether it
 * loads at startup, and its tab button label. Every property carries a FieldAttribute with a
 * display name and an Order from 1 to 10.
 */
using WeldeRio.Utility;

namespace MineTec.ShellBLL.Model
{
    /// <summary>
    /// 模块信息
    /// </summary>
    public class ModuleInfoModel
    {
        /// <summary>
        /// 模块ID
        /// </summary>
        [FieldAttribute(Name = "模块ID", Order = 1)]
        public string ModuleID { get; set; }
        /// <summary>
        /// 模块显示名称
        /// </summary>
        [FieldAttribute(Name = "模块显示名称", Order = 2)]
        public string ModuleDisplayName { get; set; }
        /// <summary>
        /// 模块名称
        /// </summary>
        [FieldAttribute(Name = "模块名称", Order = 3)]
        public string ModuleName { get; set; }
        /// <summary>
        /// 模块顺序
        /// </summary>
        [FieldAttribute(Name = "模块在主窗体中菜单顺序的位置", Order = 4)]
        public int ModuleIndex { get; set; }
        /// <summary>
        /// 模块DLL
        /// </summary>
        [FieldAttribute(Name = "模块DLL名称", Order = 5)]
        public string ModuleDLLName { get; set; }
        /// <summary>
        /// 设置窗体名称
        /// </summary>
        [FieldAttribute(Name = "模块Setting class名称", Order = 6)]
        public string ModuleSettingClassName { get; set; }
        /// <summary>
        /// DLL版本
        /// </summary>
        [FieldAttribute(Name = "模块DLL版本", Order = 7)]
        public string ModuleDLLVersion { get; set; }
        /// <summary>
        /// 实例化模块的类名
        /// </summary>
        [FieldAttribute(Name = "模块DLL ClassName", Order = 8)]
        public string ModuleClassName { get; set; }
        /// <summary>
        /// 模块是否需要立即加载项
        /// </summary>
        [FieldAttribute(Name = "是否需要立即加载", Order = 9)]
        public bool IsNeedStartLoad { get; set; }

        /// <summary>
        /// Order 10 follows IsNeedStartLoad's 9, so this field comes last in any Order-based
        /// sequence.
        /// </summary>
        [FieldAttribute(Name = "选项卡按钮名称", Order = 10)]
        public string TabButtonName { get; set; }



    }
}
