/*
 * Draws one visitor row for a GuestInFo entirely in its Paint handler: a round avatar, the name,
 * app and account, message totals, contact lines and up to two rows of coloured tags. Set stores
 * the model, starts loading the avatar and repaints. The avatar may arrive later from a background
 * download, which then repaints the card on the UI thread. Tags are resolved from an ID string
 * through the session tag and tag group lists, measured with the shared font, then laid out by
 * drawTags. Selection is kept in the checkbox, focus in the back colour, and a click on the avatar
 * raises HeaderClickEvent.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Properties;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.ClientManage
{
    public partial class ClientCard : UserControl
    {
        /// <summary>
        /// Pixel x positions and widths of the row's columns. The avatar is a 30 by 30 square at y
        /// 10, so the hit box in OnMouseDown (its literal 30 equals _headerWidth) and the ellipse
        /// in drawHeader both follow _headerLeft and _headerWidth.
        /// </summary>
        private const int _headerLeft = 26;
        private const int _headerWidth = 30;
        private const int _nameLeft = 60;
        private const int _nameWidth = 84;
        private const int _appLeft = 158;
        private const int _appWidth = 150;
        private const int _messageCountLeft = 312;
        private const int _contactLeft = 406;

        /// <summary>
        /// One tooltip instance is shared by every card; drawTags attaches a card's full tag text
        /// to it only when that card's tags overflow two rows.
        /// </summary>
        private static ToolTip _tooltip = new System.Windows.Forms.ToolTip();

        private bool _isNeedTagsTip;

        /// <summary>
        /// 头像
        /// </summary>
        private Bitmap _headImg;

        /// <summary>
        /// Used both to draw text and, in getTagsInfo, to measure tag text, so tag backgrounds fit
        /// their text only while both use this same font.
        /// </summary>
        private Font commonFont = new Font("微软雅黑", 9);

        public event EventHandler HeaderClickEvent;
        /// <summary>
        /// 当前显示的 聊天列表项
        /// </summary>
        private GuestInFo _guestInfo;

        /// <summary>
        /// 当前显示的 聊天列表项
        /// </summary>
        public GuestInFo Model
        {
            get
            {
                return _guestInfo;
            }
        }

        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool IsSelected
        {
            get
            {
                // Selection state is held only by the designer checkbox Chb, so ticking the box
                // and setting this property change the same value.
                return this.Chb.IsCheck;
            }
            set
            {
                this.Chb.IsCheck = value;
            }
        }
        /// <summary>
        /// 是否聚焦
        /// </summary>
        public bool IsFocused
        {
            get
            {
                // Focus is not stored separately; it is read back by comparing BackColor with the
                // highlight colour, so any code that sets that exact colour makes the card count
                // as focused.
                return this.BackColor == ColorTranslator.FromHtml("#e9eafd");
            }
            set
            {
                if (value)
                {
                    this.BackColor = ColorTranslator.FromHtml("#e9eafd");
                }
                else
                {
                    // Restores the colour held in the DefaultBackColor property below; callers
                    // must assign it first, or it is default(Color), which is Color.Empty.
                    this.BackColor = this.DefaultBackColor;
                }
            }
        }
        /// <summary>
        /// 默认的背景色
        /// </summary>
        public Color DefaultBackColor
        {
            get; set;
        }


        /// <summary>
        /// Left edge of both tag rows; drawTags resets to it when it wraps to the second row.
        /// </summary>
        private int tagsLeft = 570;

        public ClientCard()
        {
            InitializeComponent();
            // ResizeRedraw repaints the whole card on resize, which matters because the name and
            // contact text are centred on Height and tag wrapping depends on Width.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // UserPaint with double buffering and AllPaintingInWmPaint make ClientCard_Paint draw
            // everything into one buffer, which reduces flicker when many rows repaint.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.Paint += ClientCard_Paint;
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Hit test for the avatar square that drawHeader paints, x from 26 to 56 and y from 10
            // to 40, both exclusive; clicks elsewhere on the card raise nothing.
            if (e.X > _headerLeft && e.X < (_headerLeft + _headerWidth) &&
                  e.Y > 10 && e.Y < 40)//个人头像区域
            {
                if (HeaderClickEvent != null)
                {
                    // Raised with null EventArgs, so handlers must not read e.
                    HeaderClickEvent(this, null);
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // CreateParams is read when the window handle is created, so the added style
                // applies for the card's whole life.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;      // WS_EX_COMPOSITED
                return cp;
            }
        }



        /// <summary>
        /// 初始化列表项值
        /// </summary>
        /// <param name="guestInfo"></param>

        public void Set(GuestInFo guestInfo)
        {
            // The model is stored first because setClientPhoto and every later paint read
            // _guestInfo.
            this._guestInfo = guestInfo;

            setClientPhoto();

            // Refresh repaints at once; if the avatar is still downloading, drawHeader skips it
            // and the background task repaints again when the image is ready.
            this.Refresh();
            this.Visible = true;
        }

        private void ClientCard_Paint(object sender, PaintEventArgs e)
        {
            // Until Set supplies a model, the card paints only its background and the checkbox.
            if (_guestInfo == null)
            {
                return;
            }

            drawHeader(e.Graphics);
            drawText(e.Graphics);
            drawTags(e.Graphics);
        }

        #region 内部方法 由分割构成的小区域绘制
        /// <summary>
        /// 绘制头像
        /// </summary>
        /// <param name="g"></param>
        private void drawHeader(Graphics g)
        {
            try
            {
                // _headImg stays null until setClientPhoto has produced a bitmap; any drawing
                // error is recorded through MyException instead of ending the paint.
                if (_headImg != null)
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    // Drawn at its own size, 30 by 30 from setClientPhoto, with corners already
                    // made transparent by creatRoundImg; the white ellipse then outlines the
                    // circle's edge.
                    g.DrawImage(_headImg, new Point(_headerLeft, 10));

                    Rectangle rec = new Rectangle(_headerLeft, 10, _headerWidth, _headerWidth);
                    g.DrawEllipse(Pens.White, rec);
                }
            }
            catch(Exception ex)
            {
                MyException.Record(ex);
            }
        }
        private void drawText(Graphics g)
        {
            using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml("#00a8ff")))
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.Character;

                // Name column 84 pixels wide and the full card height, with centred line
                // alignment, so a one-line name sits near y 25 on the 50-pixel designer height;
                // StringTrimming.Character cuts text that does not fit.
                RectangleF rectF = new RectangleF(_nameLeft, 0, _nameWidth, this.Height);
                g.DrawString(_guestInfo.Name, commonFont, brush, rectF, format);
                format.Dispose();
            }

            using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml("#333333")))
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                format.Trimming = StringTrimming.Character;

                RectangleF rectF = new RectangleF(_appLeft, 8, _appWidth, 20);
                // The app name is looked up by AppID on every paint and drawn on the top line at y
                // 8; the account UserName goes under it at y 28 in grey.
                string appName = WeiXinInfoManager.CreateInstance().GetAppNameById(_guestInfo.AppID);
                g.DrawString(appName, commonFont, brush, rectF, format);
                format.Dispose();
            }

            using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml("#999999")))
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                format.Trimming = StringTrimming.Character;

                RectangleF rectF = new RectangleF(_appLeft, 28, _appWidth, 20);
                g.DrawString(_guestInfo.UserName, commonFont, brush, rectF, format);
                format.Dispose();
            }

            using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml("#333333")))
            {
                // SendMessageTotal is drawn on the lower line at y 28 and ReceiveMessageTotal on
                // the upper line at y 8, in the opposite order from the code.
                g.DrawString(string.Format("客服 ：{0}", _guestInfo.SendMessageTotal), commonFont, brush,
                    _messageCountLeft, 28);

                g.DrawString(string.Format("访客 ：{0}", _guestInfo.ReceiveMessageTotal), commonFont, brush,
                    _messageCountLeft, 8);

                int height = 0;
                string contactString = string.Empty;

                // Each non-empty contact (phone, WeiXin code, QQ) adds one line ending in CRLF;
                // null or empty ones add nothing.
                if (!string.IsNullOrEmpty(_guestInfo.Phone))
                {
                    contactString += string.Format("电话 ：{0}", _guestInfo.Phone) + "\r\n";
                    height += 10;
                }
                if (!string.IsNullOrEmpty(_guestInfo.WeiXinCode))
                {
                    contactString += string.Format("微信 ：{0}", _guestInfo.WeiXinCode) + "\r\n";
                    height += 10;
                }
                if (!string.IsNullOrEmpty(_guestInfo.QQ))
                {
                    contactString += string.Format("QQ ：{0}", _guestInfo.QQ) + "\r\n";
                    height += 10;
                }

                if (!string.IsNullOrEmpty(contactString))
                {
                    // Drops the final two-character CRLF; for example, phone and QQ give two lines
                    // with a single break between them. If all three are empty the string stays
                    // empty and nothing visible is drawn.
                    contactString = contactString.Substring(0, contactString.Length - 2);
                }

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.Character;

                // The 140-pixel contact column is centred vertically, so one to three lines stay
                // balanced around the middle of the card.
                RectangleF rectF = new RectangleF(_contactLeft, 0, 140, this.Height);
                g.DrawString(contactString, commonFont, brush, rectF, format);
                format.Dispose();
            }
        }
        /// <summary>
        /// 绘制标签
        /// </summary>
        /// <param name="g"></param>
        private void drawTags(Graphics g)
        {
            // Lays tags out left to right from tagsLeft with 10-pixel steps between them, in at
            // most two rows at top 6 and top 28; tagsText receives the joined tag text for the
            // tooltip.
            string tagsText = string.Empty;
            List<TagToPain> list = getTagsInfo(_guestInfo.TagID, out tagsText);

            int totalLen = getTotalLength(list);

            int top = 6;
            int left = tagsLeft;
            for (int i = 0; i < list.Count; i++)
            {
                // A tag stays on the current row only if its right edge is strictly left of the
                // card's width.
                if (left + list[i].Width < this.Width)
                {
                    drawTag(g, list[i].Text, top, left, list[i].Width, list[i].TagColor);
                }
                //开启换行
                else
                {
                    // Example on a 798-pixel card with 100-pixel tags: tags start at 570 and 680,
                    // and the third (790 + 100 > 798) moves to left 570 on the second row.
                    if (top == 6)
                    {
                        top = 28;
                        left = tagsLeft;
                        drawTag(g, list[i].Text, top, left, list[i].Width, list[i].TagColor);
                    }
                    else
                    {
                        //文字放不下且达到两行，显示更多
                        g.DrawImage(Resources.icon_more, left, top);
                        _tooltip.SetToolTip(this, tagsText);
                        break;//循环结束
                    }
                }
                // Steps past the tag plus 10 pixels; since drawTag's background reaches 3 pixels
                // beyond each side of the text, 4 pixels remain between neighbouring backgrounds.
                left += list[i].Width + 10;
            }
        }

        private void drawTag(Graphics g, string text, int top, int left, int width, Color color)
        {
            using (Brush tagBrush = new SolidBrush(color))
            {
                // The background is 6 pixels wider than the measured text and 18 tall, starting 3
                // left of and 1 above the text origin, so the white text sits inside a coloured
                // box.
                g.FillRectangle(tagBrush, new RectangleF(left - 3, top - 1, width + 6, 18));
            }
            using (Brush textBrush = new SolidBrush(Color.White))
            {
                g.DrawString(text, commonFont, textBrush, left, top);
            }
        }

        private int getTotalLength(List<TagToPain> list)
        {
            // Adds each tag's width plus 5 pixels; an empty list gives 0.
            int total = 0;
            foreach (var item in list)
            {
                total += item.Width + 5;
            }
            return total;
        }

        /// <summary>
        /// 获取标签信息
        /// </summary>
        /// <param name="tagIDs"></param>
        /// <returns></returns>
        private List<TagToPain> getTagsInfo(string tagIDs, out string tagsText)
        {
            // Returns paint items for a comma-separated ID string and, through tagsText, the same
            // texts joined for the tooltip; a null or empty ID string gives an empty list and
            // empty text.
            tagsText = string.Empty;
            List<TagToPain> list = new List<TagToPain>();
            if (string.IsNullOrEmpty(tagIDs))
            {
                return list;
            }
            List<GuestTagInFo> allTags = ConversationSettingManager.GetSessionTagList();
            List<GuestTagGroupInFo> tagGroups = ConversationSettingManager.GetSessionTagGroupList();
            string[] ids = tagIDs.Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                string tagID = ids[i];
                TagToPain paintItem = new TagToPain();

                // IDs not found in the session tag list are skipped, and a repeated ID produces
                // the tag twice.
                GuestTagInFo tag = allTags.Find((n) => n.ID == tagID);
                if (tag == null)
                {
                    continue;
                }

                GuestTagGroupInFo group = tagGroups.Find((n) => n.ID == tag.GroupID);
                // The text is the group title and the tag title separated by " : ", for example
                // "Level : VIP"; a tag whose group is not in the group list shows its title alone.
                paintItem.Text = group == null ? tag.Title : string.Format("{0} : {1}", group.Title, tag.Title);
                // Pixel width measured with commonFont and truncated to int; drawTags uses it for
                // layout and drawTag for the background box.
                paintItem.Width = (int)CreateGraphics().MeasureString(paintItem.Text, commonFont).Width;
                // The tag's colour is stored as an HTML colour string such as "#ff8800".
                paintItem.TagColor = ColorTranslator.FromHtml(tag.TagColor);

                list.Add(paintItem);
                tagsText += paintItem.Text + "，";
            }
            if (!string.IsNullOrEmpty(tagsText))
            {
                // Removes the trailing full-width comma, so two tags give "A : x，B : y".
                tagsText = tagsText.Substring(0, tagsText.Length - 1);
            }
            return list;
        }

        /// <summary>
        /// 设置头像
        /// </summary>
        private void setClientPhoto()
        {
            // Asks first for a headshot that is already on disk; when one is found it is loaded
            // synchronously on the calling thread.
            string photoPath = DownloadManager.TryGetLocalHeadShot(
                                  _guestInfo.AppID,
                                  _guestInfo.ID,
                                  _guestInfo.HeadImgUrl,
                                  false);

            if (string.IsNullOrEmpty(photoPath))
            {
                // With no local file the download runs on a background task; a successful download
                // is scaled to 30 by 30, otherwise a default image is chosen by GuestType.
                Task.DoAsyncTask(() =>
                {
                    try
                    {
                        string headShotPath = DownloadManager.GetClientHeadShot(
                                                _guestInfo.AppID,
                                                _guestInfo.ID,
                                                _guestInfo.HeadImgUrl,
                                                false);

                        // A path that points to an empty file counts as a failed download.
                        if (string.IsNullOrEmpty(headShotPath) == false
                            && FileHelper.GetFileLength(headShotPath) > 0)
                        {
                            Image img = Image.FromFile(headShotPath);
                            _headImg = new Bitmap(img, _headerWidth, _headerWidth);
                            // The source image is disposed once it has been copied into the scaled
                            // Bitmap, so the file is not held open.
                            img.Dispose();
                        }
                        else
                        {
                            switch (_guestInfo.GuestType)
                            {
                                case GuestTypeOption.WeiXinWeb:
                                    _headImg = new Bitmap(Resources.DefaultPhoto_WebApp, _headerWidth, _headerWidth);
                                    break;
                                case GuestTypeOption.SmallApp:
                                    _headImg = new Bitmap(Resources.DefaultPhoto_SmallApp, _headerWidth, _headerWidth);
                                    break;
                                default:
                                    _headImg = new Bitmap(Resources.DefaultPhoto, _headerWidth, _headerWidth);
                                    break;
                            }
                        }

                        // Rounding runs before the repaint is requested, so the first paint that
                        // shows the avatar already shows it round.
                        creatRoundImg();

                        //等座体控件句柄
                        if (this.IsHandleCreated == false)
                        {
                            Thread.Sleep(500);
                        }

                        //通知界面刷新
                        if (this.IsHandleCreated)
                        {
                            // Refresh has to run on the control's UI thread, so it is marshalled
                            // there from the background task.
                            Task.RunOnControlThread(this, () =>
                            {
                                this.Refresh();
                            });
                        }
                    }
                    catch
                    {
                    }
                }, null, "   加载中，请稍候...");
            }
            else
            {
                try
                {
                    // Same scaling and rounding as the download path, without a separate repaint;
                    // Set calls Refresh right after this method returns.
                    Image img = Image.FromFile(photoPath);
                    _headImg = new Bitmap(img, _headerWidth, _headerWidth);
                    img.Dispose();

                    this.creatRoundImg();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Makes every pixel outside the inscribed circle fully transparent. With r = 15, corner
        /// (0,0) gives 225 + 225 = 450 &gt; 225 and is cleared, while (15,0) gives 0 + 225 = 225
        /// and is kept, leaving a disc of radius 15 centred at (15,15).
        /// </summary>
        private void creatRoundImg()
        {
            if (_headImg != null)
            {
                //显示圆头像
                int r = _headerWidth / 2;

                for (int x = 0; x < _headerWidth; x++)
                {
                    for (int y = 0; y < _headerWidth; y++)
                    {
                        if ((y - r) * (y - r) + (x - r) * (x - r) > r * r)
                        {
                            _headImg.SetPixel(y, x, Color.FromArgb(0, 255, 255, 255));
                        }
                    }
                }
            }
        }

        #endregion
    }
    /// <summary>
    /// One tag ready to paint: its text, measured pixel width and background colour; built by
    /// getTagsInfo and consumed by drawTags and drawTag.
    /// </summary>
    public class TagToPain
    {
        public string Text
        {
            get;
            set;
        }
        public int Width
        {
            get;
            set;
        }
        public Color TagColor
        {
            get;
            set;
        }
    }
}
