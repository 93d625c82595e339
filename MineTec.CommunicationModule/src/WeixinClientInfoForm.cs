/*
 * Shows a visitor's details in read-only boxes and lets the user edit only the remark and choose a
 * group. The constructor stores the visitor and the group list. The Load handler copies the
 * visitor fields into the controls and binds the groups. The OK handler checks both edits, writes
 * them into info and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.WeiXinModel.ClientModel;
using Minetec.BaseUI.BaseForm;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 描述：访客信息
    /// </summary>
    public partial class WeixinClientInfoForm : Minetec.BaseUI.BaseForm.DZForm
    {
        /// <summary>
        /// 返回的用户信息
        /// </summary>
        public WeiXinClientInFo info;
        /// <summary>
        /// 可选的分组列表
        /// </summary>
        List<WeiXinGroupInFo> grouplist=new List<WeiXinGroupInFo>();

        /// <summary>
        /// 调用构造函数
        /// </summary>
        /// <param name="info">当前访客用户</param>
        /// <param name="grouplist">可选访客分组集合</param>
        public WeixinClientInfoForm(WeiXinClientInFo info, List<WeiXinGroupInFo> grouplist)
        {
            InitializeComponent();
            this.info = info;
            this.grouplist = grouplist;

            // Load fires only after the constructor has set info and grouplist, so both must be
            // non-null by the time the form is shown.
            this.Load += new EventHandler(WeixinClientInfoForm_Load);
            this.Btn_OK.Click += new EventHandler(Btn_OK_Click);
        }
        /// <summary>
        /// 确认按钮点击事件
        /// </summary>
        void Btn_OK_Click(object sender, EventArgs e)
        {

            // A remark made only of whitespace counts as empty, so the form stays open.
            if (string.IsNullOrEmpty(this.Lab_Remark.Text.Trim()))
            {
                DZMessageBox.Show("请填写备注信息", "", MessageBoxButtons.OK, false);
                return;
            }
            if (this.Cmb_Group.SelectedValue == null)
            {
                DZMessageBox.Show("请选择用户分组", "", MessageBoxButtons.OK, false);
                return;
            }
            // The caller reads these edits from info only after the dialog result is OK.
            info.Remark = this.Lab_Remark.Text.Trim();
            info.GroupID = this.Cmb_Group.SelectedValue.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 界面加载事件
        /// </summary>
        void WeixinClientInfoForm_Load(object sender, EventArgs e)
        {
            this.Lab_Name.Text = info.NickName;
            this.Lab_Phone.Text = info.Phone;
            this.Sex.Text = info.Sex;
            this.Lab_Language.Text = info.Language;
            this.Lab_Remark.Text = info.Remark;
            this.Lab_VisiteCount.Text = info.SessionTotal.ToString();
            this.Lab_LastCallTime.Text = info.LastCallTime.ToString();
            this.Lab_WeixinCode.Text = info.WeiXinCode;
            this.Lab_SubscribeState.Text = info.SubscribeStatus.ToString();
            this.Lab_SubscribeTime.Text = info.SubscribeTime.ToString();
            this.Lab_SubscribeKeyRemark.Text = info.SubscribeKeyRemark;
            this.Lab_Address.Text = info.Address;
            this.pictureBox1.ImageLocation = info.HeadImgUrl;
            // Binding here makes SelectedValue return each group's ID, which becomes info.GroupID
            // as a string.
            this.Cmb_Group.DataSource = grouplist;
            this.Cmb_Group.DisplayMember = "Name";
            this.Cmb_Group.ValueMember = "ID";
            // With no group yet, the combo shows prompt text only, and SelectedValue stays unset
            // until the user picks a group.
            if (string.IsNullOrEmpty(info.GroupID))
            {
                this.Cmb_Group.Text = "请选择用户分组";
            }
            else
            {
                // GroupID must hold numeric text, because int.Parse throws on anything else.
                this.Cmb_Group.SelectedValue = int.Parse(info.GroupID);
            }
        }
    }
}
