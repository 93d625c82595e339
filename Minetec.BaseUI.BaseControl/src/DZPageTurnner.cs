/*
 * A paging bar that holds the current page and page count passed to SetPageData. To move, it
 * raises PageTurnned with the target page in NewPageNum; it never changes its own page. The host
 * handles the event, loads that page and calls SetPageData again. That call resizes the number box
 * and total label to fit and enables or disables the first, previous, next and last links. The
 * jump link only checks the typed number and resets the display when it is out of range or not a
 * number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public partial class DZPageTurnner : UserControl
    {
        private int _pageNum;
        private int _pageTotal;
        /// <summary>
        /// Set just before PageTurnned is raised, so handlers read the requested page here.
        /// </summary>
        public int NewPageNum { get; private set; }

        public event EventHandler PageTurnned;
        public DZPageTurnner()
        {
            InitializeComponent();
            this.Btn_Turn.Click += new EventHandler(Btn_Turn_Click);
            this.Txb_PageNum.BackColor = ColorTranslator.FromHtml("#E2E2E2");
            this.Btn_FPage.Click += new EventHandler(Btn_FPage_Click);
            this.Btn_NPage.Click += new EventHandler(Btn_NPage_Click);
            this.Btn_PPage.Click += new EventHandler(Btn_PPage_Click);
            this.Btn_LPage.Click += new EventHandler(Btn_LPage_Click);
        }

        private void Btn_Turn_Click(object sender, EventArgs e)
        {
            try
            {
                // int.Parse throws on empty or non-numeric text, and the catch treats that like an
                // out-of-range page. A page in range leaves the display as typed and raises
                // nothing.
                int pageNum = int.Parse(this.Txb_PageNum.Text.Trim());
                if (pageNum > this._pageTotal || pageNum < 1)
                {
                    this.SetPageData(this._pageNum, this._pageTotal);
                }
            }
            catch
            {
                this.SetPageData(this._pageNum,this._pageTotal);
                return;
            }
        }

        public void SetPageData(int pageNum, int pageTotal)
        {
            _pageNum = pageNum;
            _pageTotal = pageTotal;
            // The number box takes the measured width of the page number plus 4 pixels. The total
            // label, the jump link and the control's own width follow from left to right, so the
            // bar grows or shrinks with the digit count.
            SizeF numsize;
            using (Graphics g = this.CreateGraphics())
            using (Font font = new Font("微软雅黑", 9F))
            {
                numsize = g.MeasureString(pageNum.ToString(), font);
            }
            int numlength = (int)numsize.Width;
            Txb_PageNum.Width = numlength + 4;
            Txb_PageNum.Text = pageNum.ToString();
            Lab_PageTotal.Text = string.Format("/{0}页", pageTotal);
            Lab_PageTotal.Left = Txb_PageNum.Left + Txb_PageNum.Width;
            this.Width = Txb_PageNum.Left + Txb_PageNum.Width + Lab_PageTotal.Width + Btn_Turn.Width + 3;
            Btn_Turn.Left = Txb_PageNum.Left + Txb_PageNum.Width + Lab_PageTotal.Width + 2;
            Txb_PageNum.Select(0, 0);
            Btn_FPage.Enabled = true;
            Btn_PPage.Enabled = true;
            Btn_NPage.Enabled = true;
            Btn_LPage.Enabled = true;
            // Page 1 of 1 disables all four links; a total of 0 disables next and last and hides
            // the jump link.
            if (this._pageNum == 1)
            {
                this.Btn_FPage.Enabled = false;
                this.Btn_PPage.Enabled = false;
            }
            if (this._pageNum >= this._pageTotal)
            {
                this.Btn_NPage.Enabled = false;
                this.Btn_LPage.Enabled = false;
            }
            Btn_Turn.Visible = pageTotal > 0;
        }

        /// <summary>
        /// Returns the typed number whenever it parses, even if out of range; otherwise it resets
        /// the display and returns the last page set.
        /// </summary>
        public int GetPageNum()
        {
            int pageNum = this._pageNum;
            try
            {
                pageNum = int.Parse(this.Txb_PageNum.Text.Trim());
            }
            catch
            {
                this.SetPageData(this._pageNum, this._pageTotal);
            }
            return pageNum;
        }

        public void NextPage()
        {
            // These public triggers reuse the click handlers, so they obey the same bounds.
            Btn_NPage_Click(null, null);
        }
        public void PreviousPage()
        {
            Btn_PPage_Click(null, null);
        }

        private void Btn_LPage_Click(object sender, EventArgs e)
        {
            // First and last raise only when the target differs from the current page, while
            // previous and next check bounds instead; on page 3 of 3, next raises nothing.
            this.NewPageNum = this._pageTotal;
            if (this.NewPageNum != this._pageNum)
            {
                if (this.PageTurnned != null) this.PageTurnned(this, null);
            }
        }

        private void Btn_NPage_Click(object sender, EventArgs e)
        {
            if (this._pageNum < this._pageTotal)
            {
                this.NewPageNum = this._pageNum + 1;
                if (this.PageTurnned != null) this.PageTurnned(this, null);
            }
        }

        private void Btn_PPage_Click(object sender, EventArgs e)
        {
            if (this._pageNum > 1)
            {
                this.NewPageNum = this._pageNum - 1;
                if (this.PageTurnned != null) this.PageTurnned(this, null);
            }
        }

        private void Btn_FPage_Click(object sender, EventArgs e)
        {
            this.NewPageNum = 1;
            if (this.NewPageNum != this._pageNum)
            {
                if (this.PageTurnned != null) this.PageTurnned(this, null);
            }
        }
    }
}
