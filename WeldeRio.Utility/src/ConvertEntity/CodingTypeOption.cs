namespace WeldeRio.Utility.ConvertEntity
{
    /// <summary>
    /// 编码方式：对象先转为文本(字符串本身即文本，其余为JSON，XML时为XML)，再按此方式编码
    /// </summary>
    public enum CodingTypeOption
    {
        /// <summary>
        /// URL编码(百分号编码，可直接放入查询串或表单)，默认方式
        /// </summary>
        UrlCoding = 0,

        /// <summary>
        /// 不再编码的JSON文本
        /// </summary>
        Json = 1,

        /// <summary>
        /// UTF-8后Base64
        /// </summary>
        Base64 = 2,

        /// <summary>
        /// UTF-8后GZip压缩再Base64
        /// </summary>
        Gzip = 3,

        /// <summary>
        /// UTF-8后RC4加密再Base64
        /// </summary>
        Rc4 = 4,

        /// <summary>
        /// XML文本
        /// </summary>
        XML = 5
    }
}
