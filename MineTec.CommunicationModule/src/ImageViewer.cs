/*
 * The picture window that transcripts open when an image or a location is clicked (ChatPanel,
 * MonitorForm, BroadcastForm, ConversationsViewBig). ShowImage shows a local file or a web address
 * zoomed to fit, one window per id (a visitor, or the monitor), reused and brought to the front.
 * MapViewer.Create takes a location key "longitude&latitude&label.location" and shows the static
 * map of that point in the same window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeldeRio.Utility;

namespace MineTec.CommunicationModule
{
    public class ImageViewer : Form
    {
        private static Dictionary<string, ImageViewer> _viewers = new Dictionary<string, ImageViewer>();

        private string _id;
        private PictureBox Pic_Image;

        private ImageViewer(string id)
        {
            _id = id;
            this.Pic_Image = new PictureBox();
            this.Pic_Image.Dock = DockStyle.Fill;
            this.Pic_Image.SizeMode = PictureBoxSizeMode.Zoom;
            this.Pic_Image.BackColor = Color.Black;
            this.Controls.Add(this.Pic_Image);
            this.ClientSize = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += ImageViewer_FormClosed;
        }

        /// <param name="id">窗口归属（访客ID等），同一归属共用一个窗口</param>
        /// <param name="name">窗口标题</param>
        /// <param name="url">本地图片路径或网络地址</param>
        /// <param name="appId">访客所在公众号</param>
        /// <param name="headUrl">访客头像地址</param>
        public static void ShowImage(string id, string name, string url, string appId = "", string headUrl = "")
        {
            ImageViewer viewer;
            if (!_viewers.TryGetValue(id, out viewer))
            {
                viewer = new ImageViewer(id);
                _viewers.Add(id, viewer);
            }
            viewer.Text = name;
            viewer.load(url);
            viewer.Show();
            viewer.WindowState = FormWindowState.Normal;
            viewer.Activate();
        }

        private void load(string url)
        {
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                this.Pic_Image.LoadAsync(url);
                return;
            }
            // 读入内存，不锁住缓存文件
            Image old = this.Pic_Image.Image;
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(url)))
            using (Image image = Image.FromStream(stream))
            {
                this.Pic_Image.Image = new Bitmap(image);
            }
            if (old != null)
            {
                old.Dispose();
            }
        }

        private void ImageViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            _viewers.Remove(_id);
        }
    }

    public static class MapViewer
    {
        /// <summary>
        /// 显示位置消息的地图
        /// </summary>
        /// <param name="key">经度&amp;纬度&amp;地点名称.location</param>
        public static void Create(string key)
        {
            if (key.EndsWith(".location"))
            {
                key = key.Substring(0, key.Length - ".location".Length);
            }
            string[] parts = key.Split(new char[] { '&' }, 3);
            if (parts.Length < 2)
            {
                return;
            }
            string label = parts.Length > 2 ? System.Net.WebUtility.HtmlDecode(parts[2]) : "地理位置";
            string url = BaiduUtil.Map.GetBaiduStaticMap(parts[1], parts[0], "18", label);
            ImageViewer.ShowImage("map", label, url);
        }
    }
}
