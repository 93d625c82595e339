/*
 * Confirms and launches a mass send to WeiXin public accounts. SetData fills the form with a guest
 * filter, an edited message and one checkable row for each account the filter returns. On send,
 * the checked accounts and their guest counts go to CreateTasks on a worker thread. It stores one
 * parent task, then one child message per account, whose content GetMessageContent prepares on the
 * UI thread, uploading media to the target account where needed. Each child is then sent and its
 * row relabelled. Worker code reaches the UI only through a synchronous Invoke, and the form
 * closes when the work ends or fails.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.MassMessageModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.ReturnModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MineTec.CommunicationModule.Controls;
using System.Drawing;
using System.IO;
using WeldeRio.Utility;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.DataBase;

namespace MineTec.CommunicationModule.MassInvent
{
    public class MassInventConfirmForm : DZFormNew
    {
        /// <summary>
        /// Shared by the list load in setAppList and by the worker in CreateTasks, which adds the
        /// parent task, adds and sends the per-account messages and saves failed ones.
        /// </summary>
        private MassMessageManager _massMessageManager = new MassMessageManager();
        /// <summary>
        /// Set by SetData; it selects the rows in setAppList and is stored encoded in the parent
        /// task, from which each child message copies it.
        /// </summary>
        private GuestFileterParam _filter;
        /// <summary>
        /// Set to false while CreateTasks runs and back to true at its end; it stays false if
        /// CreateTasks returns early or throws.
        /// </summary>
        private bool _allowClose = true;

        /// <summary>
        /// After AddTask this holds the stored copy, whose ID becomes the MassID of every child
        /// message.
        /// </summary>
        private CustomMassTaskInFo _task;
        /// <summary>
        /// Set by SetData; its Type picks the branch in GetMessageContent and its MediaAppID is the
        /// account the media belongs to.
        /// </summary>
        private MessageEditResult _editResult;

        public MassInventConfirmForm()
        {
            InitializeComponent();

            Btn_OK.Click += Btn_OK_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;
            Btn_CheckAll.Click += Btn_CheckAll_Click;
            Btn_UnCheckAll.Click += Btn_UnCheckAll_Click;

            // Runs after InitializeComponent, so it overrides the designer's CanSendFile = false.
            MsgEditor.CanSendFile = true;
        }

        /// <summary>
        /// Touches every child of Fpan_App, the header row included; the total label skips rows
        /// without an AppID.
        /// </summary>
        private void Btn_UnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (MassInventAppItem appItem in Fpan_App.Controls)
            {
                appItem.IsChecked = false;
            }
        }

        /// <summary>
        /// Same loop as unchecking; each data row's CheckedChanged handler refreshes the total
        /// label.
        /// </summary>
        private void Btn_CheckAll_Click(object sender, EventArgs e)
        {
            foreach (MassInventAppItem appItem in Fpan_App.Controls)
            {
                appItem.IsChecked = true;
            }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Maps each chosen AppID to its guest count; Add requires AppIDs to be distinct across
            // rows.
            Dictionary<string, int> appList = new Dictionary<string, int>();

            foreach (var item in Fpan_App.Controls)
            {
                var appItem = item as MassInventAppItem;
                // The cast result is used with no null check, so every child of Fpan_App must be a
                // MassInventAppItem.
                if (appItem.CanSelect && appItem.IsChecked)
                {
                    string appId = appItem.AppID;
                    int count = appItem.Count;
                    if (!string.IsNullOrEmpty(appId)) { appList.Add(appId, count); }
                }
            }

            if (appList.Count == 0)
            {
                DZMessageBox.Show("请至少选择一个公众号进行批量邀请", "提示", MessageBoxButtons.OK, false);
                return;
            }

            // CreateTasks runs on a thread-pool thread through the delegate's BeginInvoke; the
            // form is disabled meanwhile so nothing can be clicked twice.
            Action<Dictionary<string, int>> action = new Action<Dictionary<string, int>>(CreateTasks);

            Enabled = false;
            action.BeginInvoke(appList, t =>
            {
                Exception error = null;
                // EndInvoke rethrows any exception from CreateTasks, so it is caught here and
                // reported on the UI thread instead of being lost on the worker.
                try { action.EndInvoke(t); }
                catch (Exception ex) { error = ex; }
                // Invoke needs a live window handle, so the callback stops if the form is gone.
                if (IsDisposed || !IsHandleCreated) { return; }
                InvokeOnMainThread(() =>
                {
                    Enabled = true;
                    if (error != null)
                    {
                        DZMessageBox.Show("任务创建失败", "提示", MessageBoxButtons.OK, false);
                        Btn_Cancel_Click(null, null);
                        return;
                    }
                    // Set whenever CreateTasks returned without throwing, before the form is
                    // closed.
                    DialogResult = DialogResult.OK;
                    Btn_Cancel_Click(null, null);
                });
            }, null);
        }

        /// <summary>
        /// Invoke blocks the worker until the delegate has run; CreateTasks relies on this to read
        /// values assigned inside the delegate.
        /// </summary>
        private void InvokeOnMainThread(MethodInvoker d)
        {
            Invoke(d);
        }

        /// <summary>
        /// Builds the parent task from the form's current fields; AppCount starts at 0, and AppID
        /// may be empty until CreateTasks fills both.
        /// </summary>
        private CustomMassTaskInFo CreateTask()
        {
            return new CustomMassTaskInFo()
            {
                TickTime = 0,
                Title = Txb_Title.Text,
                CreateUserID = ShellBllGlobal.User.UserID,
                StartTime = DateTime.Now,
                AppCount = 0,
                FilterValue = _filter.ToEncode(),
                FilterRemark = Lab_FilterText.Text,
                Status = false,
                AppID = _editResult.MediaAppID,
                MsgType = CompanyMsgTypeOption.Template
            };
        }

        private void CreateTasks(Dictionary<string, int> appList)
        {
            // Keys are copied into a list only so the first one can be taken by index.
            List<string> appIds = new List<string>(appList.Keys);

            _allowClose = false;

            _task = CreateTask();
            // With no media account, the first chosen account becomes the parent's AppID; e.g.
            // chosen {A:120, B:30} gives AppID A and AppCount 2.
            if (string.IsNullOrEmpty(_task.AppID))
            {
                _task.AppID = appIds[0];
            }

            _task.AppCount = appList.Count;
            _task = _massMessageManager.AddTask(_task);

            // A null or ID-less result means the parent was not stored; the failure is shown, the
            // form is closed and no child message is made.
            if (_task == null || string.IsNullOrEmpty(_task.ID))
            {
                InvokeOnMainThread(() =>
                {
                    DZMessageBox.Show("任务创建失败", "提示", MessageBoxButtons.OK, false);
                    Btn_Cancel_Click(null, null);
                });
                return;
            }

            //创建子任务
            List<CustomWeiXinMassMessageInFo> tasks = new List<CustomWeiXinMassMessageInFo>();
            foreach (var app in appList)
            {
                MsgTypeOption msgType = default(MsgTypeOption);
                var message = new CustomWeiXinMassMessageInFo
                {
                    MassID = _task.ID,
                    FilterValue = _task.FilterValue,
                    Status = SendMassStatusOption.Wait,
                    TotalCount = app.Value,
                };
                // GetMessageContent reads MsgEditor, so it runs on the UI thread; msgType and the
                // content are captured by the closure and read here after Invoke returns.
                InvokeOnMainThread(() =>
                {
                    message.MessageContent = GetMessageContent(app.Key, out msgType);
                });

                message.MsgType = msgType;
                message.AppID = app.Key;
                message.StartTime = DateTime.Now;

                tasks.Add(message);
            }

            // Only the list returned by AddWeiXinTask is sent; if it is null, nothing is sent and
            // no row changes.
            tasks = _massMessageManager.AddWeiXinTask(tasks);
            //调用发送接口
            if (tasks != null)
            {
                foreach (var task in tasks)
                {
                    // A failed send is saved with status Loser; success and failure both relabel
                    // the matching row.
                    var sent = _massMessageManager.SendMassMessage(task);
                    if (!sent)
                    {
                        task.Status = SendMassStatusOption.Loser;
                        _massMessageManager.SetWeiXinTask(task);
                        SetTaskStatus(task.AppID, false);
                    }
                    else
                    {
                        SetTaskStatus(task.AppID, true);
                    }
                }

            }


            //自己没有应用的情况的话  自己的应用id是肯定拿不到使用次数的
            if (!appList.ContainsKey(_task.AppID) && !string.IsNullOrEmpty(_task.AppID))
            {
                // Reached only when the media account is set but was not chosen; content is
                // prepared for it and discarded, so its effect is any upload GetMessageContent
                // makes to that account.
                InvokeOnMainThread(() =>
                {
                    MsgTypeOption msgType = default(MsgTypeOption);
                    GetMessageContent(_task.AppID, out msgType);
                });

            }

            _allowClose = true;
        }

        /// <summary>
        /// Builds one target account's content and returns its type through msgType; unmatched
        /// types give null content and the default msgType. Media from another account is uploaded
        /// to appid and the encoded upload result becomes the content. When appid equals
        /// MsgEditor.AppID, which SetData sets to the media account, news and video reuse the
        /// existing media without uploading.
        /// </summary>
        public string GetMessageContent(string appid, out MsgTypeOption msgType)
        {
            string messageContent = null;
            msgType = default(MsgTypeOption);
            switch (_editResult.Type)
            {
                case MessageEditResultType.Text:
                    msgType = MsgTypeOption.text;
                    messageContent = _editResult.Text;
                    break;
                case MessageEditResultType.Image://需要上传
                    msgType = MsgTypeOption.image;
                    string path = _editResult.Path;
                    // A single Path wins; otherwise the first of Paths is used, which must then
                    // hold at least one entry.
                    if (string.IsNullOrEmpty(path))
                    {
                        path = _editResult.Paths[0];
                    }
                    UploadMediaReturn rst = UploadMedia(path, appid);
                    messageContent = rst.ToEncode();
                    break;
                case MessageEditResultType.Voice:
                    msgType = MsgTypeOption.voice;
                    path = _editResult.Path;
                    if (string.IsNullOrEmpty(path))
                    {
                        path = _editResult.Paths[0];
                    }
                    rst = UploadMedia(path, appid);
                    messageContent = rst.ToEncode();
                    break;
                case MessageEditResultType.Material:
                    WeiXinMaterialInFo material = _editResult.MediaInfo;
                    if (material == null)
                    {
                        material = _editResult.MediaInfos[0];
                    }

                    switch (material.MaterialType)
                    {
                        case MaterialTypeOption.news:
                            string imagePath;
                            // News material goes out as an image message: the same account reuses
                            // the URL and MediaID, while any other account gets the image fetched
                            // from the media account and uploaded.
                            if (appid == MsgEditor.AppID)
                            {
                                rst = new UploadMediaReturn { FilePath = material.MaterialUrl, Key = material.MaterialUrl, Content = material.MediaID };
                            }
                            else
                            {
                                imagePath = DownloadManager.GetImgByKey(_editResult.MediaAppID, material.MaterialUrl);
                                rst = UploadMedia(imagePath, appid);
                            }
                            messageContent = rst.ToEncode();
                            msgType = MsgTypeOption.image;
                            break;
                        case MaterialTypeOption.voice:
                            // Voice material is fetched and uploaded for every target, the media
                            // account included.
                            string voicePath = DownloadManager.GetVoiceByKey(_editResult.MediaAppID, material.MaterialUrl);
                            rst = UploadMedia(voicePath, appid);
                            messageContent = rst.ToEncode();
                            msgType = MsgTypeOption.voice;
                            break;
                        case MaterialTypeOption.video:
                            VideoMessageTemplateModel videoTemplate = new VideoMessageTemplateModel();
                            if (appid == MsgEditor.AppID)
                            {
                                videoTemplate.ToEntity(material.Content);
                                videoTemplate.MediaID = material.MediaID;
                                messageContent = videoTemplate.ToEncode();
                            }
                            else
                            {
                                // Video is cached under the media account's material path as
                                // MediaID plus .mp4, e.g. MediaID m1 gives that path followed by
                                // m1.mp4; it is downloaded from the template's VideoID only when
                                // the file is missing.
                                string videoPath = ShellBllGlobal.GetWeiXinMaterialPath(_editResult.MediaAppID) + material.MediaID + ".mp4";
                                if (!File.Exists(videoPath))
                                {
                                    videoTemplate = new VideoMessageTemplateModel();
                                    videoTemplate.ToEntity(material.Content);
                                    HttpHelper.DownloadFile(videoTemplate.VideoID, videoPath, 0);
                                }
                                rst = UploadMedia(videoPath, appid);
                                VideoMessageTemplateModel uploadedTemplate = new VideoMessageTemplateModel();
                                // The upload's Content is parsed into a video template and
                                // re-encoded as the message content.
                                uploadedTemplate.ToEntity(rst.Content);
                                messageContent = uploadedTemplate.ToEncode();
                            }

                            msgType = MsgTypeOption.video;
                            break;
                        case MaterialTypeOption.Cards:
                            // Card and mini program page content pass through unchanged, with no
                            // upload.
                            messageContent = material.Content;
                            msgType = MsgTypeOption.wxcard;
                            break;
                        case MaterialTypeOption.MiniprogramPage:
                            messageContent = material.Content;
                            msgType = MsgTypeOption.miniprogrampage;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return messageContent;
        }

        private UploadMediaReturn UploadMedia(string path, string appid)
        {
            return WeiXinInfoManager.CreateInstance().UploadMedia(path, appid);
        }

        private void SetTaskStatus(string appid, bool successed)
        {
            // Runs on the UI thread; every row whose AppID matches gets the label.
            InvokeOnMainThread(() =>
            {
                foreach (var item in Fpan_App.Controls)
                {
                    var inventItem = item as MassInventAppItem;
                    if (inventItem.AppID == appid)
                    {
                        inventItem.UpdateState(successed ? "创建成功" : "创建失败");
                    }
                }
            });
        }

        /// <summary>
        /// Must run before the form is used, since CreateTask and GetMessageContent read what it
        /// stores; each call appends another header and another set of rows.
        /// </summary>
        public void SetData(string filterText, MessageEditResult editResult, GuestFileterParam filter)
        {
            _filter = filter;

            Lab_FilterText.Text = filterText;
            _editResult = editResult;

            // Default name: the current time as yyyy-MM-dd HH:mm, a space, then the user name.
            Txb_Title.Text = string.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm"), ShellBllGlobal.User.UserName);
            MsgEditor.EnterPreviewState("#F7F7F7");
            MsgEditor.SetEditResult(editResult);
            // GetMessageContent compares each target account against this to choose between reuse
            // and upload.
            MsgEditor.AppID = editResult.MediaAppID;
            setAppList();

        }

        private void setAppList()
        {
            //获取应用列表
            var appList = _massMessageManager.GetMassAppList(_filter);
            DataTable AppTable = new DataTable();
            AppTable.Columns.Add("Checked");
            AppTable.Columns.Add("AppId");
            AppTable.Columns.Add("AppName");
            AppTable.Columns.Add("GuestTotalCount");
            AppTable.Columns.Add("Status");

            //不能选择哪一个
            var headerItem = new MassInventAppItem();
            // The header row gets no SetValue and no CheckedChanged handler. It is shaded, and so
            // are data rows at odd i, so shading runs header shaded, row 0 plain, row 1 shaded.
            headerItem.BackColor = ColorTranslator.FromHtml("#F5F7FB");
            Fpan_App.Controls.Add(headerItem);

            for (int i = 0; i < appList.Rows.Count; i++)
            {
                var appRow = appList.Rows[i];

                string appId = Convert.ToString(appRow["AppID"]);
                string appName = WeiXinInfoManager.CreateInstance().GetAppNameById(appId);

                // The guest count becomes the row's Count, summed in the total label and used as
                // the child message's TotalCount.
                int guestTotalCount = Convert.ToInt32(appRow["GuestTotalCount"]);
                string status = "准备";

                MassInventAppItem item = new MassInventAppItem();
                item.CheckedChanged += Item_CheckedChanged;
                item.SetValue(appId, appName, guestTotalCount, status);
                Fpan_App.Controls.Add(item);

                if (i % 2 == 1)
                {
                    item.BackColor = ColorTranslator.FromHtml("#F5F7FB");
                }
            }

            // Fpan_App auto-sizes to its rows; the extra 2 pixels cover the border panel's 1-pixel
            // padding at top and bottom.
            Pan_AppBorder.Height = Fpan_App.Height + 2;
        }

        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            // Recounts from scratch on any change; e.g. checked rows with 120 and 30 guests give 2
            // accounts and 150 people.
            int count = 0;
            int total = 0;
            foreach (var item in Fpan_App.Controls)
            {
                MassInventAppItem inventItem = item as MassInventAppItem;
                if (inventItem.IsChecked && !string.IsNullOrEmpty(inventItem.AppID))
                {
                    count++;
                    total += inventItem.Count;
                }
            }
            Lab_Total.Text = string.Format("共 {0} 个公众号 , 预计发送 {1} 人", count, total);
        }

        #region UI修改
        private System.ComponentModel.IContainer components = null;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Total;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private System.Windows.Forms.FlowLayoutPanel Fpan_Main;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Title;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZLable Lab_FilterText;
        private Minetec.BaseUI.BaseControl.DZLable dzLable5;
        /// <summary>
        /// Holds the header plus one row per account; the check, send, status and total code all
        /// walk its children.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel Fpan_App;
        private Minetec.BaseUI.BaseControl.DZLable dzLable6;
        private MineTec.CommunicationModule.Controls.MessageEditor MsgEditor;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_AppBorder;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private System.Windows.Forms.Panel panel1;
        private Minetec.BaseUI.BaseControl.DZStrButton Btn_CheckAll;
        private Minetec.BaseUI.BaseControl.DZStrButton Btn_UnCheckAll;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed 640x600 layout: Fpan_Main stacks the fields top-down, and Fpan_App starts empty at
        /// size zero until setAppList fills it.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lab_Total = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Fpan_Main = new System.Windows.Forms.FlowLayoutPanel();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_Title = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_FilterText = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable5 = new Minetec.BaseUI.BaseControl.DZLable();
            this.MsgEditor = new MineTec.CommunicationModule.Controls.MessageEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Btn_UnCheckAll = new Minetec.BaseUI.BaseControl.DZStrButton();
            this.Btn_CheckAll = new Minetec.BaseUI.BaseControl.DZStrButton();
            this.dzLable6 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_AppBorder = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Fpan_App = new System.Windows.Forms.FlowLayoutPanel();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Fpan_Main.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Pan_AppBorder.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(615, 4);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(512, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(550, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(80, 17);
            this.Lab_Title.Text = "发送任务确认";
            // 
            // Lab_Total
            // 
            this.Lab_Total.AutoSize = true;
            this.Lab_Total.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Total.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Total.IsRight = false;
            this.Lab_Total.Location = new System.Drawing.Point(27, 534);
            this.Lab_Total.Name = "Lab_Total";
            this.Lab_Total.Size = new System.Drawing.Size(181, 17);
            this.Lab_Total.TabIndex = 5;
            this.Lab_Total.Text = "共 0 个公众号 , 预计发送给 0 人";
            // 
            // Btn_OK
            // 
            this.Btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = System.Drawing.Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(454, 531);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(75, 23);
            this.Btn_OK.TabIndex = 6;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "发送";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(543, 531);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Btn_Cancel.TabIndex = 7;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Fpan_Main
            // 
            this.Fpan_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Fpan_Main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Fpan_Main.Controls.Add(this.dzLable2);
            this.Fpan_Main.Controls.Add(this.Txb_Title);
            this.Fpan_Main.Controls.Add(this.dzLable3);
            this.Fpan_Main.Controls.Add(this.Lab_FilterText);
            this.Fpan_Main.Controls.Add(this.dzLable5);
            this.Fpan_Main.Controls.Add(this.MsgEditor);
            this.Fpan_Main.Controls.Add(this.panel1);
            this.Fpan_Main.Controls.Add(this.Pan_AppBorder);
            this.Fpan_Main.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Fpan_Main.Location = new System.Drawing.Point(24, 2);
            this.Fpan_Main.Name = "Fpan_Main";
            this.Fpan_Main.Size = new System.Drawing.Size(594, 512);
            this.Fpan_Main.TabIndex = 8;
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(3, 5);
            this.dzLable2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(80, 17);
            this.dzLable2.TabIndex = 0;
            this.dzLable2.Text = "批量邀请名称";
            // 
            // Txb_Title
            // 
            this.Txb_Title.DisplayName = null;
            this.Txb_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Title.FontColor = System.Drawing.Color.Black;
            this.Txb_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_Title.Hint = null;
            this.Txb_Title.Location = new System.Drawing.Point(3, 30);
            this.Txb_Title.MaxTextLength = 0;
            this.Txb_Title.Name = "Txb_Title";
            this.Txb_Title.Size = new System.Drawing.Size(591, 23);
            this.Txb_Title.TabIndex = 1;
            this.Txb_Title.TextS = "";
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(3, 61);
            this.dzLable3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(80, 17);
            this.dzLable3.TabIndex = 2;
            this.dzLable3.Text = "批量邀请条件";
            // 
            // Lab_FilterText
            // 
            this.Lab_FilterText.AutoSize = true;
            this.Lab_FilterText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
            this.Lab_FilterText.BorderColor = System.Drawing.Color.Empty;
            this.Lab_FilterText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_FilterText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_FilterText.IsRight = false;
            this.Lab_FilterText.Location = new System.Drawing.Point(3, 88);
            this.Lab_FilterText.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Lab_FilterText.Name = "Lab_FilterText";
            this.Lab_FilterText.Padding = new System.Windows.Forms.Padding(3);
            this.Lab_FilterText.Size = new System.Drawing.Size(588, 57);
            this.Lab_FilterText.TabIndex = 3;
            this.Lab_FilterText.Text = "访客来源：搜访客来源：搜索公众号或蓝字搜索，指定二维码 | 联系方式：电话，QQ，微信|来访次数：首次，多次 | 访客标签：高度意向访客，大连，男，访客索公众号或蓝字搜索，指定二维码 | 联系方式：电话，QQ，微信|来访次数：首次，多次 | 访客标签：高度意向访客，大连，男，访客";
            // 
            // dzLable5
            // 
            this.dzLable5.AutoSize = true;
            this.dzLable5.BorderColor = System.Drawing.Color.Empty;
            this.dzLable5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable5.IsRight = false;
            this.dzLable5.Location = new System.Drawing.Point(3, 155);
            this.dzLable5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dzLable5.Name = "dzLable5";
            this.dzLable5.Size = new System.Drawing.Size(80, 17);
            this.dzLable5.TabIndex = 4;
            this.dzLable5.Text = "批量邀请内容";
            // 
            // MsgEditor
            // 
            this.MsgEditor.AppID = null;
            this.MsgEditor.ButtonsAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.MsgEditor.CanSendFile = false;
            this.MsgEditor.CellBtnMargin = new System.Windows.Forms.Padding(0);
            this.MsgEditor.ClientID = null;
            this.MsgEditor.EnableCapture = true;
            this.MsgEditor.HtmlText = "";
            this.MsgEditor.IsEntreReturn = false;
            this.MsgEditor.IsForceInvent = false;
            this.MsgEditor.IsShowTemplate = true;
            this.MsgEditor.IsSingleMaterial = false;
            this.MsgEditor.IsSmallAppMode = false;
            this.MsgEditor.IsTeamwork = false;
            this.MsgEditor.IsTemplateOnly = false;
            this.MsgEditor.Location = new System.Drawing.Point(0, 177);
            this.MsgEditor.Margin = new System.Windows.Forms.Padding(0);
            this.MsgEditor.Name = "MsgEditor";
            this.MsgEditor.Size = new System.Drawing.Size(591, 139);
            this.MsgEditor.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Btn_UnCheckAll);
            this.panel1.Controls.Add(this.Btn_CheckAll);
            this.panel1.Controls.Add(this.dzLable6);
            this.panel1.Location = new System.Drawing.Point(3, 319);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(588, 26);
            this.panel1.TabIndex = 12;
            // 
            // Btn_UnCheckAll
            // 
            this.Btn_UnCheckAll.AutoSize = true;
            this.Btn_UnCheckAll.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_UnCheckAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Btn_UnCheckAll.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_UnCheckAll.Location = new System.Drawing.Point(543, 5);
            this.Btn_UnCheckAll.Name = "Btn_UnCheckAll";
            this.Btn_UnCheckAll.Size = new System.Drawing.Size(44, 17);
            this.Btn_UnCheckAll.TabIndex = 12;
            this.Btn_UnCheckAll.TabStop = true;
            this.Btn_UnCheckAll.Text = "全不选";
            // 
            // Btn_CheckAll
            // 
            this.Btn_CheckAll.AutoSize = true;
            this.Btn_CheckAll.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_CheckAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Btn_CheckAll.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_CheckAll.Location = new System.Drawing.Point(506, 5);
            this.Btn_CheckAll.Name = "Btn_CheckAll";
            this.Btn_CheckAll.Size = new System.Drawing.Size(32, 17);
            this.Btn_CheckAll.TabIndex = 11;
            this.Btn_CheckAll.TabStop = true;
            this.Btn_CheckAll.Text = "全选";
            // 
            // dzLable6
            // 
            this.dzLable6.AutoSize = true;
            this.dzLable6.BorderColor = System.Drawing.Color.Empty;
            this.dzLable6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable6.IsRight = false;
            this.dzLable6.Location = new System.Drawing.Point(3, 5);
            this.dzLable6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dzLable6.Name = "dzLable6";
            this.dzLable6.Size = new System.Drawing.Size(92, 17);
            this.dzLable6.TabIndex = 10;
            this.dzLable6.Text = "确认发送公众号";
            // 
            // Pan_AppBorder
            // 
            this.Pan_AppBorder.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_AppBorder.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_AppBorder.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_AppBorder.Controls.Add(this.Fpan_App);
            this.Pan_AppBorder.Location = new System.Drawing.Point(3, 351);
            this.Pan_AppBorder.Name = "Pan_AppBorder";
            this.Pan_AppBorder.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_AppBorder.Size = new System.Drawing.Size(591, 144);
            this.Pan_AppBorder.TabIndex = 0;
            // 
            // Fpan_App
            // 
            this.Fpan_App.AutoSize = true;
            this.Fpan_App.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Fpan_App.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Fpan_App.Location = new System.Drawing.Point(1, 1);
            this.Fpan_App.Name = "Fpan_App";
            this.Fpan_App.Size = new System.Drawing.Size(0, 0);
            this.Fpan_App.TabIndex = 9;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.White;
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Lab_Total);
            this.borderPanel1.Controls.Add(this.Btn_Cancel);
            this.borderPanel1.Controls.Add(this.Btn_OK);
            this.borderPanel1.Controls.Add(this.Fpan_Main);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.borderPanel1.Location = new System.Drawing.Point(0, 30);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(640, 570);
            this.borderPanel1.TabIndex = 12;
            // 
            // MassInventConfirmForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(640, 600);
            this.Controls.Add(this.borderPanel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "发送任务确认";
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "MassInventConfirmForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "发送任务确认";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.borderPanel1, 0);
            this.Fpan_Main.ResumeLayout(false);
            this.Fpan_Main.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Pan_AppBorder.ResumeLayout(false);
            this.Pan_AppBorder.PerformLayout();
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
