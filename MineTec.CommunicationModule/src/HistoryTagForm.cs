/*
 * Edits the tag list of one history session, then merges the new tags into the client's own tags.
 * The constructor fills tagSelectView1 from the session's SessionTagID. On OK, getTagIDs joins the
 * selected IDs, and they are posted with the unchanged remark to SetHistorySession. After that
 * post succeeds, the session is updated and DialogResult is set to OK. mergeTag then builds the
 * client's new tag list, and SetWeixinTagID saves it only when the list is not null. On failure
 * the dialog stays open with the server's message.
 */
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.ClientModel;
using MineTec.WeiXinModel.MessageModel;
using WeldeRio.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 设置标签
    /// </summary>
    public partial class HistoryTagForm : DZForm
    {
        #region  -- 成员变量 --
        /// <summary>
        /// Shared with the caller and changed in place after a successful save.
        /// </summary>
        private WeiXinHistorySessionInFo _hisSession = null;//设置标签的会话
        #endregion

        #region -- 构造 --
        /// <summary>
        /// 设置标签
        /// </summary>
        public HistoryTagForm(WeiXinHistorySessionInFo hisSession)
        {
            this._hisSession = hisSession;
            InitializeComponent();
            this.Btn_OK.Click += Btn_OK_Click;
            this.Btn_Cancel.Click += Btn_Cancel_Click;
            this.tagSelectView1.SetSelectedTags(_hisSession.SessionTagID);
        }
        #endregion

        /// <summary>
        /// 会话
        /// </summary>
        public WeiXinHistorySessionInFo HisSession
        {
            get { return _hisSession; }
        }

        #region -- 保存标签、、取消事件 --
        void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 合并标签
        /// </summary>
        /// <param name="sessionTags"></param>
        /// <returns></returns>
        private List<GuestTagInFo> mergeTag(List<GuestTagInFo> sessionTags)
        {
            // Returns null to mean "nothing to save for the client", either because the client
            // info is missing or because the merge changes nothing. With no client tags, the
            // selection itself is returned.
            WeiXinClientInFo weixinInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(this._hisSession.ClientID, this._hisSession.AppID, false);
            if (weixinInfo != null)
            {
                if (!string.IsNullOrEmpty(weixinInfo.ClientTagID))
                {
                    List<GuestTagGroupInFo> lstTagGroup = ConversationSettingManager.GetSessionTagGroupList();
                    // Starts from the known session tags whose ID is one of the comma-separated
                    // IDs in the client's ClientTagID string.
                    string[] clientTagIDs = weixinInfo.ClientTagID.Split(',');
                    List<GuestTagInFo> lstTags = ConversationSettingManager.GetSessionTagList().FindAll(n => Array.IndexOf(clientTagIDs, n.ID) >= 0);
                    foreach (GuestTagInFo item in sessionTags)
                    {
                        GuestTagGroupInFo itemgroup = lstTagGroup.Find(n => n.ID == item.GroupID);
                        // In an IsOnly group the selected tag replaces every client tag of that
                        // group. For example, client tags A1 (IsOnly group A) and B1 with
                        // selection A2 give B1 and A2. In other groups the tag is added unless its
                        // ID is already present.
                        if (itemgroup.IsOnly)
                        {
                            lstTags.RemoveAll(n => n.GroupID == itemgroup.ID);
                            lstTags.Add(item);
                        }
                        else
                        {
                            if (!lstTags.Exists(n => n.ID == item.ID))
                            {
                                lstTags.Add(item);
                            }
                        }
                    }
                    int sameCount = 0;
                    foreach (GuestTagInFo item in lstTags)
                    {
                        if (Array.IndexOf(clientTagIDs, item.ID) >= 0)
                        {
                            sameCount += 1;
                        }
                    }
                    // Nothing changed when the client's ID count equals sameCount and the merged
                    // list has no other tags. For example, client "3,7" and merged [3,7] give 2 =
                    // 2 = 2, so null is returned. Merged [3,7,9] has Count 3, so the list is
                    // returned.
                    if ((weixinInfo.ClientTagID.Split(',').Length == sameCount) && lstTags.Count == sameCount) return null;
                    return lstTags;
                }
                return sessionTags;
            }
            else
            {
                MyLog.Record("无法同时设置访客标签", "");
                return null;
            }
        }

        void Btn_OK_Click(object sender, EventArgs e)
        {
            List<GuestTagInFo> lstTags = this.tagSelectView1.GetSelectTags();
            string tagIDs = getTagIDs(lstTags);
            Dictionary<string, string> dicParams = new Dictionary<string, string>();
            dicParams.Add("Token", ShellBllGlobal.GetAccessToken());
            dicParams.Add("Year", this._hisSession.StartTime.Year.ToString());
            dicParams.Add("AppID", this._hisSession.AppID);
            dicParams.Add("SessionID", this._hisSession.SessionID);
            // The existing remark is resent because the request carries both fields.
            dicParams.Add("SessionRemark", this._hisSession.SessionRemark);
            dicParams.Add("SessionTagList", tagIDs);

            WeldeRio.Utility.Model.RequestResultParam rq_Param = MineTec.ShellBLL.CompanyServiceProxy.Instance.Post("/API/MessageAPI/SetHistorySession", dicParams);
            if (rq_Param.ResultCodeRefer == WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
            {
                this._hisSession.SessionTagID = tagIDs;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                // The client merge runs only after the session save succeeded. Its outcome does
                // not affect DialogResult, which is already OK.
                List<GuestTagInFo> newTags = mergeTag(lstTags);
                if (newTags != null)
                {
                    WeiXinInfoManager.CreateInstance().SetWeixinTagID(this._hisSession.ClientID, this._hisSession.AppID, newTags);
                }
                this.Close();
            }
            else
            {
                DZMessageBox.Show(rq_Param.Result, "设置会话备注失败", System.Windows.Forms.MessageBoxButtons.OK, false);
            }
        }

        /// <summary>
        /// Joins IDs with commas and no trailing comma. For example, [3,7,9] gives "3,7,9", and an
        /// empty list gives string.Empty.
        /// </summary>
        private string getTagIDs(List<GuestTagInFo> tags)
        {
            string ids = string.Empty;
            for (int i = 0; i < tags.Count; i++)
            {
                if (i != tags.Count - 1)
                {
                    ids = ids + tags[i].ID + ",";
                }
                else
                {
                    ids += tags[i].ID;
                }
            }
            return ids;
        }
        #endregion
    }
}
