/*
 * Numbers the JSSDK interface names from 0 to 33 in one unbroken run. The run covers sharing, menu
 * control, voice, images, network, location, window, scanning, payment and card calls.
 */
namespace MineTec.WeiXinModel
{
    /// <summary>
    /// JSSDK类型
    /// </summary>
    public enum JSAPIType
    {
        /// <summary>
        /// Each member is spelled as its JSSDK call, so the enum's ToString() returns that call
        /// name; renaming a member changes the string.
        /// </summary>
        checkJsApi = 0,
        onMenuShareTimeline = 1,
        onMenuShareAppMessage = 2,
        onMenuShareQQ = 3,
        onMenuShareWeibo = 4,
        hideMenuItems = 5,
        showMenuItems = 6,
        hideAllNonBaseMenuItem = 7,
        showAllNonBaseMenuItem =8,
        translateVoice = 9,
        startRecord = 10,
        stopRecord = 11,
        onRecordEnd = 12,
        playVoice = 13,
        pauseVoice = 14,
        stopVoice = 15,
        uploadVoice = 16,
        downloadVoice = 17,
        chooseImage = 18,
        previewImage = 19,
        uploadImage = 20,
        downloadImage = 21,
        getNetworkType = 22,
        openLocation = 23,
        getLocation = 24,
        hideOptionMenu = 25,
        showOptionMenu = 26,
        closeWindow = 27,
        scanQRCode = 28,
        chooseWXPay = 29,
        openProductSpecificView = 30,
        addCard = 31,
        chooseCard = 32,
        openCard = 33
    }
}
