/*
 * Wraps the account selection view in a dialog: the constructor passes the preselection to the
 * view, OK copies the view's chosen accounts into SelectedAppList and sets DialogResult, and
 * Cancel only closes. Callers read SelectedAppList or GetSelectAppIDs after it closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using MineTec.CompanyModel.ParamModel;

namespace MineTec.CommunicationModule
{
    public partial class AppSelectForm : DZFormNew
    {
        #region 属性

        /// <summary>
        /// Starts empty, so GetSelectAppIDs returns an empty string unless OK produced a non-null
        /// list.
        /// </summary>
        public List<WeiXinMPConfigInFo> SelectedAppList = new List<WeiXinMPConfigInFo>(); 

        #endregion
        public AppSelectForm(string selectedTags)
        {
            InitializeComponent();
            this._appSelectView.SetSelectedTags(selectedTags);
            this.Btn_OK.Click += new EventHandler(Btn_OK_Click);
            this.Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);
        }

        #region 事件处理

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            List<WeiXinMPConfigInFo> selectAppList = this._appSelectView.GetSelectApps();
            // A null list from the view is treated as a cancel, and SelectedAppList keeps its
            // earlier value.
            if (selectAppList == null)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.SelectedAppList = selectAppList;
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        #endregion

        public string GetSelectAppIDs()
        {
            string tagIDs = string.Empty;
            foreach (var tag in this.SelectedAppList)
            {
                tagIDs += tag.AppID + ",";
            }
            if (!string.IsNullOrEmpty(tagIDs))
            {
                // Removes the trailing comma, e.g. IDs a and b build "a,b," and return "a,b".
                return tagIDs.Substring(0, tagIDs.Length - 1);
            }
            return string.Empty;
        }
    }
}
