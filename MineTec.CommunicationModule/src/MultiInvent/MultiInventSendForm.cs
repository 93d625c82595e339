/*
 * Sends one prepared message to a list of clients, one client at a time, and shows each client's
 * outcome in a scrolling table. The constructor builds one row per client with a waiting status.
 * The form's Load event then starts the send loop inside Task.DoAsyncTask. For each client,
 * sendNew builds a Conversation and dispatches on the MessageEditResult type; an empty return
 * string counts as success, and any other string is shown in red as the failure text. Row updates
 * and running totals go back through Task.RunOnControlThread, and the cancel button only sets a
 * flag that the loop checks before the next client.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.ClientModel;
using MineTec.WeiXinModel.MaterialModel;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using WeldeRio.Utility.ConvertEntity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.MultiInvent
{
    public class MultiInventSendForm : DZFormNew
    {
        /// <summary>
        /// Recipients in send order; row i of fpan belongs to _clientInfos[i], so this list must
        /// not change after Init has run.
        /// </summary>
        List<WeiXinClientInFo> _clientInfos;
        private FlowLayoutPanel fpan = new FlowLayoutPanel();
        private MessageEditResult _editResult;
        /// <summary>
        /// Fixed at construction; successCount plus failCount can stay below it when the run is
        /// stopped early.
        /// </summary>
        private int allCount;
        private int successCount;
        /// <summary>
        /// Subset of successCount: counted only when the send succeeded and the client carries the
        /// forced-invitation marker.
        /// </summary>
        private int forceInventCount;
        private int failCount;
        /// <summary>
        /// Written by the cancel click and read by the send loop before each client.
        /// </summary>
        bool _isSotp;

        private System.ComponentModel.IContainer components;
        private BorderPanel borderPanel1;
        private BorderPanel borderPanel2;
        private DZLable dzLable3;
        private DZLable dzLable2;
        private DZLable dzLable1;
        private DZScroller SC_List;
        private DZLable dzLable4;
        private DZButton Btn_OK;
        private DZLable Lab_State;
        private DZLable dzLable5;
        private DZButton Btn_Cancel;

        public MultiInventSendForm(List<WeiXinClientInFo> clientInfos, MessageEditResult editResult)
        {
            // allCount is taken here, so it reflects the list as passed in.
            _editResult = editResult;
            _clientInfos = clientInfos;
            allCount = _clientInfos.Count;
            InitializeComponent();
            fpan.AutoSize = true;
            fpan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fpan.FlowDirection = FlowDirection.TopDown;
            fpan.BackColor = ColorTranslator.FromHtml("#e1e1e1");
            // InitializeComponent must run first because SC_List does not exist before it.
            SC_List.Content = fpan;

            Load += MultiInventSendForm_Load;
            Btn_OK.Click += Btn_OK_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;

            // Init reads SC_List.Width, so it also depends on InitializeComponent having run.
            Init();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Does not interrupt the send already in progress; the loop stops before the next
            // client.
            _isSotp = true;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MultiInventSendForm_Load(object sender, EventArgs e)
        {
            // Sending starts only when the form is loaded, not in the constructor, so the rows
            // built by Init already exist when results arrive.
            sendMessage();
        }

        private void Init()
        {
            foreach (WeiXinClientInFo item in _clientInfos)
            {
                // The offsets equal the left positions of the four header labels (1, 122, 223,
                // 344), so the cells line up under them.
                int[] lenghts = new int[] { 1, 122, 223, 344 };
                // The fourth cell starts as a waiting text and is later replaced through
                // SetData(3, ...).
                string[] data = new string[] { item.NickName, item.UnionID, item.Province, "等待" };
                DataLine line = new DataLine(lenghts, data, SC_List.Width - 5);
                line.Height = 23;
                line.Margin = new Padding(0, 0, 0, 1);
                fpan.Controls.Add(line);
            }
        }

        /// <summary>
        /// 发消息
        /// </summary>
        private void sendMessage()
        {
            Task.DoAsyncTask(() =>
            {
                // Each iteration sends to one client and then reports its outcome before moving
                // on.
                for (int i = 0; i < _clientInfos.Count; i++)
                {
                    if (_isSotp)
                    {
                        break;
                    }
                    string sendResult = sendNew(_clientInfos[i]);
                    Color stateColor = Color.Red;
                    // An empty result means success; a non-empty string is kept as the error text
                    // and shown in red.
                    if (string.IsNullOrEmpty(sendResult))
                    {
                        sendResult = "邀请成功";
                        stateColor = ColorTranslator.FromHtml("#00a8ff");
                        ++successCount;
                        // Only a successful send to a client whose Province holds this marker text
                        // raises the forced count; a failed send to such a client counts only as a
                        // failure.
                        if (_clientInfos[i].Province == "需要强制邀请")
                        {
                            ++forceInventCount;
                        }
                    }
                    else
                    {
                        ++failCount;
                    }
                    // Index i is valid only because Init added exactly one DataLine per client, in
                    // the same order.
                    var imageline = fpan.Controls[i] as DataLine;
                    Task.RunOnControlThread(imageline, () =>
                    {
                        imageline.SetData(3, sendResult, stateColor);
                        updataStateStr();
                    });
                }
                // Btn_OK sits at the same point as Btn_Cancel but lower in the z-order, so hiding
                // Cancel reveals OK once the loop ends or is stopped.
                Task.RunOnControlThread(this, () =>
                {
                    Btn_Cancel.Visible = false;
                });
            }, null, "   加载中，请稍候...");
        }


        /// <summary>
        /// For text messages, "[访客名称]" is replaced by the client's Remark, or by NickName when
        /// Remark is empty. Any type not matched here, and Material that is not an image, returns
        /// an empty string.
        /// </summary>
        private string send(WeiXinClientInFo clientInfo)
        {
            switch (_editResult.Type)
            {

                case MessageEditResultType.Text:
                    {
                        string msg = _editResult.Text;
                        string name = string.IsNullOrEmpty(clientInfo.Remark) ? clientInfo.NickName : clientInfo.Remark;
                        msg = msg.Replace("[访客名称]", name);
                        return WeiXinInfoManager.CreateInstance().SendMsg(msg, clientInfo.City, clientInfo.OpenID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, false);
                    }

                case MessageEditResultType.Image:
                    return WeiXinInfoManager.CreateInstance().SendMedia(_editResult.Path, clientInfo.City, clientInfo.OpenID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, MsgTypeOption.image, false);
                case MessageEditResultType.Voice:
                    return WeiXinInfoManager.CreateInstance().SendMedia(_editResult.Path, clientInfo.City, clientInfo.OpenID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, MsgTypeOption.image, false);
                case MessageEditResultType.Material:
                    if (_editResult.MediaInfo.MaterialType == MaterialTypeOption.image)
                    {
                        return WeiXinInfoManager.CreateInstance().SendLinkImg(_editResult.MediaInfo.MaterialUrl, clientInfo.City, clientInfo.OpenID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, false);
                    }
                    break;
               
            }
            return string.Empty;
        }

        private string sendNew(WeiXinClientInFo clientInfo)
        {
            // One Conversation per client, built from the client and its City.
            Conversation con = new Conversation(clientInfo, clientInfo.City);
            string result = string.Empty;
                switch (_editResult.Type)
                {
                    case MessageEditResultType.Text:
                        {
                            string msg = _editResult.Text;
                            string name = string.IsNullOrEmpty(clientInfo.Remark) ? clientInfo.NickName : clientInfo.Remark;
                            msg = msg.Replace("[访客名称]", name);
                            result = con.SendMsg(msg, false, false);
                        }
                        break;
                    case MessageEditResultType.Image:
                        // When Path is empty the first entry of Paths is used instead, so Paths
                        // must then hold at least one item; the same fallback applies to voice,
                        // video and file below.
                        if (string.IsNullOrEmpty(_editResult.Path))
                        {
                            result = con.SendMedia(_editResult.Paths[0], MsgTypeOption.image, false, false);
                        }
                        else
                        {
                            result = con.SendMedia(_editResult.Path, MsgTypeOption.image, false, false);
                        }

                        break;
                    case MessageEditResultType.Voice:
                        if (string.IsNullOrEmpty(_editResult.Path))
                        {
                            result = con.SendMedia(_editResult.Paths[0], MsgTypeOption.voice, false, false);
                        }
                        else
                        {
                            result = con.SendMedia(_editResult.Path, MsgTypeOption.voice, false, false);
                        }

                        break;
                    case MessageEditResultType.Video:
                        if (string.IsNullOrEmpty(_editResult.Path))
                        {
                            result = con.SendMedia(_editResult.Paths[0], MsgTypeOption.video, false, false);
                        }
                        else
                        {
                            result = con.SendMedia(_editResult.Path, MsgTypeOption.video, false, false);
                        }
                        break;
                    case MessageEditResultType.Material:
                        WeiXinMaterialInFo linkInfo = _editResult.MediaInfo;
                        // Falls back to the first element of MediaInfos when no single MediaInfo
                        // was chosen.
                        if (linkInfo == null)
                        {
                            linkInfo = _editResult.MediaInfos[0];
                        }
                        switch (linkInfo.MaterialType)
                        {
                            case MaterialTypeOption.image:
                            // Image and video materials share SendLinkImg, both sent by MediaID.
                            case MaterialTypeOption.video:
                                result = con.SendLinkImg(linkInfo.MediaID, false, false);
                                break;
                            case MaterialTypeOption.voice:
                                result = con.SendLinkVoice(linkInfo.MediaID, false, false);
                                break;
                            case MaterialTypeOption.news:
                                result = con.SendArticle(linkInfo.Content, false, false);
                                break;
                            case MaterialTypeOption.TemplateMessage:
                                result = con.SendTemplateMsg(_editResult.TemplateInfo, false, false);
                                break;
                            case MaterialTypeOption.other:
                                result = con.SendLinkFile(linkInfo, false, false);
                                break;

                        }
                        break;

                    case MessageEditResultType.Template:
                        result = con.SendTemplateMsg(_editResult.TemplateInfo, false, false);
                        break;
                    case MessageEditResultType.File:
                        if (string.IsNullOrEmpty(_editResult.Path))
                        {
                            result = con.SendFile(_editResult.Paths[0], false);
                        }
                        else
                        {
                            result = con.SendFile(_editResult.Path, false);
                        }
                        break;
                }
            // Stays string.Empty for any type or material kind not matched above, and sendMessage
            // counts that as a success.
            return result;
        }

        private void updataStateStr()
        {
            // Example: 5 clients, with 3 successes (1 of them forced) and 1 failure so far, shows
            // totals 5, 3, 1 and 1 while the fifth client is still pending.
            Lab_State.Text = string.Format("共邀请 {0} 人    成功 {1} 人    强制邀请 {2} 人    失败 {3} 人", allCount, successCount, forceInventCount, failCount);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Btn_OK and Btn_Cancel share location (437, 288). Btn_Cancel is added to borderPanel1
        /// first, so it draws on top until sendMessage hides it.
        /// </summary>
        private void InitializeComponent()
        {
            this.borderPanel1 = new BorderPanel();
            this.Btn_Cancel = new DZButton();
            this.dzLable5 = new DZLable();
            this.Lab_State = new DZLable();
            this.Btn_OK = new DZButton();
            this.borderPanel2 = new BorderPanel();
            this.dzLable4 = new DZLable();
            this.dzLable3 = new DZLable();
            this.dzLable2 = new DZLable();
            this.dzLable1 = new DZLable();
            this.SC_List = new DZScroller();
            this.borderPanel1.SuspendLayout();
            this.borderPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new Point(496, 3);
            this.Btn_Close.Size = new Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new Point(392, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new Point(430, 4);
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = Color.White;
            this.borderPanel1.BackgroundColor = Color.Empty;
            this.borderPanel1.BorderColor = Color.FromArgb(225, 225, 225);
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Btn_Cancel);
            this.borderPanel1.Controls.Add(this.dzLable5);
            this.borderPanel1.Controls.Add(this.Lab_State);
            this.borderPanel1.Controls.Add(this.Btn_OK);
            this.borderPanel1.Controls.Add(this.borderPanel2);
            this.borderPanel1.Location = new Point(0, 25);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new Padding(1);
            this.borderPanel1.Size = new Size(520, 325);
            this.borderPanel1.TabIndex = 5;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_Cancel.BackColor = Color.FromArgb(192, 0, 0);
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = FlatStyle.Flat;
            this.Btn_Cancel.Font = new Font("微软雅黑", 9F);
            this.Btn_Cancel.ForeColor = Color.White;
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new Point(437, 288);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new Size(70, 25);
            this.Btn_Cancel.TabIndex = 47;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // dzLable5
            // 
            this.dzLable5.AutoSize = true;
            this.dzLable5.BorderColor = Color.Empty;
            this.dzLable5.Font = new Font("微软雅黑", 9F);
            this.dzLable5.ForeColor = Color.FromArgb(51, 51, 51);
            this.dzLable5.IsRight = false;
            this.dzLable5.Location = new Point(12, 17);
            this.dzLable5.Name = "dzLable5";
            this.dzLable5.Size = new Size(56, 17);
            this.dzLable5.TabIndex = 46;
            this.dzLable5.Text = "邀请结果";
            // 
            // Lab_State
            // 
            this.Lab_State.AutoEllipsis = true;
            this.Lab_State.BackColor = Color.White;
            this.Lab_State.BorderColor = Color.Empty;
            this.Lab_State.Font = new Font("微软雅黑", 9F);
            this.Lab_State.ForeColor = Color.FromArgb(102, 102, 102);
            this.Lab_State.IsRight = false;
            this.Lab_State.Location = new Point(12, 282);
            this.Lab_State.Name = "Lab_State";
            this.Lab_State.Size = new Size(343, 34);
            this.Lab_State.TabIndex = 45;
            this.Lab_State.Text = "访客名称";
            this.Lab_State.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_OK.BackColor = Color.FromArgb(0, 168, 255);
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = FlatStyle.Flat;
            this.Btn_OK.Font = new Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new Point(437, 288);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new Size(70, 25);
            this.Btn_OK.TabIndex = 44;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // borderPanel2
            // 
            this.borderPanel2.BackgroundColor = Color.Empty;
            this.borderPanel2.BorderColor = Color.FromArgb(225, 225, 225);
            this.borderPanel2.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel2.Controls.Add(this.dzLable4);
            this.borderPanel2.Controls.Add(this.dzLable3);
            this.borderPanel2.Controls.Add(this.dzLable2);
            this.borderPanel2.Controls.Add(this.dzLable1);
            this.borderPanel2.Controls.Add(this.SC_List);
            this.borderPanel2.Location = new Point(12, 38);
            this.borderPanel2.Name = "borderPanel2";
            this.borderPanel2.Padding = new Padding(1);
            this.borderPanel2.Size = new Size(496, 239);
            this.borderPanel2.TabIndex = 0;
            // 
            // dzLable4
            // 
            this.dzLable4.AutoEllipsis = true;
            this.dzLable4.BackColor = Color.FromArgb(247, 247, 247);
            this.dzLable4.BorderColor = Color.Empty;
            this.dzLable4.Font = new Font("微软雅黑", 9F);
            this.dzLable4.ForeColor = Color.FromArgb(102, 102, 102);
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new Point(344, 1);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new Size(150, 23);
            this.dzLable4.TabIndex = 7;
            this.dzLable4.Text = "访客状态";
            this.dzLable4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dzLable3
            // 
            this.dzLable3.AutoEllipsis = true;
            this.dzLable3.BackColor = Color.FromArgb(247, 247, 247);
            this.dzLable3.BorderColor = Color.Empty;
            this.dzLable3.Font = new Font("微软雅黑", 9F);
            this.dzLable3.ForeColor = Color.FromArgb(102, 102, 102);
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new Point(223, 1);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new Size(120, 23);
            this.dzLable3.TabIndex = 6;
            this.dzLable3.Text = "访客状态";
            this.dzLable3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dzLable2
            // 
            this.dzLable2.AutoEllipsis = true;
            this.dzLable2.BackColor = Color.FromArgb(247, 247, 247);
            this.dzLable2.BorderColor = Color.Empty;
            this.dzLable2.Font = new Font("微软雅黑", 9F);
            this.dzLable2.ForeColor = Color.FromArgb(102, 102, 102);
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new Point(122, 1);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new Size(100, 23);
            this.dzLable2.TabIndex = 4;
            this.dzLable2.Text = "公众号";
            this.dzLable2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoEllipsis = true;
            this.dzLable1.BackColor = Color.FromArgb(247, 247, 247);
            this.dzLable1.BorderColor = Color.Empty;
            this.dzLable1.Font = new Font("微软雅黑", 9F);
            this.dzLable1.ForeColor = Color.FromArgb(102, 102, 102);
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new Point(1, 1);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new Size(120, 23);
            this.dzLable1.TabIndex = 3;
            this.dzLable1.Text = "访客名称";
            this.dzLable1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SC_List
            // 
            this.SC_List.BackColor = Color.Transparent;
            this.SC_List.BackgroundColor = Color.Empty;
            this.SC_List.BorderColor = Color.Black;
            this.SC_List.Content = null;
            this.SC_List.Location = new Point(1, 26);
            this.SC_List.Margin = new Padding(0);
            this.SC_List.Name = "SC_List";
            this.SC_List.Size = new Size(494, 212);
            this.SC_List.TabIndex = 5;
            // 
            // MultiInventSendForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(62, 62, 64);
            this.ClientSize = new Size(520, 350);
            this.Controls.Add(this.borderPanel1);
            this.DZStyle = DZFormStyle.OnlyClose;
            this.Name = "MultiInventSendForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "MultiInventSendForm";
            this.Controls.SetChildIndex(this.borderPanel1, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.borderPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
