/*
 * Builds a live preview of a third-party jump link from a base link and three parameter names, and
 * holds helpers that turn an image into Base64 GIF text and back. Each of the four input boxes
 * calls creatPreivew on every text change, which rebuilds the whole preview from the trimmed
 * inputs.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    public partial class OutputSetting : Minetec.BaseUI.BaseForm.DZFormNew
    {
        public OutputSetting()
        {
            InitializeComponent();
            Txb_Link.TextChanged += new System.EventHandler(this.Txb_Link_TextChanged);
            Txb_Param_Mobile.TextChanged += new System.EventHandler(this.Txb_Param_Mobile_TextChanged);
            Txb_Param_AppID.TextChanged += new System.EventHandler(this.Txb_Param_AppID_TextChanged);
            Txb_Param_OpenID.TextChanged += new System.EventHandler(this.Txb_Param_OpenID_TextChanged);
            // The preview is built only on text changes, so it stays as the designer left it until
            // the first edit.
            init();
        }

        private void Txb_Param_AppID_TextChanged(object sender, EventArgs e)
        {
            creatPreivew();
        }
        private void Txb_Param_OpenID_TextChanged(object sender, EventArgs e)
        {
            creatPreivew();
        }
        private void Txb_Param_Mobile_TextChanged(object sender, EventArgs e)
        {
            creatPreivew();
        }
        private void Txb_Link_TextChanged(object sender, EventArgs e)
        {
            creatPreivew();
        }
        private void init()
        {
        }
        private void creatPreivew()
        {
            string Link = this.Txb_Link.Text.Trim();
            string Param_Mobile = this.Txb_Param_Mobile.Text.Trim();
            string Param_AppID = this.Txb_Param_AppID.Text.Trim();
            string Param_OpenID = this.Txb_Param_OpenID.Text.Trim();
            string preivewStr = string.Empty;
            // A "?" follows the link only when a link is given. Each later name is joined with "&"
            // unless the text is still empty or ends in "?". For example, link "x", phone "p",
            // empty AppID and OpenID "o" gives "x?p=(phone)&o=(openID)".
            if (!string.IsNullOrEmpty(Link))
            {
                preivewStr += Link + "?";
            }
            if (!string.IsNullOrEmpty(Param_Mobile))
            {
                // The phone name never gets an "&" because it is always the first name that can
                // follow the "?".
                preivewStr = preivewStr + Param_Mobile + "=(phone)";
            }
            if (!string.IsNullOrEmpty(Param_AppID))
            {
                if (preivewStr.EndsWith("?") || preivewStr.Length == 0)
                {
                    preivewStr = preivewStr + Param_AppID + "=(appID)";
                }
                else
                {
                    preivewStr = preivewStr + "&" + Param_AppID + "=(appID)";
                }
            }
            if (!string.IsNullOrEmpty(Param_OpenID))
            {
                if (preivewStr.EndsWith("?") || preivewStr.Length == 0)
                {
                    preivewStr = preivewStr + Param_OpenID + "=(openID)";
                }
                else
                {
                    preivewStr = preivewStr + "&" + Param_OpenID + "=(openID)";
                }
            }
            this.Txb_Preview.Text = preivewStr;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
        }

        #region 图片转化
        /// <summary>
        /// 将图片转成string 
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private string changeImageToString(System.Drawing.Image image)
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // The image is re-encoded as GIF whatever its source format. The stream is then
                // rewound and read whole into the array before encoding.
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                //Convert.ToBase64String为 .Net内置,可将二进制流转为string  
                return Convert.ToBase64String(arr);
            }
            catch (Exception)
            {
                // On any failure this fixed message is returned in place of Base64, and both are
                // plain strings. Passing the message to changeStringToImage fails to decode and
                // yields null.
                return "Fail to change bitmap to string!";
            }
        }
        private System.Drawing.Image changeStringToImage(string pic)
        {
            try
            {
                // Invalid Base64 and bytes that are not an image both end in the catch and return
                // null.
                byte[] bt = Convert.FromBase64String(pic);
                MemoryStream ms = new MemoryStream(bt, 0, bt.Length);
                ms.Write(bt, 0, bt.Length);
                // The stream is not closed here, because Image.FromStream needs its stream to stay
                // open for the life of the returned image.
                return System.Drawing.Image.FromStream(ms);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
    }
}
