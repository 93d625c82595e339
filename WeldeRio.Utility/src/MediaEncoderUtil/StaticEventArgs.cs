namespace WeldeRio.Utility.MediaEncoderUtil
{
    /// <summary>
    ///  编码完成触发事件的请求方法
    /// </summary>
    public delegate void EncodeFinishedEventHandler(object sender, EncodeFinishedEventArgs e);
}
