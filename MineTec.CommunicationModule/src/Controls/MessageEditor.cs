/*
 * Hosts a chat message composer built around an HTML text box, where the message is either typed
 * text or one kind of media shown as a preview. The media kinds are local images, voice clips,
 * videos, files, library materials, QR codes and templates. Every Add method first empties the
 * text box and removes earlier previews through ClearAllMedia, which resets the result type to
 * Text, then sets its own type. The shared _editResult object therefore always describes only the
 * most recent insertion. Toolbar visibility comes from several flags (template permission,
 * template-only, small-app mode), and each setter ends with UpdateLayout so the button strip is
 * resized. Playback goes through PlayerForm, keyed by this control's window handle string, and the
 * PlayStopped subscription is removed in Kill and in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using MineTec.ShellBLL;
using MineTec.WeiXinModel.MaterialModel;
using System.IO;
using MineTec.CommunicationBLL.Manage;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.QrcodeModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using MineTec.CommunicationModule.Material;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;

namespace MineTec.CommunicationModule.Controls
{
    public partial class MessageEditor : UserControl
    {
        /// <summary>
        /// Voice labels show _imageStatic when idle and _imageSport while playing. Click handlers
        /// compare lbl.Image to these exact instances by reference to decide whether to play or
        /// stop, so labels must be given these fields and not fresh copies from Resources.
        /// </summary>
        Image _imageStatic = Properties.Resources.AudioPlayStatic;
        Image _imageSport = Properties.Resources.AudioPlaySport;
        /// <summary>
        /// Read only by UpdateLayout: Left pins the toolbar at x = 10 and Right pins it to the
        /// right edge. Any other value, such as Center, still recomputes the width but leaves
        /// ButtonsPanel.Left where it was.
        /// </summary>
        HorizontalAlignment _buttonsAlignment;
        /// <summary>
        /// Created once in the constructor and reused. Btn_SelectFace_Click shows it, and its
        /// chosen FacePath is read when it loses focus or becomes hidden.
        /// </summary>
        FaceSelectForm _faceSelectForm;
        /// <summary>
        /// The account that the chosen media belongs to. AddMediaToEditor compares it with AppID to
        /// choose between inserting materials by reference (same account) or through local file
        /// copies (other account), and setEditResult copies it into EditResult.MediaAppID.
        /// </summary>
        string _selectedAppID;
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Passed unchanged to MediaSelectForm when the material button is clicked.
        /// </summary>
        public bool IsSingleMaterial { get; set; }
        public HorizontalAlignment ButtonsAlignment
        {
            get
            {
                return _buttonsAlignment;
            }
            set
            {
                _buttonsAlignment = value;
                // Re-running the layout here means a change of alignment takes effect immediately,
                // without waiting for another visibility change.
                UpdateLayout();
            }
        }

        /// <summary>
        /// UpdateLayout assigns this margin to every visible toolbar button, overwriting the
        /// designer margins. While it keeps its default of zero padding, the buttons sit edge to
        /// edge.
        /// </summary>
        public Padding CellBtnMargin { get; set; }

        public bool EnableCapture
        {
            set
            {
                // The getter returns Control.Visible, which in WinForms also reads false while the
                // editor itself is not yet shown. The value read back can therefore differ from
                // the last value set.
                Btn_CaptureScreen.Visible = value;
                UpdateLayout();
            }
            get
            {
                return Btn_CaptureScreen.Visible;
            }
        }

        string _appID;
        public string AppID
        {
            set
            {
                _appID = value;
                // In the designer only the value is stored, so the account list and permission
                // check below are never queried there.
                if (this.DesignMode)
                {
                    return;
                }

                // Templates are allowed only when the account is one of the certified or
                // enterprise types that IsServerType accepts and the user also holds function code
                // WX0002. The button is then shown only if IsShowTemplate is also true.
                if (IsServerType() && AuthMange.CheckAuthFuncCode(FuncCodeRefer.WX0002))
                {
                    _canSendTempLate = true;
                }
                else
                {
                    _canSendTempLate = false;
                }
                // & on two bools gives the same result as &&. Both operands are plain fields, so
                // evaluating both has no side effect.
                Btn_Template.Visible = _canSendTempLate & _isShowTemplate;
                UpdateLayout();
            }
            get
            {
                return _appID;
            }
        }

        /// <summary>
        /// When true, Btn_SelectArticle_Click tells MediaSelectForm not to offer template messages.
        /// </summary>
        bool _isForceInvent = false;

        /// <summary>
        /// 强制邀请发送状态
        /// </summary>
        public bool IsForceInvent
        {
            set
            {
                _isForceInvent = value;
            }
            get
            {
                return _isForceInvent;
            }
        }

        public string ClientID { set; get; }

        /// <summary>
        /// A single instance mutated by every Add method and handed out directly by EditResult, so
        /// a caller that keeps the reference sees later edits.
        /// </summary>
        MessageEditResult _editResult = new MessageEditResult();

        public MessageEditResult EditResult
        {
            get
            {
                // Only a text result is refreshed from the input box on each read. For media
                // results, Text keeps whatever was last stored and the box content is ignored.
                if (_editResult.Type == MessageEditResultType.Text)
                {
                    string text = RTxb_ChatInput.Text.Trim();
                    _editResult.Text = text;
                }
                return _editResult;
            }
        }

        /// <summary>
        /// 编辑结果
        /// </summary>
        /// <param name="editResult"></param>
        public void SetEditResult(MessageEditResult editResult)
        {
            // A null result is ignored and the current content stays as it is.
            if (editResult == null)
            {
                return;
            }
            // Set before dispatching, because the Add methods copy _selectedAppID into MediaAppID
            // through setEditResult.
            _selectedAppID = editResult.MediaAppID;
            switch (editResult.Type)
            {
                //文本信息
                case MessageEditResultType.Text:
                    string text = string.Empty;
                    // The stored text is passed through ReplaceWXSymbol before being shown as
                    // HTML. An empty or null text clears the box.
                    if (!string.IsNullOrEmpty(editResult.Text))
                    {
                        text = ConvertWeiXinMessage.ReplaceWXSymbol(editResult.Text);
                    }
                    RTxb_ChatInput.HtmlText = text;
                    break;
                //图片消息
                case MessageEditResultType.Image:
                    // An empty Path means the result carries several files in Paths. Otherwise the
                    // single Path is restored. The Voice and File cases follow the same rule.
                    if (string.IsNullOrEmpty(editResult.Path))
                    {
                        AddFileMediaToEditor(editResult.Paths, MaterialTypeOption.image);
                    }
                    else
                    {
                        AddImgToEditor(editResult.Path);
                    }
                    break;
                case MessageEditResultType.Voice:
                    if (string.IsNullOrEmpty(editResult.Path))
                    {
                        AddFileMediaToEditor(editResult.Paths, MaterialTypeOption.voice);
                    }
                    else
                    {
                        AddVoiceToEditor(editResult.Path);
                    }
                    break;
                case MessageEditResultType.Video:
                    // Videos are always restored from MediaInfos as material cards, even when the
                    // result holds local paths.
                    AddVideoToEditor(editResult.MediaInfos);
                    break;
                case MessageEditResultType.Material:
                    // A missing single MediaInfo means the result was built from a list, so the
                    // list overload is used. That overload may raise EditCompleted.
                    if (editResult.MediaInfo == null)
                    {
                        AddMediaToEditor(editResult.MediaInfos);
                    }
                    else
                    {
                        AddMediaToEditor(editResult.MediaInfo);
                    }
                    break;
                case MessageEditResultType.Template:
                    AddTemplateToEditor(editResult.TemplateInfo);
                    break;
                case MessageEditResultType.File:
                    if (string.IsNullOrEmpty(editResult.Path))
                    {
                        AddFileToEditor(editResult.MediaInfos);
                    }
                    else
                    {
                        AddFileToEditor(editResult.Path);
                    }
                    break;
            }
        }
        /// <summary>
        /// The setter writes plain text into the box. The getter trims it, so surrounding spaces
        /// and line breaks are not reported.
        /// </summary>
        public override string Text
        {
            set
            {
                RTxb_ChatInput.Text = value;
            }
            get
            {
                return RTxb_ChatInput.Text.Trim();
            }
        }

        /// <summary>
        /// 获取输入框原始文本内容，用于判断是否使用微信快捷键
        /// </summary>
        public string OriginalText
        {
            get
            {
                return RTxb_ChatInput.OriginalText;
            }
        }
        /// <summary>
        /// 输入框Html文本
        /// </summary>
        public string HtmlText
        {
            set
            {
                RTxb_ChatInput.HtmlText = value;
            }
            get
            {
                return RTxb_ChatInput.HtmlText;
            }
        }

        /// <summary>
        /// 是否有编辑内容
        /// </summary>
        public bool HasContent
        {
            get
            {
                // Any non-text result counts as content, even one whose preview ended up empty. A
                // text result counts only when it contains non-whitespace characters.
                if (_editResult.Type == MessageEditResultType.Text && string.IsNullOrWhiteSpace(this.Text.Trim()))
                {
                    return false;
                }
                return true;
            }
        }

        bool _isTemplateOnly = false;
        /// <summary>
        /// 是否仅仅只允许模版消息
        /// </summary>
        public bool IsTemplateOnly
        {
            set
            {
                _isTemplateOnly = value;
                // Template-only hides every toolbar button and disables typing, then re-shows the
                // template button under the normal permission rule. Turning it off makes every
                // toolbar button visible, including ones hidden by other settings. Btn_Reply keeps
                // its designer width of zero until ShowReply widens it.
                if (_isTemplateOnly)
                {
                    foreach (Control item in ButtonsPanel.Controls)
                    {
                        item.Visible = false;
                    }
                    Btn_Template.Visible = _canSendTempLate & _isShowTemplate;
                    RTxb_ChatInput.Enabled = false;
                }
                else
                {
                    foreach (Control item in ButtonsPanel.Controls)
                    {
                        item.Visible = true;
                    }
                    Btn_Template.Visible = _canSendTempLate & _isShowTemplate;
                    RTxb_ChatInput.Enabled = true;
                }
                UpdateLayout();
            }
            get
            {
                return _isTemplateOnly;
            }
        }

        /// <summary>
        /// Defaults to true, so until a caller sets it, only the permission computed in AppID
        /// decides whether the template button shows.
        /// </summary>
        bool _isShowTemplate = true;
        public bool IsShowTemplate
        {
            set
            {
                _isShowTemplate = value;
                Btn_Template.Visible = _canSendTempLate & _isShowTemplate;
                UpdateLayout();
            }
            get
            {
                return _isShowTemplate;
            }
        }

        bool _isSmallAppMode = false;
        public bool IsSmallAppMode
        {
            get
            {
                return _isSmallAppMode;
            }
            set
            {
                _isSmallAppMode = value;
                // Small-app mode hides the name/photo toggle, templates and links. Leaving it lets
                // showUserNameButton decide the toggle from the current user, restores the link
                // button, and re-applies the template permission.
                if (_isSmallAppMode)
                {
                    showUserNameButton(false);
                    Btn_Template.Visible = false;
                    Btn_Link.Visible = false;
                }
                else
                {
                    showUserNameButton(true);
                    Btn_Link.Visible = true;
                    Btn_Template.Visible = _canSendTempLate && _isShowTemplate;
                }
                UpdateLayout();
            }
        }

        private bool _isTeamwork;

        public bool IsTeamwork
        {
            get { return _isTeamwork; }
            set
            {
                _isTeamwork = value;
                // Only visibility changes here. The button's Tag is left as it was, so
                // isTeamworkMessage can report an earlier choice once the button is shown again.
                Btn_TeamMessage.Visible = _isTeamwork;
            }
        }

        /// <summary>
        /// 如果是选作团队任务发送的话，将返回true
        /// </summary>
        public bool isTeamworkMessage
        {
            get
            {
                // The button's Tag acts as the on/off flag. A null Tag converts to an empty string
                // and means off, while true converts to "True" and means on. The answer is also
                // false while the button is not visible.
                return Btn_TeamMessage.Visible && Convert.ToString(Btn_TeamMessage.Tag) != string.Empty;
            }
        }

        public bool IsShowUserNameAndPhoto
        {
            get
            {
                return Btn_IsShowUserNameAndPhoto.Visible && Convert.ToString(Btn_IsShowUserNameAndPhoto.Tag) != string.Empty;
            }
        }

        /// <summary>
        /// Written only by the AppID setter and read by every place that decides whether the
        /// template button is visible.
        /// </summary>
        bool _canSendTempLate = false;
        bool canSendFile;

        /// <summary>
        /// 是否能使用文件消息
        /// </summary>
        public bool CanSendFile
        {
            get { return canSendFile; }
            set { canSendFile = value; }
        }

        /// <summary>
        /// Raised when Enter is pressed in the box and after a material list has been inserted.
        /// Both raisers pass null event args.
        /// </summary>
        public event EventHandler EditCompleted;
        public MessageEditor()
        {
            InitializeComponent();
            // MessageEditor_Load is empty, so this subscription has no effect on loading.
            this.Load += MessageEditor_Load;
            _faceSelectForm = new FaceSelectForm();
            _faceSelectForm.LostFocus += FaceSelectForm_LostFocus;
            // Hiding the face form runs the same commit as losing focus. That handler clears
            // FacePath before hiding, so the nested call caused by Hide finds an empty path and
            // inserts nothing twice.
            _faceSelectForm.VisibleChanged += (s, e) => { if (!_faceSelectForm.Visible) FaceSelectForm_LostFocus(s, e); };
            Btn_SelectImage.Click += Btn_SelectImage_Click;
            Btn_CaptureScreen.Click += Btn_CaptureScreen_Click;
            Btn_SelectFace.Click += Btn_SelectFace_Click;
            Btn_SelectArticle.Click += Btn_SelectArticle_Click;
            Btn_RecordVoice.Click += Btn_RecordVoice_Click;
            Btn_Template.Click += Btn_Template_Click;
            Btn_Link.Click += Btn_Link_Click;
            Btn_Reply.Click += Btn_Reply_Click;
            RTxb_ChatInput.HtmlKeyDown += RTxb_ChatInput_HtmlKeyDown;
            RTxb_ChatInput.HtmlKeyUp += RTxb_ChatInput_HtmlKeyUp;
            RTxb_ChatInput.PasteImg += RTxb_ChatInput_PasteImg;
            RTxb_ChatInput.PasteFile += RTxb_ChatInput_PasteFile;
            // Subscribing through PlayerForm keeps this editor reachable from it until Kill or
            // Dispose removes the handler.
            PlayerForm.PlayStopped += PlayerForm_PlayStopped;
            //修改editresult的值
            _editResult.Type = MessageEditResultType.Text;
            tooltip.SetToolTip(Btn_CaptureScreen, "截图");
            tooltip.SetToolTip(Btn_RecordVoice, "录音");
            tooltip.SetToolTip(Btn_SelectArticle, "素材");
            tooltip.SetToolTip(Btn_SelectFace, "表情");
            tooltip.SetToolTip(Btn_SelectImage, "本地文件");
            tooltip.SetToolTip(Btn_Template, "模板消息");
            tooltip.SetToolTip(Btn_Link, "链接");
            tooltip.SetToolTip(Btn_Reply, "快捷回复");
            RTxb_ChatInput.DragImg += RTxb_ChatInput_DragImg;
            RTxb_ChatInput.DragFile += RTxb_ChatInput_DragFile;

            // Selecting-image visibility changes the sum of visible widths, so the toolbar is laid
            // out again.
            this.Btn_SelectImage.VisibleChanged += Btn_SelectImage_VisibleChanged;
            Btn_IsShowUserNameAndPhoto.Click += Btn_IsShowUserNameAndPhoto_Click;
            Btn_TeamMessage.Click += Btn_TeamMessage_Click;
            tooltip.SetToolTip(Btn_IsShowUserNameAndPhoto, "是否对外显示客服昵称和头像");
            tooltip.SetToolTip(Btn_TeamMessage, "开启内部消息");
        }

        void Btn_TeamMessage_Click(object sender, EventArgs e)
        {
            // Toggles internal-message mode by flipping Tag between null (off) and true (on), and
            // swaps the icon and tooltip to match.
            if (Convert.ToString(Btn_TeamMessage.Tag) != string.Empty)
            {
                Btn_TeamMessage.Image = Properties.Resources.teamMessage_light;
                Btn_TeamMessage.Tag = null;
                tooltip.SetToolTip(Btn_TeamMessage, "开启内部消息");
            }
            else
            {
                Btn_TeamMessage.Image = Properties.Resources.teamMessage_blue;
                Btn_TeamMessage.Tag = true;
                tooltip.SetToolTip(Btn_TeamMessage, "关闭内部消息");
            }
        }

        void Btn_IsShowUserNameAndPhoto_Click(object sender, EventArgs e)
        {
            // Each click writes the new DisplayUserName choice back through SaveUserSetting, so
            // the toggle persists beyond this editor. The Tag/icon pair follows the same null/true
            // convention as the team button.
            var setting = ShellBllGlobal.GetUserSetting();
            if (Convert.ToString(Btn_IsShowUserNameAndPhoto.Tag) != string.Empty)
            {
                Btn_IsShowUserNameAndPhoto.Image = Properties.Resources.showNameAndPhoto_light;
                Btn_IsShowUserNameAndPhoto.Tag = null;
                setting.DisplayUserName = false;
            }
            else
            {
                Btn_IsShowUserNameAndPhoto.Image = Properties.Resources.showNameAndPhoto_blue;
                Btn_IsShowUserNameAndPhoto.Tag = true;
                setting.DisplayUserName = true;
            }
            tooltip.SetToolTip(Btn_IsShowUserNameAndPhoto, setting.DisplayUserName ? "关闭对外显示客服昵称和头像" : "开启对外显示客服昵称和头像");
            ShellBllGlobal.SaveUserSetting(setting, false);
        }

        /// <summary>
        /// Tears the control down: it unsubscribes from playback, kills the input box, disposes the
        /// toolbar buttons and the direct children, then disposes the editor. Dispose runs
        /// RTxb_ChatInput.Kill and the unsubscription again.
        /// </summary>
        public void Kill()
        {
            PlayerForm.PlayStopped -= PlayerForm_PlayStopped;
            RTxb_ChatInput.Kill();
            foreach (Control item in ButtonsPanel.Controls)
            {
                item.Dispose();
            }
            foreach (Control item in this.Controls)
            {
                item.Dispose();
            }
            this.Dispose();
        }

        /// <summary>
        /// 快捷回复
        /// </summary>
        public event EventHandler OpenReply;

        /// <summary>
        /// The reply button stays hidden until ShowReply is called. When clicked, it only forwards
        /// to OpenReply subscribers, with null event args.
        /// </summary>
        void Btn_Reply_Click(object sender, EventArgs e)
        {
            if (OpenReply != null)
            {
                OpenReply(this, null);
            }
        }

        void Btn_SelectImage_VisibleChanged(object sender, EventArgs e)
        {
            this.UpdateLayout();
        }

        void MessageEditor_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Set only through SetBackColor. While true, key presses in the box neither clear media
        /// nor raise EditCompleted.
        /// </summary>
        bool _isReadOnly = false;
        /// <summary>
        /// 设置背景色
        /// </summary>
        /// <param name="htmlColor">如：#FFFFF</param>
        public void SetBackColor(string htmlColor, bool isReadOnly = false)
        {
            _isReadOnly = isReadOnly;
            RTxb_ChatInput.SetBackColor(htmlColor, isReadOnly);
        }

        public void SetInputFocus()
        {
            RTxb_ChatInput.SetInputFocus();
        }
        /// <summary>
        /// The designer gives Btn_Reply a width of 0, so making it visible also needs an explicit
        /// width before it can be seen or clicked.
        /// </summary>
        public void ShowReply()
        {
            Btn_Reply.Visible = true;
            Btn_Reply.Width = 18;
        }

        public void LockEdit()
        {
            RTxb_ChatInput.LockInput();
        }

        /// <summary>
        /// Shows one image as a 100×100 stretched PictureBox placed at (2,2) inside the text box.
        /// Clicking the preview opens the file through the shell, and any error from Process.Start
        /// is ignored.
        /// </summary>
        public void AddImgToEditor(string imgpath)
        {
            PictureBox pb = new PictureBox();
            pb.Top = 2;
            pb.Left = 2;
            pb.Width = 100;
            pb.Height = 100;
            pb.Tag = imgpath;
            pb.SizeMode = PictureBoxSizeMode.StretchImage;
            pb.Click += delegate(object sender, EventArgs e)
            {
                try
                {
                    Process.Start(Convert.ToString((sender as PictureBox).Tag));
                }
                catch
                {

                }
            };
            // Clearing comes before adding the preview. The type is set only afterwards because
            // ClearAllMedia resets it to Text.
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            RTxb_ChatInput.Controls.Add(pb);
            pb.ImageLocation = imgpath;
            pb.BringToFront();
            _editResult.Type = MessageEditResultType.Image;
            setEditResult(imgpath);
        }

        /// <summary>
        /// 添加文件型的可视化控件
        /// </summary>
        /// <param name="paths"></param>
        /// <param name="mediaType"></param>
        public void AddFileMediaToEditor(List<string> paths, MaterialTypeOption mediaType)
        {
            // For images, previews are laid out in a row 102 px apart: i = 0 at x = 2, i = 1 at x
            // = 104, i = 2 at x = 206. For voice, labels are stacked on EditorBorder 31 px apart.
            // Any other media type adds nothing and leaves the result as Text, and an empty list
            // does the same.
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            for (int i = 0; i < paths.Count; i++)
            {
                var path = paths[i];
                if (mediaType == MaterialTypeOption.image || mediaType == MaterialTypeOption.thumb)
                {
                    PictureBox pb = new PictureBox();
                    pb.Top = 2;
                    pb.Left = 2 + i * 102;
                    pb.Width = 100;
                    pb.Height = 100;
                    pb.Tag = path;
                    pb.SizeMode = PictureBoxSizeMode.StretchImage;
                    pb.Click += delegate(object sender, EventArgs e)
                    {
                        try
                        {
                            Process.Start(Convert.ToString((sender as PictureBox).Tag));
                        }
                        catch
                        {
                        }
                    };
                    RTxb_ChatInput.Controls.Add(pb);
                    pb.ImageLocation = path;
                    pb.BringToFront();
                    _editResult.Type = MessageEditResultType.Image;
                    // Called once per item with the same list, so the result ends as the whole
                    // list whatever the count.
                    setEditResult(paths);
                }
                else if (mediaType == MaterialTypeOption.voice)
                {
                    var filePath = paths[i];
                    FileInfo fileInfo = new FileInfo(filePath);
                    DZLable dlbl = new DZLable();
                    dlbl.BackColor = ColorTranslator.FromHtml("#00a8ff");
                    dlbl.Top = RTxb_ChatInput.Top + i * 31;
                    dlbl.Left = RTxb_ChatInput.Left;
                    dlbl.Height = 30;
                    dlbl.Width = 150;
                    dlbl.Click += delegate(object sender, EventArgs e)
                    {
                        Label lbl = sender as Label;
                        // Play or stop is chosen by comparing the label's image reference with
                        // _imageStatic. Every label uses the same handle-string key, so one Stop
                        // ends any clip this editor started.
                        if (lbl.Image == _imageStatic)
                        {
                            lbl.Image = _imageSport;
                            PlayerForm.Play(filePath, this.Handle.ToString(), false);
                        }
                        else
                        {
                            PlayerForm.Stop(this.Handle.ToString());
                            lbl.Image = _imageStatic;
                        }
                    };
                    dlbl.Tag = filePath;
                    // The label shows the duration from VoiceUtil followed by a double quote mark,
                    // used as a seconds sign.
                    dlbl.Text = VoiceUtil.GetVoiceDuration(filePath) + "\"";
                    dlbl.ImageAlign = ContentAlignment.MiddleLeft;
                    dlbl.TextAlign = ContentAlignment.MiddleRight;
                    dlbl.Image = _imageStatic;
                    EditorBorder.Controls.Add(dlbl);
                    dlbl.BringToFront();
                    _editResult.Type = MessageEditResultType.Voice;
                    setEditResult(paths);
                }
            }
        }

        /// <summary>
        /// Builds the voice label before clearing. The label is not yet a child at that point, so
        /// ClearAllMedia cannot remove it. Its non-null Tag later lets ClearAllMedia find and
        /// remove it.
        /// </summary>
        public void AddVoiceToEditor(string path)
        {
            FileInfo fileInfo = new FileInfo(path);

            DZLable dlbl = new DZLable();
            dlbl.BackColor = ColorTranslator.FromHtml("#00a8ff");
            dlbl.Top = RTxb_ChatInput.Top;
            dlbl.Left = RTxb_ChatInput.Left;
            dlbl.Height = 30;
            dlbl.Width = 150;
            dlbl.Click += delegate(object sender, EventArgs e)
            {
                Label lbl = sender as Label;
                if (lbl.Image == _imageStatic)
                {
                    lbl.Image = _imageSport;
                    PlayerForm.Play(path, this.Handle.ToString(), false);
                }
                else
                {
                    PlayerForm.Stop(this.Handle.ToString());
                    lbl.Image = _imageStatic;
                }
            };
            dlbl.Tag = path;
            dlbl.Text = VoiceUtil.GetVoiceDuration(path) + "\"";
            dlbl.ImageAlign = ContentAlignment.MiddleLeft;
            dlbl.TextAlign = ContentAlignment.MiddleRight;
            dlbl.Image = _imageStatic;
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            EditorBorder.Controls.Add(dlbl);
            dlbl.BringToFront();
            _editResult.Type = MessageEditResultType.Voice;
            this.setEditResult(path);
        }

        /// <summary>
        /// Inserts a single material by reference, without the account comparison or
        /// file-permission check done by the list overload. News becomes article HTML, and images
        /// are inserted from their URL. Voice, video, file and mini-program materials go through
        /// the one-item list helpers. An unmatched type inserts nothing but is still recorded as
        /// Material.
        /// </summary>
        public void AddMediaToEditor(WeiXinMaterialInFo info)
        {
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            if (info.MaterialType == MaterialTypeOption.news)
            {
                string html = MsgHtmlConverter.ConvertArticle(info.Content, info.CreateTime, false);
                RTxb_ChatInput.InsertArticle(html);
            }
            else if (info.MaterialType == MaterialTypeOption.image || info.MaterialType == MaterialTypeOption.thumb)
            {
                string html = MsgHtmlConverter.ConvertLinkImg(info.MediaID, ShellBllGlobal.User.UserName, DateTime.Now.ToString(), ShellBllGlobal.GetUserSetting().IsNewView); ;
                RTxb_ChatInput.InsertLinkImg(info.MaterialUrl);
            }
            else if (info.MaterialType == MaterialTypeOption.voice)
            {
                AddVoiceToEditor(new List<WeiXinMaterialInFo>() { info });
            }
            else if (info.MaterialType == MaterialTypeOption.video)
            {
                AddVideoToEditor(new List<WeiXinMaterialInFo>() { info });
            }
            else if (info.MaterialType == MaterialTypeOption.File)
            {
                AddFileToEditor(new List<WeiXinMaterialInFo>() { info });
            }
            else if (info.MaterialType == MaterialTypeOption.MiniprogramPage)
            {
                AddMinAppToEditor(new List<WeiXinMaterialInFo>() { info });
            }
            _editResult.Type = MessageEditResultType.Material;
            setEditResult(info);
        }

        public void AddMediaToEditor(List<WeiXinMaterialInFo> infos, string selectAppID = "")
        {
            // An empty list changes nothing: the old content stays and EditCompleted is not
            // raised.
            if (infos.Count == 0)
            {
                return;
            }
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            // The account is overridden only when a non-empty ID is passed. Otherwise the one set
            // by the caller or the selection dialog is kept.
            if (!string.IsNullOrEmpty(selectAppID))
            {
                _selectedAppID = selectAppID;
            }
            // Only the first item's type is examined, so a mixed list is rendered entirely as that
            // first type.
            if (infos[0].MaterialType == MaterialTypeOption.news)
            {
                foreach (var item in infos)
                {
                    string html = MsgHtmlConverter.ConvertArticle(item.Content, item.CreateTime, false);
                    RTxb_ChatInput.InsertArticle(html);
                }
                _editResult.Type = MessageEditResultType.Material;
                setEditResult(infos);
            }
            else if (infos[0].MaterialType == MaterialTypeOption.image || infos[0].MaterialType == MaterialTypeOption.thumb)
            {
                // Materials from the editor's own account are inserted by reference. For another
                // account, this branch uses only copies already cached at the material path plus
                // MediaID plus MaterialFormat and does not download missing ones. If none exist,
                // the editor ends empty, in Text mode.
                if (AppID == _selectedAppID)
                {
                    foreach (var item in infos)
                    {
                        string html = MsgHtmlConverter.ConvertLinkImg(item.MediaID, ShellBllGlobal.User.UserName, DateTime.Now.ToString(), ShellBllGlobal.GetUserSetting().IsNewView);
                        RTxb_ChatInput.InsertLinkImg(item.MaterialUrl);
                    }
                    _editResult.Type = MessageEditResultType.Material;
                    setEditResult(infos);
                }
                else
                {
                    List<string> paths = new List<string>();
                    foreach (var item in infos)
                    {
                        var path = ShellBllGlobal.GetWeiXinMaterialPath(_selectedAppID) + item.MediaID + item.MaterialFormat;
                        if (File.Exists(path))
                        {
                            paths.Add(path);
                        }
                    }
                    AddFileMediaToEditor(paths, MaterialTypeOption.image);
                }
            }
            else if (infos[0].MaterialType == MaterialTypeOption.voice)
            {
                // Voice from another account is cached on demand: a missing file is downloaded
                // synchronously on the calling thread, then kept only if the download actually
                // produced it.
                if (_selectedAppID == AppID)
                {
                    AddVoiceToEditor(infos);
                    _editResult.Type = MessageEditResultType.Material;
                    setEditResult(infos);
                }
                else
                {
                    List<string> paths = new List<string>();
                    foreach (var item in infos)
                    {
                        var path = ShellBllGlobal.GetWeiXinMaterialPath(_selectedAppID) + item.MediaID + item.MaterialFormat;
                        if (File.Exists(path))
                        {
                            paths.Add(path);
                        }
                        else
                        {
                            downLoadMaterialFile(item, path);
                            if (File.Exists(path))
                            {
                                paths.Add(path);
                            }
                        }
                    }
                    AddFileMediaToEditor(paths, MaterialTypeOption.voice);
                }
            }
            else if (infos[0].MaterialType == MaterialTypeOption.video)
            {
                // Video from another account is still displayed from the material infos, but the
                // result is stored as type Video holding the local file paths that exist after
                // downloading.
                if (_selectedAppID == AppID)
                {
                    AddVideoToEditor(infos);
                    _editResult.Type = MessageEditResultType.Material;
                    setEditResult(infos);
                }
                else
                {
                    List<string> paths = new List<string>();
                    foreach (var item in infos)
                    {
                        var path = ShellBllGlobal.GetWeiXinMaterialPath(_selectedAppID) + item.MediaID + item.MaterialFormat;
                        if (File.Exists(path))
                        {
                            paths.Add(path);
                        }
                        else
                        {
                            downLoadMaterialFile(item, path);
                            if (File.Exists(path))
                            {
                                paths.Add(path);
                            }
                        }
                    }
                    AddVideoToEditor(infos);
                    _editResult.Type = MessageEditResultType.Video;
                    setEditResult(paths);
                }
            }
            else if (infos[0].MaterialType == MaterialTypeOption.File)
            {
                // The editor has already been cleared by this point, so a refused file list leaves
                // it empty. This return also skips EditCompleted.
                if (!canSendFile)
                {
                    DZMessageBox.Show("不能使用文件消息进行强制邀请", "", MessageBoxButtons.OK, false);
                    return;
                }
                AddFileToEditor(infos);
                _editResult.Type = MessageEditResultType.Material;
                setEditResult(infos);
            }
            else if (infos[0].MaterialType == MaterialTypeOption.MiniprogramPage)
            {
                AddMinAppToEditor(infos);
                _editResult.Type = MessageEditResultType.Material;
                setEditResult(infos);
            }
            // Reached after every non-empty list insertion except a refused file list, including
            // cases where the preview ended up empty.
            if (EditCompleted != null)
            {
                EditCompleted(this, null);
            }
        }

        /// <summary>
        /// Stores exactly one payload kind and empties the others. Lists are kept by reference and
        /// not copied, and a later call of another kind clears them in place. A value of any other
        /// type changes only MediaAppID.
        /// </summary>
        void setEditResult(object result)
        {
            _editResult.MediaAppID = _selectedAppID;
            if (result is WeiXinMaterialInFo)
            {
                _editResult.MediaInfo = result as WeiXinMaterialInFo;
                _editResult.MediaInfos.Clear();
                _editResult.Path = string.Empty;
                _editResult.Paths.Clear();
            }
            else if (result is List<WeiXinMaterialInFo>)
            {
                _editResult.MediaInfo = null;
                _editResult.MediaInfos = result as List<WeiXinMaterialInFo>;
                _editResult.Path = string.Empty;
                _editResult.Paths.Clear();
            }
            else if (result is string)
            {
                _editResult.MediaInfo = null;
                _editResult.MediaInfos.Clear();
                _editResult.Path = result as string;
                _editResult.Paths.Clear();
            }
            else if (result is List<string>)
            {
                _editResult.MediaInfo = null;
                _editResult.MediaInfos.Clear();
                _editResult.Path = string.Empty;
                _editResult.Paths = result as List<string>;
            }
        }

        /// <summary>
        /// The QR image is cached as a jpg named by its ticket under the account's QrCode data
        /// folder, and it is downloaded only when missing. If the download fails, a message is
        /// shown and the editor stays cleared, in Text mode.
        /// </summary>
        public void AddQrCodeToEditor(QrcodeInFo codeinfo)
        {
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            var qrCodeImgUrl = "https://mp.weixin.qq.com/cgi-bin/showqrcode?ticket=" + codeinfo.Ticket;
            var path = Path.Combine(ShellBllGlobal.GetWeiXinDataPath(AppID), "QrCode\\" + codeinfo.Ticket + ".jpg");
            if (File.Exists(path))
            {
                this.AddImgToEditor(path);
            }
            else if (HttpHelper.DownloadFile(qrCodeImgUrl, path))
            {
                this.AddImgToEditor(path);
            }
            else
            {
                DZMessageBox.Show("下载二维码图片失败，请您重试。", "", MessageBoxButtons.OK, false);
            }
        }

        public void AddTemplateToEditor(TemplateMessageParam info)
        {
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            // The ".DATA" suffix is stripped from each field name before the template is encoded
            // as JSON and turned into display HTML.
            info.Data.ForEach(n =>
            {
                n.Name = n.Name.Replace(".DATA", string.Empty);
            });
            string html = MsgHtmlConverter.ConvertTemplate(info.ToEncode(WeldeRio.Utility.ConvertEntity.CodingTypeOption.Json));
            RTxb_ChatInput.HtmlText = html;
            _editResult.Type = MessageEditResultType.Template;
            // Line endings in the values are changed to LF only after the HTML has been built. The
            // display keeps the original breaks, while the stored template carries LF.
            foreach (var item in info.Data)
            {
                item.Value = item.Value.Replace("\r\n", "\n");
            }
            _editResult.TemplateInfo = info;
            _editResult.MediaAppID = _selectedAppID;
        }

        /// <summary>
        /// Shows library voice items as playable labels stacked 31 px apart, each playing its
        /// MaterialUrl. The label text is Content followed by a quote mark. The result type is not
        /// set here, so callers must set it.
        /// </summary>
        void AddVoiceToEditor(List<WeiXinMaterialInFo> infos)
        {
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            for (int i = 0; i < infos.Count; i++)
            {
                var info = infos[i];
                DZLable dlbl = new DZLable();
                dlbl.BackColor = ColorTranslator.FromHtml("#00a8ff");
                dlbl.Top = RTxb_ChatInput.Top + i * 31;
                dlbl.Left = RTxb_ChatInput.Left;
                dlbl.Height = 30;
                dlbl.Width = 150;
                dlbl.Click += delegate(object sender, EventArgs e)
                {
                    Label lbl = sender as Label;
                    if (lbl.Image == _imageStatic)
                    {
                        lbl.Image = _imageSport;
                        PlayerForm.Play(info.MaterialUrl, this.Handle.ToString(), false);
                    }
                    else
                    {
                        PlayerForm.Stop(this.Handle.ToString());
                        lbl.Image = _imageStatic;
                    }
                };
                dlbl.Tag = info;
                dlbl.Text = info.Content + "\"";
                dlbl.ImageAlign = ContentAlignment.MiddleLeft;
                dlbl.TextAlign = ContentAlignment.MiddleRight;
                dlbl.Image = _imageStatic;
                EditorBorder.Controls.Add(dlbl);
                dlbl.BringToFront();
            }
        }

        /// <summary>
        /// Adds one video card per item, scaled to 0.6, placed side by side at x = i × card width +
        /// 1. With a card 200 px wide, the second card sits at x = 201.
        /// </summary>
        private void AddVideoToEditor(List<WeiXinMaterialInFo> infos)
        {
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            for (int i = 0; i < infos.Count; i++)
            {
                var info = infos[i];
                VideoCard card = new VideoCard(info, AppID, 0.6f);
                card.Left = i * card.Width + 1;
                EditorBorder.Controls.Add(card);
                card.BringToFront();
                // On play, a cached mp4 named by MediaID under this editor's account folder is
                // used when present. Otherwise the download runs as a background task and playback
                // is marshalled back to the UI thread.
                card.VideoPlay += delegate(object sender, EventArgs e)
                {
                    VideoMessageTemplateModel vm = new VideoMessageTemplateModel();
                    vm.ToEntity(info.Content);
                    PlayerForm.ShowVideoWaiting(this.Handle.ToString(), vm.Title);
                    string filePath = ShellBllGlobal.GetWeiXinMaterialPath(AppID) + info.MediaID + ".mp4";
                    if (File.Exists(filePath))
                    {
                        PlayerForm.Play(filePath, this.Handle.ToString(), true);
                        return;
                    }
                    Task.DoAsyncTask(() =>
                    {
                        string url = string.Empty;
                        // When the stored video has a ThumbID, its VideoID is used as the download
                        // address. Otherwise the material URL is used.
                        if (!string.IsNullOrEmpty(vm.ThumbID))
                        {
                            url = vm.VideoID;
                        }
                        else
                        {
                            url = info.MaterialUrl;
                        }
                        // An address carrying the #ActionMediaUrl# marker is resolved through
                        // DownloadManager, whose returned path replaces filePath. Other addresses
                        // are downloaded to the cache path.
                        if (url.Contains("#ActionMediaUrl#"))
                        {
                            filePath = MineTec.CommunicationBLL.Manage.DownloadManager.GetVideoByKey(AppID, url.Replace("#ActionMediaUrl#", string.Empty));
                        }
                        else
                        {
                            HttpHelper.DownloadFile(url, filePath);
                        }
                        Task.RunOnControlThread(this, () =>
                        {
                            PlayerForm.Play(filePath, this.Handle.ToString(), true);
                        });

                    }, null, "   加载中，请稍候...");

                };
            }
        }

        /// <summary>
        /// A local video file can play only while that file still exists. The result is stored as a
        /// one-element path list of type Video.
        /// </summary>
        void AddVideoToEditor(string FilePath)
        {
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            VideoCard card = new VideoCard(FilePath, 0.6f);
            card.Left = 1;
            EditorBorder.Controls.Add(card);
            card.BringToFront();
            card.VideoPlay += delegate(object sender, EventArgs e)
            {
                if (File.Exists(FilePath))
                {
                    PlayerForm.Play(FilePath, this.Handle.ToString(), true);
                }
            };
            _editResult.Type = MessageEditResultType.Video;
            setEditResult(new List<string>() { FilePath });
        }

        /// <summary>
        /// File cards are stacked 61 px apart from the top of the input box. The result type is not
        /// set here, so callers set it.
        /// </summary>
        private void AddFileToEditor(List<WeiXinMaterialInFo> infos)
        {
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            for (int i = 0; i < infos.Count; i++)
            {
                FileCard card = new FileCard(infos[i], false);
                card.Left = 1;
                card.Top = RTxb_ChatInput.Top + i * 61;
                EditorBorder.Controls.Add(card);
                card.BringToFront();
            }
        }

        /// <summary>
        /// The loop breaks after its first pass, so only the first mini-program item gets a card,
        /// built with this editor's own account ID.
        /// </summary>
        private void AddMinAppToEditor(List<WeiXinMaterialInFo> infos)
        {
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            for (int i = 0; i < infos.Count; i++)
            {
                MiniAppCard card = new MiniAppCard(infos[i], _appID, false);
                card.Left = 1;
                card.Top = RTxb_ChatInput.Top + i * 61;
                EditorBorder.Controls.Add(card);
                card.BringToFront();
                break;
            }
        }

        /// <summary>
        /// 添加文件
        /// 微信版规则，小于2M:bmp,png,jpeg,jpg,gif,mp3,amr
        /// 小于10M:doc,docx,xls,xlsx,ppt,pptx,pdf,rtf,ppsx,wmv,flv
        ///该函数内部有微信文件大小验证规则处理
        /// </summary>
        /// <param name="path"></param>
        private void AddFileToEditor(string path)
        {
            // checkFile runs first and shows its own message for a missing file, a file over 10
            // MB, or an unsupported extension.
            if (checkFile(path) == false)
            {
                return;
            }
            FileInfo fileInfo = new FileInfo(path);
            // Without file permission, only .png and .jpg are accepted, whatever checkFile
            // allowed.
            if (fileInfo.Extension.ToLower() != ".png" && fileInfo.Extension.ToLower() != ".jpg" && !canSendFile)
            {
                DZMessageBox.Show(this, "您只能选择图片文件进行发送", "", MessageBoxButtons.OK);
                return;
            }
            switch (fileInfo.Extension.ToLower())
            {
                case ".jpg":
                case ".png":
                    // A PNG is re-encoded as a JPEG in the temp folder under the same base name,
                    // and its size is checked after conversion. For example, a.png becomes a.jpg
                    // in the temp folder.
                    if (fileInfo.Extension.ToLower().Equals(".png"))
                    {
                        string jpgPath = ShellBllGlobal.GetTempDataPath() + fileInfo.Name.Replace(".png", ".jpg");
                        using (Image image = Image.FromFile(path))
                        {
                            image.Save(jpgPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        path = jpgPath;
                    }
                    fileInfo = new FileInfo(path);
                    // Images must be under 2 MB, as measured by LenghtExtend.ToMB.
                    if (LenghtExtend.ToMB(fileInfo.Length) < 2)
                    {
                        AddImgToEditor(path);
                    }
                    else
                    {
                        DZMessageBox.Show("您选择的图片大于2MB，请重新选择！", "提示", MessageBoxButtons.OK, false);
                    }
                    break;
                case ".mp3":
                case ".amr":
                    //判断文件大小
                    if (LenghtExtend.ToMB(fileInfo.Length) < 2)
                    {
                        AddVoiceToEditor(path);
                    }
                    else
                    {
                        DZMessageBox.Show("您选中的音频文件超过2M，请重新选择！", "提示", MessageBoxButtons.OK, false);
                    }
                    break;
                case ".mp4":
                    if (LenghtExtend.ToMB(fileInfo.Length) < 10)
                    {
                        AddVideoToEditor(path);
                    }
                    else
                    {
                        DZMessageBox.Show("您选中的视频文件超过10M，请重新选择！", "提示", MessageBoxButtons.OK, false);
                    }
                    break;
                // Extensions that pass checkFile but are not listed above, such as .bmp, .gif,
                // .jpeg, .pdf or .docx, arrive here and become file cards.
                default:
                    if (!canSendFile)
                    {
                        DZMessageBox.Show("不能使用文件消息进行强制邀请", "", MessageBoxButtons.OK, false);
                        return;
                    }
                    if (LenghtExtend.ToMB(fileInfo.Length) < 10)
                    {
                        RTxb_ChatInput.Clear();
                        ClearAllMedia();
                        // Type and Path are written directly rather than through setEditResult, so
                        // MediaAppID, Paths and the media infos keep their earlier values. The
                        // card is added at its default position.
                        _editResult.Type = MessageEditResultType.File;
                        _editResult.Path = path;
                        FileCard card = new FileCard(path, false);
                        EditorBorder.Controls.Add(card);
                        card.BringToFront();
                    }
                    else
                    {
                        DZMessageBox.Show("您选中的文件超过10M限制，无法发送请重新选择！", "提示", MessageBoxButtons.OK, false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true for the extensions whose messages in checkFile speak of a 2 MB limit: .jpg,
        /// .png, .mp3 and .amr.
        /// </summary>
        bool is2MFile(string path)
        {
            FileInfo fileInfo = new FileInfo(path);
            var extension = fileInfo.Extension.ToLower();
            switch (extension)
            {
                case ".jpg":
                case ".png":
                case ".mp3":
                case ".amr":
                    return true;
                default:
                    return false;
            }
        }

        bool checkFile(string path)
        {
            // The literal "blank" is refused silently, with no message.
            if (path == "blank")
            {
                return false;
            }
            if (!File.Exists(path))
            {
                DZMessageBox.Show(string.Format("您选中的文件[{0}]不存在，请重试", path), "", MessageBoxButtons.OK, false);
                return false;
            }
            var fileLength = FileHelper.GetFileLength(path);
            // Both size branches reject only files over 10 MB. Only the wording of the message
            // differs by type, and the tighter 2 MB limits are applied later in AddFileToEditor.
            if (is2MFile(path) && LenghtExtend.ToMB(fileLength) > 10)
            {
                var fileExtension = Path.GetExtension(path);
                if (fileExtension.ToLower() == ".jpg" || fileExtension.ToLower() == ".png")
                {
                    DZMessageBox.Show(string.Format("您选中的图片[{0}]超过2M，无法发送", path), "", MessageBoxButtons.OK, false);
                }
                else
                {
                    DZMessageBox.Show(string.Format("您选中的音频[{0}]超过2M，无法发送", path), "", MessageBoxButtons.OK, false);
                    
                }
                return false;
            }
            else if (LenghtExtend.ToMB(fileLength) > 10)
            {
                DZMessageBox.Show(string.Format("您选中的文件[{0}]超过10M，无法发送", path), "", MessageBoxButtons.OK, false);
                return false;
            }
            // Anything outside this extension list is refused with a message. This includes .txt
            // and .rar, which the file dialog still offers.
            switch (Path.GetExtension(path).ToLower())
            {
                case ".bmp":
                case ".png":
                case ".jpeg":
                case ".gif":
                case ".jpg":
                case ".mp3":
                case ".mp4":
                case ".amr":
                case ".wps":
                case ".wks":
                case ".wdb":
                case ".wcm":
                case ".pps":
                case ".pot":
                case ".ppt":
                case ".pptx":
                case ".xlw":
                case ".xlt":
                case ".xls":
                case ".xlm":
                case ".xlc":
                case ".xla":
                case ".xlsx":
                case ".pdf":
                case ".dot":
                case ".doc":
                case ".docx":
                    return true;
                default:
                    DZMessageBox.Show(string.Format("暂时不支持您选中的文件格式:[{0}]，无法发送", path), "", MessageBoxButtons.OK, false);
                    return false;
            }
        }

        /// <summary>
        /// Sizes the toolbar to exactly fit its visible buttons. For example, three 18 px buttons
        /// with CellBtnMargin 4,0,4,0 give 3 × (18 + 8) = 78. With right alignment on a 525 px
        /// editor, Left = 525 − 78 − 3 = 444. Before the editor is shown, every button reads as
        /// invisible, so the width computes to 0.
        /// </summary>
        void UpdateLayout()
        {
            this.SuspendLayout();
            int width = 0;
            foreach (Control control in ButtonsPanel.Controls)
            {
                if (!control.Visible)
                {
                    continue;
                }
                control.Margin = CellBtnMargin;
                width = width + control.Width + control.Margin.Left + control.Margin.Right;
            }
            ButtonsPanel.Width = width;
            if (ButtonsAlignment == HorizontalAlignment.Left)
            {
                ButtonsPanel.Left = 10;
                ButtonsPanel.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            }
            else if (ButtonsAlignment == HorizontalAlignment.Right)
            {
                ButtonsPanel.Left = this.Width - ButtonsPanel.Width - 3;
                ButtonsPanel.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            }
            this.Invalidate();
            this.ResumeLayout();
        }

        /// <summary>
        /// 进入预览状态，仅保留编辑区并隐藏其余控件
        /// </summary>
        public void EnterPreviewState(string colorStr = "#F7F7F7")
        {
            this.SuspendLayout();

            foreach (Control item in Controls)
            {
                #region 集中处理编辑区
                // The editing area is recognised as the BorderPanel whose first child is an
                // HtmlTextBox. It is docked to fill the control and its box is made read-only with
                // the given background, while every other direct child is hidden.
                if (item is BorderPanel && item.Controls.Count > 0 && item.Controls[0] is HtmlTextBox)
                {
                    item.Dock = DockStyle.Fill;
                    RTxb_ChatInput.SetBackColor(colorStr, true);
                    continue;
                }
                #endregion
                item.Hide();
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Empties the box, removes previews and returns to text mode. The stored payload fields in
        /// _editResult are left as they were.
        /// </summary>
        public void Clear()
        {
            RTxb_ChatInput.Clear();
            ClearAllMedia();
            _editResult.Type = MessageEditResultType.Text;
        }

        void ClearAllMedia()
        {
            List<Control> list;
            // Iterates over an ArrayList snapshot because controls are removed from the live
            // collection inside the loop. Removing a voice label here also stops this editor's
            // playback.
            foreach (var item in new System.Collections.ArrayList(RTxb_ChatInput.Controls))
            {
                if (item is PictureBox)
                {
                    RTxb_ChatInput.Controls.Remove(item as PictureBox);
                }
                if (item is DZLable)
                {
                    var handle = this.Handle;
                    PlayerForm.Stop(handle.ToString());
                    RTxb_ChatInput.Controls.Remove(item as DZLable);
                }
            }
            foreach (var item in EditorBorder.Controls)
            {
                if (item is DZLable)
                {
                    // Only labels with a Tag are removed, and every voice label built in this
                    // class sets one.
                    if ((item as DZLable).Tag != null)
                    {
                        EditorBorder.Controls.Remove(item as DZLable);
                    }
                }
                else if (item is FileCard)
                {
                    EditorBorder.Controls.Remove(item as FileCard);
                }
                else if (item is MiniAppCard)
                {
                    EditorBorder.Controls.Remove(item as MiniAppCard);
                }
            }
            // Video cards are collected first and removed afterwards, so the collection is not
            // changed while it is being enumerated.
            list = new List<Control>();
            foreach (var item in EditorBorder.Controls)
            {
                if (item is VideoCard)
                {
                    list.Add(item as Control);
                }
            }
            foreach (var item in list)
            {
                EditorBorder.Controls.Remove(item);
            }
            // A material result may have put article or image HTML into the box, so the box is
            // cleared again before the type falls back to Text.
            if (_editResult.Type == MessageEditResultType.Material)
            {
                RTxb_ChatInput.Clear();
            }
            if (_editResult.Type != MessageEditResultType.Text)
            {
                _editResult.Type = MessageEditResultType.Text;
            }
        }

        /// <summary>
        /// True only when the configured account list has an entry for this AppID whose type is
        /// certified service, certified subscription or enterprise. An unknown AppID gives false.
        /// </summary>
        bool IsServerType()
        {
            if (WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList().Exists(n => n.AppID == AppID && (n.WeiXinMPType == WeiXinMPConfigTypeOption.ServeCertified || n.WeiXinMPType == WeiXinMPConfigTypeOption.SubscribeCertified || n.WeiXinMPType == WeiXinMPConfigTypeOption.EnterpriseWeiXin)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        void downLoadMaterialFile(WeiXinMaterialInFo model, string path)
        {
            // The address is chosen by the same rule as video playback: VideoID when a ThumbID is
            // present, otherwise the material URL.
            if (model.MaterialType == MaterialTypeOption.video)
            {
                VideoMessageTemplateModel vm = new VideoMessageTemplateModel();
                vm.ToEntity(model.Content);
                string url = string.Empty;
                if (!string.IsNullOrEmpty(vm.ThumbID))
                {
                    url = vm.VideoID;
                }
                else
                {
                    url = model.MaterialUrl;
                }
                // On failure, the message is shown through RunOnControlThread and the method
                // returns. Callers detect the result only by checking whether the file now exists.
                if (HttpHelper.DownloadFile(url, path) == false)
                {
                    Task.RunOnControlThread(this, () =>
                    {
                        DZMessageBox.Show("文件下载失败，请重试", "", MessageBoxButtons.OK, false);
                    });
                    return;
                }
            }
            else if (HttpHelper.DownloadFile(model.MaterialUrl, path) == false)
            {
                Task.RunOnControlThread(this, () =>
                {
                    DZMessageBox.Show("文件下载失败，请重试", "", MessageBoxButtons.OK, false);
                });
                return;
            }
        }

        /// <summary>
        /// 隐藏内部消息和显示名称
        /// </summary>
        public void HideConversationSetting()
        {
            Btn_TeamMessage.Visible = false;
            Btn_IsShowUserNameAndPhoto.Visible = false;
        }

        /// <summary>
        /// 仅仅显示素材按钮
        /// </summary>
        public void ShowOnlyMaterial()
        {
            // Shows the template button unconditionally, without checking the permission computed
            // in AppID.
            Btn_Link.Visible = true;
            Btn_SelectArticle.Visible = true;
            Btn_Link.Visible = true;
            Btn_CaptureScreen.Visible = false;
            Btn_SelectImage.Visible = false;
            Btn_RecordVoice.Visible = false;
            Btn_Template.Visible = true;
            UpdateLayout();

        }

        /// <summary>
        /// 仅仅显示模板按钮
        /// </summary>
        public void ShowTemplateSelect()
        {
            Btn_Template.Visible = true;
            UpdateLayout();
        }
        private void showUserNameButton(bool isShow)
        {
            if (isShow)
            {
                // With no signed-in user, or in the designer, the toggle is left exactly as it
                // was.
                if (DesignMode || ShellBllGlobal.User == null)
                {
                    return;
                }
                // Visibility follows the user's ShowNickName flag. The icon, tooltip and Tag are
                // synced to the saved DisplayUserName, so IsShowUserNameAndPhoto matches the
                // stored setting.
                Btn_IsShowUserNameAndPhoto.Visible = ShellBllGlobal.User.ShowNickName;
                var setting = ShellBllGlobal.GetUserSetting();
                Btn_IsShowUserNameAndPhoto.Image = setting.DisplayUserName ? Properties.Resources.showNameAndPhoto_blue : Properties.Resources.showNameAndPhoto_light;
                tooltip.SetToolTip(Btn_IsShowUserNameAndPhoto, setting.DisplayUserName ? "关闭对外显示客服昵称和头像" : "开启对外显示客服昵称和头像");

                if (setting.DisplayUserName)
                {
                    Btn_IsShowUserNameAndPhoto.Tag = true;
                }
                else
                {
                    Btn_IsShowUserNameAndPhoto.Tag = null;
                }
            }
            else
            {
                Btn_IsShowUserNameAndPhoto.Visible = false;
            }
        }

        /// <summary>
        /// Raises HotCodeFitted when the raw text is "/" followed by two characters, such as "/05",
        /// or "//" followed by two, such as "//12", that int.TryParse accepts. With its default
        /// style, TryParse also accepts "/-1" or "/ 7".
        /// </summary>
        void tryFitHotCode()
        {
            string originalText = RTxb_ChatInput.OriginalText;
            if (!string.IsNullOrEmpty(originalText) && originalText.Length == 3 && originalText.StartsWith("/"))
            {
                int num = 0;
                if (int.TryParse(originalText.Substring(1, 2), out num))
                {
                    if (HotCodeFitted != null)
                    {
                        HotCodeFitted(this, null);
                    }
                }
            }
            if (!string.IsNullOrEmpty(originalText) && originalText.Length == 4 && originalText.StartsWith("//"))
            {
                int num = 0;
                if (int.TryParse(originalText.Substring(2, 2), out num))
                {
                    if (HotCodeFitted != null)
                    {
                        HotCodeFitted(this, null);
                    }
                }
            }

        }

        public void InsertText(string text)
        {
            // Null or empty text is ignored, and nothing is inserted.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            RTxb_ChatInput.InsertText(text);
        }

        public event EventHandler HotCodeFitted;

        /// <summary>
        /// 是否允许回车
        /// </summary>
        public bool IsEntreReturn { get; set; }

        void RTxb_ChatInput_HtmlKeyDown(object sender, HtmlElementEventArgs e)
        {
            if (_isReadOnly)
            {
                return;
            }
            // Key codes 8 and 46, Backspace and Delete, remove every media preview. Typed text
            // stays unless the result was a material.
            if (e.KeyPressedCode == 8 || e.KeyPressedCode == 46)
            {
                ClearAllMedia();
            }

            // Enter (key code 13) without Ctrl or Shift sends the message when someone handles
            // EditCompleted and IsEntreReturn is off. Setting ReturnValue to false keeps the line
            // break out of the box. Ctrl+Enter and Shift+Enter still insert a line break.
            if (e.KeyPressedCode == 13 && !e.CtrlKeyPressed && !e.ShiftKeyPressed
                && EditCompleted != null&&!IsEntreReturn)
            {
                EditCompleted(this, null);
                e.ReturnValue = false;
            }
        }

        void RTxb_ChatInput_HtmlKeyUp(object sender, HtmlElementEventArgs e)
        {
            // Runs after every key release, so a hot code is detected as soon as its last
            // character is typed.
            tryFitHotCode();
        }
        void RTxb_ChatInput_PasteImg(object sender, EventArgs e)
        {
            var imgData = Clipboard.GetImage();
            if (Clipboard.ContainsImage())
            {
                if (imgData != null)
                {
                    System.Drawing.Image img = (System.Drawing.Image)imgData;
                    if (img != null)
                    {
                        // A pasted bitmap is saved as a JPEG with a new GUID name in the temp
                        // folder, because the image preview and result work with file paths.
                        string filePath = ShellBllGlobal.GetTempDataPath() + Guid.NewGuid().ToString() + ".jpg";
                        img.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        AddImgToEditor(filePath);
                    }
                }
                else if (Clipboard.GetFileDropList() != null && Clipboard.GetFileDropList().Count > 0)
                {
                    foreach (var item in Clipboard.GetFileDropList())
                    {
                        AddFileToEditor(item);
                    }
                }
            }
        }

        void RTxb_ChatInput_PasteFile(object sender, EventArgs e)
        {
            // As with pasted images, each file replaces the previous one, so only the last
            // accepted file stays in the editor.
            foreach (var item in Clipboard.GetFileDropList())
            {
                AddFileToEditor(item);
            }
        }

        void FaceSelectForm_LostFocus(object sender, EventArgs e)
        {
            // FacePath is cleared before inserting, so the second call triggered when the form
            // hides inserts nothing.
            if (!string.IsNullOrEmpty(_faceSelectForm.FacePath))
            {
                string path = _faceSelectForm.FacePath;
                _faceSelectForm.FacePath = string.Empty;
                RTxb_ChatInput.InsertImg(path);
                RTxb_ChatInput.SetInputFocus();
            }
            _faceSelectForm.Hide();
        }

        void Btn_RecordVoice_Click(object sender, EventArgs e)
        {
            // Runs the recorder tool from the application folder, passing the target mp3 path with
            // spaces written as %20. The UI thread then blocks for up to 70 seconds.
            string filepath = AppDomain.CurrentDomain.BaseDirectory + @"Recoder\Recoder.exe";
            string mp3Path = ShellBllGlobal.GetTempDataPath() + Guid.NewGuid().ToString() + ".mp3";
            Process process = new Process() { StartInfo = { FileName = filepath, Arguments = mp3Path.Replace(" ", "%20") } };
            process.Start();
            process.WaitForExit(70000);
            // The clip is added only if the recorder actually produced the file. A cancelled or
            // timed-out recording leaves the editor unchanged.
            if (File.Exists(mp3Path))
            {
                AddVoiceToEditor(mp3Path);
            }
        }

        void Btn_SelectArticle_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AppID))
            {
                // Without an account, the first configured one is used. Assigning it through AppID
                // also recomputes the template permission.
                AppID = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList()[0].AppID;
            }
            var weiXinConfig = WeiXinInfoManager.CreateInstance().GetWeixinInfo(AppID);
            var canAttchTemplateMsg = true;
            // Template messages are hidden from the material dialog for certified service accounts
            // and during forced invitations.
            if (weiXinConfig.WeiXinMPType==WeiXinMPConfigTypeOption.ServeCertified)
            {
                canAttchTemplateMsg = false;
            }
            if (_isForceInvent)
            {
                canAttchTemplateMsg = false;
            }
            MediaSelectForm form = new MediaSelectForm(AppID, this.ClientID, this.IsSingleMaterial, canAttchTemplateMsg, true, CanSendFile);
            if (form.ShowDialog(this) == DialogResult.OK && form.selectedModel != null)
            {
                // The dialog can switch accounts, so the chosen account is recorded before
                // inserting. AddMediaToEditor compares it with AppID.
                _selectedAppID = form.AppID;
                if (form.selectedModel is WeiXinMaterialInFo)
                {
                    WeiXinMaterialInFo model = form.selectedModel as WeiXinMaterialInFo;
                    AddMediaToEditor(model);
                }
                else if (form.selectedModel is QrcodeInFo)
                {
                    QrcodeInFo info = form.selectedModel as QrcodeInFo;
                    AddQrCodeToEditor(info);
                }
                else if (form.selectedModel is TemplateMessageInFo)
                {
                    TemplateFillForm fillForm = new TemplateFillForm(form.selectedModel as TemplateMessageInFo);
                    if (fillForm.ShowDialog(this) == DialogResult.OK)
                    {
                        TemplateMessageParam param = fillForm.TemplateMsg;
                        AddTemplateToEditor(param);
                    }
                }
                else if (form.selectedModel is List<WeiXinMaterialInFo>)
                {
                    AddMediaToEditor(form.selectedModel as List<WeiXinMaterialInFo>);
                }
            }
        }

        void Btn_SelectFace_Click(object sender, EventArgs e)
        {
            // Clears any earlier choice, so the form's later hide or focus loss inserts only a
            // face picked this time.
            _faceSelectForm.FacePath = string.Empty;
            _faceSelectForm.Show();
        }

        void Btn_CaptureScreen_Click(object sender, EventArgs e)
        {
            // The clipboard is emptied first, so an older image is not taken as the capture. The
            // UI then waits without a time limit for the capture tool to exit.
            Clipboard.Clear();
            Process process = new Process() { StartInfo = { FileName = AppDomain.CurrentDomain.BaseDirectory + @"Tools\CaptureScreen.exe" } };
            process.Start();
            process.WaitForExit();
            System.Drawing.Image img = Clipboard.GetImage();
            if (img != null)
            {
                string filepath = ShellBllGlobal.GetTempDataPath() + Guid.NewGuid().ToString() + ".jpg";
                img.Save(filepath, System.Drawing.Imaging.ImageFormat.Jpeg);
                AddImgToEditor(filepath);
            }
        }

        void Btn_Template_Click(object sender, EventArgs e)
        {
            TemplateSelectForm form = new TemplateSelectForm(AppID);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // Line endings are normalised to CRLF in two passes, so existing CRLF pairs are
                // not doubled. For example, "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc".
                form.TemplateMsg.Format = form.TemplateMsg.Format.Replace("\r\n", "\n");
                form.TemplateMsg.Format = form.TemplateMsg.Format.Replace("\n", "\r\n");
                _selectedAppID = form.AppID;
                AddTemplateToEditor(form.TemplateMsg);
            }
        }

        /// <summary>
        /// 插入链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_Link_Click(object sender, EventArgs e)
        {
            AddLinkForm form = new AddLinkForm();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                RTxb_ChatInput.InsertLink(form.Name, form.Url);
            }
        }
        void RTxb_ChatInput_DragImg(object sender, EventArgs e)
        {
            try
            {
                // The dragged file's path arrives as the sender. Both PNG and JPG are re-encoded
                // as JPEG into the temp folder, and only the ".png" suffix is renamed.
                string path = sender.ToString();
                if (path.ToLower().EndsWith(".png") || path.ToLower().EndsWith(".jpg"))
                {
                    FileInfo fileInfo = new FileInfo(path);
                    string jpgPath = ShellBllGlobal.GetTempDataPath() + fileInfo.Name.Replace(".png", ".jpg");
                    using (Image image = Image.FromFile(path))
                    {
                        image.Save(jpgPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    path = jpgPath;
                }
                FileInfo filInfo = new FileInfo(path);
                // The 2 MB limit is checked on the converted file. This path does not go through
                // checkFile, and any error is recorded by MyException.Record without a message to
                // the user.
                if (LenghtExtend.ToMB(filInfo.Length) < 2)
                {
                    AddImgToEditor(path);
                }
                else
                {
                    DZMessageBox.Show("您选择的图片大于2MB，请重新选择", "提示", MessageBoxButtons.OK, false);
                }
            }
            catch (Exception ex)
            {

                MyException.Record(ex);
            }

        }

        void RTxb_ChatInput_DragFile(object sender, EventArgs e)
        {
            // Dropped files go through the same checks as files picked in the dialog.
            AddFileToEditor(sender as string);
        }

        void Btn_SelectImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            // The filter offers .txt and .rar, but checkFile refuses both.
            fileDialog.Filter = "所有文件|*.jpg;*.png;*.mp3;*.amr;*.mp4;*.xls;*.xlsx;*.doc;*.dot;*.docx;*.pdf;*.ppt;*.pptx;*.txt;*.rar";
            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string path = fileDialog.FileName;
                AddFileToEditor(path);
            }
        }

        void PlayerForm_PlayStopped(object sender, PlayStoppedEventArgs e)
        {
            // Only stops of this editor's own playback key are handled. Every label on
            // EditorBorder is then reset to the idle image, so the next click on a label plays
            // again.
            if (e.PlayKey == this.Handle.ToString())
            {
                foreach (var item in EditorBorder.Controls)
                {
                    if (item is DZLable)
                    {
                        (item as DZLable).Image = _imageStatic;
                    }
                }
            }
        }
    }
}
