/*
 * Shows a QR code template's image and name, reading the image from a local cache file when
 * present and otherwise loading it from TempKey and saving it to that file. Clicking the picture,
 * title or card selects it and raises CardSelected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.QrcodeModel;

namespace MineTec.CommunicationModule.Controls
{
    public partial class QRFansCodeCard : UserControl
    {
        public QrcodeTemplateInFo model { get; private set; }
        private string _appid;
        public EventHandler CardSelected;
        private bool isSelected;
        /// <summary>
        /// Clicks only ever set this to true, so clearing a selection must come from outside
        /// through this setter.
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
                    this.BackColor = Color.SkyBlue;
                }
                else
                {
                    this.BackColor = Control.DefaultBackColor;
                }
            }
        }
        public QRFansCodeCard(QrcodeTemplateInFo model, string appid)
        {
            this.InitializeComponent();
            this.model = model;
            _appid = appid;
            this.Load += new EventHandler(this.QRCodeCard_Load);
        }
        private void QRCodeCard_Load(object sender, EventArgs e)
        {
            this.Click += new EventHandler(this.QRCodeCard_Click);
            this.Pic.Click += new EventHandler(this.QRCodeCard_Click);
            this.Lab_Title.Click += new EventHandler(this.QRCodeCard_Click);
            this.Lab_Title.ForeColor = ColorTranslator.FromHtml("#333");
            this.Pic.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Lab_Title.Text = this.model.Name;
            // Plain concatenation adds no separator, so the folder path must end with one; ID 42
            // gives that folder plus "42.jpg". Pic_LoadCompleted builds the same string, and the
            // two must match for the cache to be found.
            string localPath = ShellBllGlobal.GetWeiXinMaterialPath(_appid) + model.ID.ToString() + ".jpg";
            if (System.IO.File.Exists(localPath))
            {
                this.Pic.ImageLocation = localPath;
            }
            else
            {
                // Subscribed only on this branch, so an image read from disk is never saved again.
                this.Pic.LoadCompleted += new AsyncCompletedEventHandler(this.Pic_LoadCompleted);
                this.Pic.ImageLocation = this.model.TempKey;
            }
        }

        private void Pic_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Failed, cancelled or empty loads write nothing, so the next load fetches from
            // TempKey again.
            if (e.Error != null || e.Cancelled || this.Pic.Image == null)
            {
                return;
            }
            string localPath = ShellBllGlobal.GetWeiXinMaterialPath(_appid) + model.ID.ToString() + ".jpg";
            this.Pic.Image.Save(localPath);
        }
        private void QRCodeCard_Click(object sender, EventArgs e)
        {
            this.IsSelected = true;
            if (this.CardSelected != null)
            {
                this.CardSelected(this, null);
            }
        }
    }
}
