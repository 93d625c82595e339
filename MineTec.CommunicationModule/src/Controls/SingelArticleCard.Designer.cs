using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using MineTec.ShellBLL;

//===============================================================
// ** Description: 
// **此代码为自动生成代码，本文件的作用是声明界面上的控件变量
//===============================================================

namespace MineTec.CommunicationModule.Controls
{
    public partial class SingelArticleCard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lab_Title = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Time = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pic_Img = new System.Windows.Forms.PictureBox();
            this.Lab_Info = new Minetec.BaseUI.BaseControl.DZLable();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Img)).BeginInit();
            this.SuspendLayout();
            // 
            // Lab_Title
            // 
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Title.IsRight = false;
            this.Lab_Title.Location = new System.Drawing.Point(3, 3);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(192, 35);
            this.Lab_Title.TabIndex = 0;
            this.Lab_Title.Text = "标题";
            // 
            // Lab_Time
            // 
            this.Lab_Time.AutoSize = true;
            this.Lab_Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Time.IsRight = false;
            this.Lab_Time.Location = new System.Drawing.Point(3, 46);
            this.Lab_Time.Name = "Lab_Time";
            this.Lab_Time.Size = new System.Drawing.Size(32, 17);
            this.Lab_Time.TabIndex = 1;
            this.Lab_Time.Text = "时间";
            // 
            // Pic_Img
            // 
            this.Pic_Img.ErrorImage = global::MineTec.CommunicationModule.Properties.Resources.LoadImgFailed;
            this.Pic_Img.InitialImage = global::MineTec.CommunicationModule.Properties.Resources.LoadImgStart;
            this.Pic_Img.Location = new System.Drawing.Point(3, 66);
            this.Pic_Img.Name = "Pic_Img";
            this.Pic_Img.Size = new System.Drawing.Size(192, 124);
            this.Pic_Img.TabIndex = 2;
            this.Pic_Img.TabStop = false;
            // 
            // Lab_Info
            // 
            this.Lab_Info.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Info.IsRight = false;
            this.Lab_Info.Location = new System.Drawing.Point(3, 196);
            this.Lab_Info.Name = "Lab_Info";
            this.Lab_Info.Size = new System.Drawing.Size(192, 61);
            this.Lab_Info.TabIndex = 3;
            this.Lab_Info.Text = "摘要";
            // 
            // SingelArticleCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Lab_Info);
            this.Controls.Add(this.Pic_Img);
            this.Controls.Add(this.Lab_Time);
            this.Controls.Add(this.Lab_Title);
            this.Name = "SingelArticleCard";
            this.Size = new System.Drawing.Size(200, 265);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Img)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        Minetec.BaseUI.BaseControl.DZLable Lab_Title;
        Minetec.BaseUI.BaseControl.DZLable Lab_Time;
        PictureBox Pic_Img;
        Minetec.BaseUI.BaseControl.DZLable Lab_Info;
    }
}
