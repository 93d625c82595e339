/*
 * Shows the tag picker with the visitor's current tags preselected. On confirm it copies the
 * picker's result into SelectedTagList and closes with OK. A null result closes the dialog as
 * Cancel instead and leaves the list unchanged.
 */
using Minetec.BaseUI.BaseForm;
using MineTec.CompanyModel.SessionModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// A modal dialog for editing a visitor's tags: the constructor builds the controls and seeds
    /// the embedded picker from a string, and the two button handlers decide what ShowDialog
    /// returns. SelectedTagList is written only by the OK handler, so any caller's read depends on
    /// that handler having run.
    /// </summary>
    public class TagSelectForm : DZFormNew
    {
        /// <summary>
        /// Starts empty and is replaced only when confirm gets a non-null list, so callers should
        /// read it only after an OK result.
        /// </summary>
        public List<GuestTagInFo> SelectedTagList = new List<GuestTagInFo>();

        /// <summary>
        /// selectedTags goes to the picker unparsed; its format and any handling of empty or null
        /// input are up to SetSelectedTags.
        /// </summary>
        public TagSelectForm(string selectedTags)
            : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates _tagSelectView.
            _tagSelectView.SetSelectedTags(selectedTags);
            // The button handlers are attached here, not in InitializeComponent; without these two
            // lines neither button would do anything.
            Btn_OK.Click += Btn_OK_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult makes ShowDialog return Cancel.
            this.Close();
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            var ret = _tagSelectView.GetSelectTags();
            // A null result is reported as Cancel, so callers checking for OK never read a stale
            // list.
            if (ret == null)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                // This replaces the field with the picker's list instead of adding to the existing
                // one.
                SelectedTagList = ret;
                this.DialogResult = DialogResult.OK;
            }
            // Close runs on both branches after DialogResult is set, so ShowDialog returns the
            // value chosen above.
            this.Close();
        }

        #region 代码生成
        /// <summary>
        /// The shown InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
            _tagSelectView = new Controls.TagSelectView();
            Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            Pan_Main.SuspendLayout();
            SuspendLayout();
            // 
            // Btn_Close
            // 
            Btn_Close.FlatAppearance.BorderSize = 0;
            Btn_Close.Location = new Point(576, 4);
            Btn_Close.Size = new Size(22, 22);
            // 
            // Btn_Min
            // 
            Btn_Min.FlatAppearance.BorderSize = 0;
            // 
            // Btn_Max
            // 
            Btn_Max.FlatAppearance.BorderSize = 0;
            // 
            // Lab_Title
            // 
            Lab_Title.Size = new Size(80, 17);
            Lab_Title.Text = "设置访客标签";
            // 
            // Pan_Main
            // 
            Pan_Main.BackColor = Color.White;
            Pan_Main.BackgroundColor = Color.Empty;
            Pan_Main.BorderColor = Color.White;
            Pan_Main.BorderThicknessString = "1, 1, 1, 1";
            Pan_Main.Controls.Add(_tagSelectView);
            Pan_Main.Controls.Add(Btn_Cancel);
            Pan_Main.Controls.Add(Btn_OK);
            Pan_Main.Dock = DockStyle.Bottom;
            Pan_Main.Location = new Point(0, 30);
            Pan_Main.Name = "Pan_Main";
            Pan_Main.Padding = new Padding(1);
            Pan_Main.Size = new Size(600, 370);
            Pan_Main.TabIndex = 5;
            // 
            // _tagSelectView
            // 
            _tagSelectView.BackColor = Color.White;
            _tagSelectView.Location = new Point(-2, -4);
            _tagSelectView.Name = "_tagSelectView";
            _tagSelectView.Size = new Size(600, 325);
            _tagSelectView.TabIndex = 31;
            // 
            // Btn_Cancel
            // 
            Btn_Cancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            Btn_Cancel.BackColor = Color.FromArgb(0, 168, 255);
            Btn_Cancel.FlatAppearance.BorderSize = 0;
            Btn_Cancel.FlatStyle = FlatStyle.Flat;
            Btn_Cancel.Font = new Font("微软雅黑", 9F);
            Btn_Cancel.ForeColor = Color.White;
            Btn_Cancel.IsSelected = false;
            Btn_Cancel.Location = new Point(517, 333);
            Btn_Cancel.MouseHoverBackground = null;
            Btn_Cancel.MousePressedBackground = null;
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new Size(70, 25);
            Btn_Cancel.TabIndex = 30;
            Btn_Cancel.TabStop = false;
            Btn_Cancel.Text = "取消";
            Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_OK
            // 
            Btn_OK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            Btn_OK.BackColor = Color.FromArgb(0, 168, 255);
            Btn_OK.FlatAppearance.BorderSize = 0;
            Btn_OK.FlatStyle = FlatStyle.Flat;
            Btn_OK.Font = new Font("微软雅黑", 9F);
            Btn_OK.ForeColor = Color.White;
            Btn_OK.IsSelected = false;
            Btn_OK.Location = new Point(436, 333);
            Btn_OK.MouseHoverBackground = null;
            Btn_OK.MousePressedBackground = null;
            Btn_OK.Name = "Btn_OK";
            Btn_OK.Size = new Size(70, 25);
            Btn_OK.TabIndex = 29;
            Btn_OK.TabStop = false;
            Btn_OK.Text = "确定";
            Btn_OK.UseVisualStyleBackColor = false;
            // 
            // TagSelectForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(62, 62, 64);
            ClientSize = new Size(600, 400);
            Controls.Add(Pan_Main);
            DZStyle = DZFormStyle.OnlyClose;
            DZTitle = "设置访客标签";
            Name = "TagSelectForm";
            Opacity = 1D;
            ShowInTaskbar = false;
            Text = "设置访客标签";
            Controls.SetChildIndex(Btn_Min, 0);
            Controls.SetChildIndex(Btn_Max, 0);
            Controls.SetChildIndex(Btn_Close, 0);
            Controls.SetChildIndex(Lab_Title, 0);
            Controls.SetChildIndex(Pan_Main, 0);
            Pan_Main.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Main;
        /// <summary>
        /// The picker both receives the initial tags and supplies the confirmed list.
        /// </summary>
        private Controls.TagSelectView _tagSelectView;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
    }
}
