/*
 * A self-painted list row that wraps one data object and draws an optional image followed by a
 * line of text. Both are pulled from the object by property name through reflection. Setting
 * Selected switches colours and raises SelectedChanged each time it is set to true. A click on an
 * unselected row raises BeforeSelectedChanged first, and the owning list relies on these events to
 * keep a single selection. Hovering only changes the text colour of unselected rows.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;

namespace Minetec.BaseUI.BaseControl.DZListBox
{
    /// <summary>
    /// 列表项
    /// </summary>
    public class DZListBoxItem : System.Windows.Forms.Control
    {

        /// <summary>
        /// 选中项改变
        /// </summary>
        public event EventHandler SelectedChanged;

        /// <summary>
        /// 选中前
        /// </summary>
        public event EventHandler BeforeSelectedChanged;



        /// <summary>
        /// 左边距
        /// </summary>
        public int LeftMargin { get; set; }

        /// <summary>
        /// 图片大小
        /// </summary>
        public int ImgSize { get; set; }

        /// <summary>
        /// 选中状态背景色
        /// </summary>
        public Color SelectedBackColor { get; set; }

        /// <summary>
        /// 默认状态背景色
        /// </summary>
        public Color DefaultBackColor { get; set; }

        Image _img = null;

        bool _ownsImg = false;

        object _dataItem;

        public object DataItem { get { return _dataItem; } }



        /// <summary>
        /// 选择状态
        /// </summary>
        bool _selected;
        public bool Selected
        {
            get
            {
                return _selected;

            }
            set
            {
                // Setting true raises SelectedChanged even when the row was already selected;
                // setting false raises nothing, which lets the list clear other rows without
                // firing events.
                _selected = value;
                if (_selected)
                {
                    this.BackColor = SelectedBackColor;
                    this.ForeColor = Color.White;

                    if (SelectedChanged != null)
                    {
                        SelectedChanged.Invoke(this, null);
                    }

                }
                else
                {
                    this.BackColor = DefaultBackColor;
                    this.ForeColor = ColorTranslator.FromHtml("#333333");

                }

            }
        }

        string _displayText = string.Empty;

        public DZListBoxItem(object item)
        {
            this.LeftMargin = 5;
            this.SelectedBackColor = ColorTranslator.FromHtml("#00a8ff");
            this.Font = new Font("微软雅黑", 9f);
            SetStyle(ControlStyles.UserPaint, true);
            // The data object is stored in both Tag and DataItem; the list's equality lookups use
            // DataItem.
            this._dataItem = this.Tag = item;
            this.MouseClick += DZListBoxItem_MouseClick;


        }

        private void DZListBoxItem_Paint(object sender, PaintEventArgs e)
        {
            OnPaint(e);
        }

        void DZListBoxItem_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks on an already selected row do nothing, so BeforeSelectedChanged fires only
            // when the selection is about to move here.
            if (!this.Selected)
            {
                if (BeforeSelectedChanged != null)
                {
                    BeforeSelectedChanged.Invoke(this, e);
                }
                this.Selected = true;
            }
        }


        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            if (!this.Selected)
            {
                this.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            }

        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!this.Selected)
            {
                this.ForeColor = ColorTranslator.FromHtml("#333333");
            }
        }

        /// <summary>
        /// 设置显示值
        /// </summary>
        /// <param name="displayProp">显示对象</param>
        /// <param name="imgProp">图片成员</param>
        public void setDisplayValue(string displayProp, string imgProp = "")
        {

            // Each named property must exist on the object, and the display property must return a
            // non-null value, otherwise the reflection calls throw. An empty name leaves the
            // previous text or image unchanged.
            Type t = _dataItem.GetType();
            if (!string.IsNullOrEmpty(displayProp))
            {
                PropertyInfo show = t.GetProperty(displayProp);

                this._displayText = show.GetValue(_dataItem, null).ToString();

            }
            if (!string.IsNullOrEmpty(imgProp))
            {
                object img = t.GetProperty(imgProp).GetValue(_dataItem, null);
                if (_ownsImg && _img != null && (img is string || img is Image))
                {
                    _img.Dispose();
                    _img = null;
                }
                _ownsImg = _ownsImg && !(img is string || img is Image);
                // A string is first tried as a file path and otherwise decoded as Base64; an Image
                // value is used directly, and any other type keeps the old image.
                if (img is string)
                {
                    if (File.Exists(img as string))
                    {
                        _img = Image.FromFile(img as string);
                    }
                    else
                    {
                        _img = changeStringToImage(img as string);
                    }
                    _ownsImg = true;
                }
                else if (img is Image)
                {
                    _img = img as Image;
                }
            }


            this.Refresh();

        }

        /// <summary>
        /// 兼容电商
        /// </summary>
        /// <param name="pic"></param>
        /// <returns></returns>
        private Image changeStringToImage(string pic)
        {
            // Invalid Base64, or bytes that are not an image, yield null, which clears the row's
            // image. The stream is left open because an image created from a stream needs it for
            // its whole lifetime.
            try
            {
                var img = Convert.FromBase64String(pic);
                MemoryStream sPhoto = new MemoryStream(img, 0, img.Length);
                sPhoto.Write(img, 0, img.Length);
                return Image.FromStream(sPhoto);
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            //显示图片
            int left = LeftMargin;
            if (_img != null)
            {
                // The image is drawn as a square whose side is its own width, centred vertically.
                // With Height 30 and a 16-pixel image, top is 7 and the text starts at 5 + 16 + 5
                // = 26. ImgSize is overwritten on each paint.
                ImgSize = _img.Width;
                int top = (Height - ImgSize) / 2;
                e.Graphics.DrawImage(_img, LeftMargin, top, ImgSize, ImgSize);
                left = LeftMargin + ImgSize + 5;
            }

            using (Brush b = new SolidBrush(ForeColor))
            {
                //显示文字
                var size = e.Graphics.MeasureString(this._displayText, Font);
                // Text is centred from its measured height: for a 30-pixel row and text 17 pixels
                // high, (int)13 / 2 gives a top of 6.
                int textTop = (int)(Height - size.Height) / 2;

                using (StringFormat f = new StringFormat())
                {
                    f.Alignment = StringAlignment.Near;
                    f.LineAlignment = StringAlignment.Near;
                    f.Trimming = StringTrimming.EllipsisCharacter;
                    e.Graphics.DrawString(_displayText, Font, b, left, textTop, f);
                }
            }

        }
    }
}
