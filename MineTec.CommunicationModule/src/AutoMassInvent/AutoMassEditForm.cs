/*
 * Creates or edits an AutoMassTaskInfo schedule: a daily send time, a set of weekdays, a target
 * official account and a message built in the MessageEditor. Both constructors call init to wire
 * events and fill the account list; the editing constructor then calls loadData to push the
 * existing Model into the controls. The label colours are the only place the weekday selection is
 * stored: Lab_1_Click toggles it, loadWeekDay replays it from SendWeek, and getWeekDayFromUI reads
 * it back. When OK passes validation, getDataFromUI writes every field into Model, which the
 * caller reads once DialogResult is OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.AutoMassInvent
{
    using MineTec.CommunicationBLL.Manage;
    using MineTec.CommunicationBLL.Model;
    using MineTec.CompanyModel.ParamModel;
    using MineTec.CompanyModel.SessionModel;
    using MineTec.ShellBLL;
    using MineTec.WeiXinModel;
    using MineTec.WeiXinModel.MaterialModel;
    using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
    using MineTec.WeiXinModel.ReturnModel;
    using WeldeRio.Utility;
    using WeldeRio.Utility.ConvertEntity;

    public partial class AutoMassEditForm : Minetec.BaseUI.BaseForm.DZFormNew
    {
        #region 内部定义

        //修改对象
        public AutoMassTaskInfo Model { get; private set; }

        #endregion

        #region 下拉框数据源
        /// <summary>
        /// Account list bound to Cmb_App; init puts an entry with an empty AppID at index 0, so
        /// choosing it sends an empty AppID downstream.
        /// </summary>
        List<WeiXinMPConfigInFo> appList = new List<WeiXinMPConfigInFo>();
        #endregion

        /// <summary>
        /// New-task constructor: Model stays null until OK, when getDataFromUI creates it.
        /// </summary>
        public AutoMassEditForm()
        {
            InitializeComponent();
            DZTitle = "新建自动撩粉";
            // The time pickers start at the current clock time; the designer limits them to 0–23
            // and 0–59.
            this.Time_Hour.Value = DateTime.Now.Hour;
            this.Time_Min.Value = DateTime.Now.Minute;

            // Lab_1..Lab_5 (Monday to Friday) start in the blue selected state and Lab_6/Lab_7
            // keep the designer's gray, so a new task defaults to weekdays; getWeekDayFromUI would
            // return "1,2,3,4,5".
            Lab_1.BackColor = ColorTranslator.FromHtml("#00a8ff");
            Lab_2.BackColor = ColorTranslator.FromHtml("#00a8ff");
            Lab_3.BackColor = ColorTranslator.FromHtml("#00a8ff");
            Lab_4.BackColor = ColorTranslator.FromHtml("#00a8ff");
            Lab_5.BackColor = ColorTranslator.FromHtml("#00a8ff");

            Lab_1.ForeColor = Color.White;
            Lab_2.ForeColor = Color.White;
            Lab_3.ForeColor = Color.White;
            Lab_4.ForeColor = Color.White;
            Lab_5.ForeColor = Color.White;

            init();
        }

        /// <summary>
        /// Edit constructor: all labels stay gray here, so each toggle in loadWeekDay turns exactly
        /// the stored days on. init must run before loadData, because loadData searches appList,
        /// which init fills.
        /// </summary>
        public AutoMassEditForm(AutoMassTaskInfo info)
        {
            this.Model = info;
            InitializeComponent();
            DZTitle = "编辑自动撩粉";
            init();
            loadData();
        }

        #region 事件
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validation runs in this order: account, then weekdays, then content; the first failure
        /// shows a message and leaves the form open with Model unchanged.
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            if (this.Cmb_App.SelectedItem == null)
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show("请选择公众号");
                return;
            }
            if (string.IsNullOrEmpty(getWeekDayFromUI()))
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show("请选择发送频率");
                return;
            }
            if (!this.Msg_Content.HasContent)
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show("请输入发送的内容");
                return;
            }
            // getDataFromUI runs inside this handler before Close, so Model is fully written
            // before the caller sees the OK result; uploads in getContentFromUI run synchronously
            // on the UI thread at this point.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            getDataFromUI();
            this.Close();
        }

        /// <summary>
        /// Shared click handler for all seven day labels; it reads only sender, which is why
        /// loadWeekDay can call it with null event args. Gray (#f7f7f7) switches to blue (#00a8ff)
        /// with white text, and any other colour switches back to gray with dark text. The blue
        /// colour is the one getWeekDayFromUI tests for.
        /// </summary>
        private void Lab_1_Click(object sender, EventArgs e)
        {
            Minetec.BaseUI.BaseControl.DZLable label = sender as Minetec.BaseUI.BaseControl.DZLable;
            if (label.BackColor == ColorTranslator.FromHtml("#f7f7f7"))
            {
                label.BackColor = ColorTranslator.FromHtml("#00a8ff");
                label.ForeColor = ColorTranslator.FromHtml("#ffffff");
            }
            else
            {
                label.BackColor = ColorTranslator.FromHtml("#f7f7f7");
                label.ForeColor = ColorTranslator.FromHtml("#333333");
            }
        }
        #endregion

        #region 数据操作

        /// <summary>
        /// 初始化
        /// </summary>
        private void init()
        {
            // The handlers are attached here instead of in the designer; init runs once per
            // constructor, so each handler is attached once.
            Lab_1.Click += Lab_1_Click;
            Lab_2.Click += Lab_1_Click;
            Lab_3.Click += Lab_1_Click;
            Lab_4.Click += Lab_1_Click;
            Lab_5.Click += Lab_1_Click;
            Lab_6.Click += Lab_1_Click;
            Lab_7.Click += Lab_1_Click;

            Btn_OK.Click += Btn_OK_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;

            // The editor is limited to a single piece of material with no file sending, and its
            // panel colour matches the gray day labels.
            Msg_Content.SetBackColor("#f7f7f7", false);
            Msg_Content.HideConversationSetting();
            Msg_Content.CanSendFile = false;
            Msg_Content.IsSingleMaterial = true;

            // The "all accounts" entry is inserted at index 0 after loading, so list positions of
            // the real accounts shift by one.
            appList = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList();
            appList.Insert(0, new WeiXinMPConfigInFo() { AppID = "", Name = "全部公众号" });
            this.Cmb_App.DataSource = appList;
            this.Cmb_App.DisplayMember = "Name";
            this.Cmb_App.Text = "全部公众号";
            // Subscribed after the data source and text are set, so the initial setup above does
            // not run the AppID update.
            this.Cmb_App.SelectedItemChanged += Cmb_App_SelectedItemChanged;

            this.Msg_Content.EditCompleted += Msg_Content_EditCompleted;
            this.Msg_Content.ShowTemplateSelect();
            // Starts with an empty AppID, matching the "all accounts" entry shown in the combo.
            this.Msg_Content.AppID = "";
            this.Msg_Content.IsEntreReturn = true;
        }

        /// <summary>
        /// 素材编辑器编辑后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Msg_Content_EditCompleted(object sender, EventArgs e)
        {
            // Only non-text results carry a media account; its name is looked up and shown in the
            // combo. Text results leave the combo unchanged.
            if (Msg_Content.EditResult.Type != MessageEditResultType.Text)
            {
                string appid = Msg_Content.EditResult.MediaAppID;
                string appname = WeiXinInfoManager.CreateInstance().GetAppNameById(appid);
                Cmb_App.Text = appname;
            }
        }

        /// <summary>
        /// 公众号下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_App_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            // Keeps the editor's AppID equal to the chosen account's AppID; the index-0 entry
            // gives an empty string.
            Msg_Content.AppID = (e.Item as WeiXinMPConfigInFo).AppID;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void loadData()
        {         
            // Reached only from the edit constructor, where Model is normally set; a null Model
            // leaves the controls at their designer defaults.
            if (Model == null)
            {
                return;
            }
            this.Time_Hour.Value = Model.SendTimeHour;
            this.Time_Min.Value = Model.SendTimeMinute;
            // Find returns null when no entry has Model.AppID, so the combo gets no selection and
            // OK will ask for an account.
            WeiXinMPConfigInFo app = appList.Find((n) => { return n.AppID == Model.AppID; });
            this.Cmb_App.SelectedItem = app;
            loadWeekDay();
            loadContent();
        }

        /// <summary>
        /// 加载发送频率
        /// </summary>
        private void loadWeekDay()
        {
            if (this.Model == null)
            {
                return;
            }
            // SendWeek is the comma list written by getWeekDayFromUI, such as "2,6"; each day is
            // one digit from 1 to 7, so Contains("2") cannot match another day. For "2,6" only
            // Lab_2 and Lab_6 are toggled on.
            if (this.Model.SendWeek.Contains("1"))
            {
                Lab_1_Click(Lab_1, null);
            }
            if (this.Model.SendWeek.Contains("2"))
            {
                Lab_1_Click(Lab_2, null); 
            }
            if (this.Model.SendWeek.Contains("3"))
            {
                Lab_1_Click(Lab_3, null); 
            }
            if (this.Model.SendWeek.Contains("4"))
            {
                Lab_1_Click(Lab_4, null); 
            }
            if (this.Model.SendWeek.Contains("5"))
            {
                Lab_1_Click(Lab_5, null); 
            }
            if (this.Model.SendWeek.Contains("6"))
            {
                Lab_1_Click(Lab_6, null); 
            }
            if (this.Model.SendWeek.Contains("7"))
            {
                Lab_1_Click(Lab_7, null); 
            }
        }

        /// <summary>
        /// 加载发送消息
        /// </summary>
        private void loadContent()
        {
            if (Model == null)
            {
                return;
            }
            // Reverses the encoding done by getContentFromUI for each MsgType. A type with no case
            // here, such as Template or File, leaves the editor empty.
            switch (Model.MsgType)
            {
                case CompanyMsgTypeOption.Text:
                    // Text is stored as editor text and converted back to HTML for the editor.
                    string htmlText = CommunicationBLL.Manage.ConvertWeiXinMessage.ReplaceWXSymbol(Model.MessageContent);
                    this.Msg_Content.HtmlText = htmlText;
                    break;
                case CompanyMsgTypeOption.Image:
                    UploadMediaReturn imageData = new UploadMediaReturn();
                    // Image content is a Base64-encoded UploadMediaReturn. When FilePath contains
                    // a dot, it came from uploading a local file; otherwise it came from the
                    // Material branch, where FilePath holds the MediaID and Key holds the material
                    // URL.
                    imageData.ToDecode(Model.MessageContent, CodingTypeOption.Base64);
                    if (imageData.FilePath.Contains("."))
                    {
                        #region 填充图片
                        // The image is downloaded by Key on a background task with a loading hint,
                        // and only the editor update is marshalled back to the form's thread.
                        ShellBLL.Task.DoAsyncTask(() =>
                        {
                            string imagePath = DownloadManager.GetImgByKey(Model.AppID, imageData.Key);
                            ShellBLL.Task.RunOnControlThread(this, delegate
                            {
                                this.Msg_Content.AddImgToEditor(imagePath);
                            });
                        }, null, "   加载中，请稍候...");
                    }
                    else
                    {
                        WeiXinMaterialInFo imageMIF = new WeiXinMaterialInFo()
                        {
                            MediaID = imageData.FilePath,
                            MaterialUrl = imageData.Key,
                            MaterialType = MaterialTypeOption.image
                        };
                        Msg_Content.AddMediaToEditor(imageMIF);
                    }
                    #endregion
                    break;
                case CompanyMsgTypeOption.Voice:
                    UploadMediaReturn voiceData = new UploadMediaReturn();
                    voiceData.ToDecode(Model.MessageContent, CodingTypeOption.Base64);
                    // The same dot test as for images separates an uploaded voice file from an
                    // existing voice material; the material form also restores Content.
                    if (voiceData.FilePath.Contains("."))
                    {
                        #region 填充语音
                        ShellBLL.Task.DoAsyncTask(() =>
                        {
                            string voicePath = DownloadManager.GetVoiceByKey(Model.AppID, voiceData.Key);
                            ShellBLL.Task.RunOnControlThread(this, delegate
                            {
                                this.Msg_Content.AddVoiceToEditor(voicePath);
                            });
                        }, null, "   加载中，请稍候...");
                    }
                    else
                    {
                        WeiXinMaterialInFo voiceMIF = new WeiXinMaterialInFo()
                        {
                            MediaID = voiceData.FilePath,
                            Content = voiceData.Content,
                            MaterialUrl = voiceData.Key,
                            MaterialType = MaterialTypeOption.voice
                        };
                        Msg_Content.AddMediaToEditor(voiceMIF);
                    }
                    #endregion
                    break;
                case CompanyMsgTypeOption.Video:
                    VideoMessageTemplateModel videoMTM = new VideoMessageTemplateModel();
                    // Video is stored as a Base64-encoded template model and handed to the editor
                    // as material whose Content is that model as JSON.
                    videoMTM.ToDecode(Model.MessageContent, CodingTypeOption.Base64);
                    WeiXinMaterialInFo videoMateMIF = new WeiXinMaterialInFo()
                    {
                        MediaID = string.Empty,
                        Content = videoMTM.ToJson<VideoMessageTemplateModel>(),
                        MaterialUrl = string.Empty,
                        MaterialType = MaterialTypeOption.video
                    };
                    Msg_Content.AddMediaToEditor(videoMateMIF);
                    break;
                case CompanyMsgTypeOption.News:
                    // News content is stored as plain material Content in both directions, not
                    // Base64, so it is passed through unchanged.
                    WeiXinMaterialInFo imageTextMIF = new WeiXinMaterialInFo()
                    {
                        Content = Model.MessageContent,
                        MaterialType = MaterialTypeOption.news
                    };
                    Msg_Content.AddMediaToEditor(imageTextMIF);
                    break;
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        private void getDataFromUI()
        {
            if (Model == null) 
            {
                // Only a new task gets the Wait status; when editing, the existing status is kept.
                Model = new AutoMassTaskInfo();
                Model.Status = AutoMassTaskStatusOption.Wait;
            }
            Model.SendTimeHour = this.Time_Hour.Value;
            Model.SendTimeMinute = this.Time_Min.Value;
            // AppID must be set before getContentFromUI, because every upload below uses
            // Model.AppID as the target account. SelectedItem is known to be non-null here because
            // Btn_OK_Click checks it first.
            Model.AppID = (this.Cmb_App.SelectedItem as WeiXinMPConfigInFo).AppID;
            Model.SendWeek = getWeekDayFromUI();
            getContentFromUI();
        }

        /// <summary>
        /// 获取发送内容
        /// </summary>
        private void getContentFromUI()
        {
            // Each branch sets MessageContent and MsgType together; loadContent relies on the pair
            // matching. A result type with no case leaves both as they were.
            switch (this.Msg_Content.EditResult.Type)
            {
                case MessageEditResultType.Text:
                    Model.MessageContent = Msg_Content.EditResult.Text;
                    Model.MsgType = CompanyMsgTypeOption.Text;
                    break;
                case MessageEditResultType.Image:
                    // A single Path is preferred; when it is empty the first entry of Paths is
                    // used, and further entries are ignored.
                    string imageFilePath = Msg_Content.EditResult.Path;
                    if (string.IsNullOrEmpty(imageFilePath))
                    {
                        imageFilePath = Msg_Content.EditResult.Paths[0];
                    }
                    // Image and voice store the whole upload return, so FilePath and Key survive
                    // for loadContent; video below encodes only the return's Content.
                    UploadMediaReturn imgMediaReturn = WeiXinInfoManager.CreateInstance().UploadMedia(imageFilePath, Model.AppID);
                    Model.MessageContent = imgMediaReturn.ToEncode(CodingTypeOption.Base64);
                    Model.MsgType = CompanyMsgTypeOption.Image;
                    break;
                case MessageEditResultType.Voice:
                    string voiceFilePath = Msg_Content.EditResult.Path;
                    if (string.IsNullOrEmpty(voiceFilePath))
                    {
                        voiceFilePath = Msg_Content.EditResult.Paths[0];
                    }
                    UploadMediaReturn voiceMediaReturn = WeiXinInfoManager.CreateInstance().UploadMedia(voiceFilePath, Model.AppID);
                    Model.MessageContent = voiceMediaReturn.ToEncode(CodingTypeOption.Base64);
                    Model.MsgType = CompanyMsgTypeOption.Voice;
                    break;
                case MessageEditResultType.Video:
                    string videoFilePath = Msg_Content.EditResult.Path;
                    if (string.IsNullOrEmpty(videoFilePath))
                    {
                        videoFilePath = Msg_Content.EditResult.Paths[0];
                    }
                    UploadMediaReturn videoMediaReturn = WeiXinInfoManager.CreateInstance().UploadMedia(videoFilePath, Model.AppID);
                    Model.MessageContent = videoMediaReturn.Content.ToEncode(CodingTypeOption.Base64);
                    Model.MsgType = CompanyMsgTypeOption.Video;
                    break;
                case MessageEditResultType.Template:
                    Model.MessageContent = Msg_Content.EditResult.TemplateInfo.ToEncode(CodingTypeOption.Base64);
                    Model.MsgType = CompanyMsgTypeOption.Template;
                    break;
                case MessageEditResultType.File:
                    string filePath = Msg_Content.EditResult.Path;
                    if (string.IsNullOrEmpty(filePath))
                    {
                        filePath = Msg_Content.EditResult.Paths[0];
                    }
                    UploadMediaReturn fileMediaReturn = WeiXinInfoManager.CreateInstance().UploadMedia(filePath, Model.AppID);
                    //组合链接地址
                    string webHost = TokenManager.GetWeiXinWebAPIDomain(WeiXinInfoManager.CreateInstance().GetWeixinDomainCode(Model.AppID));
                    // The download link is built from the account's web API domain plus the
                    // uploaded Key, and the #ActionMediaUrl# placeholder is removed from the
                    // result.
                    string contentUrl = FileHelper.UrlCombine(webHost, "/API/FileDataAPI/GetMediaFile?Key=" + fileMediaReturn.Key);
                    contentUrl = contentUrl.Replace("#ActionMediaUrl#", "");
                    //获取文件信息
                    string name = System.IO.Path.GetFileNameWithoutExtension(filePath);
                    string format = System.IO.Path.GetExtension(filePath);
                    string title = name;
                    long length = FileHelper.GetFileLength(filePath);
                    string sendFileContent = getSendFileContent(name, title, format, length, contentUrl);
                    //发送文件消息
                    Model.MessageContent = sendFileContent;
                    Model.MsgType = CompanyMsgTypeOption.File;
                    break;
                case MessageEditResultType.Material:
                    // A single MediaInfo is preferred; otherwise the first of MediaInfos is used.
                    WeiXinMaterialInFo materialInfo = Msg_Content.EditResult.MediaInfo;
                    if (materialInfo == null)
                    {
                        materialInfo = Msg_Content.EditResult.MediaInfos[0];
                    }
                    switch (materialInfo.MaterialType)
                    {
                        // Image and thumb materials are both saved as Image. They are packed into
                        // an UploadMediaReturn whose FilePath has the MediaID, which has no dot,
                        // so loadContent restores them as material instead of downloading a file.
                        case MaterialTypeOption.image:
                        case MaterialTypeOption.thumb:
                            UploadMediaReturn oldImageReturn = new WeiXinModel.ReturnModel.UploadMediaReturn()
                            {
                                FilePath = materialInfo.MediaID,
                                Key = materialInfo.MaterialUrl
                            };
                            Model.MessageContent = oldImageReturn.ToEncode(CodingTypeOption.Base64);
                            Model.MsgType = CompanyMsgTypeOption.Image;
                            break;
                        case MaterialTypeOption.voice:
                            UploadMediaReturn oldVoiceReturn = new WeiXinModel.ReturnModel.UploadMediaReturn()
                            {
                                FilePath = materialInfo.MediaID,
                                Content = materialInfo.Content,
                                Key = materialInfo.MaterialUrl
                            };
                            Model.MessageContent = oldVoiceReturn.ToEncode(CodingTypeOption.Base64);
                            Model.MsgType = CompanyMsgTypeOption.Voice;
                            break;
                        case MaterialTypeOption.video:
                            VideoMessageTemplateModel newVideoTemplateModel = new VideoMessageTemplateModel();
                            // The material's Content holds the video template as JSON; it is
                            // passed to ToEntity and the model is then saved as Base64 with type
                            // Video.
                            newVideoTemplateModel.ToEntity<VideoMessageTemplateModel>(materialInfo.Content);
                            Model.MessageContent = newVideoTemplateModel.ToEncode(CodingTypeOption.Base64);
                            Model.MsgType = CompanyMsgTypeOption.Video;
                            break;
                        case MaterialTypeOption.news:
                            Model.MessageContent = materialInfo.Content;
                            Model.MsgType = CompanyMsgTypeOption.News;
                            break;
                        default: break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 获取发送频率
        /// </summary>
        /// <returns></returns>
        private string getWeekDayFromUI()
        {
            // Appends "n," for each blue label and then drops the trailing comma. Monday,
            // Wednesday and Sunday selected gives "1,3,7," and then "1,3,7"; no selection gives an
            // empty string, which Btn_OK_Click rejects.
            string weekday = string.Empty;
            if (Lab_1.BackColor == ColorTranslator.FromHtml("#00a8ff"))
            {
                weekday += "1,";
            }
            if (Lab_2.BackColor == ColorTranslator.FromHtml("#00a8ff"))
            {
                weekday += "2,";
            }
            if (Lab_3.BackColor == ColorTranslator.FromHtml("#00a8ff"))
            {
                weekday += "3,";
            }
            if (Lab_4.BackColor == ColorTranslator.FromHtml("#00a8ff"))
            {
                weekday += "4,";
            }
            if (Lab_5.BackColor == ColorTranslator.FromHtml("#00a8ff"))
            {
                weekday += "5,";
            }
            if (Lab_6.BackColor == ColorTranslator.FromHtml("#00a8ff"))
            {
                weekday += "6,";
            }
            if (Lab_7.BackColor == ColorTranslator.FromHtml("#00a8ff"))
            {
                weekday += "7,";
            }
            if (weekday.Length > 0)
            {
                weekday = weekday.Substring(0, weekday.Length - 1);
            }
            return weekday;
        }

        /// <summary>
        /// BigFile 获取发送文件消息内容
        /// </summary>
        /// <param name="fileName">文件名(标题)</param>
        /// <param name="description">文件名(描述)</param>
        /// <param name="format">文件格式</param>
        /// <param name="fileLength">文件长度</param>
        /// <param name="url">链接地址</param>
        /// <returns></returns>
        private string getSendFileContent(string fileName, string description, string format, long fileLength, string url)
        {
            // Builds the file message template as JSON. The thumbnail is chosen by extension:
            // PowerPoint, Excel and Word extensions get their own icon, and anything else,
            // including an empty extension, gets the generic one.
            FileMessageTemplateModel fileMessageTemplateModel = new FileMessageTemplateModel();
            //文件格式修正
            switch (format.ToLower())
            {
                case ".pps":
                case ".pot":
                case ".ppt":
                case ".pptx":
                    fileMessageTemplateModel.ThumbUrl = "http://www.files.example/FileLogo/ppt.png";
                    break;
                case ".xlw":
                case ".xlt":
                case ".xls":
                case ".xlm":
                case ".xlc":
                case ".xla":
                case ".xlsx":
                    fileMessageTemplateModel.ThumbUrl = "http://www.files.example/FileLogo/excel.png";
                    break;
                case ".dot":
                case ".doc":
                case ".docx":
                    fileMessageTemplateModel.ThumbUrl = "http://www.files.example/FileLogo/word.png";
                    break;
                default:
                    fileMessageTemplateModel.ThumbUrl = "http://www.files.example/FileLogo/other.png";
                    break;
            }
            // getContentFromUI passes the same name as both fileName and description, so Title and
            // Description are equal for files sent from this form.
            fileMessageTemplateModel.Description = description;
            fileMessageTemplateModel.FileLen = fileLength;
            fileMessageTemplateModel.Format = format;
            fileMessageTemplateModel.Title = fileName;
            fileMessageTemplateModel.Url = url;
            return fileMessageTemplateModel.ToJson<FileMessageTemplateModel>();
        }
        #endregion
    }
}
