/*
 * Shows a borderless, topmost popup with two pages for one conversation: a remark editor and a tag
 * picker, switched by the two header buttons. Confirming writes a changed remark to the
 * conversation. If tags were picked, it also saves them on the conversation and merges them into
 * the visitor's social-messaging tags through mergeTag. Confirming happens through the OK button,
 * or by answering OK when the popup loses focus with pending edits. Losing focus always ends in
 * Close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.Properties;
using MineTec.WeiXinModel.ClientModel;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using WeldeRio.Utility;


namespace MineTec.CommunicationModule
{
    public partial class RemarkAndTag : Form
    {
        /// <summary>
        /// The conversation being edited; both views are filled from it and every save goes back to
        /// it.
        /// </summary>
        private Conversation _conversation = null;
        public RemarkAndTag(Conversation conversation)
        {
            _conversation = conversation;
            InitializeComponent();
            // The outer panel draws only its top and bottom edges, the content panel only its left
            // and top edges.
            Pan_Border.BorderThickness = new BorderPanel.Thickness(0, 1, 0, 1);
            Pan_Border.BorderColor = System.Drawing.ColorTranslator.FromHtml("#e1e1e1");

            Pan_Main.BorderThickness = new BorderPanel.Thickness(1, 1, 0, 0);
            Pan_Main.BorderColor = System.Drawing.ColorTranslator.FromHtml("#e1e1e1");

            // The remark loaded here is the baseline that OK and the focus-loss handler compare
            // against to detect an edit.
            _tagView.SetSelectedTags(_conversation.SessionTagID);
            _remarkView.SetRemark(_conversation.Remark);

            this.Btn_Tag.Click += Btn_Tag_Click;
            this.Btn_Remark.Click += Btn_Remark_Click;
            this.Deactivate += new System.EventHandler(this.RemarkAndTag_Deactivate);
            this.Btn_OK.Click += this.Btn_OK_Click;
            this.Load += new System.EventHandler(this.RemarkAndTag_Load);
        }

        private void RemarkAndTag_Load(object sender, EventArgs e)
        {
            // The popup opens on the remark page.
            Btn_Remark_Click(null, null);
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // The focus-loss handler is unhooked first, so closing or the save step cannot fire
            // RemarkAndTag_Deactivate and prompt a second time.
            this.Deactivate -= this.RemarkAndTag_Deactivate;
            // The remark is written only when it differs from the value loaded in the constructor.
            if (_remarkView.Remark != this._conversation.Remark)
            {
                _conversation.SetRemark(_remarkView.Remark);
            }
            // A non-null GetSelectTags result counts as tags having been chosen; conversation tags
            // and profile tags are then saved inside Task.DoAsyncTask with a please-wait message.
            if (_tagView.GetSelectTags() != null)
            {
                Task.DoAsyncTask(() =>
                {
                    _conversation.SetTag(_tagView.SelectedTagList);
                    // mergeTag returns null when there is nothing to write, so the profile call is
                    // skipped.
                    var sessionTags = this.mergeTag(_tagView.SelectedTagList);
                    if (sessionTags != null)
                        WeiXinInfoManager.CreateInstance().SetWeixinTagID(_conversation.ClientID, _conversation.AppID, sessionTags);
                }, null, "   加载中，请稍候...");
            }
            Close();

        }

        /// <summary>
        /// 是否取并集
        /// </summary>
        private List<GuestTagInFo> mergeTag(List<GuestTagInFo> sessionTags)
        {
            // ClientTagID holds comma-separated tag IDs, and a known tag counts as already on the
            // profile when its ID is one of them.
            var weixinInfo =
                WeiXinInfoManager.CreateInstance()
                    .GetClientWeiXinInfo(_conversation.ClientID, _conversation.AppID, false);
            // Without profile info nothing can be merged, so the method logs and returns null.
            if (weixinInfo != null)
            {
                // A profile with no tags yet simply takes the selection as it is.
                if (!string.IsNullOrEmpty(weixinInfo.ClientTagID))
                {
                    var sessionGroup = ConversationSettingManager.GetSessionTagGroupList();
                    var allClientTags = ConversationSettingManager.GetSessionTagList();
                    var weixinTags = allClientTags.FindAll(n => weixinInfo.ClientTagID.Split(',').Contains(n.ID));
                    foreach (var item in sessionTags)
                    {
                        // A group marked IsOnly allows one tag per visitor, so a pick there
                        // replaces every profile tag in that group; picks in other groups are only
                        // added when missing.
                        var itemgroup = sessionGroup.Find(n => n.ID == item.GroupID);
                        //如果标签分组是唯一的   那么先把这个分组下的所有标签都移除掉，再添加上这个标签
                        if (itemgroup.IsOnly)
                        {
                            weixinTags.RemoveAll(n => n.GroupID == itemgroup.ID);
                            weixinTags.Add(item);
                        }
                        //不是唯一  判断有没有   没有才放入
                        else if (!weixinTags.Exists(n => n.ID == item.ID))
                        {
                            weixinTags.Add(item);
                        }
                    }
                    //判断是否原有标签没有发生改变，有变更才进行保存
                    int sameTags = 0;
                    foreach (var tag in weixinTags)
                    {
                        if (weixinInfo.ClientTagID.Split(',').Contains(tag.ID))
                        {
                            sameTags++;
                        }
                    }
                    if (weixinInfo.ClientTagID.Split(',').Length == sameTags && weixinTags.Count == sameTags)
                    {
                        //不变
                        return null;
                    }
                    return weixinTags;
                }
                else
                {
                    return sessionTags;
                }
            }
            MyLog.Record("无法同时设置访客标签", "");
            return null;
        }

        /// <summary>
        /// Runs when the popup loses focus and unhooks itself first, because the confirmation box
        /// taking focus would deactivate the form again. With a changed remark or picked tags, OK
        /// saves through Btn_OK_Click, Cancel discards, and every path closes the form.
        /// </summary>
        private void RemarkAndTag_Deactivate(object sender, EventArgs e)
        {
            this.Deactivate -= this.RemarkAndTag_Deactivate;
            if (_remarkView.Remark != this._conversation.Remark || _tagView.GetSelectTags() != null)
            {
                if (DZMessageBox.Show("是否需要保存对会话标签或者备注的修改?", "修改确认", MessageBoxButtons.OKCancel, true) == DialogResult.OK)
                {
                    Btn_OK_Click(null, null);
                    return;
                }
                Close();
                return;
            }
            Close();
        }

        /// <summary>
        /// Both views are docked on top of each other in Pan_Main, so the one brought to front is
        /// the one shown. The matching header button gets the highlight image and the other button
        /// loses it.
        /// </summary>
        private void Btn_Remark_Click(object sender, EventArgs e)
        {
            _remarkView.BringToFront();
            this.Btn_Remark.BackgroundImage = Resources.tagbackimg;
            this.Btn_Tag.BackgroundImage = null;
        }

        private void Btn_Tag_Click(object sender, EventArgs e)
        {
            _tagView.BringToFront();
            this.Btn_Tag.BackgroundImage = Resources.tagbackimg;
            this.Btn_Remark.BackgroundImage = null;
        }
    }
}
