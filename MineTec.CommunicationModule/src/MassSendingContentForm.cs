/*
 * Holds the middle step of a bulk-invitation wizard: a filter form comes before it and a creation
 * form after it, and it keeps references to both so it can move back, forward or close them all.
 * The previous step hands over its filter through SetFilter. The user then names the task, picks a
 * WeiXin account and edits a message. Next validates these inputs, builds a CustomMassTaskInFo,
 * hides this form and shows the creation form. GetMessageContent is public and turns the editor
 * result into content for a given target appid, uploading media when the target account differs
 * from the editor's account.
 */
#region using

using System;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.ReturnModel;
using Minetec.BaseUI.BaseForm;
using WeldeRio.Utility.ConvertEntity;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using MineTec.CompanyModel.ParamModel;
using WeldeRio.Utility.DataBase;
using WeldeRio.Utility;
#endregion

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 批量邀请内容窗口
    /// </summary>
    public class MassSendingContentForm : DZForm
    {
        private System.Drawing.Image imagestatic = MineTec.CommunicationModule.Properties.Resources.AudioPlayStatic;
        /// <summary>
        /// 上一步
        /// </summary>
        private MassSendingFilterForm _previousForm;
        /// <summary>
        /// 下一步
        /// </summary>
        private MassSendingCreationForm _nextForm;

        /// <summary>
        /// 筛选条件
        /// </summary>
        private GuestFileterParam _filter;
        /// <summary>
        /// 筛选条件说明
        /// </summary>
        private string _filterText;

        FaceSelectForm _faceSelectForm = new FaceSelectForm();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="previousForm">上一步窗口</param>
        public MassSendingContentForm(MassSendingFilterForm previousForm)
        {
            // Controls are created here, so this call must come before any event wiring or
            // property access on them.
            InitializeComponent();
            _previousForm = previousForm;

            Btn_PreviousStep.Click += Btn_PreviousStep_Click;
            Btn_NextStep.Click += Btn_NextStep_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;
            this.Load += new EventHandler(MassSendingContentForm_Load);

            // The constructor loads the account list on its own here, and SetDefaultAppID loads it
            // again; that method's index only matches the combo box if both calls return the
            // accounts in the same order.
            List<WeiXinMPConfigInFo> lstWeiXinMpConfigInfo = MineTec.CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList();
            Cmb_MediaSource.DataSource = lstWeiXinMpConfigInfo;
            Cmb_MediaSource.DisplayMember = "Name";
            // This sets an initial selection without calling Cmb_MediaSource_SelectedItemChanged,
            // so Msg_Content.AppID keeps its designer value (null) until the selection changes.
            Cmb_MediaSource.SelectedIndex = 0;
            // Subscribing after the initial assignment means that assignment cannot reach this
            // handler.
            Cmb_MediaSource.SelectedItemChanged += Cmb_MediaSource_SelectedItemChanged;

            // The default task name is the current time formatted as "yyyy-MM-dd HH:mm", then a
            // space, then the user name; the trailing space in the format string puts that space
            // there.
            Txb_TaskName.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm ") + ShellBllGlobal.User.UserName;

            Msg_Content.SetBackColor("#e2e2e2");
            Msg_Content.HideConversationSetting();
        }

        void MassSendingContentForm_Load(object sender, EventArgs e)
        {
            Msg_Content.ButtonsAlignment = HorizontalAlignment.Right;
            // Template display is turned off again on load, after any settings the editor may have
            // applied while being constructed and shown.
            Msg_Content.IsShowTemplate = false;
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Raising the form on every activation keeps it above the other wizard forms that are
            // hidden and shown around it.
            BringToFront();
        }

        void Cmb_MediaSource_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            // The editor is given the selected account's AppID, or null when the selected item is
            // not an account config; GetMessageContent compares against this value to decide
            // whether material must be uploaded again.
            if (this.Cmb_MediaSource.SelectedItem is WeiXinMPConfigInFo)
            {
                this.Msg_Content.AppID = (this.Cmb_MediaSource.SelectedItem as WeiXinMPConfigInFo).AppID;
            }
            else
            {
                this.Msg_Content.AppID = null;
            }
            // Content is cleared because material picked in the editor belongs to the previously
            // selected account.
            this.Msg_Content.Clear();
            Msg_Content.IsShowTemplate = false;
        }

        /// <summary>
        /// 设置筛选内容
        /// </summary>
        /// <param name="filter">筛选条件</param>
        /// <param name="filterText">筛选条件说明</param>
        public void SetFilter(GuestFileterParam filter, string filterText)
        {
            _filter = filter;
            _filterText = filterText;
            // filter must not be null, and its AppID must not be null either, since
            // SetDefaultAppID calls Contains on it.
            SetDefaultAppID(_filter.AppID);
        }

        /// <summary>
        /// 设置默认的AppID
        /// </summary>
        /// <param name="appID">AppID</param>
        private void SetDefaultAppID(string appID)
        {
            // A comma-separated list selects its first entry, so "a,b" gives "a"; a value without
            // commas is used as it is.
            string selectedAppID = appID.Contains(",") ? appID.Split(',')[0] : appID;
            var wxInfo = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList();
            int selectIndex = wxInfo.FindIndex(n => n.AppID == selectedAppID);
            // An AppID that is not in the list falls back to the first account, so a selection is
            // still made.
            if (selectIndex < 0) { selectIndex = 0; }
            Cmb_MediaSource.SelectedIndex = selectIndex;
        }

        /// <summary>
        /// 点击取消按钮
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel closes all three wizard forms; each reference is checked first because either
            // neighbour may not exist yet.
            if (_nextForm != null)
            {
                _nextForm.Close();
            }
            if (_previousForm != null)
            {
                _previousForm.Close();
            }
            this.Close();
        }

        /// <summary>
        /// 关闭上一步窗口。
        /// </summary>
        public void ClosePreviousForm(DialogResult dr = DialogResult.Cancel)
        {
            if (_previousForm != null)
            {
                // DialogResult is set before Close so that code waiting on the previous form's
                // ShowDialog receives dr, which is Cancel by default.
                _previousForm.DialogResult = dr;
                _previousForm.Close();
            }
        }

        /// <summary>
        /// 关闭下一步窗口
        /// </summary>
        public void CloseNextForm()
        {
            if (_nextForm != null)
            {
                _nextForm.Close();
            }
        }

        /// <summary>
        /// 点击下一步按钮
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        void Btn_NextStep_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order: task name, message content, account, then text
            // length. Only the first failing check is reported, and no task is built.
            if (Txb_TaskName.TextS.Trim() == string.Empty)
            {
                DZMessageBox.Show("请输入批量邀请任务名称", "提示", MessageBoxButtons.OK);
                return;
            }
            if (!Msg_Content.HasContent)
            {
                DZMessageBox.Show("请输入批量邀请消息内容", "提示", MessageBoxButtons.OK);
                return;
            }
            if (Cmb_MediaSource.SelectedItem == null)
            {
                DZMessageBox.Show("请选择公众号", "提示", MessageBoxButtons.OK);
                return;
            }
            else if (Msg_Content.EditResult.Type == MessageEditResultType.Text && Msg_Content.EditResult.Text.Length > 500)
            {
                DZMessageBox.Show("您发送的内容过长,请拆分发送 (最多可以发送500字)", "提示", MessageBoxButtons.OK);
                return;
            }
            
            // CreateTask encodes _filter, so SetFilter must have been called before the user can
            // reach this point.
            CustomMassTaskInFo customMassTaskInFo = CreateTask();

            this.Hide();
            // On the first Next the creation form is built with this form as its previous step.
            // ShowDialog then blocks this handler until that dialog is closed.
            if (_nextForm == null)
            {
                _nextForm = new MassSendingCreationForm(this, _filter, customMassTaskInFo);
                _nextForm.ShowDialog(this);
            }
            else
            {
                // On later visits the existing creation form is reused and reloaded with the
                // current filter and a newly built task. It is shown modelessly if it is still
                // running as a dialog, and opened as a dialog again otherwise.
                _nextForm.LoadAppList(_filter, customMassTaskInFo);
                if (_nextForm.Modal)
                {
                    _nextForm.Show();
                }
                else
                {
                    _nextForm.ShowDialog(this);
                }
                _nextForm.BringToFront();
            }
        }

        /// <summary>
        /// 将文件上传到微信服务器换取MediaID
        /// </summary>
        /// <param name="path">本地文件路径</param>
        /// <param name="appid">多媒体所属的AppID</param>
        /// <returns>上传结果</returns>
        private UploadMediaReturn UploadMedia(string path, string appid)
        {
            return WeiXinInfoManager.CreateInstance().UploadMedia(path, appid);
        }

        /// <summary>
        /// 获取当前选择的公众账号对应的appid
        /// </summary>
        /// <returns>apid</returns>
        private string GetSelectedAppId()
        {
            // Requires a WeiXinMPConfigInFo to be selected, because the result of the as-cast is
            // dereferenced directly.
            return (this.Cmb_MediaSource.SelectedItem as WeiXinMPConfigInFo).AppID;
        }
        /// <summary>
        /// 根据编辑结果获取最终的文本内容
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="msgType"></param>
        /// <returns>消息的XML字符串</returns>
        public string GetMessageContent(string appid, out MsgTypeOption msgType)
        {
            // content stays null, and msgType stays CustomMass, for any editor result type or
            // material type that is not handled below.
            string content = null;
            msgType = MsgTypeOption.CustomMass;
            UploadMediaReturn uploadResult = null;
            switch (Msg_Content.EditResult.Type)
            {
                case MessageEditResultType.Text:
                    msgType = MsgTypeOption.text;
                    content = Msg_Content.EditResult.Text;
                    break;
                case MessageEditResultType.Image:
                    msgType = MsgTypeOption.image;
                    // Local image and voice files are always uploaded to the target appid. The
                    // encoded upload result becomes the content.
                    uploadResult = this.UploadMedia(Msg_Content.EditResult.Path, appid);
                    content = uploadResult.ToEncode();
                    break;
                case MessageEditResultType.Voice:
                    msgType = MsgTypeOption.voice;
                    uploadResult = this.UploadMedia(Msg_Content.EditResult.Path, appid);
                    content = uploadResult.ToEncode();
                    break;
                case MessageEditResultType.Material:
                    //读取多媒体内容
                    //发往新增素材的appid
                    WeiXinMaterialInFo wxMaterial = Msg_Content.EditResult.MediaInfo;
                    if (wxMaterial == null)
                    {
                        // When no single material is set, the first entry of MediaInfos is used,
                        // so that list must then hold at least one item.
                        wxMaterial = Msg_Content.EditResult.MediaInfos[0];
                    }
                    MaterialTypeOption materialType = wxMaterial.MaterialType;
                    switch (materialType)
                    {
                        case MaterialTypeOption.image:
                        case MaterialTypeOption.thumb:
                            // If the target is the account the material came from, its existing
                            // MediaID is reused and nothing is uploaded. Otherwise the file is
                            // fetched through the selected account and uploaded to the target.
                            if (appid == Msg_Content.AppID)
                            {
                                uploadResult = new UploadMediaReturn();
                                uploadResult.FilePath = wxMaterial.MaterialUrl;
                                uploadResult.Key = wxMaterial.MaterialUrl;
                                uploadResult.Content = wxMaterial.MediaID;
                            }
                            else
                            {
                                string path = DownloadManager.GetImgByKey(this.GetSelectedAppId(), wxMaterial.MaterialUrl);
                                uploadResult = this.UploadMedia(path, appid);
                            }
                            content = uploadResult.ToEncode();
                            msgType = MsgTypeOption.image;
                            break;
                        case MaterialTypeOption.voice:
                            if (appid == Msg_Content.AppID)
                            {
                                uploadResult = new UploadMediaReturn();
                                uploadResult.FilePath = wxMaterial.MaterialUrl;
                                uploadResult.Key = wxMaterial.MaterialUrl;
                                uploadResult.Content = wxMaterial.MediaID;
                            }
                            else
                            {
                                string path = DownloadManager.GetVoiceByKey(this.GetSelectedAppId(), wxMaterial.MaterialUrl);
                                uploadResult = this.UploadMedia(path, appid);
                            }
                            content = uploadResult.ToEncode();
                            msgType = MsgTypeOption.voice;
                            break;
                        case MaterialTypeOption.video:
                            if (appid == Msg_Content.AppID)
                            {
                                VideoMessageTemplateModel model = new VideoMessageTemplateModel();
                                // For the same account, the stored video description is parsed and
                                // only its MediaID is replaced before it is encoded again.
                                model.ToEntity<VideoMessageTemplateModel>(wxMaterial.Content);
                                model.MediaID = wxMaterial.MediaID;
                                content = model.ToEncode();
                            }
                            else
                            {
                                // Video files are cached under the selected account's material
                                // folder as MediaID plus ".mp4". They are downloaded from the
                                // VideoID address only when that file is not already there.
                                string path = ShellBllGlobal.GetWeiXinMaterialPath(GetSelectedAppId()) + wxMaterial.MediaID + ".mp4";

                                if (!File.Exists(path))
                                {
                                    VideoMessageTemplateModel model = new VideoMessageTemplateModel();
                                    model.ToEntity<VideoMessageTemplateModel>(wxMaterial.Content);
                                    HttpHelper.DownloadFile(model.VideoID, path);
                                }
                                uploadResult = this.UploadMedia(path, appid);
                                VideoMessageTemplateModel tempModel = new VideoMessageTemplateModel();
                                // The upload result's Content is parsed as a video template, and
                                // that template becomes the message content.
                                tempModel.ToEntity<VideoMessageTemplateModel>(uploadResult.Content);
                                content = tempModel.ToEncode();
                            }
                            msgType = MsgTypeOption.video;
                            break;
                        case MaterialTypeOption.news:
                            // News and card material pass their stored Content through unchanged,
                            // whatever the target appid is.
                            content = wxMaterial.Content;
                            msgType = MsgTypeOption.news;
                            break;
                        case MaterialTypeOption.Cards:
                            content = wxMaterial.Content;
                            msgType = MsgTypeOption.wxcard;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return content;

        }

        /// <summary>
        /// 生成任务
        /// </summary>
        /// <returns>生成的任务</returns>
        private CustomMassTaskInFo CreateTask()
        {
            CustomMassTaskInFo modelCustomMassTaskInFo = new CustomMassTaskInFo();
            // A new task starts with TickTime and AppCount at 0 and Status false, and MsgType is
            // fixed to Text whatever the editor holds. The message body is not stored on the task.
            modelCustomMassTaskInFo.TickTime = 0;
            modelCustomMassTaskInFo.Title = Txb_TaskName.Text;
            modelCustomMassTaskInFo.CreateUserID = ShellBllGlobal.User.UserID;
            modelCustomMassTaskInFo.StartTime = DateTime.Now;
            modelCustomMassTaskInFo.AppCount = 0;
            modelCustomMassTaskInFo.FilterValue = _filter.ToEncode();
            modelCustomMassTaskInFo.FilterRemark = _filterText;
            modelCustomMassTaskInFo.Status = false;
            // The task's AppID is the account selected in the combo box, not the filter's AppID
            // list.
            modelCustomMassTaskInFo.AppID = (this.Cmb_MediaSource.SelectedItem as WeiXinMPConfigInFo).AppID;
            modelCustomMassTaskInFo.MsgType = CompanyMsgTypeOption.Text;
            return modelCustomMassTaskInFo;
        }

        /// <summary>
        /// 点击上一步按钮
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        void Btn_PreviousStep_Click(object sender, EventArgs e)
        {
            // Same pattern as Next: if the previous form is still running as a dialog it is shown
            // modelessly, otherwise it is opened as a dialog. It is brought forward before this
            // form hides.
            if (_previousForm.Modal)
            {
                _previousForm.Show();
            }
            else
            {
                _previousForm.ShowDialog(this);
            }
            _previousForm.BringToFront();
            this.Hide();
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer-owned components are disposed here; the wizard forms referenced by the
            // fields are closed through Cancel and the Close methods instead.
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
            this.panel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_MediaSource = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Msg_Content = new MineTec.CommunicationModule.Controls.MessageEditor();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Txb_TaskName = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Btn_PreviousStep = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_NextStep = new Minetec.BaseUI.BaseControl.DZButton();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            // 
            // Lab_Title
            // 
            this.Lab_Title.Location = new System.Drawing.Point(4, 2);
            this.Lab_Title.Size = new System.Drawing.Size(104, 17);
            this.Lab_Title.Text = "批量邀请消息内容";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundColor = System.Drawing.Color.Empty;
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.panel1.BorderThicknessString = "1, 0, 1, 1";
            this.panel1.Controls.Add(this.Cmb_MediaSource);
            this.panel1.Controls.Add(this.Msg_Content);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.Btn_PreviousStep);
            this.panel1.Controls.Add(this.Btn_Cancel);
            this.panel1.Controls.Add(this.Btn_NextStep);
            this.panel1.Location = new System.Drawing.Point(0, 20);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panel1.Size = new System.Drawing.Size(500, 320);
            this.panel1.TabIndex = 5;
            // 
            // Cmb_MediaSource
            // 
            this.Cmb_MediaSource.AllowEmptySearchKeyword = false;
            this.Cmb_MediaSource.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_MediaSource.CustomDropDownButton = null;
            this.Cmb_MediaSource.CustomPopupWidth = false;
            this.Cmb_MediaSource.DataSource = null;
            this.Cmb_MediaSource.DisplayMember = null;
            this.Cmb_MediaSource.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_MediaSource.FlatAppearance.BorderSize = 0;
            this.Cmb_MediaSource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_MediaSource.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_MediaSource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_MediaSource.IsExpanded = false;
            this.Cmb_MediaSource.ItemHeight = 28;
            this.Cmb_MediaSource.Location = new System.Drawing.Point(18, 67);
            this.Cmb_MediaSource.MaxHeight = 200;
            this.Cmb_MediaSource.Name = "Cmb_MediaSource";
            this.Cmb_MediaSource.PopupWidth = 0;
            this.Cmb_MediaSource.SearchHint = "";
            this.Cmb_MediaSource.SearchKeyword = "";
            this.Cmb_MediaSource.SelectedIndex = 0;
            this.Cmb_MediaSource.SelectedItem = null;
            this.Cmb_MediaSource.Size = new System.Drawing.Size(168, 30);
            this.Cmb_MediaSource.TabIndex = 91;
            this.Cmb_MediaSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_MediaSource.UseExternalSearch = false;
            this.Cmb_MediaSource.UseVisualStyleBackColor = false;
            // 
            // Msg_Content
            // 
            this.Msg_Content.AppID = null;
            this.Msg_Content.ButtonsAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.Msg_Content.CellBtnMargin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Msg_Content.EnableCapture = true;
            this.Msg_Content.HtmlText = "";
            this.Msg_Content.IsShowTemplate = false;
            this.Msg_Content.IsTemplateOnly = false;
            this.Msg_Content.Location = new System.Drawing.Point(18, 74);
            this.Msg_Content.Margin = new System.Windows.Forms.Padding(0);
            this.Msg_Content.Name = "Msg_Content";
            this.Msg_Content.Size = new System.Drawing.Size(464, 188);
            this.Msg_Content.TabIndex = 92;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.panel3.Controls.Add(this.Txb_TaskName);
            this.panel3.Location = new System.Drawing.Point(18, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(464, 30);
            this.panel3.TabIndex = 41;
            // 
            // Txb_TaskName
            // 
            this.Txb_TaskName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txb_TaskName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Txb_TaskName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_TaskName.DisplayName = null;
            this.Txb_TaskName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Txb_TaskName.FontColor = System.Drawing.Color.Empty;
            this.Txb_TaskName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_TaskName.Hint = "批量邀请任务名称";
            this.Txb_TaskName.Location = new System.Drawing.Point(7, 5);
            this.Txb_TaskName.MaxTextLength = 0;
            this.Txb_TaskName.Name = "Txb_TaskName";
            this.Txb_TaskName.Size = new System.Drawing.Size(450, 19);
            this.Txb_TaskName.TabIndex = 9;
            this.Txb_TaskName.Text = "批量邀请任务名称";
            this.Txb_TaskName.TextS = "";
            // 
            // Btn_PreviousStep
            // 
            this.Btn_PreviousStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_PreviousStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_PreviousStep.FlatAppearance.BorderSize = 0;
            this.Btn_PreviousStep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_PreviousStep.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.Btn_PreviousStep.ForeColor = System.Drawing.Color.White;
            this.Btn_PreviousStep.IsSelected = false;
            this.Btn_PreviousStep.Location = new System.Drawing.Point(224, 278);
            this.Btn_PreviousStep.MouseHoverBackground = null;
            this.Btn_PreviousStep.MousePressedBackground = null;
            this.Btn_PreviousStep.Name = "Btn_PreviousStep";
            this.Btn_PreviousStep.Size = new System.Drawing.Size(82, 30);
            this.Btn_PreviousStep.TabIndex = 24;
            this.Btn_PreviousStep.TabStop = false;
            this.Btn_PreviousStep.Text = "上一步";
            this.Btn_PreviousStep.UseVisualStyleBackColor = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.Btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(400, 278);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(82, 30);
            this.Btn_Cancel.TabIndex = 23;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_NextStep
            // 
            this.Btn_NextStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_NextStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_NextStep.FlatAppearance.BorderSize = 0;
            this.Btn_NextStep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_NextStep.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.Btn_NextStep.ForeColor = System.Drawing.Color.White;
            this.Btn_NextStep.IsSelected = false;
            this.Btn_NextStep.Location = new System.Drawing.Point(312, 278);
            this.Btn_NextStep.MouseHoverBackground = null;
            this.Btn_NextStep.MousePressedBackground = null;
            this.Btn_NextStep.Name = "Btn_NextStep";
            this.Btn_NextStep.Size = new System.Drawing.Size(82, 30);
            this.Btn_NextStep.TabIndex = 22;
            this.Btn_NextStep.TabStop = false;
            this.Btn_NextStep.Text = "下一步";
            this.Btn_NextStep.UseVisualStyleBackColor = false;
            // 
            // MassSendingContentForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(500, 340);
            this.Controls.Add(this.panel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.NoMax;
            this.DZTitle = "批量邀请消息内容";
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MassSendingContentForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "批量邀请消息内容";
            this.Controls.SetChildIndex(this.Pic_Icon, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel panel1;
        private System.Windows.Forms.Panel panel3;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_TaskName;
        private Minetec.BaseUI.BaseControl.DZButton Btn_PreviousStep;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_NextStep;
        /// <summary>
        /// Bound in the constructor to the account list. SetDefaultAppID and the selection handler
        /// keep Msg_Content.AppID in step with its selection.
        /// </summary>
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_MediaSource;
        private MineTec.CommunicationModule.Controls.MessageEditor Msg_Content;
    }
}
