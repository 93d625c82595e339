/*
 * Shows one QR code and its title as a clickable card. On load it shows a cached image named after
 * the scene ID if that file exists; otherwise it downloads the image by ticket and saves it to
 * that same file when loading completes. A click on the card, image or label selects it and raises
 * CardSelected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.QrcodeModel;

namespace MineTec.CommunicationModule.Controls
{
    public partial class CodeCard : UserControl
    {
        /// <summary>
        /// Must be set before Load fires, because Title, Ticket and SceneID are read there.
        /// </summary>
        public QrcodeInFo Model;

        private string _appid;

        bool isSelected = false;
        /// <summary>
        /// True paints the card blue and false paints it white; this control only ever sets it to
        /// true, so the owner must clear earlier selections.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }

            set
            {
                isSelected = value;
                if (value)
                {
                    this.BackColor = ColorTranslator.FromHtml("#0a94dc");
                }
                else
                {
                    this.BackColor = ColorTranslator.FromHtml("#ffffff");
                }
            }
        }

        public EventHandler CardSelected;
        public CodeCard(QrcodeInFo model,string appid)
        {
            this._appid = appid;
            Model = model;
            InitializeComponent();
            this.Load += CodeCard_Load;
            Lab.Click += Code_Click;
            Pic.Click += Code_Click;
            this.Click += Code_Click;
            
            this.Lab.ForeColor = ColorTranslator.FromHtml("#999999"); 
            this.Pic.SizeMode = PictureBoxSizeMode.StretchImage;
            Pan.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2"); 
        }

        void CodeCard_Load(object sender, EventArgs e)
        {
            this.Lab.Text = this.Model.Title;
            string url = "https://mp.weixin.qq.com/cgi-bin/showqrcode?ticket=" + (this.Model.Ticket);
            // The cache name is the material path plus the scene ID, so scene 42 gives
            // "...42.jpg"; Pic_LoadCompleted builds the same name, and the two must stay in step.
            string tmpFileName = ShellBllGlobal.GetWeiXinMaterialPath(_appid) + Model.SceneID.ToString() + ".jpg";
            if (File.Exists(tmpFileName))
            {
                Pic.ImageLocation = tmpFileName;
                return;
            }
            else
            {
                // Subscribed only when the image is downloaded, so a cached image is never saved
                // over itself.
                Pic.LoadCompleted += Pic_LoadCompleted;
                Pic.ImageLocation = url;
            }
        }

        void Pic_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Nothing is cached if the download failed, was cancelled or left no image.
            if (e.Error != null || e.Cancelled || Pic.Image == null)
            {
                return;
            }
            string tmpFileName = ShellBllGlobal.GetWeiXinMaterialPath(_appid) + Model.SceneID.ToString() + ".jpg";
            Pic.Image.Save(tmpFileName);
        }
        void Code_Click(object sender, EventArgs e)
        {
            this.IsSelected = true;
            if (this.CardSelected != null)
            {
                 // Sends the card itself as sender, with null event data.
                 this.CardSelected (this,null);
            }
        }


    }
}
