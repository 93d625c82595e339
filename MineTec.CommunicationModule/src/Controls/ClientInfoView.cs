/*
 * The visitor-information tab of ChatPanel and ClientManageForm: the WeixinInfoPanel follower
 * editor, working through the shared WeiXinInfoManager. IsShowBigPhoto stretches the head shot
 * over the whole photo area instead of showing it at its own size; CanSetUser allows or blocks
 * reassigning the visitor's agent for the conversation shown. Kill releases the head shot, whose
 * cached file stays locked while it is shown.
 */
using System.Drawing;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Manage;

namespace MineTec.CommunicationModule.Controls
{
    public class ClientInfoView : WeixinInfoPanel
    {
        public ClientInfoView()
            : base(WeiXinInfoManager.CreateInstance())
        {
            this.IsShowBigPhoto = false;
        }

        /// <summary>
        /// 头像铺满整个头像区
        /// </summary>
        public bool IsShowBigPhoto
        {
            get { return this.Pan_Pic.BackgroundImageLayout == ImageLayout.Stretch; }
            set { this.Pan_Pic.BackgroundImageLayout = value ? ImageLayout.Stretch : ImageLayout.Center; }
        }

        /// <summary>
        /// 是否可以更改访客的归属客服
        /// </summary>
        public bool CanSetUser
        {
            get { return this.Btn_SetLastUser.Enabled; }
            set { this.Btn_SetLastUser.Enabled = value; }
        }

        public void Kill()
        {
            Image headImg = this.Pan_Pic.BackgroundImage;
            this.Pan_Pic.BackgroundImage = null;
            if (headImg != null)
            {
                headImg.Dispose();
            }
        }
    }
}
