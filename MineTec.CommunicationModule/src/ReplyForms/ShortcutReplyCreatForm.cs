/*
 * Creates or edits one shortcut reply (title, HTML content and an optional two-digit code) and
 * leaves the result in the public model field when the dialog closes with OK. The GroupID
 * constructor starts a new entry; the model constructor edits an existing one, whose values are
 * copied into the controls on Load. Both constructors set isPublic before Init, which decides
 * whether the code prefix is "//" or "/". Init places the code-built content box and wires the
 * handlers. One face picker form is reused across clicks, hidden when it loses focus or hides, and
 * disposed by OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;
using MineTec.CompanyModel.SessionModel;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Controls;
using MineTec.ShellBLL;
using MineTec.CompanyModel;
using WeldeRio.Utility;

namespace MineTec.CommunicationModule.ReplyForms
{
    public partial class ShortcutReplyCreatForm : DZFormNew
    {
        private List<DZSuperLable> _keys = new List<DZSuperLable>();
        /// <summary>
        /// Single picker instance shown on each Face click; it is closed and disposed only in
        /// Btn_OK_Click and Btn_Cancel_Click.
        /// </summary>
        private FaceSelectForm FaceSelectForm = new FaceSelectForm();
        /// <summary>
        /// Built in code rather than by the designer, so Init has to size it and add it to Pan.
        /// </summary>
        private HtmlTextBox Txb_Content = new HtmlTextBox("#f1f1f1");
        /// <summary>
        /// Null for a new entry until OK builds one; in edit mode it is the caller's object and is
        /// changed in place.
        /// </summary>
        public ShortcutReplyInFo model;
        private string groupID;
        private bool _isPublic = false;
        /// <summary>
        /// Entries not yet saved; ValidateInput checks their Hotkey values as well as stored
        /// replies for duplicates.
        /// </summary>
        private List<ShortcutReplyInFo> _edittingReplys;
        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="GroupID">分组id</param>
        /// <param name="edittingReplys">修改中但未确定的列表</param>
        public ShortcutReplyCreatForm(string GroupID, List<ShortcutReplyInFo> edittingReplys,bool isPublic)
        {
            _isPublic = isPublic;
            _edittingReplys = edittingReplys;
            InitializeComponent();
            if (_isPublic)
            {
                this.DZTitle = "新建知识库条目";
                // Doubles every slash in the help text so it describes the "//" prefix used for
                // public entries.
                this.Lab_HelpText.Text = this.Lab_HelpText.Text.Replace("/", "//");
                this.Lab_CodeStart.Text = "//";
            }
            else
            {
                this.DZTitle = "新建常用回复";
                this.Lab_CodeStart.Text = "/";
            }
            this.groupID = GroupID;
            Init();

        }


        public ShortcutReplyCreatForm(ShortcutReplyInFo model, List<ShortcutReplyInFo> edittingReplys, bool isPublic)
        {
            _isPublic = isPublic;
            _edittingReplys = edittingReplys;
            InitializeComponent();
            this.model = model;
            this.Load += new EventHandler(ShortcutReplyCreatForm_Load);
            if (_isPublic)
            {
                this.DZTitle = "编辑知识库条目";
                this.Lab_HelpText.Text = this.Lab_HelpText.Text.Replace("/", "//");
            }
            else
            {
                this.DZTitle = "编辑常用回复";
            }
            Init();
        }

        /// <summary>
        /// Fills the gap between the title row and the count label: top 67 plus height 88 ends at
        /// 155, just above Lab_ContentCount at 158.
        /// </summary>
        void Init()
        {
            Txb_Content.Top = 67;
            Txb_Content.Width = 406;
            Txb_Content.Height = 88;
            Txb_Content.Left = 22;
            Pan.Controls.Add(Txb_Content);
            Btn_OK.Click += Btn_OK_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;


            this.Btn_Link.Click += Btn_Link_Click;
            this.Btn_Face.Click += Btn_Face_Click;
            this.FaceSelectForm.LostFocus += new EventHandler(FaceSelectForm_LostFocus);
            // Routes hiding through the same handler, so a chosen face is inserted whether the
            // picker loses focus or is hidden.
            this.FaceSelectForm.VisibleChanged += (s, e) => { if (!FaceSelectForm.Visible) FaceSelectForm_LostFocus(s, e); };
            this.Txb_Title.KeyPress += Txb_Title_KeyPress;

            Txb_Title.MaxTextLength = 20;
            Txb_Title.DisplayName = "标题";
            this.Txb_Title.Hint = "输入标题";

            this.BackColor = ColorTranslator.FromHtml("#3e3e40");

            this.Pan.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
            this.Pan.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");

            this.Txb_Title.BackColor = ColorTranslator.FromHtml("#f1f1f1");
            this.Txb_Content.BackColor = ColorTranslator.FromHtml("#f1f1f1");

            this.Lab_ContentCount.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            this.Lab_TitleCount.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            this.Btn_OK.BackColor = ColorTranslator.FromHtml("#00a8ff");
            this.Btn_Cancel.BackColor = ColorTranslator.FromHtml("#00a8ff");
            this.Btn_OK.ForeColor = Color.White;
            this.Btn_Cancel.ForeColor = Color.White;
            // Limit 20 matches Txb_Title.MaxTextLength and the check in ValidateInput.
            Lab_TitleCount.SetAssociateTextBox(Txb_Title, 20, "标题");
        }

        void Txb_Title_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows Enter so the multiline title box cannot take a line break.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        void ShortcutReplyCreatForm_Load(object sender, EventArgs e)
        {
            Txb_Title.TextS = model.Title;
            // Stored content passes through ReplaceWXSymbol before it is shown as HTML.
            Txb_Content.HtmlText = MineTec.CommunicationBLL.Manage.ConvertWeiXinMessage.ReplaceWXSymbol(model.Content);
            // Removes every slash, so "/12" and "//12" both show as "12"; Btn_OK_Click adds the
            // prefix back.
            Txb_Code.Text = model.Hotkey.Replace("/", "");
        }

        void Bt_MouseLeave(object sender, EventArgs e)
        {
            (sender as DZSuperLable).BackColor = ColorTranslator.FromHtml("#f7f7f7");
            (sender as DZSuperLable).ForeColor = ColorTranslator.FromHtml("#333333");
            (sender as DZSuperLable).Padding = new Padding(6, 2, 0, 0);
            (sender as DZSuperLable).IsShowBorder = true;
            (sender as DZSuperLable).Text = (sender as DZSuperLable).Tag as string;
        }

        void Bt_MouseHover(object sender, EventArgs e)
        {
            DZSuperLable bt = sender as DZSuperLable;
            bt.BackColor = ColorTranslator.FromHtml("#fb5757");
            bt.ForeColor = Color.White;

            // Centres the word by padding: a 60-pixel label with text 28 pixels wide gets (60 -
            // 28) / 2 = 16 pixels of left padding.
            int textW = (int)bt.CreateGraphics().MeasureString("删除", bt.Font).Width;
            int padd = (bt.Width - textW) / 2;
            bt.Padding = new Padding(padd, 2, 0, 0);
            bt.IsShowBorder = false;
            bt.Text = "删除";
        }

        void Bt_Click(object sender, EventArgs e)
        {
            DZSuperLable bt = sender as DZSuperLable;
            _keys.Remove(bt);
        }

        void Btn_Face_Click(object sender, EventArgs e)
        {
            // Clears any earlier pick so that closing the picker without a choice inserts nothing.
            this.FaceSelectForm.FacePath = string.Empty;
            this.FaceSelectForm.Show();
        }


        void FaceSelectForm_LostFocus(object sender, EventArgs e)
        {
            if (sender is FaceSelectForm)
            {
                var faceForm = sender as FaceSelectForm;
                if (!string.IsNullOrEmpty(faceForm.FacePath))
                {
                    var path = faceForm.FacePath;
                    // Cleared before inserting because faceForm.Hide below raises VisibleChanged,
                    // which calls this handler again; with the path empty the second call only
                    // hides.
                    faceForm.FacePath = string.Empty;
                    Txb_Content.InsertImg(path);
                    Txb_Content.SetInputFocus();
                }
                faceForm.Hide();
            }
        }

        void Btn_Link_Click(object sender, EventArgs e)
        {
            // The using block disposes the link dialog whatever it returns; only OK inserts the
            // link.
            using (AddLinkForm addLinkForm = new AddLinkForm())
            {
                if (addLinkForm.ShowDialog(this) == DialogResult.OK)
                {
                    string name = addLinkForm.Name;
                    string url = addLinkForm.Url;

                    Txb_Content.InsertLink(name, url);
                }
            }
        }

        void Btn_OK_Click(object sender, EventArgs e)
        {
            if (!ValidateInput())
            {
                return;
            }
            if (model == null)
            {
                model = new ShortcutReplyInFo();
                model.ID = Guid.NewGuid().ToString();
                model.Title = this.Txb_Title.TextS.Trim();
                // Double quotes become single quotes and upper-case anchor tags are lowered, e.g.
                // <A href="x">y</A> becomes <a href='x'>y</a>.
                model.Content = Txb_Content.Text.Trim().Replace("\"", "'").Replace("<A", "<a").Replace("A>", "a>");

                model.GroupID = groupID;
            }
            else
            {
                model.Title = Txb_Title.TextS.Trim();
                model.Content = Txb_Content.Text.Trim().Replace("\"", "'").Replace("<A", "<a").Replace("A>", "a>");
            }

            // The prefix is always written, so an empty code field gives a Hotkey of just "/" or
            // "//".
            if (_isPublic)
            {
                model.Hotkey = "//" + this.Txb_Code.Text.Trim();
            }
            else
            {
                model.Hotkey = "/" + this.Txb_Code.Text.Trim();
            }
            // Set on edits as well as new entries, so the current user replaces the earlier value.
            model.CreateUserID = ShellBllGlobal.User.UserID;
            FaceSelectForm.Close();
            FaceSelectForm.Dispose();
            DialogResult = DialogResult.OK;
            Close();
        }

        void Btn_Cancel_Click(object sender, EventArgs e)
        {
            FaceSelectForm.Close();
            FaceSelectForm.Dispose();

            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows a message and returns
        /// false; Btn_OK_Click then leaves model untouched.
        /// </summary>
        bool ValidateInput()
        {
            if (this.Txb_Title.TextS.Trim() == string.Empty)
            {
                DZMessageBox.Show("请输入快捷回复标题", "提示", MessageBoxButtons.OK, false);
                return false;
            }
            if (this.Txb_Title.TextS.Trim().Length > 20)
            {
                DZMessageBox.Show("标题不允许超过20个字", "提示", MessageBoxButtons.OK, false);
                return false;
            }
            if (Txb_Content.Text.Trim() == string.Empty)
            {
                DZMessageBox.Show("请输入快捷回复内容", "提示", MessageBoxButtons.OK, false);
                return false;
            }
            // Both length limits count the trimmed plain text of the control, not the stored HTML.
            if (Txb_Content.Text.Trim().Length > 300)
            {
                DZMessageBox.Show("内容不允许超过300个字", "提示", MessageBoxButtons.OK, false);
                return false;
            }

            // The code is optional; when it is empty the format and duplicate checks are skipped.
            if (!string.IsNullOrEmpty(this.Txb_Code.Text.Trim()))
            {
                var code = this.Txb_Code.Text.Trim();
                int result = 0;
                // Requires exactly two characters that parse as an integer: "07" passes, "7" and
                // "ab" fail.
                if (code.Length != 2 || !int.TryParse(code, out result))
                {
                    DZMessageBox.Show("请输入正确的快捷码", "", MessageBoxButtons.OK, false);
                    return false;
                }
                // Builds the full hotkey with the same prefix Btn_OK_Click will store, so the
                // lookups compare like with like.
                if (_isPublic)
                {
                    code = string.Format("//{0}", this.Txb_Code.Text.Trim());
                }
                else
                {
                    code = string.Format("/{0}", this.Txb_Code.Text.Trim());
                }
                if (model == null)
                {
                    // For a new entry, any stored reply or pending entry with this hotkey counts
                    // as a duplicate.
                    if (ShortCutReplyManager.GetReplyWithCode(code) != null || _edittingReplys.Exists(n => n.Hotkey == code))
                    {
                        DZMessageBox.Show("您不能创建一个重复的快捷码", "提示", MessageBoxButtons.OK, false);
                        return false;
                    }
                }
                else
                {
                    var tempModel = ShortCutReplyManager.GetReplyWithCode(code);
                    // A pending entry only counts if the edited model does not already hold this
                    // hotkey; e.g. re-saving "/12" on the entry that owns it passes.
                    if (tempModel != null || _edittingReplys.Exists(n => n.Hotkey == code && model.Hotkey != code))
                    {
                        // A stored match with the same ID is the entry being edited and is
                        // allowed; any other match, or a pending-only match, is rejected.
                        if (tempModel == null || tempModel.ID != model.ID)
                        {
                            DZMessageBox.Show("您不能创建一个重复的快捷码", "提示", MessageBoxButtons.OK, false);
                            return false;
                        }
                    }
                }

            }

            return true;
        }
    }
}
