namespace MineTec.ShellBLL.Model
{
    public class OutLinkInfoFiled
    {
        /// <summary>
        /// 字段显示名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 字段
        /// </summary>
        public string Filed { get; set; }
    }
}
