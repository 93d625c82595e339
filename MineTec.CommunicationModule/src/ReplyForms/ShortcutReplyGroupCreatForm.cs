/*
 * Dialog that creates or renames a shortcut-reply group. The bool constructor starts with no
 * group, so OK builds a new one. The group constructor keeps the passed instance, shows its title
 * on Load, and on OK changes only its Title. After OK the created or edited group is left in the
 * public group field and DialogResult is OK; Cancel sets DialogResult to Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule.ReplyForms
{
    public partial class ShortcutReplyGroupCreatForm : DZFormNew
    {
        //快捷回复分组类
        public ShortcutReplyGroupInFo group;
        //是否为公共分组
        private bool isPubGroup;
        /// <summary>
        /// Create mode: isPubGoup decides whether the new group belongs to the current user or to
        /// no user.
        /// </summary>
        public ShortcutReplyGroupCreatForm(bool isPubGoup)
        {
            InitializeComponent();
            this.Btn_OK.Click += new EventHandler(Btn_OK_Click);
            this.Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);
            this.DZTitle = "新建分组";
            this.isPubGroup = isPubGoup;
            this.Txb_Name.MaxTextLength = 20;
            Txb_Name.DisplayName = "名称";
            this.BackColor = System.Drawing.ColorTranslator.FromHtml("#3e3e40");
            Pan.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
            Pan.BackColor = System.Drawing.ColorTranslator.FromHtml("#f7f7f7");
            Pan.BorderColor = System.Drawing.ColorTranslator.FromHtml("#e2e2e2");
        }
        /// <summary>
        /// Edit mode: group is read at once for BelongUserID, so it must not be null; an empty or
        /// null owner marks a public group.
        /// </summary>
        public ShortcutReplyGroupCreatForm(ShortcutReplyGroupInFo group)
        {
            this.group = group;
            InitializeComponent();
            this.Btn_OK.Click += new EventHandler(Btn_OK_Click);
            this.Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);
            // Only edit mode hooks Load, because only there is a title to prefill.
            this.Load += new EventHandler(ShortcutReplyGroupCreatForm_Load);
            this.DZTitle = "编辑分组";
            this.isPubGroup = string.IsNullOrEmpty(group.BelongUserID);
            this.Txb_Name.MaxTextLength = 20;
            Txb_Name.DisplayName = "名称";
            this.BackColor = System.Drawing.ColorTranslator.FromHtml("#3e3e40");
            Pan.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
            Pan.BackColor = System.Drawing.ColorTranslator.FromHtml("#f7f7f7");
            Pan.BorderColor = System.Drawing.ColorTranslator.FromHtml("#e2e2e2");
        }
        /// <summary>
        /// 逻辑加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ShortcutReplyGroupCreatForm_Load(object sender, EventArgs e)
        {
            Txb_Name.Text = group.Title;
        }
        void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        //创建分组与修改分组
        void Btn_OK_Click(object sender, EventArgs e)
        {
            // A name of only whitespace counts as empty.
            if (Txb_Name.Text.Trim() == string.Empty)
            {
                DZMessageBox.Show("标题不允许为空", "提示", MessageBoxButtons.OK, false);
                return;
            }
            // The length check uses the untrimmed text, so surrounding spaces count toward 20
            // although the saved Title is trimmed.
            if (Txb_Name.Text.Length > 20)
            {
                DZMessageBox.Show("标题不允许超过20个字符", "提示", MessageBoxButtons.OK, false);
                return;
            }
            //group是否为空
            if (group == null)
            {
                group = new ShortcutReplyGroupInFo();
                // A new GUID string identifies the group, and the creator is the current user
                // whether or not the group is public.
                group.ID = Guid.NewGuid().ToString();
                group.Title = Txb_Name.Text.Trim();
                group.CreateUserID = ShellBllGlobal.User.UserID;
                if (!isPubGroup)
                {

                    group.BelongUserID = ShellBllGlobal.User.UserID;
                }
                else
                {
                    // Public groups are stored with an empty BelongUserID, the same test edit mode
                    // uses to detect them.
                    group.BelongUserID = string.Empty;
                }
            }
            else
            {
                // The passed object is changed in place; its ID, creator and owner stay as they
                // were.
                group.Title = Txb_Name.Text.Trim();
            }
            // DialogResult is set before Close so that the caller of a modal show receives OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
