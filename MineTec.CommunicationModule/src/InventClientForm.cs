/*
 * Builds or shows one scheduled invitation to a WeChat guest for the account in _appid, and on OK
 * leaves the result in Task. One constructor starts a new invite from guest and staff data; the
 * other wraps an existing AutoInviteGuestTaskInFo. Both run Init, which wires the handlers, limits
 * the date picker by account type and fills Fpan with preset cards; picking a card fills the
 * subject, time and message editor. On Load, an existing task is copied into the controls and
 * locked unless it is still waiting. Btn_OK_Click validates, then SaveTaskFromUI turns the
 * editor's result into Task fields, uploading media to the account where needed.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using MineTec.WeiXinModel.ReturnModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    public partial class InventClientForm : Minetec.BaseUI.BaseForm.DZForm
    {
        /// <summary>
        ///     得到当前的邀请任务信息
        /// </summary>
        public AutoInviteGuestTaskInFo Task { get; set; }

        /// <summary>
        /// Read by SaveTaskFromUI for the source account id when a material from another account
        /// has to be downloaded and uploaded again to Task.AppID.
        /// </summary>
        public MessageEditResult MsgResult { get; set; }

        /// <summary>
        /// Account id the invite belongs to: passed to the editor, used to filter preset templates,
        /// to look up the account type in Init, and copied into a newly created Task.
        /// </summary>
        private string _appid;

        /// <summary>
        /// 是否只允许预约邀请
        /// </summary>
        private bool _isOnlyOrder;

        /// <summary>
        ///     是否需要强制邀请
        /// </summary>
        private bool _isNeedForeInvent;

        /// <summary>
        /// 记录最后一次公众号发太时间
        /// </summary>
        private DateTime _lastTime;

        public bool IsForceInvent;

        /// <summary>
        /// Staff member assigned to the invite; set by the first constructor, by
        /// Btn_SelectUser_Click, or from Task in InitTaskView, and compared in CheckChanged before
        /// being written to Task.UserID.
        /// </summary>
        public string UserID;

        /// <summary>
        /// Used as Task.UserName only when SaveTaskFromUI finds no matching entry in
        /// ShellBllGlobal.AllUserList.
        /// </summary>
        public string UserName;

        /// <summary>
        /// Guest id; becomes GuestID when SaveTaskFromUI creates a new Task.
        /// </summary>
        public string OpenID;

        /// <summary>
        /// Guest display name; shown in the title by Init and stored as GuestName of a new Task.
        /// </summary>
        public string OpenIDName;

        /// <summary>
        /// 是否为预约邀请
        /// </summary>
        public bool IsOrderInvent;

        /// <summary>
        /// True for Serve and ServeCertified accounts; Dtp_Data_ValueChanged then switches the
        /// editor to template-only mode past 48 hours instead of clamping the chosen time.
        /// </summary>
        public bool _isServiceApp;

        /// <summary>
        /// Shows the full selected staff names when they do not fit on Btn_SelectUser.
        /// </summary>
        private ToolTip _tooltip = new ToolTip();
        private FaceSelectForm FaceSelectForm = new FaceSelectForm();
        private Image imagestatic = Properties.Resources.AudioPlayStatic;
        private Image imagesport = Properties.Resources.AudioPlaySport;

        /// <summary>
        /// Starts a new invite; Task stays null until SaveTaskFromUI creates it on OK.
        /// </summary>
        public InventClientForm(DateTime lastTime, string name, string appid, string openid, string openidname, string userid, string username, bool isOnlyOrder = false, int left = -1, bool isNeedForceInvent = false)
        {
            InitializeComponent();
            _isNeedForeInvent = isNeedForceInvent;
            _isOnlyOrder = true;
            _appid = appid;
            OpenID = openid;
            UserID = userid;
            OpenIDName = openidname;
            // A name from the stored user record takes precedence over the username argument.
            UserInFo userInfo = ShellBllGlobal.GetUserInfoByUserID(UserID);
            if (userInfo != null)
            {
                UserName = userInfo.UserName;
            }
            else
            {
                UserName = username;
            }

            _lastTime = lastTime;

            // With no staff id given, the logged-in user is assigned, replacing both name sources
            // above.
            if (string.IsNullOrEmpty(UserID))
            {
                UserID = ShellBllGlobal.User.UserID;
                UserName = ShellBllGlobal.User.UserName;
            }
            // The link label doubles as the display of the assigned staff name.
            Btn_SelectUser.Text = UserName;
            Init();
        }

        /// <summary>
        /// Opens an existing task; its fields are copied into the controls on Load by InitTaskView,
        /// after Init has attached the handlers.
        /// </summary>
        public InventClientForm(AutoInviteGuestTaskInFo task, DateTime lastTime)
        {
            InitializeComponent();
            _lastTime = lastTime;
            Task = task;
            _appid = task.AppID;
            Init();
        }
        /// <summary>
        ///     初始化界面
        /// </summary>
        private void Init()
        {
            // For an existing task InitTaskView replaces this title on Load with the guest name
            // and status.
            base.DZTitle = "预约邀请 - " + OpenIDName;
            Lab_Title.ForeColor = Color.White;
            this.Text = base.DZTitle;
            Msg_Content.AppID = this._appid;
            Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            Pan.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            DZScroll.BorderThickness = new Minetec.BaseUI.BaseControl.DZScroller.Thickness(3, 3, 3, 3);
            DZScroll.BorderColor = ColorTranslator.FromHtml("#e1e1e1");

            Pan.BackColor = Color.White;
            Txb_Remark.BackColor = ColorTranslator.FromHtml("#f1f1f1");
            Msg_Content.SetBackColor("#f1f1f1", false);
            Msg_Content.HideConversationSetting();
            // Only administrators may reassign the invite to another staff member.
            Btn_SelectUser.Enabled = ShellBllGlobal.IsAdmin();
            Btn_SelectUser.Click += Btn_SelectUser_Click;
            Btn_OK.Click += Btn_OK_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;
            // Handlers are attached here, and Init runs once from each constructor; calling Init
            // again would attach every handler a second time.
            FormClosing += InventClientForm_FormClosing;
            Load += InventClientForm_Load;
            Dtp_Data.ValueChanged += Dtp_Data_ValueChanged;

            // The earliest selectable day is today at midnight, so earlier times today can still
            // be picked; Btn_OK_Click rejects those for new invites.
            Dtp_Data.MinDate = DateTime.Now.Date;
            // When no config is found, MaxDate keeps its default and _isServiceApp stays false, so
            // the clamping branch of Dtp_Data_ValueChanged applies.
            WeiXinMPConfigInFo configInfo = WeiXinInfoManager.CreateInstance().GetWeixinInfo(this._appid);
            if (null != configInfo)
            {
                if (configInfo.WeiXinMPType == WeiXinMPConfigTypeOption.SmallApp)
                {
                    // Upper limit is three days after _lastTime but not before MinDate, because
                    // the picker rejects a MaxDate earlier than MinDate. Example: _lastTime
                    // yesterday 10:00 gives a limit of two days from today at 10:00; _lastTime
                    // five days ago gives today at midnight.
                    Dtp_Data.MaxDate = this._lastTime.AddDays(3) > Dtp_Data.MinDate ? this._lastTime.AddDays(3) : Dtp_Data.MinDate;
                    this.Msg_Content.IsSmallAppMode = true;
                }
                else if (configInfo.WeiXinMPType == WeiXinMPConfigTypeOption.Serve || configInfo.WeiXinMPType == WeiXinMPConfigTypeOption.ServeCertified)
                {

                    // Service accounts get no upper date limit here; Dtp_Data_ValueChanged limits
                    // them to template messages past 48 hours instead.
                    _isServiceApp = true;

                }
                else
                {
                    _isServiceApp = false;
                    // Same limit as for small apps, three days after _lastTime but not before
                    // MinDate.
                    Dtp_Data.MaxDate = this._lastTime.AddDays(3) > Dtp_Data.MinDate ? this._lastTime.AddDays(3) : Dtp_Data.MinDate;
                }
            }
            //设置只能发送文件单图文
            Msg_Content.IsSingleMaterial = true;
            // The editor is limited to single materials but may still attach files.
            Msg_Content.CanSendFile = true;
            Msg_Content.AppID = _appid;
            // The scroller pages through Fpan, which holds the preset cards.
            DZScroll.Content = Fpan;
            // Once more than 48 hours have passed since _lastTime, only template-type presets are
            // offered. Example: _lastTime 50 hours ago gives true; 47 hours ago gives false and
            // all presets are listed.
            this.loadOrderInventTemplate((DateTime.Now - this._lastTime).TotalHours > 48);
        }

        /// <summary>
        /// Rebuilds the preset list in Fpan; each card is 30 px high, 5 px narrower than the
        /// scroller and spaced by a 1 px bottom margin.
        /// </summary>
        private void loadOrderInventTemplate(bool isOnlyTemplate = false)
        {
            Fpan.Controls.Clear();
            // Template messages belonging to other accounts are removed; other message types are
            // kept whatever their AppID.
            List<AutoInviteTemplateInfo> templateList = ConversationSettingManager.GetOrderInventTemplate();
            //剔除非当前公众号的模板消息
            templateList.RemoveAll(n => n.MsgType == CompanyMsgTypeOption.Template && n.AppID != this._appid);
            if (isOnlyTemplate)
            {
                // Leaves only template messages when isOnlyTemplate is true.
                templateList.RemoveAll(n => n.MsgType != CompanyMsgTypeOption.Template);
            }
            foreach (AutoInviteTemplateInfo model in templateList)
            {
                OrderInventCard card = new OrderInventCard(model);

                card.Margin = new Padding(0, 0, 0, 1);
                card.Height = 30;
                card.Width = DZScroll.Width - 5;
                // Each card reports selection through Card_SelectedChanged, which keeps a single
                // card selected.
                card.SelectedChanged += this.Card_SelectedChanged;
                Fpan.Controls.Add(card);
            }
        }

        /// <summary>
        /// 当选中项改变时，选中其它项是，首先取消自身选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Card_SelectedChanged(object sender, EventArgs e)
        {
            // Fills the form from the clicked card, then clears the selection of every other card
            // in Fpan, which holds only cards added by loadOrderInventTemplate.
            OrderInventCard card = sender as OrderInventCard;
            this.loadOne(card.Model);
            foreach (object item in Fpan.Controls)
            {
                if (!item.Equals(card))
                {
                    (item as OrderInventCard).Selected = false;
                }
            }
        }


        /// <summary>
        /// Copies a preset's subject, time and content into the form.
        /// </summary>
        private void loadOne(AutoInviteTemplateInfo info)
        {
            Txb_Remark.Text = info.Title;

            // For absolute presets InviteTime is an hour of tomorrow, e.g. 9 gives tomorrow 09:00;
            // otherwise it is an offset from now, e.g. 2 gives now plus two hours. Setting Value
            // raises Dtp_Data_ValueChanged, which may switch the editor to template-only before
            // loadContent runs, and the picker accepts only values between MinDate and MaxDate.
            if (info.IsAbsoluteTime)
            {
                Dtp_Data.Value = DateTime.Now.AddDays(1).Date.AddHours(info.InviteTime);
            }
            else
            {
                Dtp_Data.Value = DateTime.Now.AddHours(info.InviteTime);
            }
            this.loadContent(info);
        }

        /// <summary>
        /// Decodes the Base64 preset content by message type and puts it into the editor; types not
        /// listed leave the editor unchanged.
        /// </summary>
        private void loadContent(AutoInviteTemplateInfo oitInfo)
        {
            switch (oitInfo.MsgType)
            {
                case CompanyMsgTypeOption.Text:
                    Msg_Content.HtmlText = ConvertWeiXinMessage.ReplaceWXSymbol(oitInfo.Content);
                    break;
                case CompanyMsgTypeOption.Image:
                    UploadMediaReturn _model = new UploadMediaReturn();
                    _model.ToDecode(oitInfo.Content, CodingTypeOption.Base64);
                    // A FilePath containing a dot is treated as a file name that must be fetched
                    // by Key; any other FilePath is used as a media id and shown as an account
                    // material with Key as its URL.
                    if (_model.FilePath.Contains("."))
                    {
                        // The download runs off the UI thread behind a loading text, and
                        // RunOnControlThread moves the editor update back to the form's thread.
                        MineTec.ShellBLL.Task.DoAsyncTask(() =>
                        {
                            string _path = DownloadManager.GetImgByKey(oitInfo.AppID, _model.Key);
                            MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
                            {
                                Msg_Content.AddImgToEditor(_path);
                            });
                        }, text: "   " + "加载中，请稍候..." + "");
                    }
                    else
                    {
                        Msg_Content.AddMediaToEditor(new List<WeiXinMaterialInFo>()
                        {
                            new WeiXinMaterialInFo()
                            {
                                MediaID=_model.FilePath,
                                MaterialUrl=_model.Key,
                                MaterialType=MaterialTypeOption.image
                            }
                        }, oitInfo.AppID);
                    }
                    break;
                case CompanyMsgTypeOption.Voice:
                    UploadMediaReturn _v_model = new UploadMediaReturn();
                    _v_model.ToDecode(oitInfo.Content, CodingTypeOption.Base64);
                    // Same split as for images: a dotted FilePath means download by Key, otherwise
                    // the voice is added as an existing material.
                    if (_v_model.FilePath.Contains("."))
                    {
                        MineTec.ShellBLL.Task.DoAsyncTask(() =>
                        {
                            string _path = DownloadManager.GetVoiceByKey(oitInfo.AppID, _v_model.Key);
                            MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
                            {
                                Msg_Content.AddVoiceToEditor(_path);
                            });
                        }, text: "   " + "加载中，请稍候..." + "");
                    }
                    else
                    {
                        Msg_Content.AddMediaToEditor(new List<WeiXinMaterialInFo>()
                        {
                            new WeiXinMaterialInFo()
                            {
                                MediaID=_v_model.FilePath,
                                Content=_v_model.Content,
                                MaterialUrl=_v_model.Key,
                                MaterialType=MaterialTypeOption.voice
                            }
                        }, oitInfo.AppID);
                    }
                    break;
                case CompanyMsgTypeOption.Video:
                    // Video presets decode straight into a material record and are added without
                    // any download.
                    WeiXinMaterialInFo _video_model = new WeiXinMaterialInFo();
                    _video_model.ToDecode(oitInfo.Content, CodingTypeOption.Base64);
                    Msg_Content.AddMediaToEditor(new List<WeiXinMaterialInFo>()
                    {
                        _video_model
                    }, oitInfo.AppID);
                    break;
                case CompanyMsgTypeOption.File:
                    WeiXinMaterialInFo _file_model = oitInfo.Content.ToDecode<WeiXinMaterialInFo>(CodingTypeOption.Base64);
                    Msg_Content.AddMediaToEditor(_file_model);
                    break;
                case CompanyMsgTypeOption.Template:
                    // Template presets decode into TemplateMessageParam, the same type
                    // InitTaskView uses for stored template tasks.
                    TemplateMessageParam _mparam = oitInfo.Content.ToDecode<TemplateMessageParam>(CodingTypeOption.Base64);
                    Msg_Content.AddTemplateToEditor(_mparam);
                    break;
            }
        }

        /// <summary>
        /// Applies the time rule to the picked value; Load also calls it once with null arguments.
        /// </summary>
        private void Dtp_Data_ValueChanged(object sender, EventArgs e)
        {
            if (_isServiceApp)
            {
                // Service accounts: past 48 hours after _lastTime only templates can be sent, so
                // non-template content is cleared and the editor is set to template-only. Example:
                // _lastTime Monday 10:00 and a pick of Wednesday 11:00 is 49 hours, so
                // template-only; Wednesday 09:00 is 47 hours, so normal mode returns.
                if ((this.Dtp_Data.Value - this._lastTime).TotalHours > 48)
                {
                    if (this.Msg_Content.EditResult.Type != MessageEditResultType.Template)
                    {
                        this.Msg_Content.Clear();
                    }
                    this.Msg_Content.IsTemplateOnly = true;
                }
                else
                {
                    this.Msg_Content.IsTemplateOnly = false;
                }
            }
            else
            {
                // Other accounts: a time later than two days after _lastTime is pulled back to
                // that limit, or to MinDate when the limit has already passed; the assignment
                // raises this handler again with the new value.
                if (Dtp_Data.Value > this._lastTime.AddDays(2))
                {
                    Dtp_Data.Value = this._lastTime.AddDays(2) > Dtp_Data.MinDate ? this._lastTime.AddDays(2) : Dtp_Data.MinDate;
                }
            }

        }

        /// <summary>
        /// 获取发送文件的内容
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="description">文件描述</param>
        /// <param name="format">文件格式</param>
        /// <param name="fileLength">文件大小</param>
        /// <param name="url">文件的URL</param>
        /// <returns>发送文件的Json内容</returns>
        private string getSendFileContent(string fileName, string description, string format, long fileLength, string url)
        {
            FileMessageTemplateModel fileModel = new FileMessageTemplateModel();
            string extension = format;
            switch (extension.ToLower())
            {
                case ".ppt":
                case ".pptx":
                case ".pps":
                case ".pot":
                    fileModel.ThumbUrl = "http://www.filelogo.example/FileLogo/ppt.png";
                    break;
                case ".xls":
                case ".xlsx":
                case ".xlc":
                case ".xlm":
                case ".xlt":
                case ".xlw":
                case ".xla":
                    fileModel.ThumbUrl = "http://www.filelogo.example/FileLogo/excel.png";
                    break;
                case ".doc":
                case ".docx":
                case ".dot":
                    fileModel.ThumbUrl = "http://www.filelogo.example/FileLogo/word.png";
                    break;
                default:
                    fileModel.ThumbUrl = "http://www.filelogo.example/FileLogo/other.png";
                    break;
            }
            fileModel.Description = description;
            fileModel.FileLen = fileLength;
            fileModel.Format = extension;
            fileModel.Title = fileName;
            fileModel.Url = url;
            return fileModel.ToJson();
        }

        /// <summary>
        ///     初始化界面
        /// </summary>
        private void InitTaskView()
        {
            #region 初始化控件状态

            // The handler is already attached, so a changed Value here runs the time rule before
            // Load calls it again.
            Dtp_Data.Value = Task.CallTime;
            Txb_Remark.Text = Task.Remark;
            UserID = Task.UserID;
            WeiXinMaterialInFo _media = null;
            UploadMediaReturn _model = null;
            switch (Task.MsgType)
            {
                case CompanyMsgTypeOption.Text:
                    Msg_Content.HtmlText = ConvertWeiXinMessage.ReplaceWXSymbol(Task.Content);
                    break;
                case CompanyMsgTypeOption.Image:
                    UploadMediaReturn _i_model = new UploadMediaReturn();
                    _i_model.ToDecode(Task.Content);
                    // As for presets, a dotted FilePath is downloaded by Key, here also keyed by
                    // the guest id.
                    if (_i_model.FilePath.Contains("."))
                    {
                        MineTec.ShellBLL.Task.DoAsyncTask(() =>
                        {
                            string _path = DownloadManager.GetImgByKey(Task.AppID, Task.GuestID, _i_model.Key);
                            MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
                            {
                                Msg_Content.AddImgToEditor(_path);
                            });
                        }, text: "   " + "加载中，请稍候..." + "");
                    }
                    else
                    {
                        WeiXinMaterialInFo _image_material = new WeiXinMaterialInFo()
                        {
                            MediaID = _i_model.FilePath,
                            MaterialUrl = _i_model.Key,
                            MaterialType = MaterialTypeOption.image
                        };
                        // An image already held by the account is restored as a material result
                        // tied to Task.AppID, so SaveTaskFromUI and CheckChanged take their
                        // same-account branch.
                        Msg_Content.SetEditResult(new MessageEditResult { Type = MessageEditResultType.Material, MediaAppID = Task.AppID, MediaInfo = _image_material });
                    }
                    break;
                case CompanyMsgTypeOption.Voice:
                    _model = new UploadMediaReturn();
                    _model.ToDecode(Task.Content);
                    UploadMediaReturn _voice_model = _model;
                    if (_voice_model.FilePath.Contains("."))
                    {
                        MineTec.ShellBLL.Task.DoAsyncTask(() =>
                        {
                            string _path = DownloadManager.GetVoiceByKey(Task.AppID, Task.GuestID, _voice_model.Key);
                            MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
                            {
                                Msg_Content.AddVoiceToEditor(_path);
                            });
                        }, text: "   " + "加载中，请稍候..." + "");
                    }
                    else
                    {
                        _media = new WeiXinMaterialInFo()
                        {
                            MediaID = _voice_model.FilePath,
                            Content = _voice_model.Content,
                            MaterialUrl = _voice_model.Key,
                            MaterialType = MaterialTypeOption.voice
                        };
                        Msg_Content.SetEditResult(new MessageEditResult { Type = MessageEditResultType.Material, MediaAppID = Task.AppID, MediaInfo = _media });
                    }
                    break;
                case CompanyMsgTypeOption.Video:
                    // The stored video JSON is reparsed and kept as the material content with no
                    // media id or URL.
                    VideoMessageTemplateModel _v_model = new VideoMessageTemplateModel();
                    _v_model.ToDecode(Task.Content);
                    _media = new WeiXinMaterialInFo()
                    {
                        MediaID = string.Empty,
                        Content = _v_model.ToJson(),
                        MaterialUrl = string.Empty,
                        MaterialType = MaterialTypeOption.video
                    };
                    Msg_Content.SetEditResult(new MessageEditResult { Type = MessageEditResultType.Material, MediaAppID = Task.AppID, MediaInfo = _media });
                    break;
                case CompanyMsgTypeOption.File:
                    // File tasks are restored as an "other" material holding the stored content
                    // unchanged, which SaveTaskFromUI writes back as is.
                    WeiXinMaterialInFo _file_model = new WeiXinMaterialInFo()
                    {
                        Content = Task.Content,
                        MaterialType = MaterialTypeOption.other
                    };
                    Msg_Content.AddMediaToEditor(_file_model);
                    break;
                case CompanyMsgTypeOption.Template:
                    Msg_Content.AddTemplateToEditor(Task.Content.ToDecode<TemplateMessageParam>());
                    break;
            }

            string status = string.Empty;
            // Every listed status except Wait locks editing; a failed task also shows its Result
            // text in the red label. Statuses not listed leave the status text empty.
            switch (Task.Status)
            {
                case AutoInviteGuestStatusOption.Wait:
                    status = "等待邀请";
                    break;
                case AutoInviteGuestStatusOption.Sending:
                    status = "邀请发送中";
                    LockEdit();
                    break;
                case AutoInviteGuestStatusOption.Ok:
                    status = "邀请成功";
                    LockEdit();
                    break;
                case AutoInviteGuestStatusOption.Lose:
                    status = "邀请失败";
                    Lab_FailReason.Text = Task.Result;
                    Lab_FailReason.Visible = true;
                    LockEdit();
                    break;
                case AutoInviteGuestStatusOption.Cancel:
                    status = "邀请取消";
                    LockEdit();
                    break;
            }
            base.DZTitle = "邀请-" + Task.GuestName + "     " + status;
            this.Text = base.DZTitle;

            #endregion 初始化控件状态
        }
        /// <summary>
        /// 将界面信息保存到model
        /// </summary>
        private void SaveTaskFromUI()
        {
            if (Task == null)
            {
                // A new task starts in Wait status as a WeiXin guest, created now by the logged-in
                // user.
                Task = new AutoInviteGuestTaskInFo
                {
                    AppID = this._appid,
                    GuestID = this.OpenID,
                    GuestName = this.OpenIDName,
                    CreateTime = DateTime.Now,
                    CreateUserID = ShellBllGlobal.User.UserID,
                    Status = AutoInviteGuestStatusOption.Wait,
                    GuestType = GuestTypeOption.WeiXin,
                    ShowUserNickName = this.Msg_Content.IsShowUserNameAndPhoto
                };

            }
            Task.CallTime = Dtp_Data.Value;
            Task.UserID = UserID;
            // The stored nickname of the assigned staff member is preferred over UserName.
            UserInFo uInfo = ShellBllGlobal.AllUserList.Find(n => n.UserID == UserID);
            if (uInfo != null)
            {
                Task.UserName = uInfo.NickName;
            }
            else
            {
                Task.UserName = UserName;
            }
            Task.Remark = Txb_Remark.TextS.Trim();
            switch (Msg_Content.EditResult.Type)
            {
                case MessageEditResultType.Text:
                    Task.Content = Msg_Content.EditResult.Text;
                    Task.MsgType = CompanyMsgTypeOption.Text;
                    break;
                case MessageEditResultType.Image:
                    // When the editor holds no single path, the first of its path list is
                    // uploaded; the encoded upload result becomes the content.
                    string path = Msg_Content.EditResult.Path;
                    if (string.IsNullOrEmpty(path))
                    {
                        path = Msg_Content.EditResult.Paths[0];
                    }
                    UploadMediaReturn mImage = WeiXinInfoManager.CreateInstance().UploadMedia(path, Task.AppID);
                    Task.Content = mImage.ToEncode();
                    Task.MsgType = CompanyMsgTypeOption.Image;
                    break;
                case MessageEditResultType.Voice:
                    string vPath = Msg_Content.EditResult.Path;
                    if (string.IsNullOrEmpty(vPath))
                    {
                        vPath = Msg_Content.EditResult.Paths[0];
                    }
                    UploadMediaReturn mVoice = WeiXinInfoManager.CreateInstance().UploadMedia(vPath, Task.AppID);
                    Task.Content = mVoice.ToEncode();
                    Task.MsgType = CompanyMsgTypeOption.Voice;
                    break;
                case MessageEditResultType.Video:
                    string vvPath = Msg_Content.EditResult.Path;
                    if (string.IsNullOrEmpty(vvPath))
                    {
                        vvPath = Msg_Content.EditResult.Paths[0];
                    }
                    UploadMediaReturn mVideo = WeiXinInfoManager.CreateInstance().UploadMedia(vvPath, Task.AppID);
                    // For video the content is the Content of the upload result rather than its
                    // encoded form.
                    Task.Content = mVideo.Content;
                    Task.MsgType = CompanyMsgTypeOption.Video;
                    break;
                case MessageEditResultType.File:
                    string _fPath = Msg_Content.EditResult.Path;
                    if (string.IsNullOrEmpty(_fPath))
                    {
                        _fPath = Msg_Content.EditResult.Paths[0];
                    }
                    // A local file is uploaded, then sent as a file message whose URL points at
                    // the account's web API with the media key; the placeholder marker is removed
                    // from the combined URL.
                    UploadMediaReturn _fMedia = WeiXinInfoManager.CreateInstance().UploadMedia(_fPath, Task.AppID);
                    string mediaUrl = FileHelper.UrlCombine(TokenManager.GetWeiXinWebAPIDomain(
                    WeiXinInfoManager.CreateInstance().GetWeixinDomainCode(Task.AppID)),
                    "/API/FileDataAPI/GetMediaFile?Key=" + _fMedia.Key).Replace("#ActionMediaUrl#", "");
                    // The file name without its extension serves as both title and description.
                    string fileName = Path.GetFileNameWithoutExtension(_fPath);
                    string fileFormat = Path.GetExtension(_fPath);
                    string fileDesc = fileName;
                    long fileLen = FileHelper.GetFileLength(_fPath);
                    Task.Content = getSendFileContent(fileName, fileDesc, fileFormat, fileLen, mediaUrl);
                    Task.MsgType = CompanyMsgTypeOption.File;
                    break;
                case MessageEditResultType.Template:
                    Task.Content = Msg_Content.EditResult.TemplateInfo.ToEncode();
                    Task.MsgType = CompanyMsgTypeOption.Template;
                    break;
                case MessageEditResultType.Material:
                    // A single selected material is used if present, otherwise the first of the
                    // list.
                    WeiXinMaterialInFo editResultModel = Msg_Content.EditResult.MediaInfo ?? Msg_Content.EditResult.MediaInfos[0];
                    switch (editResultModel.MaterialType)
                    {
                        case MaterialTypeOption.image:
                            UploadMediaReturn _N_Image = null;
                            // A material from the same account keeps its media id and URL with no
                            // upload; a material from another account is downloaded and uploaded
                            // again to Task.AppID.
                            if (Task.AppID == Msg_Content.EditResult.MediaAppID)
                            {
                                _N_Image = new UploadMediaReturn
                                {
                                    FilePath = editResultModel.MediaID,
                                    Key = editResultModel.MaterialUrl
                                };
                            }
                            else
                            {
                                string _path = this.downloadMaterialImage(this.MsgResult.MediaAppID, editResultModel);
                                _N_Image = WeiXinInfoManager.CreateInstance().UploadMedia(_path, Task.AppID);
                            }
                            Task.Content = _N_Image.ToEncode();
                            Task.MsgType = CompanyMsgTypeOption.Image;
                            break;
                        case MaterialTypeOption.voice:
                            UploadMediaReturn _N_Voice = null;
                            if (Task.AppID == Msg_Content.EditResult.MediaAppID)
                            {
                                _N_Voice = new UploadMediaReturn
                                {
                                    FilePath = editResultModel.MediaID,
                                    Content = editResultModel.Content,
                                    Key = editResultModel.MaterialUrl
                                };
                            }
                            else
                            {
                                string _path = this.downloadMaterialVoice(this.MsgResult.MediaAppID, editResultModel);
                                _N_Voice = WeiXinInfoManager.CreateInstance().UploadMedia(_path, Task.AppID);
                            }
                            Task.Content = _N_Voice.ToEncode();
                            Task.MsgType = CompanyMsgTypeOption.Voice;
                            break;
                        case MaterialTypeOption.video:
                            if (Task.AppID == Msg_Content.EditResult.MediaAppID)
                            {
                                VideoMessageTemplateModel _v_model = new VideoMessageTemplateModel();
                                // Same-account video content is reparsed and re-encoded, the same
                                // form CheckChanged rebuilds for comparison.
                                _v_model.ToEntity(editResultModel.Content);
                                Task.Content = _v_model.ToEncode();
                            }
                            else
                            {
                                string _path = this.downloadMaterialVideo(this.MsgResult.MediaAppID, editResultModel);
                                UploadMediaReturn _N_Video = WeiXinInfoManager.CreateInstance().UploadMedia(_path, Task.AppID);
                                Task.Content = _N_Video.Content;
                            }
                            Task.MsgType = CompanyMsgTypeOption.Video;
                            break;
                        case MaterialTypeOption.other:
                            // "Other" materials carry finished file-message content and are stored
                            // as is.
                            Task.Content = editResultModel.Content;
                            Task.MsgType = CompanyMsgTypeOption.File;
                            break;
                        case MaterialTypeOption.File:
                            // File materials get file-message JSON built from their name, content
                            // as description, format, length and URL.
                            Task.Content = this.getSendFileContent(editResultModel.Name, editResultModel.Content,
                                editResultModel.MaterialFormat, editResultModel.MaterialLength, editResultModel.MaterialUrl);
                            Task.MsgType = CompanyMsgTypeOption.File;
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// 下载素材图片
        /// </summary>
        /// <param name="appID">公众号</param>
        /// <param name="Model">素材</param>
        /// <returns>文件名称</returns>
        private string downloadMaterialImage(string appID, WeiXinMaterialInFo Model)
        {
            string file = ShellBllGlobal.GetWeiXinMaterialPath(this._appid) + Model.MediaID + Model.MaterialFormat;
            string url = string.Empty;
            if (!string.IsNullOrEmpty(Model.Content))
            {
                url = Model.Content;
            }
            else
            {
                url = Model.MaterialUrl;
            }
            if (HttpHelper.DownloadFile(url, file) && File.Exists(file))
            {
                return file;
            }
            return string.Empty;
        }

        /// <summary>
        /// 下载素材声音
        /// </summary>
        /// <param name="appID">公众号</param>
        /// <param name="Model">素材</param>
        /// <returns>文件名称</returns>
        private string downloadMaterialVoice(string appID, WeiXinMaterialInFo Model)
        {
            string file = ShellBllGlobal.GetWeiXinMaterialPath(this._appid) + Model.MediaID + Model.MaterialFormat;
            if (HttpHelper.DownloadFile(Model.MaterialUrl, file) && File.Exists(file))
            {
                return file;
            }

            return string.Empty;
        }

        /// <summary>
        /// 下载素材视频
        /// </summary>
        /// <param name="appID">公众号</param>
        /// <param name="Model">素材</param>
        /// <returns>文件名称</returns>
        private string downloadMaterialVideo(string appID, WeiXinMaterialInFo Model)
        {
            string file = ShellBllGlobal.GetWeiXinMaterialPath(appID) + Model.MediaID + ".mp4";
            VideoMessageTemplateModel _v_model = new VideoMessageTemplateModel();
            _v_model.ToEntity(Model.Content);
            string url = string.Empty;
            if (!string.IsNullOrEmpty(_v_model.ThumbID))
            {
                url = _v_model.VideoID;
            }
            else
            {
                url = Model.MaterialUrl;
            }
            // A URL carrying the placeholder marker is fetched by DownloadManager, which supplies
            // the path; otherwise it is downloaded directly, and in both cases only an existing
            // file counts as success.
            if (url.Contains("#ActionMediaUrl#"))
            {
                file = DownloadManager.GetVideoByKey(appID, url.Replace("#ActionMediaUrl#", string.Empty));
            }
            else
            {
                HttpHelper.DownloadFile(url, file);
            }
            return File.Exists(file) ? file : string.Empty;
        }
        /// <summary>
        /// 检查预约界面信息是否发生变化
        /// </summary>
        /// <returns></returns>
        private bool CheckChanged()
        {
            if (Task.CallTime != Dtp_Data.Value) return true;
            if (Task.UserID != UserID) return true;
            if (Task.Remark != Txb_Remark.Text.Trim()) return true;
            switch (this.Msg_Content.EditResult.Type)
            {
                case MessageEditResultType.Text:
                    if (Task.Content != Msg_Content.EditResult.Text) return true;
                    break;
                case MessageEditResultType.Image:
                    // Local images and voices are compared by uploading the current path and
                    // encoding the result the way SaveTaskFromUI would.
                    UploadMediaReturn bImage = WeiXinInfoManager.CreateInstance().UploadMedia(Msg_Content.EditResult.Path, Task.AppID);
                    if (Task.Content != bImage.ToEncode()) return true;
                    break;
                case MessageEditResultType.Voice:
                    UploadMediaReturn bVoice = WeiXinInfoManager.CreateInstance().UploadMedia(Msg_Content.EditResult.Path, Task.AppID);
                    if (Task.Content != bVoice.ToEncode()) return true;
                    break;
                case MessageEditResultType.Video:
                case MessageEditResultType.File:
                    // a local video or file is only there when one was picked anew
                    return true;
                case MessageEditResultType.Template:
                    if (Task.Content != Msg_Content.EditResult.TemplateInfo.ToEncode()) return true;
                    break;
                case MessageEditResultType.Material:
                    // Each material is re-encoded exactly as SaveTaskFromUI stores a same-account
                    // material, so an untouched material compares equal to the stored content.
                    WeiXinMaterialInFo editResultModel = Msg_Content.EditResult.MediaInfo ?? Msg_Content.EditResult.MediaInfos[0];
                    switch (editResultModel.MaterialType)
                    {
                        case MaterialTypeOption.image:
                            UploadMediaReturn dImage = new UploadMediaReturn
                            {
                                FilePath = editResultModel.MediaID,
                                Key = editResultModel.MaterialUrl
                            };
                            if (Task.Content != dImage.ToEncode()) return true;
                            break;
                        case MaterialTypeOption.voice:
                            UploadMediaReturn dVoice = new UploadMediaReturn
                            {
                                FilePath = editResultModel.MediaID,
                                Content = editResultModel.Content,
                                Key = editResultModel.MaterialUrl
                            };
                            if (Task.Content != dVoice.ToEncode()) return true;
                            break;
                        case MaterialTypeOption.video:
                            VideoMessageTemplateModel dVideo = new VideoMessageTemplateModel();
                            dVideo.ToEntity(editResultModel.Content);
                            if (Task.Content != dVideo.ToEncode()) return true;
                            break;
                        case MaterialTypeOption.other:
                            if (Task.Content != editResultModel.Content) return true;
                            break;
                        case MaterialTypeOption.File:
                            if (Task.Content != this.getSendFileContent(editResultModel.Name, editResultModel.Content,
                                editResultModel.MaterialFormat, editResultModel.MaterialLength, editResultModel.MaterialUrl)) return true;
                            break;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        ///     是否预约呼叫视图转换
        /// </summary>
        /// <param name="isOrder"></param>
        private void SetOrderView(bool isOrder)
        {
            IsOrderInvent = isOrder;
            if (isOrder)
            {
                Height = 460;
                Dtp_Data.Enabled = true;
                Txb_Remark.Enabled = true;
            }
            else
            {
                Height = 303;
                Dtp_Data.Enabled = false;
                Txb_Remark.Enabled = false;
            }
        }
        /// <summary>
        ///     锁定编辑
        /// </summary>
        private void LockEdit()
        {
            Msg_Content.LockEdit();
            Dtp_Data.Enabled = false;
            Btn_SelectUser.Enabled = false;
            Txb_Remark.Enabled = false;
        }

        /// <summary>
        ///     加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InventClientForm_Load(object sender, EventArgs e)
        {
            if (Task == null)
            {
                this.SetOrderView(_isOnlyOrder);
            }
            else
            {
                this.SetOrderView(true);
                InitTaskView();
            }
            // Applies the time rule to the value shown at load, which for a new invite has not
            // raised ValueChanged yet.
            this.Dtp_Data_ValueChanged(null, null);
        }

        /// <summary>
        /// 力式呼叫状态变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private  void Chb_Force_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_IsOrder_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 选择员工
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_SelectUser_Click(object sender, EventArgs e)
        {
            //选择员工
            UserSelectForm userSelect = new UserSelectForm(true, false, "", -1, true);
            if (userSelect.ShowDialog(this) == DialogResult.OK)
            {
                string str = userSelect.UserIDs;
                // UserID and UserName take the dialog's values on any OK, but the link text and
                // tooltip change only when the returned ids are not empty.
                UserID = userSelect.UserIDs;
                UserName = userSelect.UserNames;
                if (!string.IsNullOrEmpty(str))
                {
                    Btn_SelectUser.Text = UserName;
                    _tooltip.SetToolTip(Btn_SelectUser, Btn_SelectUser.Text);
                }
            }
        }

        /// <summary>
        /// 用户点击确定保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            if (!this.Msg_Content.HasContent)
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show("请输入邀请的内容", "", MessageBoxButtons.OK);
                return;
            }
            if (string.IsNullOrEmpty(Txb_Remark.TextS.Trim()))
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show("请输入预约邀请的主题", "", MessageBoxButtons.OK);
                return;
            }
            if (Dtp_Data.Value < System.DateTime.Now && this.Task == null)
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show("您选择的预约时间已过，请重新选择", "", MessageBoxButtons.OK);
                return;
            }
            if ((System.DateTime.Now - this._lastTime).TotalHours > 48 && this.Msg_Content.EditResult.Type != MessageEditResultType.Template)
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show("您选择的预约时间已过，请重新选择", "", MessageBoxButtons.OK);
                return;
            }
            if (this.Msg_Content.EditResult.Type == MessageEditResultType.Text
                && this.Msg_Content.EditResult.Text.Length > 500)
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show("您发送的内容过长,请拆分发送 (最多可以发送500字)", "提示", MessageBoxButtons.OK);
                return;
            }
            // The null check short-circuits, so CheckChanged never runs without a Task; an
            // unchanged existing task closes with Cancel and is not saved.
            if (Task == null || CheckChanged())
            {
                SaveTaskFromUI();
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            //弹出框关闭，停止播放语音
            MediaPlayer.Ctlcontrols.stop();
            // Playback is stopped before the player control is released.
            MediaPlayer.Dispose();
            Close();
        }
        /// <summary>
        ///  取消按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set, so the closing modal form reports Cancel and Task is left
            // unchanged.
            Close();
        }

        /// <summary>
        /// Releases the message editor on every close, whether through OK, Cancel or the title bar
        /// button.
        /// </summary>
        private  void InventClientForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Msg_Content.Dispose();
        }
    }
}
