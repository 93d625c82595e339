/*
 * Holds a possibly multi-page bitmap and hands out a separate working copy of one page for
 * display. The source image is kept only to select frames. Each page switch copies the active
 * frame into a new working bitmap and disposes the old one, and Rotate turns that copy in place.
 * The class takes ownership of both bitmaps, so assigning Image or calling Dispose releases them.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Minetec.BaseUI.BaseControl.ImageViewer
{
    public class MultiPageImage
    {
        private Bitmap image;

        private Bitmap bmp;

        private int rotation;

        private int currentPage;

        public int Rotation
        {
            get
            {
                return rotation;
            }
        }

        public Bitmap Image
        {
            get
            {
                return bmp;
            }
            set
            {
                if (image != null)
                {
                    image.Dispose();
                    image = null;
                }
                image = value;
                currentPage = 0;
                if (bmp != null)
                {
                    bmp.Dispose();
                    bmp = null;
                }
                // Copying the image captures its active frame, so the working bitmap is always a
                // single unrotated page.
                bmp = new Bitmap(image);
            }
        }

        public Bitmap Page
        {
            get
            {
                if (bmp == null)
                {
                    bmp = new Bitmap(image);
                }
                return bmp;
            }
        }

        public MultiPageImage(Bitmap image)
        {
            Image = image;
            currentPage = 0;
        }

        /// <summary>
        /// Values other than 0, 90, 180 and 270 are ignored. Turns stack on the working bitmap
        /// while the field keeps only the last argument: calling Rotate(90) twice leaves the page
        /// turned 180 degrees with Rotation reporting 90.
        /// </summary>
        public void Rotate(int rotation)
        {
            switch (rotation)
            {
                case 90:
                case 180:
                case 270:
                case 0:
                    this.rotation = rotation;
                    if (this.rotation == 90)
                    {
                        bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    }
                    else if (this.rotation == 180)
                    {
                        bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    }
                    else if (this.rotation == 270)
                    {
                        bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    }
                    break;
            }
        }

        public void SetPage(int pageNumber)
        {
            // Ignored unless the page differs from the current one and lies in 0..frameCount-1, so
            // for a three-page image SetPage(3) does nothing. The new page starts unrotated, but
            // the rotation field keeps its old value.
            if (image != null && currentPage != pageNumber && image.GetFrameCount(FrameDimension.Page) > pageNumber && pageNumber >= 0)
            {
                currentPage = pageNumber;
                image.SelectActiveFrame(FrameDimension.Page, pageNumber);
                if (bmp != null)
                {
                    bmp.Dispose();
                    bmp = null;
                }
                bmp = new Bitmap(image);
            }
        }

        public Bitmap GetBitmap(int pageNumber)
        {
            if (image == null)
            {
                return null;
            }
            // Same switching rule as SetPage; an unchanged or out-of-range page number just
            // returns the current working bitmap.
            if (currentPage != pageNumber && image.GetFrameCount(FrameDimension.Page) > pageNumber && pageNumber >= 0)
            {
                currentPage = pageNumber;
                image.SelectActiveFrame(FrameDimension.Page, pageNumber);
                if (bmp != null)
                {
                    bmp.Dispose();
                    bmp = null;
                }
                bmp = new Bitmap(image);
            }
            return bmp;
        }

        public void Dispose()
        {
            if (Image != null)
            {
                image.Dispose();
                image = null;
            }
            if (bmp != null)
            {
                bmp.Dispose();
                bmp = null;
            }
        }
    }
}
