namespace WeldeRio.Utility.ConfigFileUtil
{
    /// <summary>
    /// 配置文件模型基类
    /// </summary>
    public abstract class ConfigFileModelBase
    {
    }
}
