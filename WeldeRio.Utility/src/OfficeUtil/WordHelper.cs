namespace WeldeRio.Utility.OfficeUtil
{
    /// <summary>
    /// Word操作工具类
    /// </summary>
    public class WordHelper
    {
        /// <summary> new WordHelper </summary>
        public WordHelper()
        {
        }
    }
}
