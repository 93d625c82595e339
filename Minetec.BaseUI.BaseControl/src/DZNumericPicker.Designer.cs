namespace Minetec.BaseUI.BaseControl
{
    partial class DZNumericPicker
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Btn_Up = new System.Windows.Forms.Button();
            this.Btn_Down = new System.Windows.Forms.Button();
            this.Lab_Value = new Minetec.BaseUI.BaseControl.DZAutoSaveTxb();
            this.SuspendLayout();
            // 
            // Btn_Up
            // 
            this.Btn_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Up.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            this.Btn_Up.FlatAppearance.BorderSize = 0;
            this.Btn_Up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Up.Image = global::Minetec.BaseUI.Properties.Resources.up_arrow;
            this.Btn_Up.Location = new System.Drawing.Point(177, 0);
            this.Btn_Up.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Up.Name = "Btn_Up";
            this.Btn_Up.Size = new System.Drawing.Size(25, 12);
            this.Btn_Up.TabIndex = 1;
            this.Btn_Up.TabStop = false;
            this.Btn_Up.UseVisualStyleBackColor = false;
            this.Btn_Up.Click += new System.EventHandler(this.Btn_Up_Click);
            // 
            // Btn_Down
            // 
            this.Btn_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Down.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            this.Btn_Down.FlatAppearance.BorderSize = 0;
            this.Btn_Down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Down.Image = global::Minetec.BaseUI.Properties.Resources.down_arrow;
            this.Btn_Down.Location = new System.Drawing.Point(177, 14);
            this.Btn_Down.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Down.Name = "Btn_Down";
            this.Btn_Down.Size = new System.Drawing.Size(25, 12);
            this.Btn_Down.TabIndex = 2;
            this.Btn_Down.TabStop = false;
            this.Btn_Down.UseVisualStyleBackColor = false;
            this.Btn_Down.Click += new System.EventHandler(this.Btn_Down_Click);
            // 
            // Lab_Value
            // 
            this.Lab_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            this.Lab_Value.DisPlayFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Lab_Value.DisplayForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Value.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Value.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Value.IsShowBorder = false;
            this.Lab_Value.IsTopAlign = false;
            this.Lab_Value.Location = new System.Drawing.Point(0, 0);
            this.Lab_Value.MaxLength = 32767;
            this.Lab_Value.Multiline = true;
            this.Lab_Value.Name = "Lab_Value";
            this.Lab_Value.Size = new System.Drawing.Size(173, 26);
            this.Lab_Value.TabIndex = 3;
            // 
            // DZNumericPicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Lab_Value);
            this.Controls.Add(this.Btn_Down);
            this.Controls.Add(this.Btn_Up);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DZNumericPicker";
            this.Size = new System.Drawing.Size(201, 26);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button Btn_Up;
        private System.Windows.Forms.Button Btn_Down;
        private DZAutoSaveTxb Lab_Value;
    }
}
