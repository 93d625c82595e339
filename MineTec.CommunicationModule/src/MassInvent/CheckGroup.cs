/*
 * A user control that fills its whole area with one FlowLayoutPanel, so controls placed in the
 * panel wrap from left to right as the control is resized.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;

namespace MineTec.CommunicationModule.MassInvent
{
    public class CheckGroup : UserControl
    {
        private IContainer components = null;
        private FlowLayoutPanel flowLayoutPanel1;
        public CheckGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; the base call then releases the
            // control itself.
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(281, 111);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // CheckGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "CheckGroup";
            this.Size = new System.Drawing.Size(281, 111);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
