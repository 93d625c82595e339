/*
 * Draws a single horizontal row of cells, each described by a CellTemplate, with every cell's
 * width a share of the paint area proportional to its RelWidth. The cell list is stored by
 * reference, first by the constructor and later by Update, which repaints at once. All drawing
 * happens in the Paint handler, which walks the list left to right and keeps a running x offset.
 * Each cell shows either centred or left-clipped text, or an image (optionally masked to a circle)
 * with text beside or over it. Any exception while painting ends the loop silently, so later cells
 * are not drawn on that pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Minetec.BaseUI.BaseControl
{
    public class DZDataRow : Control
    {
        #region 私有变量
        /// <summary>
        /// The cells to draw, in left-to-right order. The list is held by reference, not copied, so
        /// changes made by the caller show on the next repaint.
        /// </summary>
        private List<CellTemplate> _cellList;
        #endregion

        #region 构造函数
        public DZDataRow(List<CellTemplate> list)
        {
            // Cell widths depend on the control width, so ResizeRedraw makes a resize repaint the
            // whole control.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            // Double buffering together with AllPaintingInWmPaint keeps the per-cell drawing and
            // the image masking from flickering.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            _cellList = list;

            // Painting is wired through the Paint event instead of an OnPaint override, so it runs
            // after the base Label-free Control paint.
            this.Paint += new PaintEventHandler(DZDataRow_Paint);
        }
        #endregion

        #region 事件、过程

        /// <summary>
        /// 更新数据源并重绘
        /// </summary>
        /// <param name="list"></param>
        public void Update(List<CellTemplate> list)
        {
            _cellList = list;
            // Refresh invalidates the control and repaints it synchronously, so the new cells
            // appear before Update returns.
            this.Refresh();
        }

        private void DZDataRow_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                //指定高质量、低速度呈现。
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                #region 计算整体份数
                // Total number of width shares. For example, RelWidth values 1, 2 and 1 give 4
                // shares.
                int totalCellNum = 0;
                foreach (CellTemplate item in _cellList)
                {
                    totalCellNum += item.RelWidth;
                }

                //设置rel为0时,默认表格等分
                bool isEqualSplit = false;
                // When every RelWidth is 0, each cell gets one share out of Count. An empty list
                // leaves the total at 0, but the loop then never runs, so nothing is divided by
                // zero.
                if (totalCellNum == 0)
                {
                    totalCellNum = _cellList.Count;
                    isEqualSplit = true;
                }

                #endregion

                int curWidthSum = 0;//当前宽度

                #region 绘制每一个单元格
                for (int i = 0; i < _cellList.Count; i++)
                {
                    CellTemplate cell = _cellList[i];

                    // Integer division happens before the multiply. With a 400 px client width and 3
                    // shares, one share is 133 px and a cell with RelWidth 2 gets 266 px; the
                    // leftover pixels stay blank at the right end. A cell with RelWidth 0 gets no
                    // width unless the equal split applies.
                    int currentCellWidth = this.ClientRectangle.Width / totalCellNum * (isEqualSplit ? 1 : cell.RelWidth);

                    // The measured text size drives both the overflow test and the centring
                    // arithmetic below.
                    SizeF txtSize = e.Graphics.MeasureString(cell.Text, cell.Font);

                    //若图片为空
                    if (cell.Img == null)
                    {
                        RectangleF rectangle;
                        //若文本的宽度大于单元格的宽度
                        if (txtSize.Width > currentCellWidth)
                        {
                            // Text wider than the cell starts at the cell's left edge. The
                            // rectangle limits it to the cell width and to one line's height, so
                            // DrawString clips the overflow.
                            rectangle = new RectangleF(curWidthSum, (this.Height - txtSize.Height) / 2, currentCellWidth, txtSize.Height);
                        }
                        else//否则居中绘制文字
                        {
                            // The text is centred both ways. For example, a 200 px cell and 80 px
                            // of text put the text 60 px from the cell's left edge.
                            rectangle = new RectangleF(curWidthSum + (currentCellWidth - txtSize.Width) / 2, (this.Height - txtSize.Height) / 2, currentCellWidth, txtSize.Height);
                        }
                        using (SolidBrush foreColor = new SolidBrush(cell.ForeColor))
                            e.Graphics.DrawString(cell.Text, cell.Font, foreColor, rectangle);//开始绘制文字
                    }
                    else//若图片不为空
                    {
                        // The Bitmap constructor scales Img into an ImgWidth-square copy, so the
                        // transparency mask below never touches the caller's image.
                        Bitmap bmImg = new Bitmap(cell.Img, cell.ImgWidth, cell.ImgWidth);//将cell.img重新生成位图
                        //若图片是圆形则将圆外的像素设为透明
                        int width = cell.ImgWidth;//根据cell.ImgWidth得出图片的尺寸大小

                        if (cell.IsYuanImg == true)
                        {
                            // Every pixel outside the circle of radius r centred at (r, r) becomes
                            // fully transparent. With width 40 and r = 20, pixel (0,0) gives 400 +
                            // 400 = 800 > 400 and is cleared. This runs on every paint and costs
                            // width² SetPixel calls.
                            int r = width / 2;
                            for (int y = 0; y < width; y++)
                            {
                                for (int x = 0; x < width; x++)
                                {
                                    if ((x - r) * (x - r) + (y - r) * (y - r) > r * r)
                                        bmImg.SetPixel(x, y, Color.FromArgb(0, 255, 255, 255));
                                }
                            }

                        }

                        #region 绘制图片
                        RectangleF rectangle;
                        // With IsTextOnImg, both the image and the text are centred in the cell;
                        // the text is drawn last, after this branch, so it lies on top of the
                        // image.
                        if (cell.IsTextOnImg)
                        {
                            rectangle = new RectangleF(curWidthSum + (currentCellWidth - txtSize.Width) / 2, (this.Height - txtSize.Height) / 2, txtSize.Width, txtSize.Height);
                            e.Graphics.DrawImage(bmImg, new Point(curWidthSum + (currentCellWidth - width) / 2, (this.Height - width) / 2));
                            if (cell.IsYuanImg)
                            {
                                Rectangle rect = new Rectangle(curWidthSum + (currentCellWidth - width) / 2, (this.Height - width) / 2, width, width);
                                // A light gray ellipse over the image bounds outlines the circular
                                // mask.
                                e.Graphics.DrawEllipse(Pens.LightGray, rect);
                            }
                        }
                        else
                        {

                            // When the image and the text fit side by side, IsLeft pins the image
                            // to the cell's left edge. Otherwise the image-plus-text block is
                            // centred; for example, a 200 px cell, a 32 px image and 68 px of text
                            // put the image 50 px in.
                            if (width + txtSize.Width < currentCellWidth)
                            {
                                if (cell.IsLeft)
                                {
                                    e.Graphics.DrawImage(bmImg, new Point(curWidthSum, (this.Height - width) / 2));
                                    if (cell.IsYuanImg)
                                    {
                                        Rectangle rect = new Rectangle(curWidthSum, (this.Height - width) / 2, width, width);
                                        e.Graphics.DrawEllipse(Pens.LightGray, rect);
                                    }
                                }
                                else
                                {
                                    e.Graphics.DrawImage(bmImg, new Point(curWidthSum + (int)(currentCellWidth - (width + txtSize.Width)) / 2, (this.Height - width) / 2));
                                    if (cell.IsYuanImg)
                                    {
                                        Rectangle rect = new Rectangle(curWidthSum + (int)(currentCellWidth - (width + txtSize.Width)) / 2, (this.Height - width) / 2, width, width);
                                        e.Graphics.DrawEllipse(Pens.LightGray, rect);
                                    }
                                }
                            }
                            else
                            {
                                // When the image and the text don't fit together, the image always
                                // goes to the cell's left edge.
                                e.Graphics.DrawImage(bmImg, new Point(curWidthSum, (this.Height - width) / 2));
                                if (cell.IsYuanImg)
                                {
                                    Rectangle rect = new Rectangle(curWidthSum, (this.Height - width) / 2, width, width);
                                    e.Graphics.DrawEllipse(Pens.LightGray, rect);
                                }
                            }
                        #endregion

                            #region 绘制文字

                            // Text follows the image after a 2 px gap and gets the remaining cell
                            // width, so an overflow is clipped at the cell's right edge.
                            if (txtSize.Width + width + 2 > currentCellWidth)
                            {
                                rectangle = new RectangleF(curWidthSum + width + 2, (this.Height - txtSize.Height) / 2, (currentCellWidth - width - 2), txtSize.Height);
                            }
                            else
                            {
                                if (cell.IsLeft)
                                {
                                    rectangle = new RectangleF(curWidthSum + width + 2, (this.Height - txtSize.Height) / 2, (currentCellWidth - width - 2), txtSize.Height);
                                }
                                else
                                {
                                    // For centred text, x = cell left + (cell - image - 2 - text)
                                    // / 2 + image. For example, 200, 32 and 68 give
                                    // (200-32-2-68)/2 + 32 = 81.
                                    rectangle = new RectangleF(curWidthSum + (currentCellWidth - width - 2 - txtSize.Width) / 2 + width, (this.Height - txtSize.Height) / 2, (currentCellWidth - width - 2), txtSize.Height);
                                }
                            }
                            #endregion
                        }
                        // Shared by the text-on-image branch and the side-by-side branch, using
                        // whichever rectangle was chosen.
                        using (SolidBrush foreColor = new SolidBrush(cell.ForeColor))
                            e.Graphics.DrawString(cell.Text, cell.Font, foreColor, rectangle);//开始绘制文字
                        bmImg.Dispose();
                    }
                    // The next cell starts where this one ended, so cells never overlap.
                    curWidthSum += currentCellWidth;//移动下一次绘制区域
                }
                #endregion
            }
            catch (Exception) { }
        }

        #endregion
    }
}
