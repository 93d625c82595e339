/*
 * Displays one QR code image and its title as a clickable card. The model is stored at
 * construction and shown on Load. At that point, clicks on the card, the picture and the title are
 * all routed to one handler, which marks the card selected and raises CardSelected.
 */
namespace MineTec.CommunicationModule.Controls
{
    using Minetec.BaseUI.BaseControl;
    using MineTec.WeiXinModel.QrcodeModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System;


    public class QRCodeCard : UserControl
    {
        private bool isSelected = false;
        /// <summary>
        /// Setting the value also repaints the card: sky blue when selected, the default back color
        /// otherwise.
        /// </summary>
        public bool IsSelected { get { return isSelected; } set {
                isSelected = value;
                if (value)
                    BackColor = Color.SkyBlue;
                else
                    BackColor = DefaultBackColor;
            } }
        public EventHandler CardSelected;
        QrcodeInFo model;
        private IContainer components;
        private PictureBox Pic_Img;
        private DZLable Lab_Title;

        public QRCodeCard(QrcodeInFo model)
        {
            this.InitializeComponent();
            this.model = model;
            this.Load += new EventHandler(this.QRCodeCard_Load);
        }

        void QRCodeCard_Load(object sender, EventArgs e)
        {
            this.Click += new EventHandler(QRCodeCard_Click);
            Pic_Img.Click += new EventHandler(QRCodeCard_Click);
            Lab_Title.Click += new EventHandler(QRCodeCard_Click);
            this.Lab_Title.ForeColor = Color.White;
            Pic_Img.SizeMode = PictureBoxSizeMode.StretchImage;
            Lab_Title.Text = model.Title;
            // Assigning ImageLocation makes the PictureBox load the image from the model's
            // location on its own.
            Pic_Img.ImageLocation = model.QrcodeUrl;
    }

        void QRCodeCard_Click(object sender, EventArgs e)
        {
            // A click only ever selects the card, and nothing in this class clears the flag.
            // CardSelected receives this card as sender and null as its args.
            IsSelected = true;
            if (CardSelected != null)
                CardSelected.Invoke(this, null);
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
            this.Pic_Img = new System.Windows.Forms.PictureBox();
            this.Lab_Title = new Minetec.BaseUI.BaseControl.DZLable();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Img)).BeginInit();
            this.SuspendLayout();
            // 
            // Pic_Img
            // 
            this.Pic_Img.Location = new System.Drawing.Point(3, 3);
            this.Pic_Img.Name = "Pic_Img";
            this.Pic_Img.Size = new System.Drawing.Size(150, 150);
            this.Pic_Img.TabIndex = 0;
            this.Pic_Img.TabStop = false;
            // 
            // Lab_Title
            // 
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Title.Location = new System.Drawing.Point(3, 158);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(150, 23);
            this.Lab_Title.TabIndex = 1;
            // 
            // QRCodeCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Lab_Title);
            this.Controls.Add(this.Pic_Img);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "QRCodeCard";
            this.Size = new System.Drawing.Size(156, 190);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Img)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
