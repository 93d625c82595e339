/*
 * Shows a selectable tile with a media-library item's image and name. On Load it looks for a local
 * file built from the app's material folder, the MediaID and the MaterialFormat. If the file is
 * missing, a background task downloads it and then displays it on the control's thread. GIF files
 * are replaced by a resized copy saved beside the original with a "_change.gif" suffix, shown on a
 * Label laid over the hidden PictureBox. A click on any part of the card toggles IsSelected, which
 * swaps the check icon and border colour, and then raises CardSelected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Minetec.BaseUI.BaseControl;
using MineTec.WeiXinModel.MaterialModel;
using System.Drawing.Imaging;

namespace MineTec.CommunicationModule.Controls
{
    public class ImageCard : UserControl
    {
        /// <summary>
        /// Supplies the MediaID and MaterialFormat for the local file name, the Content or
        /// MaterialUrl to download from and the Name used as caption.
        /// </summary>
        public WeiXinMaterialInFo Model;

        private string _appid;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                if (value == true)
                {
                    Pic_Select.Image = CommunicationModule.Properties.Resources.article_select_blue;
                    Pan.BorderColor = ColorTranslator.FromHtml("#00a8ff");
                }
                else
                {
                    Pic_Select.Image = CommunicationModule.Properties.Resources.article_select_gray;
                    Pan.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
                }
            }
        }
        private bool isSelected;
        /// <summary>
        /// Raised after every click toggle, both when selecting and when deselecting, with the card
        /// as sender and null args. Subscribers read IsSelected to tell which happened.
        /// </summary>
        public EventHandler CardSelected;

        private IContainer components;
        private BorderPanel Pan;
        private DZLable Lab;
        private PictureBox Pic;
        private DZLable Lab_CreatTime;
        private PictureBox Pic_Select;

        public ImageCard(WeiXinMaterialInFo model, string appid)
        {
            _appid = appid;
            Model = model;
            InitializeComponent();
            // Nothing is loaded until Load fires, which happens when the control is first shown.
            this.Load += ImageCard_Load;
            Lab.Click += Img_Click;
            Pic.Click += Img_Click;
            this.Click += Img_Click;
            Pic_Select.Click += Img_Click;
            Lab.ForeColor = ColorTranslator.FromHtml("#999999");
            Pic.SizeMode = PictureBoxSizeMode.StretchImage;
            Pan.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
        }

        void ImageCard_Load(object sender, EventArgs e)
        {
            // MaterialFormat is appended directly after MediaID, so it supplies the extension. A
            // value of ".gif" is what later sends the file down the GIF branch of setImg.
            string FilePath = MineTec.ShellBLL.ShellBllGlobal.GetWeiXinMaterialPath(_appid) + Model.MediaID + Model.MaterialFormat;
            if (File.Exists(FilePath))
            {
                setImg(FilePath);
            }
            else
            {
                // The download runs off the UI thread. setImg touches controls, so it is
                // marshalled back through RunOnControlThread. Content is preferred as the source
                // whenever it is non-empty, and MaterialUrl is the fallback.
                ShellBLL.Task.DoAsyncTask(() =>
                {
                    string path = string.Empty;
                    if (!string.IsNullOrEmpty(Model.Content))
                    {
                        path = Model.Content;
                    }
                    else
                    {
                        path = Model.MaterialUrl;
                    }
                    WeldeRio.Utility.HttpHelper.DownloadFile(path, FilePath, 0);
                    ShellBLL.Task.RunOnControlThread(this, new MethodInvoker(() =>
                    {
                        setImg(FilePath);
                    }));
                }, null, "   加载中，请稍候...");
            }
            // The caption is set at once, whether or not the image is ready yet.
            Lab.Text = Model.Name;

        }

        private void setImg(string path)
        {
            // EndsWith here is case-sensitive, so a file ending in ".GIF" takes the PictureBox
            // branch instead.
            if (path.EndsWith(".gif"))
            {
                Label l = new Label();
                l.AutoSize = false;
                l.Text = string.Empty;
                // The copy is sized to Pic's current bounds, 184x118 from the designer, and the
                // Label takes the same position so it covers the hidden PictureBox exactly.
                string NewPath = setGifSize(path, Pic.Width, Pic.Height);

                Image gif = Image.FromFile(NewPath);
                l.Image = gif;
                l.Disposed += (s, ev) => gif.Dispose();
                l.Height = Pic.Height;
                l.Width = Pic.Width;
                l.Top = Pic.Top;
                l.Left = Pic.Left;
                l.BringToFront();
                Pic.Visible = false;
                Pan.Controls.Add(l);
            }
            else
            {
                // Pic loads the file from its path, and StretchImage mode scales it into the box.
                Pic.ImageLocation = path;
            }
        }

        private void Pic_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
        }

        private void Img_Click(object sender, EventArgs e)
        {
            IsSelected = !IsSelected;
            if (CardSelected != null)
                CardSelected(this, null);
        }
        /// <summary>
        /// Returns the cached "_change.gif" copy if one exists, so the resize happens only once per
        /// file. Otherwise frame 0 is drawn scaled onto newImage and saved with MultiFrame to start
        /// the output file. Each later frame is drawn onto toSave and appended with
        /// FrameDimensionTime. A Flush then closes the file. For example, a 5-frame 400x300 GIF
        /// with a 184x118 box yields a 5-frame 184x118 copy.
        /// </summary>
        private string setGifSize(string path, int width, int height)
        {
            if (File.Exists(path.Replace(".gif", "_change.gif")))
                return path.Replace(".gif", "_change.gif");

            Image newImage = new Bitmap(width, height);
            Image toSave = new Bitmap(width, height);
            Image from = Image.FromFile(path);

            Graphics newPainter = Graphics.FromImage(newImage);
            Rectangle imageRectangle = new Rectangle(0, 0, width, height);

            Graphics toSavePainter = Graphics.FromImage(toSave);
       
            foreach (Guid gd in from.FrameDimensionsList)
            {
                FrameDimension fd = new FrameDimension(gd);
                FrameDimension objTime = FrameDimension.Time;
                int frameCount = from.GetFrameCount(fd);
                ImageCodecInfo myImageCodecinfo = GetEncoder(ImageFormat.Gif);
                System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.SaveFlag;
                
                EncoderParameters eps = null;
                for (int i = 0; i < frameCount; i++)
                {
               
                    // Frames are selected along the Time dimension, while the loop count comes
                    // from the dimension being enumerated.
                    from.SelectActiveFrame(objTime, i);
                    
                    if (i == 0)
                    {
                       
                        newPainter.DrawImage(from, imageRectangle);
                        eps = new EncoderParameters(1);
                        eps.Param[0] = new EncoderParameter(myEncoder, (long)EncoderValue.MultiFrame);
                        // Copying the property items carries GIF metadata, such as frame delays
                        // and the loop count, into each output frame.
                        bindProperty(from, newImage);
                        newImage.Save(path.Replace(".gif","_change.gif"), myImageCodecinfo, eps);
                    }
                    else
                    {
                        toSavePainter.DrawImage(from, imageRectangle);
                        eps = new EncoderParameters(1);
                        eps.Param[0] = new EncoderParameter(myEncoder, (long)EncoderValue.FrameDimensionTime);
                        bindProperty(from, toSave);
                        newImage.SaveAdd(toSave, eps);
                    }
                }
              
                eps = new EncoderParameters(1);
                eps.Param[0] = new EncoderParameter(myEncoder, (long)EncoderValue.Flush);
                newImage.SaveAdd(eps);
            }
            newPainter.Dispose();
            toSavePainter.Dispose();
            newImage.Dispose();
            toSave.Dispose();
            from.Dispose();
            return path.Replace(".gif", "_change.gif");

        }
        private void bindProperty(System.Drawing.Image from, System.Drawing.Image to)
        {
            // Every property item is copied onto the target image, overwriting any item with the
            // same id.
            for (int i = 0; i < from.PropertyItems.Length; i++)
            {
                to.SetPropertyItem(from.PropertyItems[i]);
            }
        }
        /// <summary>
        /// Returns the first codec in the decoder list whose FormatID matches the format's Guid, or
        /// null if none does.
        /// </summary>
        private ImageCodecInfo GetEncoder(ImageFormat format)
        {

            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();

            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is disposed here; everything else goes
            // through the base UserControl disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Pan = new BorderPanel();
            this.Lab = new DZLable();
            this.Pic = new PictureBox();
            this.Lab_CreatTime = new DZLable();
            this.Pic_Select = new PictureBox();
            this.Pan.SuspendLayout();
            ((ISupportInitialize)(this.Pic)).BeginInit();
            ((ISupportInitialize)(this.Pic_Select)).BeginInit();
            this.SuspendLayout();
            // 
            // Pan
            // 
            this.Pan.BackgroundColor = Color.Empty;
            this.Pan.BorderColor = Color.Black;
            this.Pan.BorderThicknessString = "1, 1, 1, 1";
            this.Pan.Controls.Add(this.Pic_Select);
            this.Pan.Controls.Add(this.Lab_CreatTime);
            this.Pan.Controls.Add(this.Lab);
            this.Pan.Controls.Add(this.Pic);
            this.Pan.Dock = DockStyle.Fill;
            this.Pan.Location = new Point(0, 0);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new Padding(1);
            this.Pan.Size = new Size(200, 180);
            this.Pan.TabIndex = 0;
            // 
            // Lab
            // 
            this.Lab.BorderColor = Color.Empty;
            this.Lab.Font = new Font("微软雅黑", 9F);
            this.Lab.IsRight = false;
            this.Lab.Location = new Point(8, 155);
            this.Lab.Name = "Lab";
            this.Lab.Size = new Size(184, 17);
            this.Lab.TabIndex = 3;
            this.Lab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Pic
            // 
            this.Pic.ErrorImage = CommunicationModule.Properties.Resources.LoadImgFailed;
            this.Pic.InitialImage = CommunicationModule.Properties.Resources.LoadImgStart;
            this.Pic.Location = new Point(8, 30);
            this.Pic.Name = "Pic";
            this.Pic.Size = new Size(184, 118);
            this.Pic.TabIndex = 2;
            this.Pic.TabStop = false;
            // 
            // Lab_CreatTime
            // 
            this.Lab_CreatTime.BorderColor = Color.Empty;
            this.Lab_CreatTime.Font = new Font("微软雅黑", 9F);
            this.Lab_CreatTime.IsRight = false;
            this.Lab_CreatTime.Location = new Point(8, 7);
            this.Lab_CreatTime.Name = "Lab_CreatTime";
            this.Lab_CreatTime.Size = new Size(157, 17);
            this.Lab_CreatTime.TabIndex = 4;
            this.Lab_CreatTime.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Pic_Select
            // 
            this.Pic_Select.Image = CommunicationModule.Properties.Resources.article_select_gray;
            this.Pic_Select.Location = new Point(172, 5);
            this.Pic_Select.Name = "Pic_Select";
            this.Pic_Select.Size = new Size(20, 20);
            this.Pic_Select.TabIndex = 5;
            this.Pic_Select.TabStop = false;
            // 
            // ImageCard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Pan);
            this.Name = "ImageCard";
            this.Size = new Size(200, 180);
            this.Pan.ResumeLayout(false);
            ((ISupportInitialize)(this.Pic)).EndInit();
            ((ISupportInitialize)(this.Pic_Select)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
