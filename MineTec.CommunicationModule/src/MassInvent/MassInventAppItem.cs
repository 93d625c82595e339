/*
 * One account row in a bulk-send list, showing the account name, the expected number of recipients
 * and the send status. SetValue fills the row, stores AppID and Count for the caller, marks the
 * row selectable and hides the Lab_Option label. Changes to the checkbox are passed on through
 * CheckedChanged with the row as the sender. UpdateState later changes only the status text while
 * sending goes on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;

namespace MineTec.CommunicationModule.MassInvent
{
    public class MassInventAppItem : UserControl
    {
        private string _appID;
        private int _count;


        private IContainer components;
        private DZCheckbox checker;
        private DZLable Lab_Name;
        private DZLable Lab_Count;
        private DZLable Lab_State;
        private DZLable Lab_Option;

        public string AppID
        {
            get
            {
                return this._appID;
            }
        }

        public int Count
        {
            get
            {
                return this._count;
            }
        }
        /// <summary>
        /// This stays false until SetValue is called, and nothing here sets it back.
        /// </summary>
        public bool CanSelect { get; private set; }


        public event EventHandler<EventArgs> CheckedChanged;
        /// <summary>
        /// The row has no check state of its own; it reads and writes the checkbox directly.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return this.checker.IsCheck;
            }
            set
            {
                this.checker.IsCheck = value;
            }
        }

        public MassInventAppItem()
        {
            InitializeComponent();
            checker.CheckedChanged += checker_CheckedChanged;
        }

        void checker_CheckedChanged(object sender, EventArgs e)
        {
            // The sender becomes this row rather than the checkbox, so handlers can read AppID and
            // Count from it.
            this.CheckedChanged?.Invoke(this, e);
        }

        public void UpdateState(string newState)
        {
            this.Lab_State.Text = newState;
        }

        public void SetValue(string appID,string name, int count,string state)
        {
            this.CanSelect = true;
            // Count keeps the number as an int, and the label only shows its text, so a count of
            // 1200 is displayed as "1200".
            this._count = count;
            this._appID = appID;
            this.Lab_Name.Text = name;
            this.Lab_Count.Text = count.ToString();
            this.Lab_State.Text = state;
            // Lab_Option sits at (7,7) under the checkbox at (6,5), and hiding it leaves the
            // checkbox visible in that spot.
            this.Lab_Option.Visible = false;
        }

        #region 由组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.checker = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Lab_Name = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Count = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_State = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Option = new Minetec.BaseUI.BaseControl.DZLable();
            this.SuspendLayout();
            // 
            // checker
            // 
            this.checker.CustomImg = null;
            this.checker.DisableUserUnCheck = false;
            this.checker.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.checker.IsCheck = false;
            this.checker.IsCircle = false;
            this.checker.IsDisable = false;
            this.checker.Location = new System.Drawing.Point(6, 5);
            this.checker.Name = "checker";
            this.checker.PlainText = "";
            this.checker.Size = new System.Drawing.Size(20, 20);
            this.checker.TabIndex = 0;
            this.checker.UseInheritProperties = false;
            // 
            // Lab_Name
            // 
            this.Lab_Name.AutoEllipsis = true;
            this.Lab_Name.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Name.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Name.IsRight = false;
            this.Lab_Name.Location = new System.Drawing.Point(77, 7);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.Size = new System.Drawing.Size(213, 17);
            this.Lab_Name.TabIndex = 1;
            this.Lab_Name.Text = "公众号";
            // 
            // Lab_Count
            // 
            this.Lab_Count.AutoEllipsis = true;
            this.Lab_Count.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Count.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Count.IsRight = false;
            this.Lab_Count.Location = new System.Drawing.Point(296, 7);
            this.Lab_Count.Name = "Lab_Count";
            this.Lab_Count.Size = new System.Drawing.Size(156, 17);
            this.Lab_Count.TabIndex = 2;
            this.Lab_Count.Text = "预计发送人数";
            // 
            // Lab_State
            // 
            this.Lab_State.BorderColor = System.Drawing.Color.Empty;
            this.Lab_State.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_State.IsRight = false;
            this.Lab_State.Location = new System.Drawing.Point(458, 7);
            this.Lab_State.Name = "Lab_State";
            this.Lab_State.Size = new System.Drawing.Size(116, 17);
            this.Lab_State.TabIndex = 3;
            this.Lab_State.Text = "状态";
            // 
            // Lab_Option
            // 
            this.Lab_Option.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Option.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Option.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Option.IsRight = false;
            this.Lab_Option.Location = new System.Drawing.Point(7, 7);
            this.Lab_Option.Name = "Lab_Option";
            this.Lab_Option.Size = new System.Drawing.Size(59, 17);
            this.Lab_Option.TabIndex = 4;
            this.Lab_Option.Text = "选择";
            // 
            // MassInventAppItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Lab_Option);
            this.Controls.Add(this.Lab_State);
            this.Controls.Add(this.Lab_Count);
            this.Controls.Add(this.Lab_Name);
            this.Controls.Add(this.checker);
            this.Name = "MassInventAppItem";
            this.Size = new System.Drawing.Size(577, 30);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
