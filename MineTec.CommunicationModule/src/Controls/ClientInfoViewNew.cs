/*
 * Draws a visitor card straight onto the control in its Paint handler instead of using child
 * labels. Updata stores the visitor and app id, looks up the app name and loads a 268-pixel
 * avatar, then forces a repaint. The avatar comes from a local cache at once, or else from a
 * background task. When the control is built, setOutlinkButton picks which small buttons appear
 * along the bottom row from install checks and saved link settings. It returns a height that lifts
 * every text row by 20 pixels when that row is shown. The button handlers build a custom-scheme
 * URI or fill a link template and pass it to Process.Start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MineTec.WeiXinModel.ClientModel;
using MineTec.CommunicationBLL.Manage;
using WeldeRio.Utility;
using MineTec.ShellBLL;
using MineTec.ShellBLL.Manager;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel;
using Minetec.BaseUI.BaseForm;
using WeldeRio.Utility.ConvertEntity;
using Minetec.BaseUI.BaseControl;
using MineTec.CompanyModel.ParamModel;

namespace MineTec.CommunicationModule.Controls
{
    public partial class ClientInfoViewNew : UserControl
    {
        /// <summary>
        /// One tooltip instance serves every bottom-row button; setOutlinkButton fills it once.
        /// </summary>
        private ToolTip _tooltip = new ToolTip();

        #region 字段

        /// <summary>
        /// Every avatar, cached, downloaded or default, is scaled to this width and height, which
        /// equals the control's fixed 268 by 268 size.
        /// </summary>
        private const int HEAD_IMAGE_WIDTH = 268;

        /// <summary>
        /// Static and shared by all instances: bigFont draws the nickname, and smallFont draws the
        /// three lines below it.
        /// </summary>
        private static Font bigFont = new Font("微软雅黑", 12);

        private static Font smallFont = new Font("微软雅黑", 9);

        /// <summary>
        /// Avatar already scaled to HEAD_IMAGE_WIDTH; the background path disposes the previous
        /// bitmap before replacing it.
        /// </summary>
        private Bitmap _headImg;

        /// <summary>
        /// Static overlay drawn at y 35 over the avatar, and only when an avatar exists.
        /// </summary>
        private static Bitmap _headBack = MineTec.CommunicationModule.Properties.Resources.HeadBack;

        /// <summary>
        /// Null until Updata is called; Paint skips all text while it is null, and the button
        /// handlers read its fields directly.
        /// </summary>
        private WeiXinClientInFo _clientInfo;

        private string _appID;

        private string _appName;

        /// <summary>
        /// Pixels subtracted from every text row in Paint: 20 when any bottom-row button is
        /// visible, otherwise 0.
        /// </summary>
        private int outlinkBtnOffset;

        #endregion

        #region 构造函数

        public ClientInfoViewNew()
        {
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes Paint draw the whole card
            // into an off-screen buffer, with no separate background erase, so a Refresh does not
            // flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // Must run before the handlers are attached and before setOutlinkButton, because both
            // use the buttons it creates.
            InitializeComponent();

            this.Paint += ClientInfoViewNew_Paint;

            // The three link buttons share one handler; the OutLinkInfo stored in each button's
            // Tag decides which link opens.
            this.Btn_Link1.Click += Btn_Link_Click;
            this.Btn_Link2.Click += Btn_Link_Click;
            this.Btn_Link3.Click += Btn_Link_Click;

            this.Btn_Bear.Click += Btn_Bear_Click;
            this.Btn_BearBaby.Click += Btn_BearBaby_Click;

            // Computed once here, so the buttons and the text offset reflect settings and install
            // checks as they were when the control was built.
            outlinkBtnOffset = setOutlinkButton();
        }

        void Btn_BearBaby_Click(object sender, EventArgs e)
        {
            try
            {
                bool isSendSex = false;
                // When sex is unknown the agent is asked; answering No counts as not male, so the
                // values go into the odd slots.
                if (String.IsNullOrEmpty(_clientInfo.Sex))
                {
                    if (DZMessageBox.Show("此访客是否为男性？", "选择", MessageBoxButtons.YesNo, false) == DialogResult.Yes)
                    {
                        isSendSex = true;
                    }
                }
                else
                {
                    isSendSex = _clientInfo.Sex == "男";
                }

                // The nickname slot carries Remark, not NickName; every value passes through
                // ToEncode before it is joined.
                string nickName = _clientInfo.Remark.ToEncode();
                string phone = _clientInfo.Phone.ToEncode();
                string appid = _appID.ToEncode();
                string openid = _clientInfo.OpenID.ToEncode();
                string protocol = string.Empty;
                if (isSendSex)
                {
                    protocol = string.Format("XBBET://{0}&{1}&{2}&{3}&{4}&{5}&{6}&{7}", nickName, "", phone, "", appid, "", openid, "");
                }
                else
                {
                    protocol = string.Format("XBBET://{0}&{1}&{2}&{3}&{4}&{5}&{6}&{7}", "", nickName, "", phone, "", appid, "", openid);
                }

                // The shell launches whatever handler is registered for the scheme; any failure,
                // including an unregistered scheme, shows the full exception text.
                System.Diagnostics.Process.Start(protocol);
            }
            catch (Exception ex)
            {
                DZMessageBox.Show(ex.ToString(), "", MessageBoxButtons.OK, false);
            }
        }

        void Btn_Bear_Click(object sender, EventArgs e)
        {
            try
            {
                bool isSendSex = false;
                if (String.IsNullOrEmpty(_clientInfo.Sex))
                {
                    if (DZMessageBox.Show("此访客是否为男性？", "选择", MessageBoxButtons.YesNo, false) == DialogResult.Yes)
                    {
                        isSendSex = true;
                    }
                }
                else
                {
                    isSendSex = _clientInfo.Sex == "男";
                }

                string nickName = _clientInfo.Remark.ToEncode();
                string phone = _clientInfo.Phone.ToEncode();
                string appid = _appID.ToEncode();
                string openid = _clientInfo.OpenID.ToEncode();
                string protocol = string.Empty;
                if (isSendSex)
                {
                    protocol = string.Format("XBB://{0}&{1}&{2}&{3}&{4}&{5}&{6}&{7}", nickName, "", phone, "", appid, "", openid, "");
                }
                else
                {
                    protocol = string.Format("XBB://{0}&{1}&{2}&{3}&{4}&{5}&{6}&{7}", "", nickName, "", phone, "", appid, "", openid);
                }

                System.Diagnostics.Process.Start(protocol);
            }
            catch (Exception ex)
            {
                DZMessageBox.Show(ex.ToString(), "", MessageBoxButtons.OK, false);
            }
        }

        /// <summary>
        /// A button without a saved link has a null Tag and stays hidden, so the null check only
        /// guards direct clicks.
        /// </summary>
        void Btn_Link_Click(object sender, EventArgs e)
        {
            DZButton btn = sender as DZButton;
            if (btn.Tag == null)
            {
                return;
            }
            OutLinkInfo outLinkInfo = btn.Tag as OutLinkInfo;
            if (String.IsNullOrEmpty(outLinkInfo.LinkFormat))
            {
                DZMessageBox.Show("请先设置对外跳转的链接和参数", "", MessageBoxButtons.OK, false);
                return;
            }
            // Only (phone) and (weixinID) require a value; (appID) and (openID) are silently
            // replaced with an empty string when missing.
            if (outLinkInfo.LinkFormat.Contains("(phone)") && String.IsNullOrEmpty(_clientInfo.Phone))
            {
                DZMessageBox.Show("此访客没有[电话号码]信息，无法进行外链跳转", "", MessageBoxButtons.OK, false);
                return;
            }
            if (outLinkInfo.LinkFormat.Contains("(weixinID)") && String.IsNullOrEmpty(_clientInfo.WeiXinCode))
            {
                DZMessageBox.Show("此访客没有[微信号]信息，无法进行外链跳转", "", MessageBoxButtons.OK, false);
                return;
            }
            // Each value is percent-escaped before substitution, so characters such as & or spaces
            // cannot split the query. Example: template "p=(phone)&o=(openID)" with phone "+86 1"
            // and no open id gives "p=%2B86%201&o=".
            string formatLink = outLinkInfo.LinkFormat.Replace("(phone)", encodeLinkValue(_clientInfo.Phone)).Replace("(appID)", encodeLinkValue(_appID)).Replace("(openID)", encodeLinkValue(_clientInfo.OpenID)).Replace("(weixinID)", encodeLinkValue(_clientInfo.WeiXinCode));
            try
            {
                System.Diagnostics.Process.Start(formatLink);
            }
            catch
            {
                DZMessageBox.Show(String.Format("您配置的链接有误，请到系统设置中确认：{0}", formatLink), "", MessageBoxButtons.OK, false);
            }
        }

        /// <summary>
        /// Null or empty becomes an empty string, so its placeholder is removed rather than left in
        /// the link.
        /// </summary>
        private static string encodeLinkValue(string value)
        {
            return String.IsNullOrEmpty(value) ? string.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Replaces the avatar and disposes the previous one; a bitmap for a visitor no longer
        /// shown is discarded.
        /// </summary>
        private void setHeadImg(WeiXinClientInFo clientInfo, Bitmap headImg)
        {
            if (clientInfo != _clientInfo)
            {
                headImg.Dispose();
                return;
            }
            if (_headImg != null)
            {
                _headImg.Dispose();
            }
            _headImg = headImg;
        }

        #endregion

        #region 公共函数

        /// <summary>
        /// Called by the host for each visitor. The fields are set before setClientPhoto and
        /// Refresh because Paint and the button handlers read them.
        /// </summary>
        public void Updata(WeiXinClientInFo clientInfo, string appID)
        {
            _clientInfo = clientInfo;
            _appID = appID;
            // Looked up once per visitor and drawn as the source-account line.
            _appName = WeiXinInfoManager.CreateInstance().GetAppNameById(_appID);
            setClientPhoto(_appID, _clientInfo);
            this.Refresh();
        }

        #region 获取访客头像

        /// <summary>
        /// Two paths. A cached local file is loaded synchronously and repainted at once. Otherwise
        /// a background task downloads the avatar, or falls back to a default picture, and then
        /// repaints on the UI thread.
        /// </summary>
        private void setClientPhoto(string appid, WeiXinClientInFo clientInfo)
        {
            string lastHeadImg = DownloadManager.TryGetLocalHeadShot(appid, clientInfo.OpenID, clientInfo.HeadImgUrl, true);
            if (String.IsNullOrEmpty(lastHeadImg))
            {
                ShellBLL.Task.DoAsyncTask(() =>
                {
                    try
                    {
                        string localHeadImg = null;
                        try
                        {
                            localHeadImg = DownloadManager.GetClientHeadShot(appid, clientInfo.OpenID, clientInfo.HeadImgUrl, true);
                        }
                        catch { }
                        Bitmap newHeadImg;
                        // A zero-length file counts as a failed download and falls through to the
                        // default picture.
                        if (!String.IsNullOrEmpty(localHeadImg) && WeldeRio.Utility.FileHelper.GetFileLength(localHeadImg) > 0)
                        {
                            // Image.FromFile keeps the file locked until disposed, so the image is
                            // copied into a new scaled Bitmap and the source is released at once.
                            Image img = Image.FromFile(localHeadImg);
                            newHeadImg = new Bitmap(img, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                            img.Dispose();
                        }
                        else
                        {
                            Conversation conversation = new Conversation(clientInfo, appid);
                            // Web visitors and mini-program visitors get their own default
                            // picture; every other session type gets the generic one.
                            switch (conversation.SessionType)
                            {
                                case MineTec.CompanyModel.SessionModel.SessionTypeOption.Web:
                                    newHeadImg = new Bitmap(Properties.Resources.DefaultPhoto_WebApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                                case MineTec.CompanyModel.SessionModel.SessionTypeOption.SmallApp:
                                    newHeadImg = new Bitmap(Properties.Resources.DefaultPhoto_SmallApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                                default:
                                    newHeadImg = new Bitmap(Properties.Resources.DefaultPhoto, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                            }
                        }

                        // If the control has no window handle yet, wait once for half a second. If
                        // there is still none, the repaint is skipped and the new avatar shows at
                        // the next paint.
                        if (!this.IsHandleCreated)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        if (this.IsHandleCreated)
                        {
                            // The avatar swap and Refresh must run on the control's own thread, not
                            // on the background task.
                            ShellBLL.Task.RunOnControlThread(this, () => { setHeadImg(clientInfo, newHeadImg); this.Refresh(); });
                        }
                        else
                        {
                            setHeadImg(clientInfo, newHeadImg);
                        }
                    }
                    catch { }
                }, null, "   加载中，请稍候...");
            }
            else
            {
                // Any failure loading the cached file leaves the previous avatar in place and
                // skips the repaint.
                try
                {
                    Image img = Image.FromFile(lastHeadImg);
                    setHeadImg(clientInfo, new Bitmap(img, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH));
                    img.Dispose();
                    this.Refresh();
                }
                catch { }
            }
        }

        #endregion

        #endregion

        #region 私用函数

        /// <summary>
        /// 根据用户访问状态获得标识图
        /// </summary>
        /// <param name="clientInfo"></param>
        /// <param name="appID"></param>
        /// <returns></returns>
        private Bitmap getClientTagImage(WeiXinClientInFo clientInfo, string appID)
        {
            // Maps the visitor type to a badge resource; 未知 and any unlisted value give no badge.
            // Note that 待接 shows the 首次 resource.
            Conversation conversation = new Conversation(clientInfo, appID);
            switch (conversation.VisitorType)
            {
                case VisitorType.None:
                    return null;
                case VisitorType.Visit:
                    return Properties.Resources.来访;
                case VisitorType.Invent:
                    return Properties.Resources.邀请;
                case VisitorType.Back:
                    return Properties.Resources.退回;
                case VisitorType.First:
                    return Properties.Resources.首次;
                case VisitorType.Replace:
                    return Properties.Resources.代接;
                case VisitorType.LeaveMessage:
                    return Properties.Resources.留言;
                case VisitorType.Miss:
                    return Properties.Resources.错失;
                case VisitorType.Valid:
                    return Properties.Resources.有效;
                // When Block is false, the badge depends on the account type. The type tested
                // below gets none, other types get 未关注, and a missing config gets none. When Block
                // is true, the 取关 badge is shown.
                case VisitorType.Invalid:
                    //熊宝贝APP没有关注一说
                    if (!_clientInfo.Block)
                    {
                        WeiXinMPConfigInFo configinfo = WeiXinInfoManager.CreateInstance().GetWeixinInfo(_appID);
                        if (configinfo != null)
                        {
                            if (configinfo.WeiXinMPType == WeiXinMPConfigTypeOption.Unknown)
                            {
                                return null;
                            }
                            else
                            {
                                return Properties.Resources.未关注;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return Properties.Resources.取关;
                    }
                case VisitorType.OnlyVisit:
                    return Properties.Resources.仅访问;
                case VisitorType.NoRespond:
                    return Properties.Resources.未应答;
                case VisitorType.NoContact:
                    return Properties.Resources.未沟通;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 判断取关状态
        /// </summary>
        private bool isUnfriended(WeiXinClientInFo clientInfo, string appID)
        {
            // Uses the same VisitorType classification as getClientTagImage, with a new
            // Conversation built for each call.
            Conversation conversation = new Conversation(clientInfo, appID);
            return conversation.VisitorType == VisitorType.Invalid;
        }

        #region 界面绘制函数

        /// <summary>
        /// Rows from the top: avatar at the origin, overlay at 35, nickname at 152, sex icon and
        /// badge at 180, then app name, subscription note and address at 200, 220 and 240. Each row
        /// is lifted by outlinkBtnOffset. With buttons shown the address drops to 220, clear of the
        /// button row at 242.
        /// </summary>
        private void ClientInfoViewNew_Paint(object sender, PaintEventArgs e)
        {
            // Any drawing exception is swallowed, leaving whatever was drawn before it.
            try
            {
                if (_headImg != null)
                {
                    e.Graphics.DrawImage(_headImg, 0, 0);
                    e.Graphics.DrawImage(_headBack, 0, 35);
                }
                if (_clientInfo != null)
                {
                    using (SolidBrush brushFore = new SolidBrush(Color.White))
                    {
                        // The icon is drawn only when Sex is exactly 男 or 女; any other value draws
                        // no icon.
                        Bitmap sex_Icon = _clientInfo.Sex == "男" ? Properties.Resources.sex_male : Properties.Resources.sex_female;
                        e.Graphics.DrawString(_clientInfo.NickName, bigFont, brushFore, 10F, 152 - outlinkBtnOffset);
                        if (_clientInfo.Sex == "男" || _clientInfo.Sex == "女")
                        {
                            e.Graphics.DrawImage(sex_Icon, 13, 180 - outlinkBtnOffset);
                        }
                        sex_Icon.Dispose();
                        Bitmap tagImg = getClientTagImage(_clientInfo, _appID);
                        if (tagImg != null)
                        {
                            e.Graphics.DrawImage(tagImg, 36, 180 - outlinkBtnOffset);
                            tagImg.Dispose();
                        }

                        e.Graphics.DrawString(_appName, smallFont, brushFore, 10F, 200 - outlinkBtnOffset);
                        e.Graphics.DrawString(_clientInfo.SubscribeKeyRemark, smallFont, brushFore, 10F, 220 - outlinkBtnOffset);
                        e.Graphics.DrawString(_clientInfo.Address, smallFont, brushFore, 10F, 240 - outlinkBtnOffset);
                        // The corner stamp appears only for an unfriended visitor whose
                        // SubscribeTime was ever set.
                        if (this.isUnfriended(_clientInfo, _appID) && _clientInfo.SubscribeTime != DateTime.MinValue)
                        {
                            using (Bitmap unfriended = MineTec.CommunicationModule.Properties.Resources.unfriended)
                            {
                                e.Graphics.DrawImage(unfriended, 204, 6);
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each visible install-check button pushes the link buttons 23 pixels right of their
        /// designer positions. Example: with both visible, offsetX is 46 and Link1, Link2 and Link3
        /// move from 11, 37 and 63 to 57, 83 and 109. Returns 20 when any button shows, otherwise
        /// 0.
        /// </summary>
        private int setOutlinkButton()
        {
            int height = 0;
            int offsetX = 0;

            // Saved link settings are read once, here; later edits need a new control.
            List<OutLinkInfo> outLinkInfos = BasicSettingManager.GetBasicSetting().OutLinkInfos;

            this.Btn_Bear.Visible = DZHelper.CheckRegedit("xbb");
            this._tooltip.SetToolTip(Btn_Bear, "熊宝贝婚纱开单");

            this.Btn_BearBaby.Visible = DZHelper.CheckRegedit("xbbet");
            this._tooltip.SetToolTip(Btn_BearBaby, "熊宝贝儿童开单");

            if (this.Btn_Bear.Visible)
            {
                height = 20;
                offsetX += 23;
            }

            if (this.Btn_BearBaby.Visible)
            {
                height = 20;
                offsetX += 23;
            }

            if (outLinkInfos != null && outLinkInfos.Count > 0)
            {
                height = 20;
                // Links are matched to the three buttons by Index 0, 1 and 2. Other indexes are
                // ignored, and a missing index leaves its button hidden and untagged.
                OutLinkInfo outLink0 = outLinkInfos.Find(n => n.Index == 0);
                if (outLink0 != null)
                {
                    this.Btn_Link1.Tag = outLink0;
                    _tooltip.SetToolTip(this.Btn_Link1, outLink0.Name);
                    this.Btn_Link1.BackgroundImage = changeStringToImage(outLink0.ImgData);
                    this.Btn_Link1.Visible = true;
                    // The move is relative to the designer position, which is what makes the
                    // offsetX shift work.
                    this.Btn_Link1.Left = this.Btn_Link1.Left + offsetX;
                }
                OutLinkInfo outLink1 = outLinkInfos.Find(n => n.Index == 1);
                if (outLink1 != null)
                {
                    this.Btn_Link2.Tag = outLink1;
                    _tooltip.SetToolTip(this.Btn_Link2, outLink1.Name);
                    this.Btn_Link2.BackgroundImage = changeStringToImage(outLink1.ImgData);
                    this.Btn_Link2.Visible = true;
                    this.Btn_Link2.Left = this.Btn_Link2.Left + offsetX;
                }
                OutLinkInfo outLink2 = outLinkInfos.Find(n => n.Index == 2);
                if (outLink2 != null)
                {
                    this.Btn_Link3.Tag = outLink2;
                    _tooltip.SetToolTip(this.Btn_Link3, outLink2.Name);
                    this.Btn_Link3.BackgroundImage = changeStringToImage(outLink2.ImgData);
                    this.Btn_Link3.Visible = true;
                    this.Btn_Link3.Left = this.Btn_Link3.Left + offsetX;
                }
            }
            else
            {
                // With no saved links, all three buttons stay hidden even if install checks showed
                // others.
                this.Btn_Link1.Visible = false;
                this.Btn_Link2.Visible = false;
                this.Btn_Link3.Visible = false;
            }
            return height;
        }


        /// <summary>
        /// ImgData holds Base64 image bytes. Null or invalid data returns null, leaving the button
        /// with no background. The stream stays open because Image.FromStream needs it for as long
        /// as the image lives.
        /// </summary>
        private Image changeStringToImage(string pic)
        {
            try
            {
                byte[] arr = Convert.FromBase64String(pic);
                MemoryStream stream = new MemoryStream(arr, 0, arr.Length);
                stream.Write(arr, 0, arr.Length);
                return Image.FromStream(stream);
            }
            catch(Exception)
            {
                return null;
            }
        }

        #endregion

        #endregion

    }
}
