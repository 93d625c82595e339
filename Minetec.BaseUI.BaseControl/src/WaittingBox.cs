/*
 * Loading overlay. Show creates one, sets its message, docks it to fill the given parent and
 * brings it in front of that parent's other controls. It returns the overlay so the caller can
 * remove it later.
 */
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class WaittingBox : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DZLable Lab_gif;
        private DZLable Lab_Info;

        public WaittingBox()
        {
            InitializeComponent();
        }

        public static WaittingBox Show(Control parten, string waitinfo = "加载中，请稍候......")
        {
            WaittingBox hint = new WaittingBox();
            hint.Lab_Info.Text = waitinfo;
            hint.Dock = DockStyle.Fill;
            parten.Controls.Add(hint);
            hint.BringToFront();
            return hint;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The animation label is anchored to no edge, so it keeps its relative place when resized,
        /// while the message label stretches with the width.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lab_gif = new DZLable();
            this.Lab_Info = new DZLable();
            this.SuspendLayout();
            // 
            // Lab_gif
            // 
            this.Lab_gif.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lab_gif.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_gif.Image = Properties.Resources.loading_fish;
            this.Lab_gif.IsRight = false;
            this.Lab_gif.Location = new System.Drawing.Point(122, 90);
            this.Lab_gif.Name = "Lab_gif";
            this.Lab_gif.Size = new System.Drawing.Size(50, 50);
            this.Lab_gif.TabIndex = 0;
            // 
            // Lab_Info
            // 
            this.Lab_Info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Info.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Info.IsRight = false;
            this.Lab_Info.Location = new System.Drawing.Point(0, 144);
            this.Lab_Info.Name = "Lab_Info";
            this.Lab_Info.Size = new System.Drawing.Size(295, 23);
            this.Lab_Info.TabIndex = 1;
            this.Lab_Info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaittingBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.Controls.Add(this.Lab_Info);
            this.Controls.Add(this.Lab_gif);
            this.Name = "WaittingBox";
            this.Size = new System.Drawing.Size(295, 245);
            this.ResumeLayout(false);
        }
    }
}
