using Minetec.BaseUI.BaseControl;

namespace MineTec.CommunicationModule
{
    partial class SetSessionRemarkForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Remark;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Controls.TextBoxStateLabel Slb_Remark;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            panel1 = new System.Windows.Forms.Panel();
            Btn_OK = new DZButton();
            Txb_Remark = new DZTextBox();
            dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            Slb_Remark = new Controls.TextBoxStateLabel();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // Btn_Close
            // 
            Btn_Close.FlatAppearance.BorderSize = 0;
            Btn_Close.Location = new System.Drawing.Point(349, 4);
            // 
            // Btn_Min
            // 
            Btn_Min.FlatAppearance.BorderSize = 0;
            Btn_Min.Location = new System.Drawing.Point(309, 4);
            // 
            // Btn_Max
            // 
            Btn_Max.FlatAppearance.BorderSize = 0;
            Btn_Max.Location = new System.Drawing.Point(329, 4);
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            panel1.Controls.Add(Slb_Remark);
            panel1.Controls.Add(Btn_OK);
            panel1.Controls.Add(Txb_Remark);
            panel1.Controls.Add(dzLable1);
            panel1.Location = new System.Drawing.Point(3, 28);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(366, 188);
            panel1.TabIndex = 5;
            // 
            // Btn_OK
            // 
            Btn_OK.BackColor = System.Drawing.Color.PowderBlue;
            Btn_OK.FlatAppearance.BorderSize = 0;
            Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            Btn_OK.IsSelected = false;
            Btn_OK.Location = new System.Drawing.Point(280, 157);
            Btn_OK.Name = "Btn_OK";
            Btn_OK.Size = new System.Drawing.Size(75, 23);
            Btn_OK.TabIndex = 13;
            Btn_OK.TabStop = false;
            Btn_OK.Text = "确认";
            Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Txb_Remark
            // 
            Txb_Remark.DisplayName = null;
            Txb_Remark.Font = new System.Drawing.Font("微软雅黑", 9F);
            Txb_Remark.Location = new System.Drawing.Point(11, 37);
            Txb_Remark.MaxTextLength = 0;
            Txb_Remark.Multiline = true;
            Txb_Remark.Name = "Txb_Remark";
            Txb_Remark.Size = new System.Drawing.Size(346, 114);
            Txb_Remark.TabIndex = 12;
            // 
            // dzLable1
            // 
            dzLable1.AutoSize = true;
            dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dzLable1.Location = new System.Drawing.Point(11, 8);
            dzLable1.Name = "dzLable1";
            dzLable1.Size = new System.Drawing.Size(59, 17);
            dzLable1.TabIndex = 11;
            dzLable1.Text = "备注内容:";
            // 
            // Slb_Remark
            // 
            Slb_Remark.AutoSize = true;
            Slb_Remark.LimitInput = true;
            Slb_Remark.Location = new System.Drawing.Point(11, 160);
            Slb_Remark.Name = "Slb_Remark";
            Slb_Remark.Size = new System.Drawing.Size(65, 12);
            Slb_Remark.TabIndex = 14;
            Slb_Remark.Text = "Slb_Remark";
            // 
            // SetSessionRemarkForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.SteelBlue;
            ClientSize = new System.Drawing.Size(373, 220);
            Controls.Add(panel1);
            DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.Normal;
            DZTitle = "设置会话备注";
            Name = "SetSessionRemarkForm";
            Opacity = 1D;
            Text = "SetSessionRemarkForm";
            Controls.SetChildIndex(Btn_Min, 0);
            Controls.SetChildIndex(Btn_Max, 0);
            Controls.SetChildIndex(Btn_Close, 0);
            Controls.SetChildIndex(panel1, 0);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
