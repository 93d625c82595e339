/*
 * Shows one of four background images according to the button's state: the disabled image, if one
 * is set, wins while the control is disabled, then the selected, hover and normal images in that
 * order. Setting any image, moving the mouse in or out, and changing Enabled all recompute the
 * choice through UpdateImage, which also repaints at once. Each click is also passed to
 * DZControlManager.SaveOperation after the normal click handling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DZImgButton : PictureBox
    {
        private Image _hoverImage;
        private Image _normalImage;
        private Image _selectedImage;
        private Image _disableImage;

        public Image Img_Normal
        {
            get
            {
                return _normalImage;
            }
            set
            {
                _normalImage = value;
                UpdateImage();
            }
        }

        public Image Img_Over
        {
            get
            {
                return _hoverImage;
            }
            set
            {
                _hoverImage = value;
                UpdateImage();
            }
        }

        public Image Img_Selected
        {
            get
            {
                return _selectedImage;
            }
            set
            {
                _selectedImage = value;
                UpdateImage();
            }
        }

        public Image Img_Disabled
        {
            get
            {
                return _disableImage;
            }
            set
            {
                _disableImage = value;
                UpdateImage();
            }
        }

        /// <summary>
        /// Writing this public field directly changes no image. The IsSelected setter applies only
        /// the selected or normal image, skipping the disabled and hover checks, and keeps the
        /// current image when the target is null; the next UpdateImage call reapplies the full
        /// priority.
        /// </summary>
        public bool isSelected = false;
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                if (isSelected)
                {
                    if (Img_Selected != null)
                    {
                        BackgroundImage = Img_Selected;
                    }
                }
                else
                {
                    if (Img_Normal != null)
                    {
                        BackgroundImage = Img_Normal;
                    }
                }
            }
        }

        public bool IsMouseHover
        {
            get;
            set;
        }

        public DZImgButton()
        {
            // Center layout draws the chosen image unscaled in the middle of the box.
            BackgroundImageLayout = ImageLayout.Center;
            this.MouseEnter += new EventHandler(DZImgButton_MouseEnter);
            this.MouseLeave += new EventHandler(DZImgButton_MouseLeave);
        }

        private void DZImgButton_MouseLeave(object sender, EventArgs e)
        {
            IsMouseHover = false;
            UpdateImage();
        }

        private void DZImgButton_MouseEnter(object sender, EventArgs e)
        {
            IsMouseHover = true;
            UpdateImage();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateImage();
        }

        /// <summary>
        /// If the control is disabled but no disabled image is set, the choice falls through to the
        /// selected, hover or normal image. Those branches assign even a null image, which clears
        /// the background.
        /// </summary>
        private void UpdateImage()
        {
            if (!this.Enabled && Img_Disabled != null)
            {
                BackgroundImage = Img_Disabled;
            }
            else if (isSelected)
            {
                this.BackgroundImage = Img_Selected;
            }
            else if (IsMouseHover)
            {
                this.BackgroundImage = Img_Over;
            }
            else
            {
                this.BackgroundImage = Img_Normal;
            }
            this.Refresh();
        }

        protected override void OnClick(EventArgs e)
        {
            // The base click runs first, so Click handlers fire before SaveOperation.
            base.OnClick(e);
            DZControlManager.SaveOperation(this);
        }
    }
}
