/*
 * A dialog for naming a voice clip and choosing its group, used to add a clip from a local path
 * when Model is null, or to edit an existing material when Model is set. The constructor stores
 * its inputs, builds the layout, then wires up events. Load fills the group list and shows the
 * name, uploader, date and group. OK checks the trimmed name and writes it to VoiceName or
 * Model.Name. GroupID follows the combo selection. Playback runs through PlayerForm keyed by this
 * window's handle string, and closing the form stops it.
 */
using System;
using System.Collections.Generic;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;
using System.IO;
using System.Windows.Forms;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel;
using MineTec.ShellBLL;


namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 语音编辑类
    /// </summary>
    public partial class VoiceEditForm : DZFormNew
    {
        /// <summary>
        /// Read only in add mode, as the default name source and the playback file.
        /// </summary>
        private string _path = "";//下载页面传过来的路径
        private MediaSelectForm _parten = null;//父窗口
        /// <summary>
        /// Starts as the constructor argument and is replaced with the selected group's ID, as a
        /// string, whenever the combo reports a non-null item.
        /// </summary>
        public string GroupID = "";//群组ID
        public WeiXinMaterialInFo Model = null;//数据模型
        private List<WeiXinMaterialGroupInFo> _listVoice = null;//下拉框内容
        /// <summary>
        /// Set only when OK is accepted in add mode; in edit mode the name goes to Model.Name
        /// instead.
        /// </summary>
        public string VoiceName = "";//音频名称
        /// <summary>
        /// 初始化
        /// </summary>
        public VoiceEditForm(MediaSelectForm patren, WeiXinMaterialInFo model, List<WeiXinMaterialGroupInFo> ListVoice, string path = "", string groupID = "")
        {
            _path = path;
            _parten = patren;
            _listVoice = ListVoice;
            GroupID = groupID;
            Model = model;
            // Must come before the event wiring below, since the controls are created here.
            InitializeComponent();
            this.Load += VoiceEditForm_Load;
            Cmb_Group.SelectedItemChanged += Cmb_Group_SelectedItemChanged;
            this.FormClosing += VoiceEditForm_FormClosing;
            Btn_OK.Click += Btn_OK_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;
            Btn_Play.Click += Btn_Play_Click;
            PlayerForm.PlayStopped += PlayerForm_PlayStopped;
            //设置剩余字数统计
            Lab_RemarkCount.SetAssociateTextBox(Txb_Name, 20, "名称");
        }


        /// <summary>
        /// 取消按钮
        /// </summary>
        void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        void Btn_OK_Click(object sender, EventArgs e)
        {
            // A name of only spaces counts as empty; the dialog stays open and nothing is written.
            if (string.IsNullOrEmpty(Txb_Name.Text.Trim()))
            {
                DZMessageBox.Show("请输入音频的名称", "", MessageBoxButtons.OK, false);
                return;
            }
            if (Model == null)
            {
                VoiceName = Txb_Name.Text.Trim();
            }
            else
            {
                Model.Name = Txb_Name.Text.Trim();
            }
            // Setting DialogResult before Close is what marks the dialog as accepted; Cancel
            // closes without setting it.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        void VoiceEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uses the same handle-string key as Play, so closing while a clip plays stops it.
            PlayerForm.Stop(this.Handle.ToString());
        }

        /// <summary>
        /// 下拉框Item改变
        /// </summary>
        void Cmb_Group_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            if (e.Item != null)
            {
                // The cast matches the items, because DataSource is the _listVoice list of
                // WeiXinMaterialGroupInFo.
                GroupID = (e.Item as WeiXinMaterialGroupInFo).ID.ToString();
            }
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        void VoiceEditForm_Load(object sender, EventArgs e)
        {
            string groupName = string.Empty;
            // Items are shown by their Name property.
            Cmb_Group.DisplayMember = "Name";
            Cmb_Group.DataSource = _listVoice;
            //编辑
            if (Model != null)
            {
                Txb_Name.Text = Model.Name;
                string userName = string.Empty;
                // Falls back to the current user's name when the creator ID is empty or not in
                // AllUserList.
                if (!string.IsNullOrEmpty(Model.CreateUserID) && ShellBllGlobal.AllUserList.Exists(n => { return n.UserID == Model.CreateUserID; }))
                {
                    userName = ShellBllGlobal.AllUserList.Find(n => { return n.UserID == Model.CreateUserID; }).UserName;
                }
                else
                {
                    userName = ShellBllGlobal.User.UserName;
                }
                Lab_User.Text = string.Format("上传人: {0}", userName);
                Lab_Time.Text = string.Format("上传时间: {0}", Model.CreateTime.ToString("yy/MM/dd"));
                // A GroupID of 0 is shown as the all-groups entry rather than looked up in the
                // list.
                if (Model.GroupID == 0)
                {
                    groupName = "全部";
                }
                else
                {
                    groupName = _listVoice.Find(n => { return n.ID == Model.GroupID; }).Name;
                }
                Cmb_Group.Text = groupName;
            }
            else//新增
            {
                //名字
                string name = Path.GetFileNameWithoutExtension(_path);
                // When the file name parses as a GUID the box is left blank, so the user has to
                // type a name.
                if (!IsGuidByError(name))
                {
                    Txb_Name.Text = name;
                }
                Lab_User.Text = string.Format("上传人: {0}", ShellBllGlobal.User.UserName);
                Lab_Time.Text = string.Format("上传时间: {0}", DateTime.Now.ToString("yy/MM/dd"));
                //分组
                if (string.IsNullOrEmpty(GroupID))
                {
                    groupName = "全部";
                }
                else
                {
                    groupName = _listVoice.Find(n => { return n.ID.ToString() == GroupID; }).Name;
                }
            }
            // Runs for both branches; in edit mode it repeats the assignment made above.
            Cmb_Group.Text = groupName;
        }

        /// <summary>
        /// 播放
        /// </summary>
        void Btn_Play_Click(object sender, EventArgs e)
        {
            // The button label doubles as the play state: "停止" means a clip is playing.
            if (Btn_Play.Text == "停止")
            {
                PlayerForm.Stop(this.Handle.ToString());
                Btn_Play.Text = "播放";
                return;
            }
            Btn_Play.Text = "停止";
            // Add mode plays the local path, while edit mode plays Model.MaterialUrl.
            if (Model == null)
                /// 播放
                PlayerForm.Play(_path, this.Handle.ToString(), false);
            else
                PlayerForm.Play(Model.MaterialUrl, this.Handle.ToString(), false);
        }
        /// <summary>
        /// 停止播放
        /// </summary>
        void PlayerForm_PlayStopped(object sender, PlayStoppedEventArgs e)
        {
            // Any stop notification resets the label, whichever clip stopped.
            Btn_Play.Text = "播放";
        }

        /// <summary>
        /// 判断字符是否为guid
        /// </summary>
        bool IsGuidByError(string strSrc)
        {
            // Empty or null input returns false without trying to parse.
            if (string.IsNullOrEmpty(strSrc))
                return false;
            bool re = false;
            try
            {
                // The Guid constructor throws on text that is not a GUID, for example "abc"; the
                // empty catch then leaves re false.
                new Guid(strSrc);
                re = true;
            }
            catch { }
            return re;
        }






    }
}
