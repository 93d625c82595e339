/*
 * Builds a grid of 99 emoticon thumbnails when the form loads, from numbered GIF files in the
 * application's img\Face folder. Each thumbnail turns sky blue while hovered. A click stores that
 * thumbnail's path in FacePath, sets DialogResult to OK and hides the form, so the caller reads
 * FacePath afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 发送消息界面的【选择表情】窗口
    /// </summary>
    public partial class FaceSelectForm : DZForm
    {
        /// <summary> 选中的表情路径 </summary>
        public string FacePath = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FaceSelectForm()
        {
            InitializeComponent();
            this.Load += FaceSelectForm_Load;
        }

        private void FaceSelectForm_Load(object sender, EventArgs e)
        {
            string facePath = AppDomain.CurrentDomain.BaseDirectory + "img\\Face\\";
            // The loop runs i from 1 to 99, so it expects files 1.gif through 99.gif; a missing
            // file just leaves an empty bordered box.
            for (int i = 1; i < 100; i++)
            {
                PictureBox pb = new PictureBox();
                pb.Height = 24;
                pb.Width = 24;
                pb.BorderStyle = BorderStyle.FixedSingle;
                pb.ImageLocation = facePath + i.ToString() + ".gif";
                // Tag keeps the same path so the click handler can read it back without rebuilding
                // it.
                pb.Tag = facePath + i.ToString() + ".gif";
                Pan_Face.Controls.Add(pb);
                pb.MouseEnter += Pb_MouseEnter;
                pb.MouseLeave += Pb_MouseLeave;
                pb.MouseClick += Pb_MouseClick;
            }
        }

        private void Pb_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).BackColor = Control.DefaultBackColor;
        }

        private void Pb_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).BackColor = Color.SkyBlue;
        }

        private void Pb_MouseClick(object sender, MouseEventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            PictureBox pb = sender as PictureBox;
            this.FacePath = pb.Tag as string;
            // Hiding the form leaves the instance alive, so FacePath can still be read after the
            // dialog returns.
            this.Hide();
        }
    }
}
