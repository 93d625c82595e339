/*
 * Shows a dialog that lists the groups passed to the constructor as clickable labels inside a
 * scrolling flow panel and returns the one the user confirms. The labels are built on Load, and
 * each keeps its group in Tag. A click clears the previous highlight and records the clicked label
 * in _selectGroup. OK copies that label's group into SelectedGroup, sets DialogResult.OK and
 * closes; with no label clicked it shows a message and stays open, so SelectedGroup is meaningful
 * only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationModule.ReplyForms
{
    /// <summary>
    /// 分组选择
    /// </summary>
    public class GroupSelectForm : DZFormNew
    {
        /// <summary>
        /// The caller's list reference is kept, not copied, and is first read in the Load handler.
        /// </summary>
        private List<ShortcutReplyGroupInFo> _groups;
        private FlowLayoutPanel fpan_Group = new FlowLayoutPanel();
        /// <summary>
        /// The one highlighted label, or null until the first click; at most one label is selected
        /// at a time.
        /// </summary>
        private DZSuperLable _selectGroup;
        /// <summary>
        /// 选择的分组
        /// </summary>
        public ShortcutReplyGroupInFo SelectedGroup;
        private IContainer components;
        private BorderPanel Pan_Border;
        private DZButton Btn_OK;
        private DZScroller Scroll_Group;

        /// <summary>
        /// 分组选择
        /// </summary>
        /// <param name="groupList"></param>
        public GroupSelectForm(List<ShortcutReplyGroupInFo> groupList)
        {
            _groups = groupList;
            // Must run first, because the lines below configure Pan_Border and Scroll_Group, which
            // it creates.
            InitializeComponent();
            Pan_Border.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
            Pan_Border.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
            fpan_Group.AutoSize = true;
            fpan_Group.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fpan_Group.FlowDirection = FlowDirection.TopDown;
            Scroll_Group.Content = fpan_Group;
            Btn_OK.Click += Btn_OK_Click;
            Load += GroupSelectForm_Load;
        }

        private void GroupSelectForm_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < _groups.Count; i++)
            {
                creatReplyGroup(_groups[i]);
            }
        }
        /// <summary>
        /// 创建分组
        /// </summary>
        /// <param name="group"></param>
        private void creatReplyGroup(ShortcutReplyGroupInFo group)
        {
            DZSuperLable dzLable = new DZSuperLable();
            dzLable.Text = group.Title;
            dzLable.Padding = new Padding(20, 7, 0, 0);
            dzLable.Font = new Font("微软雅黑", 9F);
            dzLable.Tag = group;
            // With the designer's 258-pixel scroller this gives 258 - 8 = 250 pixels; it is set
            // once and not updated if the scroller later resizes.
            dzLable.Width = Scroll_Group.Width - 8;
            dzLable.Height = 30;
            dzLable.Margin = new Padding(0, 0, 0, 0);
            fpan_Group.Controls.Add(dzLable);
            dzLable.AllowDrop = true;
            dzLable.Click += Rgi_Click;
        }

        private void Rgi_Click(object sender, EventArgs e)
        {
            DZSuperLable dzLabel = sender as DZSuperLable;
            if (_selectGroup != null)
            {
                _selectGroup.IsSelected = false;
            }
            _selectGroup = dzLabel;
            _selectGroup.IsSelected = true;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            if (_selectGroup == null)
            {
                DZMessageBox.Show("请选择一个分组", "", MessageBoxButtons.OK, false);
                return;
            }
            // Tag holds the group stored in creatReplyGroup, so this cast returns that same group.
            SelectedGroup = _selectGroup.Tag as ShortcutReplyGroupInFo;
            DialogResult = DialogResult.OK;
            Close();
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
            this.Pan_Border = new BorderPanel();
            this.Scroll_Group = new DZScroller();
            this.Btn_OK = new DZButton();
            this.Pan_Border.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new Point(231, 0);
            this.Btn_Close.Size = new Size(28, 28);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new Point(132, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new Point(170, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new Size(56, 17);
            this.Lab_Title.Text = "选择分组";
            // 
            // Pan_Border
            // 
            this.Pan_Border.BackColor = Color.WhiteSmoke;
            this.Pan_Border.BackgroundColor = Color.Empty;
            this.Pan_Border.BorderColor = Color.Black;
            this.Pan_Border.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Border.Controls.Add(this.Scroll_Group);
            this.Pan_Border.Controls.Add(this.Btn_OK);
            this.Pan_Border.Location = new Point(0, 30);
            this.Pan_Border.Name = "Pan_Border";
            this.Pan_Border.Padding = new Padding(1);
            this.Pan_Border.Size = new Size(260, 380);
            this.Pan_Border.TabIndex = 5;
            // 
            // Scroll_Group
            // 
            this.Scroll_Group.BackColor = Color.White;
            this.Scroll_Group.BackgroundColor = Color.Empty;
            this.Scroll_Group.BorderColor = Color.Black;
            this.Scroll_Group.Content = null;
            this.Scroll_Group.Location = new Point(1, 1);
            this.Scroll_Group.Margin = new Padding(0);
            this.Scroll_Group.Name = "Scroll_Group";
            this.Scroll_Group.Size = new Size(258, 328);
            this.Scroll_Group.TabIndex = 84;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_OK.BackColor = Color.FromArgb(0, 168, 255);
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = FlatStyle.Flat;
            this.Btn_OK.Font = new Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new Point(172, 343);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new Size(76, 25);
            this.Btn_OK.TabIndex = 83;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确认";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // GroupSelectForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(57, 141, 238);
            this.ClientSize = new Size(260, 410);
            this.Controls.Add(this.Pan_Border);
            this.DZStyle = DZFormStyle.OnlyClose;
            this.DZTitle = "选择分组";
            this.Name = "GroupSelectForm";
            this.Opacity = 1D;
            this.Text = "选择分组";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Pan_Border, 0);
            this.Pan_Border.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
