/*
 * Edits the remark of one history session and saves it to the company server. The constructor
 * keeps the caller's session object and fills the remark view from it. On OK, an unchanged remark
 * closes the dialog without a request. Otherwise the form posts to SetHistorySession and writes
 * the new remark back into that same object only when the post succeeds, then sets DialogResult to
 * OK. The caller can then read the result through HisSession.
 */
using Minetec.BaseUI.BaseForm;
using System;
using System.Collections.Generic;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using MineTec.WeiXinModel.MessageModel;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 设置会话备注
    /// </summary>
    public partial class HistoryRemarkForm : DZFormNew
    {
        #region -- 成员变量 --
        /// <summary>
        /// Shared with the caller and changed in place, so a successful save is visible through
        /// HisSession.
        /// </summary>
        private WeiXinHistorySessionInFo _hisSession = null;//设置备注的会话
        #endregion

        #region -- 构造 --
        /// <summary>
        /// 设置会话备注
        /// </summary>
        public HistoryRemarkForm(WeiXinHistorySessionInFo hisSession)
        {
            this._hisSession = hisSession;
            InitializeComponent();
            this.Btn_OK.Click += Btn_OK_Click;
            this.Btn_Cancel.Click += Btn_Cancel_Click;
            // Must follow InitializeComponent, because remarkFillView1 is created there.
            this.remarkFillView1.SetRemark(_hisSession.SessionRemark);
        }
        #endregion

        /// <summary>
        /// 会话
        /// </summary>
        public WeiXinHistorySessionInFo HisSession
        {
            get { return _hisSession; }
        }

        #region -- 保存备注、、取消 --
        void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void Btn_OK_Click(object sender, EventArgs e)
        {
            // An unchanged remark sends no request and closes without setting DialogResult to OK.
            if (this.remarkFillView1.Remark == this._hisSession.SessionRemark)
            {
                this.Close();
                return;
            }
            Dictionary<string, string> dicParams = new Dictionary<string, string>();
            dicParams.Add("Token", ShellBllGlobal.GetAccessToken());
            dicParams.Add("Year", this._hisSession.StartTime.Year.ToString());
            dicParams.Add("AppID", this._hisSession.AppID);
            dicParams.Add("SessionID", this._hisSession.SessionID);
            dicParams.Add("SessionRemark", this.remarkFillView1.Remark);
            // The request carries both remark and tags, so the stored tag IDs are sent as they
            // stand alongside the new remark.
            dicParams.Add("SessionTagList", this._hisSession.SessionTagID);

            WeldeRio.Utility.Model.RequestResultParam rq_Param = MineTec.ShellBLL.CompanyServiceProxy.Instance.Post("/API/MessageAPI/SetHistorySession", dicParams);
            if (rq_Param.ResultCodeRefer == WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
            {
                // The session is updated only after success, so on failure it is left unchanged
                // and the dialog stays open showing the server's Result text.
                this._hisSession.SessionRemark = this.remarkFillView1.Remark;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                DZMessageBox.Show(rq_Param.Result, "设置会话备注失败", System.Windows.Forms.MessageBoxButtons.OK, false);
            }
        }
        #endregion
    }
}
