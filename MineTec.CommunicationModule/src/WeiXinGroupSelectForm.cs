/*
 * Lets the user pick at most one WeiXin group for a given open ID and app ID. On load, the groups
 * returned by WeiXinInfoManager become checkboxes in a top-down flow panel inside the scroller.
 * Checking one box clears the others. OK reads the checked box's group into GroupID and GroupName
 * and closes with DialogResult.OK; Cancel only closes the form.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.WeiXinModel.ClientModel;

namespace MineTec.CommunicationModule
{
    public partial class WeiXinGroupSelectForm : DZFormNew
    {
        FlowLayoutPanel fpan = new FlowLayoutPanel();
        /// <summary>
        /// With the default -1, a box is pre-checked only if some group's ID is -1.
        /// </summary>
        private int _selectedID = -1;
        private string _openID;
        private string _appID;

        /// <summary>
        /// Set only by the OK handler, so it stays null after Cancel.
        /// </summary>
        public string GroupID { get; private set; }
        public string GroupName { get; private set; }

        public WeiXinGroupSelectForm(string openID, string appID, int selectedID = -1)
        {
            _openID = openID;
            _appID = appID;
            _selectedID = selectedID;
            // Must run before Scroll_Main is used, because this call creates it.
            InitializeComponent();
            fpan.AutoSize = true;
            // The panel grows to fit its checkboxes, so the scroller can scroll over all of them.
            fpan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fpan.FlowDirection = FlowDirection.TopDown;
            Scroll_Main.Content = fpan;

            this.Load += WeiXinGroupSelectForm_Load;
            Btn_OK.Click += Btn_OK_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;
        }

        private void WeiXinGroupSelectForm_Load(object sender, EventArgs e)
        {
            List<WeiXinGroupInFo> lst = WeiXinInfoManager.CreateInstance().GetWeixinGroup(_openID, _appID);
            for (var i = 0; i < lst.Count; i++)
            {
                Minetec.BaseUI.BaseControl.DZCheckbox chb = new Minetec.BaseUI.BaseControl.DZCheckbox();
                // Each box is 5 pixels narrower than the scroller, for example 243 for the
                // designed width of 248.
                chb.Width = Scroll_Main.Width - 5;
                chb.Height = 30;
                chb.Text = lst[i].Name;
                chb.Tag = lst[i];
                // IsCheck is set before CheckedChanged is subscribed, so pre-checking does not run
                // the clearing handler.
                chb.IsCheck = lst[i].ID == _selectedID;
                chb.Margin = new Padding(1, 1, 1, 1);
                chb.CheckedChanged += Chb_CheckedChanged;
                fpan.Controls.Add(chb);
            }
        }

        private void Chb_CheckedChanged(object sender, EventArgs e)
        {
            Minetec.BaseUI.BaseControl.DZCheckbox chb = sender as Minetec.BaseUI.BaseControl.DZCheckbox;
            // Only checking a box clears the others. Unchecking leaves every box clear, so
            // selecting no group is allowed.
            if (chb.IsCheck)
            {
                foreach (var item in fpan.Controls)
                {
                    Minetec.BaseUI.BaseControl.DZCheckbox cb = item as Minetec.BaseUI.BaseControl.DZCheckbox;
                    if (cb != chb)
                    {
                        // If this raises CheckedChanged again, the handler returns at once because
                        // the box is now unchecked.
                        cb.IsCheck = false;
                    }
                }
            }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            WeiXinGroupInFo groupInfo = null;
            foreach (var item in fpan.Controls)
            {
                Minetec.BaseUI.BaseControl.DZCheckbox cb = item as Minetec.BaseUI.BaseControl.DZCheckbox;
                // The first checked box wins; the handler above keeps at most one checked.
                if (cb.IsCheck)
                {
                    groupInfo = cb.Tag as WeiXinGroupInFo;
                    break;
                }
            }

            if (groupInfo != null)
            {
                this.GroupID = groupInfo.ID.ToString();
                this.GroupName = groupInfo.Name;
            }
            else
            {
                // If no box is checked, OK still succeeds, with an empty ID and the name "未分组".
                this.GroupID = string.Empty;
                this.GroupName = "未分组";
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
