/*
 * Dialog that saves the guest filter passed in at construction as a named favorite. OK checks the
 * name, builds a FilterConfigInFo with the filter encoded as JSON, and hands it to
 * SearchFilterManager. A non-null result closes the form with DialogResult.Yes; otherwise an error
 * box is shown and the form stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.ConfigModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationModule.ClientManage
{
    public class NewFavForm : DZFormNew
    {
        private readonly SearchFilterManager _filterManager = new SearchFilterManager();
        /// <summary>
        /// Only the reference is kept and it is encoded when OK is clicked, so changes made to this
        /// object before then are saved.
        /// </summary>
        private GuestFileterParam _fileterParam;

        private IContainer components;
        private BorderPanel borderPanel1;
        private DZLable dzLable1;
        private DZTextBox Txb_Name;
        private DZButton Btn_OK;
        private DZButton Btn_Cancel;
        private DZCheckbox Chb_Share;
        private DZLable dzLable2;
        private DZTextBox Txb_Remark;

        public NewFavForm(GuestFileterParam fileterParam)
        {
            InitializeComponent();
            _fileterParam = fileterParam;
            Btn_Cancel.Click += Btn_Cancel_Click;
            Btn_OK.Click += Btn_OK_Click;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Only null or empty names are rejected; a name made only of spaces passes.
            if (string.IsNullOrEmpty(Txb_Name.Text))
            {
                DZMessageBox.Show("请填写收藏的名称", "", MessageBoxButtons.OK, false);
                return;
            }
            
            // A shared favorite gets an empty BelongUserID and a private one the current user's
            // ID; CreateUserID is the current user either way.
            var filter = new FilterConfigInFo
            {
                FilterConfigType = FilterConfigTypeOption.Guest,
                BelongUserID = Chb_Share.IsCheck ? string.Empty : ShellBllGlobal.User.UserID,
                CreateUserID = ShellBllGlobal.User.UserID,
                IsShare = Chb_Share.IsCheck,
                TickTime = 0,
                Title = Txb_Name.Text,
                Remark = Txb_Remark.Text,
                Content = EncodeFilter(_fileterParam)
            };
            var result = _filterManager.SetSearchFilter(filter);
            // Callers can test for DialogResult.Yes to learn that a save happened.
            if (result != null)
            {
                DialogResult = DialogResult.Yes;
                Close();
            }
            else
            {
                DZMessageBox.Show("保存失败", "提示", MessageBoxButtons.OK, false);
            }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Leaves DialogResult unset, so a caller checking for Yes sees no save.
            Close();
        }

        private string EncodeFilter(GuestFileterParam filter)
        {
            // This JSON text becomes the saved Content.
            return filter.ToEncode(CodingTypeOption.Json);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            borderPanel1 = new BorderPanel();
            Chb_Share = new DZCheckbox();
            Btn_OK = new DZButton();
            Btn_Cancel = new DZButton();
            Txb_Name = new DZTextBox();
            dzLable1 = new DZLable();
            Txb_Remark = new DZTextBox();
            dzLable2 = new DZLable();
            borderPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // Btn_Close
            // 
            Btn_Close.FlatAppearance.BorderSize = 0;
            Btn_Close.Location = new Point(386, 3);
            Btn_Close.Size = new Size(22, 22);
            // 
            // Btn_Min
            // 
            Btn_Min.FlatAppearance.BorderSize = 0;
            Btn_Min.Location = new Point(283, 4);
            // 
            // Btn_Max
            // 
            Btn_Max.FlatAppearance.BorderSize = 0;
            Btn_Max.Location = new Point(321, 4);
            // 
            // Lab_Title
            // 
            Lab_Title.Size = new Size(56, 17);
            Lab_Title.Text = "新建收藏";
            // 
            // borderPanel1
            // 
            borderPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            borderPanel1.BackColor = Color.White;
            borderPanel1.BackgroundColor = Color.Empty;
            borderPanel1.BorderColor = Color.FromArgb(225, 225, 225);
            borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            borderPanel1.Controls.Add(dzLable2);
            borderPanel1.Controls.Add(Txb_Remark);
            borderPanel1.Controls.Add(Chb_Share);
            borderPanel1.Controls.Add(Btn_OK);
            borderPanel1.Controls.Add(Btn_Cancel);
            borderPanel1.Controls.Add(Txb_Name);
            borderPanel1.Controls.Add(dzLable1);
            borderPanel1.Location = new Point(0, 30);
            borderPanel1.Name = "borderPanel1";
            borderPanel1.Padding = new Padding(1);
            borderPanel1.Size = new Size(411, 224);
            borderPanel1.TabIndex = 5;
            // 
            // Chb_Share
            // 
            Chb_Share.CustomImg = null;
            Chb_Share.DisableUserUnCheck = false;
            Chb_Share.FontColor = Color.FromArgb(153, 153, 153);
            Chb_Share.IsCheck = false;
            Chb_Share.IsCircle = false;
            Chb_Share.IsDisable = false;
            Chb_Share.Location = new Point(312, 53);
            Chb_Share.Name = "Chb_Share";
            Chb_Share.PlainText = "是否共享";
            Chb_Share.Size = new Size(87, 20);
            Chb_Share.TabIndex = 38;
            Chb_Share.UseInheritProperties = false;
            // 
            // Btn_OK
            // 
            Btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_OK.BackColor = Color.FromArgb(0, 168, 255);
            Btn_OK.FlatAppearance.BorderSize = 0;
            Btn_OK.FlatStyle = FlatStyle.Flat;
            Btn_OK.Font = new Font("微软雅黑", 10F);
            Btn_OK.ForeColor = Color.White;
            Btn_OK.IsSelected = false;
            Btn_OK.Location = new Point(320, 179);
            Btn_OK.Margin = new Padding(5, 0, 5, 0);
            Btn_OK.MouseHoverBackground = null;
            Btn_OK.MousePressedBackground = null;
            Btn_OK.Name = "Btn_OK";
            Btn_OK.Size = new Size(80, 28);
            Btn_OK.TabIndex = 37;
            Btn_OK.TabStop = false;
            Btn_OK.Text = "确定";
            Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Btn_Cancel
            // 
            Btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_Cancel.BackColor = Color.FromArgb(0, 168, 255);
            Btn_Cancel.FlatAppearance.BorderSize = 0;
            Btn_Cancel.FlatStyle = FlatStyle.Flat;
            Btn_Cancel.Font = new Font("微软雅黑", 10F);
            Btn_Cancel.ForeColor = Color.White;
            Btn_Cancel.IsSelected = false;
            Btn_Cancel.Location = new Point(231, 179);
            Btn_Cancel.Margin = new Padding(5, 0, 5, 0);
            Btn_Cancel.MouseHoverBackground = null;
            Btn_Cancel.MousePressedBackground = null;
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new Size(80, 28);
            Btn_Cancel.TabIndex = 36;
            Btn_Cancel.TabStop = false;
            Btn_Cancel.Text = "取消";
            Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Txb_Name
            // 
            Txb_Name.DisplayName = null;
            Txb_Name.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Txb_Name.FontColor = Color.Black;
            Txb_Name.ForeColor = Color.FromArgb(153, 153, 153);
            Txb_Name.Hint = null;
            Txb_Name.Location = new Point(12, 44);
            Txb_Name.MaxTextLength = 0;
            Txb_Name.Name = "Txb_Name";
            Txb_Name.Size = new Size(276, 29);
            Txb_Name.TabIndex = 1;
            Txb_Name.TextS = "";
            // 
            // dzLable1
            // 
            dzLable1.AutoSize = true;
            dzLable1.BorderColor = Color.Empty;
            dzLable1.Font = new Font("微软雅黑", 9F);
            dzLable1.ForeColor = Color.FromArgb(51, 51, 51);
            dzLable1.IsRight = false;
            dzLable1.Location = new Point(12, 22);
            dzLable1.Name = "dzLable1";
            dzLable1.Size = new Size(67, 17);
            dzLable1.TabIndex = 0;
            dzLable1.Text = "收藏名称 : ";
            // 
            // Txb_Remark
            // 
            Txb_Remark.DisplayName = null;
            Txb_Remark.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Txb_Remark.FontColor = Color.Black;
            Txb_Remark.ForeColor = Color.FromArgb(153, 153, 153);
            Txb_Remark.Hint = null;
            Txb_Remark.Location = new Point(13, 110);
            Txb_Remark.MaxTextLength = 0;
            Txb_Remark.Multiline = true;
            Txb_Remark.Name = "Txb_Remark";
            Txb_Remark.Size = new Size(386, 55);
            Txb_Remark.TabIndex = 39;
            Txb_Remark.TextS = "";
            // 
            // dzLable2
            // 
            dzLable2.AutoSize = true;
            dzLable2.BorderColor = Color.Empty;
            dzLable2.Font = new Font("微软雅黑", 9F);
            dzLable2.ForeColor = Color.FromArgb(51, 51, 51);
            dzLable2.IsRight = false;
            dzLable2.Location = new Point(12, 89);
            dzLable2.Name = "dzLable2";
            dzLable2.Size = new Size(67, 17);
            dzLable2.TabIndex = 40;
            dzLable2.Text = "收藏备注 : ";
            // 
            // NewFavForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(0, 168, 255);
            ClientSize = new Size(411, 254);
            Controls.Add(borderPanel1);
            DZStyle = DZFormStyle.OnlyClose;
            DZTitle = "新建收藏";
            Name = "NewFavForm";
            Opacity = 1D;
            Text = "新建收藏";
            Controls.SetChildIndex(Btn_Min, 0);
            Controls.SetChildIndex(Btn_Max, 0);
            Controls.SetChildIndex(Btn_Close, 0);
            Controls.SetChildIndex(Lab_Title, 0);
            Controls.SetChildIndex(borderPanel1, 0);
            borderPanel1.ResumeLayout(false);
            borderPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
