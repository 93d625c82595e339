/*
 * Shows a read-only dialog with the details of one WeChat QR code that belongs to one official
 * account. The constructor stores the code ID and account ID, builds the controls, then calls
 * setUI. setUI loads the QR record from the cache or the web service into the shared model field
 * and fills the labels. It also adds a client card for guest-linked codes and looks up the
 * creator's and group's names. The code image comes from a local temp file if one exists;
 * otherwise it is downloaded, and the load-completed handler saves it to that same file for later
 * openings.
 */
using Minetec.BaseUI.BaseForm;
using MineTec.WeiXinModel.QrcodeModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using System.ComponentModel;
using System.Windows.Forms;
using MineTec.ShellBLL;
using WeldeRio.Utility.Model;
using MineTec.WeiXinModel.ClientModel;
namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 二维码详情窗体
    /// </summary>
    public class QRCodeDetailForm : DZFormNew
    {
        /// <summary>
        /// QR code ID given to the constructor; joined with _appID to form the cache key and sent
        /// as the request body when the cache misses.
        /// </summary>
        private string _id;

        /// <summary>
        /// 公共号ID
        /// </summary>
        private string _appID;

        /// <summary>
        /// 二维码实体
        /// </summary>
        private QrcodeInFo model;
        private System.ComponentModel.IContainer components = null;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel2;
        private Panel panel1;
        private Minetec.BaseUI.BaseControl.DZLable Lab_AllCount;
        private Panel panel2;
        private Minetec.BaseUI.BaseControl.DZLable Lab_SubscribeCount;
        private Panel panel3;
        private Minetec.BaseUI.BaseControl.DZLable Lab_UnFriendCount;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZLable dzLable4;
        private Minetec.BaseUI.BaseControl.DZLable dzLable9;
        private Minetec.BaseUI.BaseControl.DZLable dzLable10;
        private Minetec.BaseUI.BaseControl.DZLable dzLable5;
        private Minetec.BaseUI.BaseControl.DZLable dzLable6;
        private Minetec.BaseUI.BaseControl.DZLable Lab_CodeType;
        private Minetec.BaseUI.BaseControl.DZLable Lab_CodeName;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Creator;
        private Minetec.BaseUI.BaseControl.DZLable Lab_State;
        private Minetec.BaseUI.BaseControl.DZLable Lab_WeixinGroup;
        private Minetec.BaseUI.BaseControl.DZLable Lab_OwenUser;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Remark;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Tag;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Code;
        private Minetec.BaseUI.BaseControl.DZLable dzLable11;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Dep;
        private Minetec.BaseUI.BaseControl.DZLable La;
        private PictureBox Pic_Code;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ClientName;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="qrCodeID">二维码ID</param>
        /// <param name="appID">公共号ID</param>
        public QRCodeDetailForm(string qrCodeID, string appID)
        {
            // Both IDs must be set before setUI runs, because getQrCodeInfo reads them.
            _id = qrCodeID;
            _appID = appID;
            InitializeComponent();
            // Runs after InitializeComponent because it writes to labels and panels that only
            // exist once that call has built them.
            setUI();
        }

        /// <summary>
        /// 设置UI
        /// </summary>
        private void setUI()
        {
            // Must come first: setClientCard, setCodeImg and Pic_Code_LoadCompleted all read
            // model.
            model = getQrCodeInfo();
            // Total follows is the sum of the two counters, e.g. 30 follows plus 5 unfollows gives
            // "累计关注 ： 35".
            Lab_AllCount.Text = "累计关注 ： " + (model.UnsubscribeTotal + model.SubscribeTotal).ToString();
            Lab_SubscribeCount.Text = "关注数 ： " + model.SubscribeTotal.ToString();
            Lab_UnFriendCount.Text = "取关数 ： " + model.UnsubscribeTotal.ToString();
            // Only Default shows the channel text; every other RelationType value shows the
            // fan-code text.
            Lab_CodeType.Text = model.RelationType==QrcodeRelationTypeOption.Default? "渠道二维码": "粉丝二维码";
            // Null or empty fields here and below show "无" instead of a blank label.
            Lab_CodeName.Text = string.IsNullOrEmpty(model.Title)?"无": model.Title;
            Lab_State.Text = getState(model.QrcodeType);
            Lab_OwenUser.Text = string.IsNullOrEmpty(model.RelationUserName)?"无": model.RelationUserName;
            Lab_Dep.Text = string.IsNullOrEmpty(model.RelationDepartmentName) ? "无" : model.RelationDepartmentName;
            Lab_Remark.Text = string.IsNullOrEmpty(model.Comment)?"无": model.Comment;
            Lab_Tag.Text = string.IsNullOrEmpty(model.RelationTagTitle) ? "无" : model.RelationTagTitle;
            setClientCard();
            setCodeImg();
            // The creator's name is looked up only when an ID is present.
            Lab_Creator.Text = string.IsNullOrEmpty(model.CreateUserID)?"无": ShellBllGlobal.GetUserInfoByUserID(model.CreateUserID).UserName;
            if (string.IsNullOrEmpty(model.RelationGroupID))
            {
                Lab_WeixinGroup.Text = "无";
            }
            else
            {
                // Fetches the account's group list and matches by comparing each group ID's string
                // form with RelationGroupID; if nothing matches, the label falls back to "无".
                WeiXinGroupInFo groupInfo = MineTec.CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetWeixinGroup("", _appID).Find(n => n.ID.ToString() == model.RelationGroupID);
                Lab_WeixinGroup.Text = groupInfo == null ? "无" : groupInfo.Name;
            }
        }

        /// <summary>
        /// 加载二维码图片
        /// </summary>
        private void setCodeImg()
        {
             // Cache file name is temp path + appID + "_" + SceneID + ".jpg", e.g. appID "a" and
             // SceneID 7 give "a_7.jpg"; it must match the path built in Pic_Code_LoadCompleted.
             string src = ShellBllGlobal.GetTempDataPath() +_appID  +"_"+ model.SceneID + ".jpg";
            // A zero-length file counts as missing, so the image is downloaded again.
            if (System.IO.File.Exists(src)&& FileHelper.GetFileLength(src)>0)
                Pic_Code.ImageLocation = src;
            else
            {
                string url = "https://mp.weixin.qq.com/cgi-bin/showqrcode?ticket=" + model.Ticket;
                Pic_Code.ImageLocation = url;
                // The save handler is attached only on this download path, so an image loaded from
                // the local file is never written back.
                Pic_Code.LoadCompleted += Pic_Code_LoadCompleted;
            }
        }

        /// <summary>
        /// 完成下载二维码 本地保存一份
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Pic_Code_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Nothing is saved when the download failed, was cancelled or produced no image.
            if (e.Error != null || e.Cancelled || Pic_Code.Image == null)
                return;
            // Same name as in setCodeImg, so the next opening of this code finds the local copy.
            string src = ShellBllGlobal.GetTempDataPath() + _appID + "_" + model.SceneID + ".jpg";
            Pic_Code.Image.Save(src);
        }

        /// <summary>
        /// 设置客户卡片
        /// </summary>
        private void setClientCard()
        {
            // A client card appears only for Guest-type codes that carry a RelationID.
            if (!string.IsNullOrEmpty(model.RelationID) && model.RelationType == QrcodeRelationTypeOption.Guest)
            {
                WeiXinClientInFo clientInfo = MineTec.CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(model.RelationID, _appID, false);
                // The 26×26 card sits at x 262, just left of the name label at x 291.
                Controls.ClientCardMini mini = new Controls.ClientCardMini(clientInfo, _appID) { Height = 26, Width = 26, Left = 262, Top = 142 };
                borderPanel1.Controls.Add(mini);
                Lab_ClientName.Text = clientInfo.ShowNickName;
            }
            else
            {
                Lab_ClientName.Text = "无";
                // With no card, the label moves to x 262 to close the gap and line up with the
                // other value labels.
                Lab_ClientName.Left = 262;
            }
        }

        /// <summary>
        /// 二维码状态
        /// </summary>
        /// <param name="codeType"></param>
        /// <returns></returns>
        private string getState(QrcodeTypeOption codeType)
        {
            // Unlisted enum values fall through to "未知状态".
            string res = string.Empty;
            switch (codeType)
            {
                case QrcodeTypeOption.QR_SCENE:
                    res = "临时";
                    break;
                case QrcodeTypeOption.QR_LIMIT_SCENE:
                    res = "永久";
                    break;
                case QrcodeTypeOption.QR_CARD:
                    res = "卡卷";
                    break;
                case QrcodeTypeOption.QR_MULTIPLE_CARD:
                    res = "多卡卷";
                    break;
                case QrcodeTypeOption.QR_STR_SCENE:
                    res = "字符参数";
                    break;
                default:
                    res = "未知状态";
                    break;
            }
            return res;
        }

        /// <summary>
        /// 获取二维码实体
        /// </summary>
        /// <returns></returns>
        private QrcodeInFo getQrCodeInfo()
        {
            // Cache key is appID + "|" + id, e.g. "wx1|42".
            QrcodeInFo info = CacheContainerManage.GetCache<QrcodeInFo>(_appID + "|" + _id);
            if (info == null)
            {
                // On a cache miss, an empty entity is returned unless the request succeeds; the
                // fetched entity is not stored back into the cache here.
                info = new QrcodeInFo();
                var reqResult = CommunicationBLL.Manage.WeiXinServiceProxy.Instance.Post("/API/QrcodeDataAPI/Find", _id, _appID);
                // Any result code other than Ok leaves every field at its default, so setUI shows
                // zero counts and "无" values.
                if (reqResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    info.ToDecode(reqResult.Result);            
            }
            return info;
           
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base form disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QRCodeDetailForm));
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_ClientName = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable11 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Code = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Pic_Code = new System.Windows.Forms.PictureBox();
            this.Lab_State = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Creator = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_CodeName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_CodeType = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Lab_UnFriendCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Lab_AllCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_Dep = new Minetec.BaseUI.BaseControl.DZLable();
            this.La = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Tag = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Remark = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_OwenUser = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_WeixinGroup = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable9 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable10 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable5 = new Minetec.BaseUI.BaseControl.DZLable();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Lab_SubscribeCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable6 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel1.SuspendLayout();
            this.Pan_Code.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Code)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.borderPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(451, 4);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(352, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(390, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(68, 17);
            this.Lab_Title.Text = "二维码详情";
            // 
            // borderPanel1
            // 
            this.borderPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.borderPanel1.BackgroundColor = System.Drawing.Color.White;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Lab_ClientName);
            this.borderPanel1.Controls.Add(this.dzLable11);
            this.borderPanel1.Controls.Add(this.Pan_Code);
            this.borderPanel1.Controls.Add(this.Lab_State);
            this.borderPanel1.Controls.Add(this.Lab_Creator);
            this.borderPanel1.Controls.Add(this.Lab_CodeName);
            this.borderPanel1.Controls.Add(this.Lab_CodeType);
            this.borderPanel1.Controls.Add(this.dzLable4);
            this.borderPanel1.Controls.Add(this.dzLable3);
            this.borderPanel1.Controls.Add(this.dzLable2);
            this.borderPanel1.Controls.Add(this.dzLable1);
            this.borderPanel1.Controls.Add(this.panel3);
            this.borderPanel1.Controls.Add(this.panel1);
            this.borderPanel1.Controls.Add(this.borderPanel2);
            this.borderPanel1.Location = new System.Drawing.Point(0, 30);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(480, 432);
            this.borderPanel1.TabIndex = 5;
            // 
            // Lab_ClientName
            // 
            this.Lab_ClientName.AutoEllipsis = true;
            this.Lab_ClientName.BackColor = System.Drawing.Color.Transparent;
            this.Lab_ClientName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ClientName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_ClientName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_ClientName.IsRight = false;
            this.Lab_ClientName.Location = new System.Drawing.Point(291, 148);
            this.Lab_ClientName.Name = "Lab_ClientName";
            this.Lab_ClientName.Size = new System.Drawing.Size(166, 17);
            this.Lab_ClientName.TabIndex = 24;
            // 
            // dzLable11
            // 
            this.dzLable11.AutoSize = true;
            this.dzLable11.BackColor = System.Drawing.Color.Transparent;
            this.dzLable11.BorderColor = System.Drawing.Color.Empty;
            this.dzLable11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable11.IsRight = false;
            this.dzLable11.Location = new System.Drawing.Point(178, 148);
            this.dzLable11.Name = "dzLable11";
            this.dzLable11.Size = new System.Drawing.Size(44, 17);
            this.dzLable11.TabIndex = 23;
            this.dzLable11.Text = "来自：";
            // 
            // Pan_Code
            // 
            this.Pan_Code.BackColor = System.Drawing.Color.White;
            this.Pan_Code.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Code.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Pan_Code.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Code.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Code.Controls.Add(this.Pic_Code);
            this.Pan_Code.Location = new System.Drawing.Point(20, 18);
            this.Pan_Code.Name = "Pan_Code";
            this.Pan_Code.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Code.Size = new System.Drawing.Size(122, 122);
            this.Pan_Code.TabIndex = 22;
            // 
            // Pic_Code
            // 
            this.Pic_Code.ErrorImage = ((System.Drawing.Image)(resources.GetObject("Pic_Code.ErrorImage")));
            this.Pic_Code.Location = new System.Drawing.Point(1, 1);
            this.Pic_Code.Name = "Pic_Code";
            this.Pic_Code.Size = new System.Drawing.Size(120, 120);
            this.Pic_Code.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pic_Code.TabIndex = 0;
            this.Pic_Code.TabStop = false;
            // 
            // Lab_State
            // 
            this.Lab_State.AutoEllipsis = true;
            this.Lab_State.BackColor = System.Drawing.Color.Transparent;
            this.Lab_State.BorderColor = System.Drawing.Color.Empty;
            this.Lab_State.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_State.IsRight = false;
            this.Lab_State.Location = new System.Drawing.Point(262, 116);
            this.Lab_State.Name = "Lab_State";
            this.Lab_State.Size = new System.Drawing.Size(195, 17);
            this.Lab_State.TabIndex = 14;
            // 
            // Lab_Creator
            // 
            this.Lab_Creator.AutoEllipsis = true;
            this.Lab_Creator.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Creator.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Creator.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Creator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Creator.IsRight = false;
            this.Lab_Creator.Location = new System.Drawing.Point(262, 84);
            this.Lab_Creator.Name = "Lab_Creator";
            this.Lab_Creator.Size = new System.Drawing.Size(195, 17);
            this.Lab_Creator.TabIndex = 13;
            // 
            // Lab_CodeName
            // 
            this.Lab_CodeName.AutoEllipsis = true;
            this.Lab_CodeName.BackColor = System.Drawing.Color.Transparent;
            this.Lab_CodeName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_CodeName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_CodeName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_CodeName.IsRight = false;
            this.Lab_CodeName.Location = new System.Drawing.Point(262, 50);
            this.Lab_CodeName.Name = "Lab_CodeName";
            this.Lab_CodeName.Size = new System.Drawing.Size(195, 17);
            this.Lab_CodeName.TabIndex = 12;
            // 
            // Lab_CodeType
            // 
            this.Lab_CodeType.AutoEllipsis = true;
            this.Lab_CodeType.BackColor = System.Drawing.Color.Transparent;
            this.Lab_CodeType.BorderColor = System.Drawing.Color.Empty;
            this.Lab_CodeType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_CodeType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_CodeType.IsRight = false;
            this.Lab_CodeType.Location = new System.Drawing.Point(262, 18);
            this.Lab_CodeType.Name = "Lab_CodeType";
            this.Lab_CodeType.Size = new System.Drawing.Size(195, 17);
            this.Lab_CodeType.TabIndex = 11;
            // 
            // dzLable4
            // 
            this.dzLable4.AutoSize = true;
            this.dzLable4.BackColor = System.Drawing.Color.Transparent;
            this.dzLable4.BorderColor = System.Drawing.Color.Empty;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new System.Drawing.Point(178, 116);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(80, 17);
            this.dzLable4.TabIndex = 10;
            this.dzLable4.Text = "二维码状态：";
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.BackColor = System.Drawing.Color.Transparent;
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(178, 84);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(56, 17);
            this.dzLable3.TabIndex = 9;
            this.dzLable3.Text = "创建人：";
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BackColor = System.Drawing.Color.Transparent;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(178, 50);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(80, 17);
            this.dzLable2.TabIndex = 8;
            this.dzLable2.Text = "二维码名称：";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BackColor = System.Drawing.Color.Transparent;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(178, 18);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(80, 17);
            this.dzLable1.TabIndex = 7;
            this.dzLable1.Text = "二维码类型：";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel3.Controls.Add(this.Lab_UnFriendCount);
            this.panel3.Location = new System.Drawing.Point(20, 322);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(120, 40);
            this.panel3.TabIndex = 2;
            // 
            // Lab_UnFriendCount
            // 
            this.Lab_UnFriendCount.AutoEllipsis = true;
            this.Lab_UnFriendCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_UnFriendCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_UnFriendCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Lab_UnFriendCount.IsRight = false;
            this.Lab_UnFriendCount.Location = new System.Drawing.Point(4, 11);
            this.Lab_UnFriendCount.Name = "Lab_UnFriendCount";
            this.Lab_UnFriendCount.Size = new System.Drawing.Size(116, 23);
            this.Lab_UnFriendCount.TabIndex = 0;
            this.Lab_UnFriendCount.Text = "dzLable1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel1.Controls.Add(this.Lab_AllCount);
            this.panel1.Location = new System.Drawing.Point(20, 202);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 40);
            this.panel1.TabIndex = 0;
            // 
            // Lab_AllCount
            // 
            this.Lab_AllCount.AutoEllipsis = true;
            this.Lab_AllCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_AllCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_AllCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Lab_AllCount.IsRight = false;
            this.Lab_AllCount.Location = new System.Drawing.Point(4, 11);
            this.Lab_AllCount.Name = "Lab_AllCount";
            this.Lab_AllCount.Size = new System.Drawing.Size(116, 23);
            this.Lab_AllCount.TabIndex = 0;
            this.Lab_AllCount.Text = "dzLable1";
            // 
            // borderPanel2
            // 
            this.borderPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanel2.BackgroundColor = System.Drawing.Color.White;
            this.borderPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel2.BorderThicknessString = "0, 1, 0, 0";
            this.borderPanel2.Controls.Add(this.Lab_Dep);
            this.borderPanel2.Controls.Add(this.La);
            this.borderPanel2.Controls.Add(this.Lab_Tag);
            this.borderPanel2.Controls.Add(this.Lab_Remark);
            this.borderPanel2.Controls.Add(this.Lab_OwenUser);
            this.borderPanel2.Controls.Add(this.Lab_WeixinGroup);
            this.borderPanel2.Controls.Add(this.dzLable9);
            this.borderPanel2.Controls.Add(this.dzLable10);
            this.borderPanel2.Controls.Add(this.dzLable5);
            this.borderPanel2.Controls.Add(this.panel2);
            this.borderPanel2.Controls.Add(this.dzLable6);
            this.borderPanel2.Location = new System.Drawing.Point(21, 181);
            this.borderPanel2.Name = "borderPanel2";
            this.borderPanel2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.borderPanel2.Size = new System.Drawing.Size(438, 238);
            this.borderPanel2.TabIndex = 6;
            // 
            // Lab_Dep
            // 
            this.Lab_Dep.AutoEllipsis = true;
            this.Lab_Dep.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Dep.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Dep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Dep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Dep.IsRight = false;
            this.Lab_Dep.Location = new System.Drawing.Point(245, 55);
            this.Lab_Dep.Name = "Lab_Dep";
            this.Lab_Dep.Size = new System.Drawing.Size(195, 17);
            this.Lab_Dep.TabIndex = 23;
            // 
            // La
            // 
            this.La.AutoSize = true;
            this.La.BackColor = System.Drawing.Color.Transparent;
            this.La.BorderColor = System.Drawing.Color.Empty;
            this.La.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.La.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.La.IsRight = false;
            this.La.Location = new System.Drawing.Point(157, 55);
            this.La.Name = "La";
            this.La.Size = new System.Drawing.Size(68, 17);
            this.La.TabIndex = 22;
            this.La.Text = "所属部门：";
            // 
            // Lab_Tag
            // 
            this.Lab_Tag.AutoEllipsis = true;
            this.Lab_Tag.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Tag.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Tag.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Tag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Tag.IsRight = false;
            this.Lab_Tag.Location = new System.Drawing.Point(245, 161);
            this.Lab_Tag.Name = "Lab_Tag";
            this.Lab_Tag.Size = new System.Drawing.Size(195, 56);
            this.Lab_Tag.TabIndex = 21;
            // 
            // Lab_Remark
            // 
            this.Lab_Remark.AutoEllipsis = true;
            this.Lab_Remark.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Remark.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Remark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Remark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Remark.IsRight = false;
            this.Lab_Remark.Location = new System.Drawing.Point(245, 92);
            this.Lab_Remark.Name = "Lab_Remark";
            this.Lab_Remark.Size = new System.Drawing.Size(195, 17);
            this.Lab_Remark.TabIndex = 20;
            // 
            // Lab_OwenUser
            // 
            this.Lab_OwenUser.AutoEllipsis = true;
            this.Lab_OwenUser.BackColor = System.Drawing.Color.Transparent;
            this.Lab_OwenUser.BorderColor = System.Drawing.Color.Empty;
            this.Lab_OwenUser.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_OwenUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_OwenUser.IsRight = false;
            this.Lab_OwenUser.Location = new System.Drawing.Point(245, 20);
            this.Lab_OwenUser.Name = "Lab_OwenUser";
            this.Lab_OwenUser.Size = new System.Drawing.Size(195, 17);
            this.Lab_OwenUser.TabIndex = 19;
            // 
            // Lab_WeixinGroup
            // 
            this.Lab_WeixinGroup.AutoEllipsis = true;
            this.Lab_WeixinGroup.BackColor = System.Drawing.Color.Transparent;
            this.Lab_WeixinGroup.BorderColor = System.Drawing.Color.Empty;
            this.Lab_WeixinGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_WeixinGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_WeixinGroup.IsRight = false;
            this.Lab_WeixinGroup.Location = new System.Drawing.Point(245, 128);
            this.Lab_WeixinGroup.Name = "Lab_WeixinGroup";
            this.Lab_WeixinGroup.Size = new System.Drawing.Size(195, 17);
            this.Lab_WeixinGroup.TabIndex = 18;
            // 
            // dzLable9
            // 
            this.dzLable9.AutoSize = true;
            this.dzLable9.BackColor = System.Drawing.Color.Transparent;
            this.dzLable9.BorderColor = System.Drawing.Color.Empty;
            this.dzLable9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable9.IsRight = false;
            this.dzLable9.Location = new System.Drawing.Point(157, 161);
            this.dzLable9.Name = "dzLable9";
            this.dzLable9.Size = new System.Drawing.Size(68, 17);
            this.dzLable9.TabIndex = 16;
            this.dzLable9.Text = "自动标签：";
            // 
            // dzLable10
            // 
            this.dzLable10.AutoSize = true;
            this.dzLable10.BackColor = System.Drawing.Color.Transparent;
            this.dzLable10.BorderColor = System.Drawing.Color.Empty;
            this.dzLable10.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable10.IsRight = false;
            this.dzLable10.Location = new System.Drawing.Point(157, 92);
            this.dzLable10.Name = "dzLable10";
            this.dzLable10.Size = new System.Drawing.Size(44, 17);
            this.dzLable10.TabIndex = 15;
            this.dzLable10.Text = "备注：";
            // 
            // dzLable5
            // 
            this.dzLable5.AutoSize = true;
            this.dzLable5.BackColor = System.Drawing.Color.Transparent;
            this.dzLable5.BorderColor = System.Drawing.Color.Empty;
            this.dzLable5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable5.IsRight = false;
            this.dzLable5.Location = new System.Drawing.Point(157, 20);
            this.dzLable5.Name = "dzLable5";
            this.dzLable5.Size = new System.Drawing.Size(68, 17);
            this.dzLable5.TabIndex = 14;
            this.dzLable5.Text = "所属客服：";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel2.Controls.Add(this.Lab_SubscribeCount);
            this.panel2.Location = new System.Drawing.Point(0, 81);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(120, 40);
            this.panel2.TabIndex = 1;
            // 
            // Lab_SubscribeCount
            // 
            this.Lab_SubscribeCount.AutoEllipsis = true;
            this.Lab_SubscribeCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_SubscribeCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_SubscribeCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Lab_SubscribeCount.IsRight = false;
            this.Lab_SubscribeCount.Location = new System.Drawing.Point(4, 11);
            this.Lab_SubscribeCount.Name = "Lab_SubscribeCount";
            this.Lab_SubscribeCount.Size = new System.Drawing.Size(116, 23);
            this.Lab_SubscribeCount.TabIndex = 0;
            this.Lab_SubscribeCount.Text = "dzLable1";
            // 
            // dzLable6
            // 
            this.dzLable6.AutoSize = true;
            this.dzLable6.BackColor = System.Drawing.Color.Transparent;
            this.dzLable6.BorderColor = System.Drawing.Color.Empty;
            this.dzLable6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable6.IsRight = false;
            this.dzLable6.Location = new System.Drawing.Point(157, 128);
            this.dzLable6.Name = "dzLable6";
            this.dzLable6.Size = new System.Drawing.Size(68, 17);
            this.dzLable6.TabIndex = 13;
            this.dzLable6.Text = "自动分组：";
            // 
            // QRCodeDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(480, 462);
            this.Controls.Add(this.borderPanel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.NoMax;
            this.DZTitle = "二维码详情";
            this.Name = "QRCodeDetailForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "二维码详情";
            this.Controls.SetChildIndex(this.borderPanel1, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.Pan_Code.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Code)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.borderPanel2.ResumeLayout(false);
            this.borderPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
