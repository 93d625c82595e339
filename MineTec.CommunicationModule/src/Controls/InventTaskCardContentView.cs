/*
 * Shows one scheduled invitation task as a card with labels and a read-only message preview, and
 * lets the agent edit or delete it. Update must run first: it stores the task and the last-session
 * time in the two fields, fills the labels through InitTask, and renders the message through
 * SetTaskContent. The edit and delete handlers read those fields, act through ConversationCenter,
 * and then adjust the parent FlowLayoutPanel. In that panel the code expects the control just
 * before this card to be its companion InventTaskCardMini.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using MineTec.WeiXinModel.ReturnModel;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationModule.Controls
{
    public class InventTaskCardContentView : UserControl
    {
        public InventTaskCardContentView()
        {
            InitializeComponent();
            Btn_Edit.Click += new EventHandler(Btn_Edit_Click);
            Btn_Del.Click += new EventHandler(Btn_Del_Click);

            // The editor is put into preview state once, before any content is loaded into it.
            Msg_Content.EnterPreviewState("#F7F7F7");
        }


        //邀请任务信息
        private AutoInviteGuestTaskInFo _taskInfo = null;

        //会话中最后一次会话的时间
        private DateTime _lastTime;

        /// <summary>
        /// 更新面板
        /// </summary>
        /// <param name="info"></param>
        public void Update(AutoInviteGuestTaskInFo info,DateTime lastTime)
        {
            _lastTime = lastTime;
            // The field is assigned before the helpers run, so later edits and deletes act on the
            // task shown now.
            this._taskInfo = info;
            InitTask(_taskInfo);
            // The editor's AppID and file flag are set before SetTaskContent adds content to it.
            Msg_Content.AppID = _taskInfo.AppID;
            Msg_Content.CanSendFile = true;
            SetTaskContent(_taskInfo);
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_Del_Click(object sender, EventArgs e)
        {
            // Only OK continues. Cancel leaves both the task and the card untouched.
            if (DZMessageBox.Show(string.Format("是否确认删除[{0}]",_taskInfo.Remark),"删除邀请确认",MessageBoxButtons.OKCancel,false) == DialogResult.OK)
            {
                // The card is removed from the panel right after this call, with no result
                // checked.
                ConversationCenter.Instance.DelInventTask(_taskInfo);

                FlowLayoutPanel fl = this.Parent as FlowLayoutPanel;
                int i = fl.Controls.IndexOf(this);
                // The companion control at i - 1 is removed first, which shifts this card's index
                // down by one. For example, with the mini card at 2 and this card at 3,
                // RemoveAt(2) moves this card to 2. That is why this card is then removed by
                // reference rather than by index.
                fl.Controls.RemoveAt(i - 1);
                fl.Controls.Remove(this);
            }
        }
        /// <summary>
        /// 修改按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_Edit_Click(object sender, EventArgs e)
        {
            // Matches InitTask, which shows the edit button only for this status.
            if (_taskInfo.Status == AutoInviteGuestStatusOption.Wait)
            {
                InventClientForm form = new InventClientForm(_taskInfo,_lastTime);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // A null or empty string means success. Otherwise the message is shown and the
                    // old task stays on the card.
                    string error = ConversationCenter.Instance.UpdateInventTask(form.Task);
                    if (!string.IsNullOrEmpty(error))
                    {
                        DZMessageBox.Show(error, "修改预约邀请失败", MessageBoxButtons.OK, false);
                        return;
                    }
                    this._taskInfo = form.Task;
                    // Re-running Update redraws the labels and the preview from the edited task.
                    this.Update(_taskInfo,_lastTime);
                    FlowLayoutPanel fl = this.Parent as FlowLayoutPanel;
                    // The companion mini card just before this one is refreshed with the same
                    // task, so the two cards stay consistent.
                    int i = fl.Controls.IndexOf(this);
                    (fl.Controls[i - 1] as InventTaskCardMini).Updata(_taskInfo);
                }
            }
        }


        /// <summary>
        /// 初始化邀请任务
        /// </summary>
        /// <param name="info"></param>
        void InitTask(AutoInviteGuestTaskInFo info)
        {
            //创建客服
            UserInFo creator = ShellBllGlobal.AllUserList.Find(n => n.UserID == info.CreateUserID);
            Lab_CreatUser.Text = creator != null ? creator.UserName : "-";

            // If the receiving agent is no longer in the user list, the name stored on the task is
            // shown instead.
            UserInFo user = ShellBllGlobal.GetUserInfoByUserID(info.UserID);
            if (user != null)
            {
                Lab_User.Text = user.UserName;
            }
            else
            {
                Lab_User.Text = info.UserName;
            }

            // Shows minute precision on a 24-hour clock.
            Lab_CreatTime.Text = info.CreateTime.ToString("yyyy/MM/dd HH:mm");                
            // A null or empty result shows "-".
            Lab_Reason.Text = string.IsNullOrEmpty(info.Result) ? "-" : info.Result;
            // The button is hidden first and shown only in the pending case, so a later Update
            // after a status change hides it again.
            Btn_Edit.Visible = false;
            switch (info.Status)
            {
                case AutoInviteGuestStatusOption.Wait:
                    Btn_Edit.Visible = true;
                    break;
            }       
        }

        /// <summary>
        /// 设置消息
        /// </summary>
        void SetTaskContent(AutoInviteGuestTaskInFo Task)
        {
            // The editor is cleared before any branch runs. A message type not listed here leaves
            // the editor empty.
            Msg_Content.Clear();
            switch (Task.MsgType)
            {
                case CompanyMsgTypeOption.Text:
                    string context = ConvertWeiXinMessage.ReplaceWXSymbol(Task.Content);
                    Msg_Content.HtmlText = context;
                    break;
                case CompanyMsgTypeOption.Image:
                    var upimg = new UploadMediaReturn();
                    upimg.ToDecode(Task.Content);
                    // When FilePath contains a dot, the image is downloaded by Key for this app
                    // and guest and inserted as a local path. Otherwise FilePath is used as the
                    // media ID and Key as the URL.
                    if (upimg.FilePath.Contains("."))
                    {
                        // The download runs in the background with a loading caption. The editor
                        // is touched only through RunOnControlThread, because WinForms controls
                        // must be updated on their own thread.
                        MineTec.ShellBLL.Task.DoAsyncTask(() =>
                        {
                            string path = DownloadManager.GetImgByKey(Task.AppID, Task.GuestID, upimg.Key);
                            MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
                            {
                                Msg_Content.AddImgToEditor(path);
                            });

                        }, null, "   加载中，请稍候...");
                    }
                    else
                    {
                        var imgMedia = new WeiXinMaterialInFo()
                        {
                            MediaID = upimg.FilePath,
                            MaterialUrl = upimg.Key,
                            MaterialType = MaterialTypeOption.image
                        };
                        Msg_Content.AddMediaToEditor(imgMedia);
                    }
                    break;
                case CompanyMsgTypeOption.Voice:
                    var upVoice = new UploadMediaReturn();
                    upVoice.ToDecode(Task.Content);
                    // Uses the same dot test as images. The media branch also carries the decoded
                    // Content.
                    if (upVoice.FilePath.Contains("."))
                    {
                        MineTec.ShellBLL.Task.DoAsyncTask(() =>
                        {
                            string path = DownloadManager.GetVoiceByKey(Task.AppID, Task.GuestID, upVoice.Key);
                            MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
                            {
                                Msg_Content.AddVoiceToEditor(path);
                            });

                        }, null, "   加载中，请稍候...");
                    }
                    else
                    {
                        var VoiceMedia = new WeiXinMaterialInFo()
                        {
                            MediaID = upVoice.FilePath,
                            Content = upVoice.Content,
                            MaterialUrl = upVoice.Key,
                            MaterialType = MaterialTypeOption.voice
                        };
                        Msg_Content.AddMediaToEditor(VoiceMedia);
                    }
                    break;
                case CompanyMsgTypeOption.Video:
                    VideoMessageTemplateModel video = new VideoMessageTemplateModel();
                    video.ToDecode(Task.Content);
                    // The video model is decoded only to get the media ID. The raw task content is
                    // kept as-is.
                    var vmedia = new WeiXinMaterialInFo()
                    {
                        MediaID = video.MediaID,
                        Content = Task.Content,
                        MaterialUrl = string.Empty,
                        MaterialType = MaterialTypeOption.video
                    };
                    Msg_Content.AddMediaToEditor(vmedia);
                    break;
                case CompanyMsgTypeOption.File:
                    var file = new FileMessageTemplateModel();
                    // File content is parsed with ToEntity, unlike the other branches, and passed
                    // to the list overload of AddMediaToEditor.
                    file.ToEntity(Task.Content);
                    var media = new WeiXinMaterialInFo()
                    {
                        Name = file.Title,
                        MaterialType = MaterialTypeOption.File,
                        MaterialFormat = file.Format,
                        MaterialLength = file.FileLen,
                        MaterialUrl = file.Url
                    };
                    Msg_Content.AddMediaToEditor(new System.Collections.Generic.List<WeiXinMaterialInFo>() { media }, "");
                    break;
                case CompanyMsgTypeOption.Miniprogrampage:
                    // The mini-program content is passed through undecoded.
                    var MiniProgramMedia = new WeiXinMaterialInFo()
                    {
                        Content = Task.Content,
                        MaterialType = MaterialTypeOption.MiniprogramPage
                    };
                    Msg_Content.AddMediaToEditor(MiniProgramMedia);
                    break;
                case CompanyMsgTypeOption.Template:
                    // The stored content is deserialized into template parameters for the editor.
                    TemplateMessageParam param = Task.Content.ToDecode<TemplateMessageParam>();
                    Msg_Content.AddTemplateToEditor(param);
                    break;
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 250 by 280 card with the labels at the top and the editor from y = 90. The
        /// designer's label texts for the value labels are overwritten by InitTask.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventTaskCardContentView));
            this.panel2 = new BorderPanel();
            this.Btn_Del = new DZImgButton();
            this.dzImgButton1 = new DZImgButton();
            this.Btn_Send = new DZImgButton();
            this.Btn_Edit = new DZImgButton();
            this.dzLable12 = new DZLable();
            this.Lab_Reason = new DZLable();
            this.dzLable11 = new DZLable();
            this.Lab_CreatTime = new DZLable();
            this.dzLable9 = new DZLable();
            this.Lab_User = new DZLable();
            this.dzLable7 = new DZLable();
            this.Lab_CreatUser = new DZLable();
            this.dzLable4 = new DZLable();
            this.Msg_Content = new MessageEditor();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Del)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dzImgButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Send)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Edit)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BackgroundColor = System.Drawing.Color.Empty;
            this.panel2.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.panel2.BorderThicknessString = "1, 0, 1, 1";
            this.panel2.Controls.Add(this.Msg_Content);
            this.panel2.Controls.Add(this.Btn_Del);
            this.panel2.Controls.Add(this.dzImgButton1);
            this.panel2.Controls.Add(this.Btn_Send);
            this.panel2.Controls.Add(this.Btn_Edit);
            this.panel2.Controls.Add(this.dzLable12);
            this.panel2.Controls.Add(this.Lab_Reason);
            this.panel2.Controls.Add(this.dzLable11);
            this.panel2.Controls.Add(this.Lab_CreatTime);
            this.panel2.Controls.Add(this.dzLable9);
            this.panel2.Controls.Add(this.Lab_User);
            this.panel2.Controls.Add(this.dzLable7);
            this.panel2.Controls.Add(this.Lab_CreatUser);
            this.panel2.Controls.Add(this.dzLable4);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panel2.Size = new System.Drawing.Size(250, 280);
            this.panel2.TabIndex = 6;
            // 
            // Btn_Del
            // 
            this.Btn_Del.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Del.BackgroundImage")));
            this.Btn_Del.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Del.Img_Disabled = null;
            this.Btn_Del.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Del.Img_Normal")));
            this.Btn_Del.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Del.Img_Over")));
            this.Btn_Del.Img_Selected = null;
            this.Btn_Del.IsMouseHover = false;
            this.Btn_Del.IsSelected = false;
            this.Btn_Del.Location = new System.Drawing.Point(231, 8);
            this.Btn_Del.Name = "Btn_Del";
            this.Btn_Del.Size = new System.Drawing.Size(12, 11);
            this.Btn_Del.TabIndex = 13;
            this.Btn_Del.TabStop = false;
            // 
            // dzImgButton1
            // 
            this.dzImgButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dzImgButton1.BackgroundImage")));
            this.dzImgButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.dzImgButton1.Img_Disabled = null;
            this.dzImgButton1.Img_Normal = ((System.Drawing.Image)(resources.GetObject("dzImgButton1.Img_Normal")));
            this.dzImgButton1.Img_Over = ((System.Drawing.Image)(resources.GetObject("dzImgButton1.Img_Over")));
            this.dzImgButton1.Img_Selected = null;
            this.dzImgButton1.IsMouseHover = false;
            this.dzImgButton1.IsSelected = false;
            this.dzImgButton1.Location = new System.Drawing.Point(171, 244);
            this.dzImgButton1.Name = "dzImgButton1";
            this.dzImgButton1.Size = new System.Drawing.Size(62, 24);
            this.dzImgButton1.TabIndex = 12;
            this.dzImgButton1.TabStop = false;
            // 
            // Btn_Send
            // 
            this.Btn_Send.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Send.BackgroundImage")));
            this.Btn_Send.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Send.Img_Disabled = null;
            this.Btn_Send.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Send.Img_Normal")));
            this.Btn_Send.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Send.Img_Over")));
            this.Btn_Send.Img_Selected = null;
            this.Btn_Send.IsMouseHover = false;
            this.Btn_Send.IsSelected = false;
            this.Btn_Send.Location = new System.Drawing.Point(94, 244);
            this.Btn_Send.Name = "Btn_Send";
            this.Btn_Send.Size = new System.Drawing.Size(62, 24);
            this.Btn_Send.TabIndex = 11;
            this.Btn_Send.TabStop = false;
            // 
            // Btn_Edit
            // 
            this.Btn_Edit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Edit.BackgroundImage")));
            this.Btn_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Edit.Img_Disabled = null;
            this.Btn_Edit.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Edit.Img_Normal")));
            this.Btn_Edit.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Edit.Img_Over")));
            this.Btn_Edit.Img_Selected = null;
            this.Btn_Edit.IsMouseHover = false;
            this.Btn_Edit.IsSelected = false;
            this.Btn_Edit.Location = new System.Drawing.Point(217, 8);
            this.Btn_Edit.Name = "Btn_Edit";
            this.Btn_Edit.Size = new System.Drawing.Size(12, 11);
            this.Btn_Edit.TabIndex = 10;
            this.Btn_Edit.TabStop = false;
            // 
            // dzLable12
            // 
            this.dzLable12.AutoSize = true;
            this.dzLable12.BorderColor = System.Drawing.Color.Empty;
            this.dzLable12.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dzLable12.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.dzLable12.IsRight = false;
            this.dzLable12.Location = new System.Drawing.Point(5, 68);
            this.dzLable12.Name = "dzLable12";
            this.dzLable12.Size = new System.Drawing.Size(56, 16);
            this.dzLable12.TabIndex = 8;
            this.dzLable12.Text = "邀请内容 : ";
            // 
            // Lab_Reason
            // 
            this.Lab_Reason.AutoSize = true;
            this.Lab_Reason.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Reason.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Reason.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Lab_Reason.IsRight = false;
            this.Lab_Reason.Location = new System.Drawing.Point(60, 52);
            this.Lab_Reason.Name = "Lab_Reason";
            this.Lab_Reason.Size = new System.Drawing.Size(56, 16);
            this.Lab_Reason.TabIndex = 7;
            this.Lab_Reason.Text = "邀请客服 : ";
            // 
            // dzLable11
            // 
            this.dzLable11.AutoSize = true;
            this.dzLable11.BorderColor = System.Drawing.Color.Empty;
            this.dzLable11.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dzLable11.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.dzLable11.IsRight = false;
            this.dzLable11.Location = new System.Drawing.Point(5, 52);
            this.dzLable11.Name = "dzLable11";
            this.dzLable11.Size = new System.Drawing.Size(56, 16);
            this.dzLable11.TabIndex = 6;
            this.dzLable11.Text = "邀请结果 : ";
            // 
            // Lab_CreatTime
            // 
            this.Lab_CreatTime.AutoSize = true;
            this.Lab_CreatTime.BorderColor = System.Drawing.Color.Empty;
            this.Lab_CreatTime.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_CreatTime.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Lab_CreatTime.IsRight = false;
            this.Lab_CreatTime.Location = new System.Drawing.Point(60, 36);
            this.Lab_CreatTime.Name = "Lab_CreatTime";
            this.Lab_CreatTime.Size = new System.Drawing.Size(56, 16);
            this.Lab_CreatTime.TabIndex = 5;
            this.Lab_CreatTime.Text = "邀请客服 : ";
            // 
            // dzLable9
            // 
            this.dzLable9.AutoSize = true;
            this.dzLable9.BorderColor = System.Drawing.Color.Empty;
            this.dzLable9.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dzLable9.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.dzLable9.IsRight = false;
            this.dzLable9.Location = new System.Drawing.Point(5, 36);
            this.dzLable9.Name = "dzLable9";
            this.dzLable9.Size = new System.Drawing.Size(56, 16);
            this.dzLable9.TabIndex = 4;
            this.dzLable9.Text = "创建时间 : ";
            // 
            // Lab_User
            // 
            this.Lab_User.AutoSize = true;
            this.Lab_User.BorderColor = System.Drawing.Color.Empty;
            this.Lab_User.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_User.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Lab_User.IsRight = false;
            this.Lab_User.Location = new System.Drawing.Point(60, 20);
            this.Lab_User.Name = "Lab_User";
            this.Lab_User.Size = new System.Drawing.Size(56, 16);
            this.Lab_User.TabIndex = 3;
            this.Lab_User.Text = "邀请客服 : ";
            // 
            // dzLable7
            // 
            this.dzLable7.AutoSize = true;
            this.dzLable7.BorderColor = System.Drawing.Color.Empty;
            this.dzLable7.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dzLable7.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.dzLable7.IsRight = false;
            this.dzLable7.Location = new System.Drawing.Point(5, 20);
            this.dzLable7.Name = "dzLable7";
            this.dzLable7.Size = new System.Drawing.Size(56, 16);
            this.dzLable7.TabIndex = 2;
            this.dzLable7.Text = "接待客服 : ";
            // 
            // Lab_CreatUser
            // 
            this.Lab_CreatUser.AutoSize = true;
            this.Lab_CreatUser.BorderColor = System.Drawing.Color.Empty;
            this.Lab_CreatUser.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_CreatUser.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Lab_CreatUser.IsRight = false;
            this.Lab_CreatUser.Location = new System.Drawing.Point(60, 4);
            this.Lab_CreatUser.Name = "Lab_CreatUser";
            this.Lab_CreatUser.Size = new System.Drawing.Size(56, 16);
            this.Lab_CreatUser.TabIndex = 1;
            this.Lab_CreatUser.Text = "邀请客服 : ";
            // 
            // dzLable4
            // 
            this.dzLable4.AutoSize = true;
            this.dzLable4.BorderColor = System.Drawing.Color.Empty;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dzLable4.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new System.Drawing.Point(5, 4);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(56, 16);
            this.dzLable4.TabIndex = 0;
            this.dzLable4.Text = "邀请客服 : ";
            // 
            // Msg_Content
            // 
            this.Msg_Content.AppID = null;
            this.Msg_Content.ButtonsAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.Msg_Content.CellBtnMargin = new System.Windows.Forms.Padding(0);
            this.Msg_Content.EnableCapture = true;
            this.Msg_Content.HtmlText = "";
            this.Msg_Content.IsShowTemplate = true;
            this.Msg_Content.IsSmallAppMode = false;
            this.Msg_Content.IsTemplateOnly = false;
            this.Msg_Content.Location = new System.Drawing.Point(1, 90);
            this.Msg_Content.Margin = new System.Windows.Forms.Padding(0);
            this.Msg_Content.Name = "Msg_Content";
            this.Msg_Content.Size = new System.Drawing.Size(248, 189);
            this.Msg_Content.TabIndex = 14;
            // 
            // InventTaskCardContentView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Name = "InventTaskCardContentView";
            this.Size = new System.Drawing.Size(250, 280);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Del)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dzImgButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Send)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Edit)).EndInit();
            this.ResumeLayout(false);
        }

        private BorderPanel panel2;
        private DZImgButton Btn_Del;
        private DZImgButton dzImgButton1;
        private DZImgButton Btn_Send;
        private DZImgButton Btn_Edit;
        private DZLable dzLable12;
        /// <summary>
        /// Shows the invitation result, or "-" when there is none.
        /// </summary>
        private DZLable Lab_Reason;
        private DZLable dzLable11;
        private DZLable Lab_CreatTime;
        private DZLable dzLable9;
        private DZLable Lab_User;
        private DZLable dzLable7;
        private DZLable Lab_CreatUser;
        private DZLable dzLable4;
        /// <summary>
        /// Shows the message preview and is filled only by SetTaskContent.
        /// </summary>
        private MessageEditor Msg_Content;
    }
}
