/*
 * Shows one page of scheduled guest-invitation tasks as cards on the left, with the selected
 * task's details and message preview on the right. Changing a filter only updates fields and date
 * pickers. A query runs when Searcher_Search (search box, refresh button, load) or a paging button
 * calls GetPageView, which fetches the page from ConversationCenter, rebuilds the cards with the
 * latest send time first and selects the first card. Card_CardSelected fills the detail labels and
 * passes the message to SetTaskContent, which renders it by message type. Send-now and delete,
 * from a card or from the detail buttons, both go through Card_CardAction behind a confirmation
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseForm;
using MineTec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using MineTec.WeiXinModel.ReturnModel;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;

namespace MineTec.CommunicationModule.Controls
{
    public partial class InventTaskView : UserControl
    {
        private WeiXinInfoManager weixinmanager = WeiXinInfoManager.CreateInstance();
        // 是否全部显示不按照时间段查询
        private bool _isAllDate = false;
        
        //查询条件
        #region 
        //开始时间
        private DateTime _startTime = DateTime.MinValue;
        //结束时间
        private DateTime _endTime = DateTime.MaxValue;
        //关键词
        private string _key = string.Empty;
        //状态
        private string _state = "0";
        //页大小
        private int _pageSize = 30;
        //当前页
        private int _currentPage = 1;
        //列表中最大页数
        private int _totalPage = 0;
        #endregion

        //选中的卡片
        private InventTaskCard _selectCard = null;
        //自动查询的卡片列表
        private FlowLayoutPanel Fpan_List = new FlowLayoutPanel();

        /// <summary>
        /// Wires every handler, then builds the card list. Fpan_List is created here rather than in
        /// the designer and is handed to DZScroll as its scrollable content.
        /// </summary>
        public InventTaskView()
        {
            InitializeComponent();
            this.Load += new EventHandler(InventTaskView_Load);
            Btn_FPage.Click += new EventHandler(Btn_FPage_Click);
            Btn_LPage.Click += new EventHandler(Btn_LPage_Click);
            Btn_NPage.Click += new EventHandler(Btn_NPage_Click);
            Btn_PPage.Click += new EventHandler(Btn_PPage_Click);
            Btn_Refresh.Click += new EventHandler(Btn_Refresh_Click);
            // 快速筛选
            Cmb_State.SelectedItemChanged += new EventHandler<ComboBoxItemClickedEventArgs>(Cmb_State_SelectedItemChanged);
            // Neither combo handler runs a query. They only set _state, _isAllDate or the picker
            // values, which the next search, refresh or load picks up.
            Cmb_Time.SelectedItemChanged += new EventHandler<ComboBoxItemClickedEventArgs>(Cmb_Time_SelectedItemChanged);
            Searcher.Search += new EventHandler<SearchBox.SearchEventArgs>(Searcher_Search);

            Btn_Send.Click += new EventHandler(Btn_Send_Click);
            Btn_Del.Click += new EventHandler(Btn_Del_Click);

            // Stacks cards vertically and lets the panel grow and shrink with the number of cards,
            // so DZScroll scrolls the whole list instead of the panel clipping it.
            Fpan_List.FlowDirection = FlowDirection.TopDown;
            Fpan_List.Width = DZScroll.Width;
            Fpan_List.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Fpan_List.AutoSize = true;
            // Width follows a chain: DZScroll resize sets Fpan_List width, and Fpan_List resize
            // sets every card to that width.
            Fpan_List.SizeChanged += new EventHandler(Fpan_List_SizeChanged);
           
            DZScroll.Content = Fpan_List;

            // The combo handlers compare these exact display strings, so renaming an item here
            // also requires changing Cmb_State_SelectedItemChanged or
            // Cmb_Time_SelectedItemChanged.
            Cmb_State.DataSource = new string[] { "全部", "等待", "成功", "失败" };
            Cmb_State.SelectedIndex = 0;
            Cmb_Time.DataSource = new string[] { "全部", "自定义", "今天", "昨天", "本周", "上周", "本月", "上月", "今年" };
            Cmb_Time.SelectedIndex = 0;
            DZScroll.SizeChanged += new EventHandler(DZScroll_SizeChanged);
            Msg_Content.EnterPreviewState("#F7F7F7");
        }

        private void Btn_Refresh_Click(object sender, EventArgs e)
        {
          
            // Reuses the search path, so a refresh goes back to page 1 and rereads the keyword and
            // both pickers.
            Searcher_Search(null,null);
        }

        private void Btn_Del_Click(object sender, EventArgs e)
        {
            // Goes through the same handler as the card's own delete action, so the confirmation
            // dialog and the re-query apply here too.
            if (_selectCard != null)
            {
                Card_CardAction(_selectCard, new CardEventArgs() { Action = TaskAction.Delete });
            }
        }

        private void Btn_Send_Click(object sender, EventArgs e)
        {
            // Shares Card_CardAction with the card's send action, including the confirmation
            // dialog.
            if (_selectCard != null)
            {
                Card_CardAction(_selectCard, new CardEventArgs() { Action = TaskAction.Do });
            }
        }
        #region 调整宽度

        private void DZScroll_SizeChanged(object sender, EventArgs e)
        {
            Fpan_List.Width = DZScroll.Width;
        }

        private void Fpan_List_SizeChanged(object sender, EventArgs e)
        {
            // Stretches each card to the list width when the list is resized.
            foreach (var item in Fpan_List.Controls)
            {
                ((Control)item).Width = Fpan_List.Width;
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// Sets _state and the pickers directly to "waiting" and today 00:00 to tomorrow 00:00.
        /// This way the first query matches the preset combo texts without depending on a combo
        /// event firing.
        /// </summary>
        private void InventTaskView_Load(object sender, EventArgs e)
        {
            _state = 0.ToString();
            DateTime d = DateTime.Parse(DateTime.Now.ToShortDateString() + " 00:00:00");
            Dtp_StartTime.Value = d;
            // The end is midnight of the next day, so the range covers all of today.
            Dtp_EndTime.Value = d.AddDays(1);

            Cmb_State.Text = "等待";
            Cmb_Time.Text = "今天";

            Searcher_Search(null, null);
           
        }

        /// <summary>
        /// A new search always starts on page 1. The dates are read from the pickers even when they
        /// are hidden, because the time combo writes its ranges into them.
        /// </summary>
        private void Searcher_Search(object sender, SearchBox.SearchEventArgs e)
        {
            _key = Searcher.Keyword.Trim();
            _currentPage = 1;
            _startTime = Dtp_StartTime.Value;
            _endTime = Dtp_EndTime.Value;
            GetPageView();
        }

        /// <summary>
        /// 查询并显示
        /// </summary>
        private void GetPageView()
        {  
            // Layout is suspended while every card is removed and re-added, and resumed at the
            // end, so the list is not re-laid out once per card.
            Fpan_List.SuspendLayout();
            List<Control> oldCards = new List<Control>();
            foreach (Control item in Fpan_List.Controls)
            {
                oldCards.Add(item);
            }
            Fpan_List.Controls.Clear();
            foreach (Control item in oldCards)
            {
                item.Dispose();
            }
            _selectCard = null;
            // One call returns both the page total and the encoded page content. The query uses
            // the current page, the page size of 30 and all stored filter fields.
            PagingResult pageResult = ConversationCenter.Instance.GetInventTask(_currentPage, _pageSize, _key, _startTime, _endTime, _state, _isAllDate);
            _totalPage = pageResult.PageTotal;
            // For example, page 2 of 5 shows "第2/5页". When there are no results, the text below
            // replaces this with 0/0, because _currentPage is still 1.
            Lab_Count.Text = string.Format("第{0}/{1}页", _currentPage, _totalPage);

            if (_totalPage == 0)
            {
                Lab_Count.Text = "第0/0页";
            }

            // On page 1, previous and first are disabled. This keeps Btn_PPage_Click from taking
            // _currentPage below 1.
            if (_currentPage == 1)
            {
                Btn_PPage.Enabled = false;
                Btn_FPage.Enabled = false;
            }
            else
            {
                Btn_PPage.Enabled = true;
                Btn_FPage.Enabled = true;
            }

            // The >= also covers _totalPage == 0: page 1 >= 0 disables next and last when there
            // are no results. With 3 pages, page 3 disables them and page 2 enables them.
            if (_currentPage >= _totalPage)
            {
                Btn_NPage.Enabled = false;
                Btn_LPage.Enabled = false;
            }
            else
            {
                Btn_NPage.Enabled = true;
                Btn_LPage.Enabled = true;
            }

            List<AutoInviteGuestTaskInFo> taskList = new List<AutoInviteGuestTaskInFo>();
            // Decodes the page Content (JSON, as ConversationCenter reads it) into the task list before any card is built.
            taskList.ToDecode<List<AutoInviteGuestTaskInFo>>(pageResult.Content, CodingTypeOption.Json);
            // Sorts in descending order by CallTime: a task due at 10:00 comes before one due at
            // 09:00, and equal times compare as 0.
            taskList.Sort((x, y) => { return x.CallTime == y.CallTime ? 0 : x.CallTime > y.CallTime ? -1 : 1; });
            for (int i = 0; i < taskList.Count; i++)
            {             
                AutoInviteGuestTaskInFo task = taskList[i];
                bool isMyTask;
                if (ShellBllGlobal.IsAdmin() || (task.CreateUserID == ShellBllGlobal.User.UserID))//管理员或邀请人显示操作按钮
                {
                    isMyTask = true;
                }
                else
                {
                    isMyTask = false;
                }
             
                // isMyTask is true for administrators and for the task's creator, and is passed to
                // the card.
                InventTaskCard card = new InventTaskCard(task, isMyTask);
                card.Margin = new Padding(0, 0, 0, 1);
                card.CardAction += new EventHandler<CardEventArgs>(Card_CardAction);
                card.CardSelected += new EventHandler(Card_CardSelected);
                // The task is kept in Tag. Card_CardSelected and Card_CardAction read it back from
                // there, so every card must carry its task.
                card.Tag = task;
                // Even indexes (0, 2, 4, ...) get the tinted background, which alternates row
                // colours.
                if (i % 2 == 0)
                {
                    card.DefaultBackColor = ColorTranslator.FromHtml("#eef4f9");
                }

                Fpan_List.Controls.Add(card);
                card.Width = DZScroll.Width - 10;
            }

            // Marks the first card as selected and calls the selection handler directly, so the
            // detail pane always shows a task after each query that returns rows.
            if (Fpan_List.Controls.Count > 0)
            {
                ((InventTaskCard)Fpan_List.Controls[0]).IsSelected = true;
                Card_CardSelected(Fpan_List.Controls[0], null);
            }
            else
            {
                Lab_Inventer.Text = string.Empty;
                Lab_InventUser.Text = string.Empty;
                Lab_DoUser.Text = string.Empty;
                Lab_Remark.Text = string.Empty;
                Lab_CreatTime.Text = string.Empty;
                Lab_SendTime.Text = string.Empty;
                Lab_State.Text = string.Empty;
                Btn_Send.Visible = false;
                Msg_Content.Clear();
            }
            Fpan_List.ResumeLayout();
        }


        #endregion

        #region Action

        private void Card_CardSelected(object sender, EventArgs e)
        {
            InventTaskCard card = sender as InventTaskCard;
            // Reselecting the current card does nothing, so the labels and message preview are not
            // reloaded.
            if (card == _selectCard)
                return;

            if (_selectCard != null)
            {
                // Clears the highlight on the previous card so only one card appears selected.
                _selectCard.IsSelected = false;
            }
            _selectCard = card;

            AutoInviteGuestTaskInFo task = card.Tag as AutoInviteGuestTaskInFo;
            Lab_Inventer.Text = task.GuestName;
            // The inviter's name comes from the global user list, matched on the task's
            // CreateUserID; an inviter no longer in the list shows "-".
            UserInFo creator = ShellBllGlobal.AllUserList.Find(n => { return n.UserID == task.CreateUserID; });
            Lab_InventUser.Text = creator != null ? creator.UserName : "-";
            Lab_DoUser.Text = task.UserName;
            Lab_Remark.Text = task.Remark;
            Lab_CreatTime.Text = task.CreateTime.ToString("yyyy/MM/dd HH:mm");
            Lab_SendTime.Text = task.CallTime.ToString("yyyy/MM/dd HH:mm");
            // Hidden by default, then shown only in the Wait case below, so "send now" is offered
            // only for waiting tasks.
            Btn_Send.Visible = false;
            switch (task.Status)
            {
                case AutoInviteGuestStatusOption.Wait:
                    Lab_State.Text = "等待";
                    Btn_Send.Visible = true;
                    break;
                case AutoInviteGuestStatusOption.Sending:
                    Lab_State.Text = "发送中";
                    break;
                case AutoInviteGuestStatusOption.Ok:
                    Lab_State.Text = "成功";
                    break;
                case AutoInviteGuestStatusOption.Lose:
                    // A failed task also shows its Result text after the status word.
                    Lab_State.Text = string.Format("失败 : {0}", task.Result);
                    break;
                case AutoInviteGuestStatusOption.Cancel:
                    Lab_State.Text = "取消";
                    break;
                case AutoInviteGuestStatusOption.Expire:
                    Lab_State.Text = "过期";
                    break;
            }
            // The editor receives the task's AppID and the file permission before SetTaskContent
            // adds any content.
            Msg_Content.AppID = task.AppID;
            Msg_Content.CanSendFile = true;
            SetTaskContent(task);
        }

        private void SetTaskContent(AutoInviteGuestTaskInFo Task)
        {
            // Clears the previous task's content first, because every branch below only adds to
            // the editor.
            Msg_Content.Clear();
            switch (Task.MsgType)
            {
                case CompanyMsgTypeOption.Text:
                    string content = ConvertWeiXinMessage.ReplaceWXSymbol(Task.Content);
                    Msg_Content.HtmlText = content;
                    break;
                case CompanyMsgTypeOption.Image:
                    #region 图片

                    UploadMediaReturn iResult = new UploadMediaReturn();
                    iResult.ToDecode<UploadMediaReturn>(Task.Content);

                    // A FilePath containing a dot is handled as a stored file: the image is
                    // fetched by AppID, GuestID and Key on a background task. Otherwise FilePath
                    // is used as the media ID and Key as the material URL.
                    if (iResult.FilePath.Contains("."))
                    {
                        MineTec.ShellBLL.Task.DoAsyncTask(new TaskInvoker(() =>
                        {
                            var path = DownloadManager.GetImgByKey(Task.AppID, Task.GuestID, iResult.Key);
                            // The download runs off the UI thread, so adding the image to the
                            // editor is sent back to this control's thread.
                            MineTec.ShellBLL.Task.RunOnControlThread(this, () => Msg_Content.AddImgToEditor(path));
                        }), null, "   加载中，请稍候...");
                    }
                    else
                    {
                        WeiXinMaterialInFo Material = new WeiXinMaterialInFo() { MediaID = iResult.FilePath, MaterialUrl = iResult.Key, MaterialType = MaterialTypeOption.image };
                        Msg_Content.AddMediaToEditor(Material);
                    }
                    #endregion
                    break;
                case CompanyMsgTypeOption.Voice:
                    #region 音频

                    UploadMediaReturn vResult = new UploadMediaReturn();
                    vResult.ToDecode<UploadMediaReturn>(Task.Content);
                    // Same dot rule as images: with a dot, the voice file is downloaded in the
                    // background and added on the control thread; without one, it is shown as
                    // voice material built from FilePath, Content and Key.
                    if (vResult.FilePath.Contains("."))
                    {
                        MineTec.ShellBLL.Task.DoAsyncTask(new TaskInvoker(() =>
                        {
                            var path = DownloadManager.GetVoiceByKey(Task.AppID, Task.GuestID, vResult.Key);
                            MineTec.ShellBLL.Task.RunOnControlThread(this,()=> Msg_Content.AddVoiceToEditor(path));
                        }), null, "   加载中，请稍候...");
                    }
                    else
                    {
                        WeiXinMaterialInFo voice = new WeiXinMaterialInFo() { MediaID = vResult.FilePath, Content = vResult.Content, MaterialUrl = vResult.Key, MaterialType = MaterialTypeOption.voice };
                        Msg_Content.AddMediaToEditor(voice);
                    }
                    #endregion
                    break;
                case CompanyMsgTypeOption.Video:
                    #region 视频

                    var vmodel = new VideoMessageTemplateModel();
                    vmodel.ToDecode<VideoMessageTemplateModel>(Task.Content);

                    // The video entry is built from the task's raw Content, with empty MediaID and
                    // MaterialUrl.
                    WeiXinMaterialInFo video = new WeiXinMaterialInFo() { MediaID = string.Empty, Content = Task.Content, MaterialUrl = string.Empty, MaterialType = MaterialTypeOption.video };
                    Msg_Content.AddMediaToEditor(video);

                    #endregion
                    break;
                case CompanyMsgTypeOption.File:
                    #region 文件
                    FileMessageTemplateModel FileTemplate = new FileMessageTemplateModel();
                    // File messages are read with ToEntity instead of the binary decode used by
                    // the other types. Their title, format, length and URL become one file
                    // material.
                    FileTemplate.ToEntity(Task.Content);

                    WeiXinMaterialInFo fMaterial = new WeiXinMaterialInFo()
                    {
                        Name = FileTemplate.Title,
                        MaterialType = MaterialTypeOption.File,
                        MaterialFormat = FileTemplate.Format,
                        MaterialLength = FileTemplate.FileLen,
                        MaterialUrl = FileTemplate.Url
                    };

                    Msg_Content.AddMediaToEditor(new List<WeiXinMaterialInFo>(){fMaterial},"");
                    #endregion
                    break;
                case CompanyMsgTypeOption.Card:
                    #region 名片
                    // Card messages pass the raw Content through unchanged.
                    WeiXinMaterialInFo cMaterial = new WeiXinMaterialInFo()
                    {
                        Content = Task.Content,
                        MaterialType = MaterialTypeOption.Cards
                    };
                    Msg_Content.AddMediaToEditor(cMaterial);
                    #endregion
                    break;
                case CompanyMsgTypeOption.Template:
                    #region 模板消息
                    // Template messages are decoded from binary and handed to the editor as a
                    // template.
                    TemplateMessageParam tempMessageModel = Task.Content.ToDecode<TemplateMessageParam>();
                    Msg_Content.AddTemplateToEditor(tempMessageModel);
                    #endregion
                    break;
            }
        }

        private void Card_CardAction(object sender, CardEventArgs e)
        {
            InventTaskCard card = sender as InventTaskCard;
            AutoInviteGuestTaskInFo task = card.Tag as AutoInviteGuestTaskInFo;
            // Both actions ask for confirmation with the task's Remark in the text. Cancel leaves
            // everything unchanged.
            switch (e.Action)
            {
                case TaskAction.Do:
                    #region 设置为等待状态，发送时间为现在立即开始
                    if (DZMessageBox.Show(string.Format("是否确认将[{0}]的邀约时间修改为现在", task.Remark), "修改邀请时间确认", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                    {
                        // Moving CallTime to now is how "send now" works: the task is saved with
                        // the new time, and the card's send control is disabled so it cannot be
                        // triggered twice.
                        task.CallTime = DateTime.Now;
                        ConversationCenter.Instance.UpdateInventTask(task);
                        card.SetSendEnable(false);
                    } 
                    #endregion
                    break;
                case TaskAction.Delete:
                    #region 删除/取消
                    if (DZMessageBox.Show(string.Format("是否确认删除[{0}]", task.Remark), "删除邀请确认", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                    {
                        // After the delete the same page is queried again, so the list and the
                        // first-card selection are rebuilt without the removed task; a page that no
                        // longer exists gives way to the last one.
                        ConversationCenter.Instance.DelInventTask(task);

                        //重新查询并显示
                        GetPageView();
                        if (_currentPage > 1 && _currentPage > _totalPage)
                        {
                            _currentPage = Math.Max(_totalPage, 1);
                            GetPageView();
                        }
                    }
                    #endregion
                    break;
            }
        }

        private void Btn_PPage_Click(object sender, EventArgs e)
        {
            // No lower bound is checked here. The button is disabled on page 1 by GetPageView.
            _currentPage--;
            GetPageView();
        }

        private void Btn_NPage_Click(object sender, EventArgs e)
        {
            _currentPage++;
            GetPageView();
        }

        private void Btn_LPage_Click(object sender, EventArgs e)
        {
            // Jumps to the page total from the last query.
            _currentPage = _totalPage;
            GetPageView();
        }

        private void Btn_FPage_Click(object sender, EventArgs e)
        {
            _currentPage = 1;
            GetPageView();
        }

        private void Cmb_Time_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            // TodayZero is today at 00:00. Every preset range below is a [start, end) pair built
            // from it.
            DateTime TodayZero = DateTime.Parse(DateTime.Now.ToShortDateString() + " 00:00:00");
            // Reset for every choice, so only "全部" turns off date filtering.
            _isAllDate = false;
            if (Cmb_Time.SelectedItem.ToString() == "全部")
            {
                // "全部" hides the pickers and returns without changing their values, so the query
                // ignores dates through _isAllDate.
                _isAllDate = true;
                Dtp_StartTime.Visible = false;
                Dtp_EndTime.Visible = false;
                dzLable3.Visible = false;
                return;
            }
            else if (Cmb_Time.SelectedItem.ToString() == "自定义")
            {
                // "自定义" shows the pickers and keeps whatever they hold, so the user's own dates
                // are read on the next search.
                Dtp_StartTime.Visible = true;
                Dtp_EndTime.Visible = true;
                dzLable3.Visible = true;
                return;
            }
            else
            {
                Dtp_StartTime.Visible = false;
                Dtp_EndTime.Visible = false;
                dzLable3.Visible = false;
            }
            if (Cmb_Time.SelectedItem.ToString() == "今天")
            {
                #region 今天
                {
                    Dtp_StartTime.Value = TodayZero;
                    Dtp_EndTime.Value = TodayZero.AddDays(1);
                    #endregion
                }
            }
            else if (Cmb_Time.SelectedItem.ToString() == "昨天")
            {
                #region 昨天
                Dtp_StartTime.Value = TodayZero.AddDays(-1);
                Dtp_EndTime.Value = TodayZero;
                #endregion
            }
            else if (Cmb_Time.SelectedItem.ToString() == "本周")
            {
                #region 本周
                // DayOfWeek counts Sunday as 0. Mapping it to 7 makes weeks start on Monday. For a
                // Wednesday, d = 3 and the start is today minus 2 days. For a Sunday, d = 7 and
                // the start is today minus 6 days.
                int d = (int)TodayZero.DayOfWeek;
                if (d == 0)
                    d = 7;
                Dtp_StartTime.Value = TodayZero.AddDays(1 - d);
                Dtp_EndTime.Value = TodayZero.AddDays(1);
                #endregion
            }
            else if (Cmb_Time.SelectedItem.ToString() == "上周")
            {
                #region 上周
                int d = (int)TodayZero.DayOfWeek;
                if (d == 0)
                    d = 7;
                // Last week runs from this Monday minus 7 days up to this Monday. For a Wednesday,
                // d = 3 gives today minus 9 days to today minus 2 days.
                Dtp_StartTime.Value = TodayZero.AddDays(1 - d - 7);
                Dtp_EndTime.Value = TodayZero.AddDays(1 - d);
                #endregion
            }
            else if (Cmb_Time.SelectedItem.ToString() == "上月")
            {
                #region 上月
                // AddDays(1 - Day) gives the 1st of this month (on the 15th, it subtracts 14
                // days). Going back one month from there gives the start, and the 1st of this
                // month is the end.
                Dtp_StartTime.Value = TodayZero.AddDays(1 - TodayZero.Day).AddMonths(-1);
                Dtp_EndTime.Value = TodayZero.AddDays(1 - TodayZero.Day);
                #endregion
            }
            else if (Cmb_Time.SelectedItem.ToString() == "本月")
            {
                #region 本月
                // From the 1st of this month up to tomorrow 00:00.
                Dtp_StartTime.Value = TodayZero.AddDays(1 - TodayZero.Day);
                Dtp_EndTime.Value = TodayZero.AddDays(1);
                #endregion
            }
            else if (Cmb_Time.SelectedItem.ToString() == "今年")
            {
                #region 今年
                // From January 1 of the current year, at 00:00, up to tomorrow 00:00.
                Dtp_StartTime.Value = DateTime.Parse(new DateTime(TodayZero.Year, 1, 1).ToShortDateString() + " 00:00:00");
                Dtp_EndTime.Value = TodayZero.AddDays(1);
                #endregion
            }
        }

        private void Cmb_State_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            // "全部" sends an empty state. The other items send "0", "2" or "3" as the filter
            // string.
            if (Cmb_State.SelectedItem.ToString() == "全部")
            {
                _state = string.Empty;
            }
            else if (Cmb_State.SelectedItem.ToString() == "等待")
            {
                _state = 0.ToString();
            }
            else if (Cmb_State.SelectedItem.ToString() == "成功")
            {
                _state = 2.ToString();
            }
            else if (Cmb_State.SelectedItem.ToString() == "失败")
            {
                _state = 3.ToString();
            }
        }


        #endregion
    }
}
