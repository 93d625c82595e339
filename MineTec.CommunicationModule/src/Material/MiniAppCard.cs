/*
 * A selectable card that shows one mini-program material item. On Load it fills a page model from
 * the material's Content, shows its title and the app name looked up by its app id, and shows a
 * thumbnail from a local cache file. If that file is missing, it downloads the thumbnail in a
 * background task first. A click on the card or most of its child controls flips IsSelected, which
 * repaints the select icon and the border, and then calls CardSelected. Callers read Model and
 * IsSelected back from the card.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility;

namespace MineTec.CommunicationModule.Material
{
    public class MiniAppCard : UserControl
    {
        private IContainer components;
        private BorderPanel Pan;
        private PictureBox Pic_Select;
        private DZLable Lab_Des;
        private DZLable Lab;
        private PictureBox Pic;
        public WeiXinMaterialInFo Model;
        private string _appid;
        private DZLable Lab_AppName;
        private DZLable Lab1;
        private DZLable Lab2;
        private DZLable Lab3;
        private bool isSelected;

        /// <summary>
        /// The setter repaints the icon and border on every assignment, even when the value is
        /// unchanged: blue when selected, grey when not.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                this.isSelected = value;
                if (value)
                {
                    this.Pic_Select.Image = global::MineTec.CommunicationModule.Properties.Resources.article_select_blue;
                    this.Pan.BorderColor = ColorTranslator.FromHtml("#00a8ff");
                }
                else
                {
                    this.Pic_Select.Image =global::MineTec.CommunicationModule.Properties.Resources.article_select_gray;
                    this.Pan.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
                }
            }
        }


        /// <summary>
        /// canSelect only hides the select icon; clicks still toggle IsSelected and call
        /// CardSelected.
        /// </summary>
        public MiniAppCard(WeiXinMaterialInFo model ,string appid, bool canSelect = true)
        {
            this.InitializeComponent();
            this.Pic_Select.Visible = canSelect;
            this._appid = appid;
            this.Model = model;
            this.Load += this.MiniAppCard_Load;
            this.Lab.Click += Img_Click;
            this.Pic.Click += Img_Click;
            this.Click += Img_Click;
            this.Pic_Select.Click += Img_Click;
            this.Lab1.Click += Img_Click;
            this.Lab2.Click += Img_Click;
            this.Lab3.Click += Img_Click;
            this.Lab.ForeColor = ColorTranslator.FromHtml("#666666");
            this.Pic.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Pan.BorderThickness =new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1,1,1,1);
            this.Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
        }

        private void MiniAppCard_Load(object sender, EventArgs e)
        {
            MiniprogramPageTemplateModel pageModel = new MiniprogramPageTemplateModel();
            // The title, app id and thumbnail url used below all come from this parsed Content.
            pageModel.ToEntity(Model.Content);
            this.Lab2.Text = pageModel.Title;
            this.Lab1.Text = WeiXinInfoManager.CreateInstance().GetAppNameById(pageModel.AppId);
            // The cache path uses the card's _appid, not pageModel.AppId, plus the MediaID, so
            // MediaID "m1" gives the material folder followed by "m1.jpg".
            string path =ShellBllGlobal.GetWeiXinMaterialPath(this._appid)+Model.MediaID+ ".jpg";
            if (System.IO.File.Exists(path))
            {
                this.Pic.ImageLocation = path;
            }
            else
            {
                // The download runs off the UI thread, so ImageLocation is set back through
                // RunOnControlThread because a control must be changed on the thread that owns it.
                Task.DoAsyncTask(() =>
                 {
                     HttpHelper.DownloadFile(pageModel.ThumbUrl, path, 0);
                     Task.RunOnControlThread(this, () => { Pic.ImageLocation = path; });
                 },
                     null,"   加载中，请稍候...");
            }
        }

        private void Pic_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
        }

        private void Img_Click(object sender, EventArgs e)
        {
            // The selection is toggled before the callback runs, so a handler reading IsSelected
            // sees the new state; the event args passed are null.
            this.IsSelected = !this.IsSelected;
            if (CardSelected!=null)
            {
                CardSelected(this,null);
            }
        }

        /// <summary>
        /// This is a public delegate field, not an event, so assigning to it replaces any handler
        /// already attached.
        /// </summary>
        public EventHandler CardSelected;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.Pan = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pic_Select = new System.Windows.Forms.PictureBox();
            this.Pic = new System.Windows.Forms.PictureBox();
            this.Lab_AppName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Des = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Select)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic)).BeginInit();
            this.SuspendLayout();
            // 
            // Pan
            // 
            this.Pan.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan.BorderColor = System.Drawing.Color.Black;
            this.Pan.BorderThicknessString = "1, 1, 1, 1";
            this.Pan.Controls.Add(this.Lab3);
            this.Pan.Controls.Add(this.Lab2);
            this.Pan.Controls.Add(this.Lab1);
            this.Pan.Controls.Add(this.Pic_Select);
            this.Pan.Controls.Add(this.Pic);
            this.Pan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan.Location = new System.Drawing.Point(0, 0);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new System.Windows.Forms.Padding(1);
            this.Pan.Size = new System.Drawing.Size(200, 207);
            this.Pan.TabIndex = 1;
            // 
            // Lab3
            // 
            this.Lab3.AutoSize = true;
            this.Lab3.BorderColor = System.Drawing.Color.Empty;
            this.Lab3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab3.IsRight = false;
            this.Lab3.Location = new System.Drawing.Point(8, 182);
            this.Lab3.Name = "Lab3";
            this.Lab3.Size = new System.Drawing.Size(44, 17);
            this.Lab3.TabIndex = 8;
            this.Lab3.Text = "小程序";
            // 
            // Lab2
            // 
            this.Lab2.AutoSize = true;
            this.Lab2.BorderColor = System.Drawing.Color.Empty;
            this.Lab2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab2.IsRight = false;
            this.Lab2.Location = new System.Drawing.Point(8, 29);
            this.Lab2.Name = "Lab2";
            this.Lab2.Size = new System.Drawing.Size(60, 17);
            this.Lab2.TabIndex = 7;
            this.Lab2.Text = "dzLable1";
            // 
            // Lab1
            // 
            this.Lab1.AutoSize = true;
            this.Lab1.BorderColor = System.Drawing.Color.Empty;
            this.Lab1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab1.IsRight = false;
            this.Lab1.Location = new System.Drawing.Point(8, 5);
            this.Lab1.Name = "Lab1";
            this.Lab1.Size = new System.Drawing.Size(60, 17);
            this.Lab1.TabIndex = 6;
            this.Lab1.Text = "dzLable1";
            // 
            // Pic_Select
            // 
            this.Pic_Select.Image = global::MineTec.CommunicationModule.Properties.Resources.article_select_gray;
            this.Pic_Select.Location = new System.Drawing.Point(172, 5);
            this.Pic_Select.Name = "Pic_Select";
            this.Pic_Select.Size = new System.Drawing.Size(20, 20);
            this.Pic_Select.TabIndex = 5;
            this.Pic_Select.TabStop = false;
            // 
            // Pic
            // 
            this.Pic.ErrorImage = global::MineTec.CommunicationModule.Properties.Resources.LoadImgFailed;
            this.Pic.InitialImage = global::MineTec.CommunicationModule.Properties.Resources.LoadImgStart;
            this.Pic.Location = new System.Drawing.Point(8, 55);
            this.Pic.Name = "Pic";
            this.Pic.Size = new System.Drawing.Size(184, 118);
            this.Pic.TabIndex = 2;
            this.Pic.TabStop = false;
            // 
            // Lab_AppName
            // 
            this.Lab_AppName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_AppName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_AppName.IsRight = false;
            this.Lab_AppName.Location = new System.Drawing.Point(9, 8);
            this.Lab_AppName.Name = "Lab_AppName";
            this.Lab_AppName.Size = new System.Drawing.Size(157, 17);
            this.Lab_AppName.TabIndex = 6;
            this.Lab_AppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_Des
            // 
            this.Lab_Des.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Des.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Des.IsRight = false;
            this.Lab_Des.Location = new System.Drawing.Point(8, 32);
            this.Lab_Des.Name = "Lab_Des";
            this.Lab_Des.Size = new System.Drawing.Size(157, 17);
            this.Lab_Des.TabIndex = 4;
            this.Lab_Des.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab
            // 
            this.Lab.BorderColor = System.Drawing.Color.Empty;
            this.Lab.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab.IsRight = false;
            this.Lab.Location = new System.Drawing.Point(8, 180);
            this.Lab.Name = "Lab";
            this.Lab.Size = new System.Drawing.Size(184, 17);
            this.Lab.TabIndex = 3;
            this.Lab.Text = "小程序";
            this.Lab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MiniAppCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Pan);
            this.Name = "MiniAppCard";
            this.Size = new System.Drawing.Size(200, 207);
            this.Pan.ResumeLayout(false);
            this.Pan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Select)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
