/*
 * Shows one video as a selectable card. Both constructors only store the source and wire events.
 * The Load handler fills in the thumbnail, name and date: a stored item uses its material folder
 * or a download, and a local file uses a frame saved beside it. Clicks toggle IsSelected and raise
 * CardSelected, and the play button raises VideoPlay without changing selection.
 */
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.MediaEncoderUtil;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    public partial class VideoCard : UserControl
    {
        public WeiXinMaterialInFo Model;
        private String _appid;

        private bool isSelected;
        /// <summary>
        /// The setter only swaps the tick image and border colour; it raises no event, so setting
        /// it from code never fires CardSelected.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                if (value)
                {
                    Pic_Select.Image = Properties.Resources.article_select_blue;
                    Pan.BorderColor = ColorTranslator.FromHtml("#00a8ff");
                }
                else
                {
                    Pic_Select.Image = Properties.Resources.article_select_gray;
                    Pan.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
                }
            }
        }

        public string VideoPath { get; private set; }

        /// <summary>
        /// These are public delegate fields, not events; both are raised with this card as sender
        /// and null arguments, and are skipped while unassigned.
        /// </summary>
        public EventHandler CardSelected;
        public EventHandler VideoPlay;
        public VideoCard(WeiXinMaterialInFo model, string appid, float scaling = 1)
        {
            _appid = appid;
            Model = model;
            InitializeComponent();
            this.Load += VideoCard_Load;
            // Only an exact scaling of 1 wires the selection clicks; a scaled card can still be
            // played but never toggles selection.
            if (scaling == 1)
            {
                Lab.Click += Video_Click;
                Pan_Img.Click += Video_Click;
                Pan_Mask.Click += Video_Click;
                Lab_Date.Click += Video_Click;
                this.Click += Video_Click;
                Pic_Select.Click += Video_Click;
            }
            Btn_Play.Click += Btn_Play_Click;

            Lab.ForeColor = System.Drawing.ColorTranslator.FromHtml("#999999");
            Pan_Img.BackgroundImageLayout = ImageLayout.Stretch;
            Pan.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");

            // Scales the designed 200x180 size; with scaling 0.5 the card becomes 100x90, and the
            // anchored children resize with it.
            this.Height = (int)(this.Height * scaling);
            this.Width = (int)(this.Width * scaling);
        }


        public VideoCard(string path, float scaling = 1)
        {
            // Model stays null here, which sends VideoCard_Load down the local-file branch.
            this.VideoPath = path;
            InitializeComponent();
            this.Load += VideoCard_Load;
            if (scaling == 1)
            {
                Lab.Click += Video_Click;
                Pan_Img.Click += Video_Click;
                Pan_Mask.Click += Video_Click;
                Lab_Date.Click += Video_Click;
                this.Click += Video_Click;
                Pic_Select.Click += Video_Click;
            }
            Btn_Play.Click += Btn_Play_Click;

            Lab.ForeColor = System.Drawing.ColorTranslator.FromHtml("#999999");
            Pan_Img.BackgroundImageLayout = ImageLayout.Stretch;
            Pan.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");

            this.Height = (int)(this.Height * scaling);
            this.Width = (int)(this.Width * scaling);
        }

        void VideoCard_Load(object sender, EventArgs e)
        {
            if (Model != null)
            {
                VideoMessageTemplateModel videomsg = new VideoMessageTemplateModel();
                // Content is parsed as an entity first; the decoding parser is tried only when
                // that yields neither ThumbID nor VideoID.
                videomsg.ToEntity(Model.Content);
                if (string.IsNullOrEmpty(videomsg.ThumbID) && string.IsNullOrEmpty(videomsg.VideoID)) videomsg.ToDecode(Model.Content);

                String path = string.Empty;
                // The cached thumbnail is the model's MediaID, or the parsed MediaID when the
                // model has none, plus .jpg in the app's material folder.
                if (string.IsNullOrEmpty(Model.MediaID))
                    path = ShellBLL.ShellBllGlobal.GetWeiXinMaterialPath(_appid) + videomsg.MediaID + ".jpg";
                else
                    path = ShellBLL.ShellBllGlobal.GetWeiXinMaterialPath(_appid) + Model.MediaID + ".jpg";

                if (File.Exists(path))
                {
                    Pan_Img.BackgroundImage = LoadImageCopy(path);
                    Pan_Mask.Visible = true;
                    Pan_Mask.BringToFront();
                }
                else
                {
                    String url = string.Empty;
                    if (!String.IsNullOrEmpty(videomsg.ThumbID))
                        url = videomsg.ThumbID;

                    // With no thumbnail URL the failure image is shown at once and the mask stays
                    // hidden.
                    if (string.IsNullOrEmpty(url))
                        Pan_Img.BackgroundImage = Properties.Resources.LoadImgFailed;
                    else
                        ShellBLL.Task.DoAsyncTask(new MineTec.ShellBLL.TaskInvoker(() =>
                        {
                            // A URL carrying the marker is stripped of it and resolved by key, and
                            // path becomes the file that returns; any other URL is downloaded into
                            // the cache path, so a later load can find it there.
                            if (url.Contains("#ActionMediaUrl#"))
                                path = MineTec.CommunicationBLL.Manage.DownloadManager.GetImgByKey(_appid, url.Replace("#ActionMediaUrl#", string.Empty));
                            else
                                WeldeRio.Utility.HttpHelper.DownloadFile(url, path);
                            ShellBLL.Task.RunOnControlThread(this, delegate()
                              {
                                  // The file must exist and be longer than one byte, otherwise the
                                  // failure image is shown; the mask appears either way.
                                  if (System.IO.File.Exists(path) && WeldeRio.Utility.FileHelper.GetFileLength(path) > 1)
                                      Pan_Img.BackgroundImage = LoadImageCopy(path);
                                  else
                                      Pan_Img.BackgroundImage = Properties.Resources.LoadImgFailed;
                                  Pan_Mask.Visible = true;
                                  Pan_Mask.BringToFront();
                              });
                        }), null, "   加载中，请稍候...");
                }


                Lab.Text = Model.Name;
                Lab_Date.Text = Model.CreateTime.ToString("yyyy/MM/dd");
            }
            else
            {
                FileInfo info = new FileInfo(VideoPath);
                // The thumbnail sits beside the video with .jpg appended, so clip.mp4 gives
                // clip.mp4.jpg; it is generated only when missing and when FFmpegUtil can read the
                // media info.
                string path = VideoPath + ".jpg";
                if (!System.IO.File.Exists(path))
                {
                    FFmpegUtil ffm = new FFmpegUtil();
                    if (ffm.SetMediaInFo(VideoPath))
                        ffm.SaveVideoThumbnail(path);
                }

                if (System.IO.File.Exists(path))
                    Pan_Img.BackgroundImage = LoadImageCopy(path);
                else
                    Pan_Img.BackgroundImage = Properties.Resources.LoadImgFailed;
                Lab.Text = info.Name;
                // This branch shows today's date and the file name with its extension, and never
                // shows the play mask.
                Lab_Date.Text = DateTime.Now.ToString("yyyy/MM/dd");
            }
        }

        private void Video_Click(object sender, EventArgs e)
        {
            // Toggles rather than sets, and raises CardSelected on deselection too, so handlers
            // must read IsSelected for the new state.
            this.IsSelected = !this.IsSelected;
            if (CardSelected != null)
                CardSelected(this, null);
        }

        private static Image LoadImageCopy(string path)
        {
            // A file that is no image (an error page that a download stored) shows the failure image.
            try
            {
                using (Image img = Image.FromFile(path))
                    return new Bitmap(img);
            }
            catch (OutOfMemoryException)
            {
                return Properties.Resources.LoadImgFailed;
            }
        }

        void Btn_Play_Click(object sender, EventArgs e)
        {
            if (VideoPlay != null)
                VideoPlay(this, null);
        }
    }
}
