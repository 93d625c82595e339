/*
 * A dialog for naming a favourite, with the title box empty when creating one or filled in when
 * editing one. Both constructors wire the buttons through init. Confirm checks the title, sets
 * DialogResult to OK and closes the form. Cancel closes the form without setting a result. The
 * caller shows the form modally, checks for DialogResult.OK and then reads the text with GetTitle.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;

namespace MineTec.CommunicationModule.MassInvent
{
    /// <summary>
    /// Lab_Title and the Btn_Close, Btn_Min and Btn_Max buttons placed in InitializeComponent are
    /// not declared here, so they come from DZFormNew.
    /// </summary>
    public class FavoriteTitleForm : DZFormNew
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose only reaches
        /// base.Dispose.
        /// </summary>
        private IContainer components = null;
        private BorderPanel borderPanel1;
        private DZTextBox Txb_Title;
        private DZLable dzLable1;
        private DZButton Btn_Confirm;
        private DZButton Btn_Cancel;
        /// <summary>
        /// Create mode differs from the edit constructor only in the header text; Txb_Title keeps
        /// its designer state.
        /// </summary>
        public FavoriteTitleForm()
        {
            InitializeComponent();
            this.Lab_Title.Text = "新建收藏";
            init();
        }

        public FavoriteTitleForm(string title)
        {
            // InitializeComponent must run first because it creates Txb_Title; Lab_Title comes
            // from DZFormNew.
            InitializeComponent();
            // The passed title is shown unchecked, so a stored title longer than 20 characters
            // opens fine but Confirm rejects it until it is shortened.
            this.Txb_Title.Text = title;
            this.Lab_Title.Text = "编辑收藏";
            init();
        }

        /// <summary>
        /// Each constructor calls this once, so each button gets one handler; a second call would
        /// run each handler twice per click.
        /// </summary>
        private void init()
        {
            this.Btn_Cancel.Click += Btn_Cancel_Click;
            this.Btn_Confirm.Click += Btn_OK_Click;
        }

        private void Btn_OK_Click(object sender, System.EventArgs e)
        {
            // Only null or empty text is rejected, so a title made only of spaces passes this
            // check.
            if (string.IsNullOrEmpty(this.Txb_Title.Text))
            {
                // Returning here keeps the dialog open with the text intact so the user can
                // correct it.
                DZMessageBox.Show("标题不能为空", "", MessageBoxButtons.OK, false);
                return;
            }
            // Length counts UTF-16 characters, so a title of 20 Chinese characters is accepted and
            // one of 21 is rejected.
            if (this.Txb_Title.Text.Length>20)
            {
                DZMessageBox.Show("您输入的标题过长(最多可以输入20字)", "提示", MessageBoxButtons.OK, false);
                return;
            }
            // This is the value the caller's ShowDialog returns, so it is set before Close;
            // without it the caller would see the same result as Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting a result leaves DialogResult as Cancel, which
            // callers treat as "no title".
            this.Close();
        }

        /// <summary>
        /// Returns the raw text whenever it is called; the text has been checked only after the
        /// dialog ended with OK.
        /// </summary>
        public string GetTitle()
        {
            return this.Txb_Title.Text;
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The disposing check keeps managed components from being touched when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Txb_Title = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Confirm = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(422, 4);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(324, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(362, 4);
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.White;
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.Black;
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Btn_Cancel);
            this.borderPanel1.Controls.Add(this.Btn_Confirm);
            this.borderPanel1.Controls.Add(this.dzLable1);
            this.borderPanel1.Controls.Add(this.Txb_Title);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.borderPanel1.Location = new System.Drawing.Point(0, 31);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(452, 140);
            this.borderPanel1.TabIndex = 5;
            // 
            // Txb_Title
            // 
            this.Txb_Title.DisplayName = null;
            this.Txb_Title.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txb_Title.FontColor = System.Drawing.Color.Black;
            this.Txb_Title.ForeColor = System.Drawing.Color.Black;
            this.Txb_Title.Hint = null;
            this.Txb_Title.Location = new System.Drawing.Point(12, 46);
            this.Txb_Title.MaxTextLength = 0;
            this.Txb_Title.Name = "Txb_Title";
            this.Txb_Title.Size = new System.Drawing.Size(428, 29);
            this.Txb_Title.TabIndex = 0;
            this.Txb_Title.TextS = "";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(12, 22);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(63, 17);
            this.dzLable1.TabIndex = 1;
            this.dzLable1.Text = "收藏名称 :";
            // 
            // Btn_Confirm
            // 
            this.Btn_Confirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Confirm.FlatAppearance.BorderSize = 0;
            this.Btn_Confirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Confirm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Confirm.ForeColor = System.Drawing.Color.White;
            this.Btn_Confirm.IsSelected = false;
            this.Btn_Confirm.Location = new System.Drawing.Point(266, 94);
            this.Btn_Confirm.MouseHoverBackground = null;
            this.Btn_Confirm.MousePressedBackground = null;
            this.Btn_Confirm.Name = "Btn_Confirm";
            this.Btn_Confirm.Size = new System.Drawing.Size(80, 30);
            this.Btn_Confirm.TabIndex = 2;
            this.Btn_Confirm.TabStop = false;
            this.Btn_Confirm.Text = "确认";
            this.Btn_Confirm.UseVisualStyleBackColor = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(360, 94);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 30);
            this.Btn_Cancel.TabIndex = 3;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // FavoriteTitleForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(452, 171);
            this.Controls.Add(this.borderPanel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.Name = "FavoriteTitleForm";
            this.Opacity = 1D;
            this.Text = "FavoriteTitleForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.borderPanel1, 0);
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
