/*
 * A small popup with a waiting label and a cancel button. Clicking the button raises CancelCalled
 * for every subscriber.
 */
namespace MineTec.CommunicationModule.Controls
{
    using Minetec.BaseUI.BaseControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class LoadingPopup : UserControl
    {
        public event EventHandler<EventArgs> CancelCalled;
        private DZLable dzLable1;
        private DZButton Btn_Cancel;

        private IContainer components;

        public LoadingPopup()
        {
            this.InitializeComponent();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            if (this.CancelCalled != null)
            {
                // Each subscriber is called separately through DynamicInvoke with a two-element
                // array of nulls, so every handler receives null for both sender and e.
                foreach (Delegate handler in this.CancelCalled.GetInvocationList())
                {
                    handler.DynamicInvoke(new object[2]);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Cancel = new DZButton();
            base.SuspendLayout();

            this.dzLable1.AutoSize = true;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.Location = new System.Drawing.Point(85, 17);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(113, 17);
            this.dzLable1.TabIndex = 0;
            this.dzLable1.Text = "正在查询，请稍候...";

            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(202, 42);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            this.Btn_Cancel.Click += Btn_Cancel_Click;

            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.Btn_Cancel);
            base.Controls.Add(this.dzLable1);
            base.Name = "LoadingPopup";
            base.Size = new System.Drawing.Size(288, 76);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
