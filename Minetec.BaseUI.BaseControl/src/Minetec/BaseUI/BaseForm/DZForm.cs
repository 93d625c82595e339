/*
 * Borderless form with its own title bar: an icon, a title label and minimise, maximise and close
 * buttons that draw their own signs, all created here so that derived designers can place and
 * restyle them. DZStyle picks which buttons show; the buttons are kept at the top right on every
 * layout. Dragging the title area moves the window with plain mouse events, so no window messages
 * are needed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseForm
{
    public class DZForm : Form
    {
        protected Button Btn_Close;
        protected Button Btn_Max;
        protected Button Btn_Min;
        protected Label Lab_Title;
        protected PictureBox Pic_Icon;

        /// <summary>
        /// Height of the strip at the top that drags the window.
        /// </summary>
        private const int TitleHeight = 30;

        private DZFormStyle _style = DZFormStyle.Normal;
        private Point? _dragStart;

        /// <summary>
        /// Normal shows all three buttons, NoMax hides maximise, OnlyClose keeps only close, and
        /// None shows no title bar at all.
        /// </summary>
        [DefaultValue(DZFormStyle.Normal)]
        public DZFormStyle DZStyle
        {
            get { return _style; }
            set
            {
                _style = value;
                Btn_Min.Visible = value == DZFormStyle.Normal || value == DZFormStyle.NoMax;
                Btn_Max.Visible = value == DZFormStyle.Normal;
                Btn_Close.Visible = value != DZFormStyle.None;
                Lab_Title.Visible = value != DZFormStyle.None;
                Pic_Icon.Visible = value != DZFormStyle.None && Pic_Icon.Image != null;
                PerformLayout();
            }
        }

        /// <summary>
        /// The caption, shown in the title label and kept as the window text.
        /// </summary>
        public string DZTitle
        {
            get { return Lab_Title.Text; }
            set
            {
                Lab_Title.Text = value;
                Text = value;
            }
        }

        /// <summary>
        /// The icon at the left of the title; the title moves right of it while one is set.
        /// </summary>
        public Image DZicon
        {
            get { return Pic_Icon.Image; }
            set
            {
                Pic_Icon.Image = value;
                Pic_Icon.Visible = value != null && _style != DZFormStyle.None;
                Lab_Title.Left = value != null ? Pic_Icon.Right + 4 : 8;
            }
        }

        public DZForm()
        {
            Btn_Close = CreateTitleButton("Btn_Close");
            Btn_Max = CreateTitleButton("Btn_Max");
            Btn_Min = CreateTitleButton("Btn_Min");
            Lab_Title = new Label();
            Lab_Title.Name = "Lab_Title";
            Lab_Title.AutoSize = true;
            // under Mono a child of no width upsets the stacking of its siblings: an empty title keeps one pixel, so
            // that the title buttons stay below what the form's designer puts above them, as on Windows
            Lab_Title.MinimumSize = new Size(1, 0);
            Lab_Title.BackColor = Color.Transparent;
            Lab_Title.Font = new Font("微软雅黑", 9F);
            Lab_Title.Location = new Point(8, 7);
            Pic_Icon = new PictureBox();
            Pic_Icon.Name = "Pic_Icon";
            Pic_Icon.Location = new Point(6, 5);
            Pic_Icon.Size = new Size(20, 20);
            Pic_Icon.SizeMode = PictureBoxSizeMode.Zoom;
            Pic_Icon.Visible = false;

            Btn_Close.Click += (s, e) => Close();
            Btn_Max.Click += (s, e) => WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            Btn_Min.Click += (s, e) => WindowState = FormWindowState.Minimized;
            Lab_Title.MouseDown += Title_MouseDown;
            Lab_Title.MouseMove += Title_MouseMove;
            Lab_Title.MouseUp += Title_MouseUp;
            Pic_Icon.MouseDown += Title_MouseDown;
            Pic_Icon.MouseMove += Title_MouseMove;
            Pic_Icon.MouseUp += Title_MouseUp;

            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(Pic_Icon);
            Controls.Add(Lab_Title);
            Controls.Add(Btn_Min);
            Controls.Add(Btn_Max);
            Controls.Add(Btn_Close);
        }

        private Button CreateTitleButton(string name)
        {
            Button b = new Button();
            b.Name = name;
            b.Size = new Size(20, 20);
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 0;
            b.TabStop = false;
            b.Paint += TitleButton_Paint;
            return b;
        }

        /// <summary>
        /// Draws the button's sign in the middle: a cross to close, a square to maximise and a bar
        /// to minimise.
        /// </summary>
        private void TitleButton_Paint(object sender, PaintEventArgs e)
        {
            Button b = (Button)sender;
            if (b.Image != null || b.BackgroundImage != null)
                return;
            int x = b.Width / 2, y = b.Height / 2;
            using (Pen p = new Pen(Lab_Title.ForeColor, 1.5f))
            {
                if (b == Btn_Close)
                {
                    e.Graphics.DrawLine(p, x - 4, y - 4, x + 4, y + 4);
                    e.Graphics.DrawLine(p, x - 4, y + 4, x + 4, y - 4);
                }
                else if (b == Btn_Max)
                    e.Graphics.DrawRectangle(p, x - 4, y - 4, 8, 8);
                else
                    e.Graphics.DrawLine(p, x - 4, y + 3, x + 4, y + 3);
            }
        }

        /// <summary>
        /// Close sits at the right edge with as much margin as it has from the top; maximise and
        /// minimise follow to its left, each only while visible.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int right = ClientSize.Width - Btn_Close.Top;
            foreach (Button b in new[] { Btn_Close, Btn_Max, Btn_Min })
            {
                if (!b.Visible)
                    continue;
                b.Left = right - b.Width;
                right = b.Left;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Title_MouseDown(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Title_MouseMove(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Title_MouseUp(this, e);
        }

        /// <summary>
        /// A left press inside the title strip of a window that is not maximised starts a drag.
        /// </summary>
        private void Title_MouseDown(object sender, MouseEventArgs e)
        {
            Point p = PointToClient(((Control)sender).PointToScreen(e.Location));
            if (e.Button == MouseButtons.Left && p.Y < TitleHeight && WindowState == FormWindowState.Normal && TopLevel)
                _dragStart = Control.MousePosition;
        }

        private void Title_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragStart == null)
                return;
            Point now = Control.MousePosition;
            Location = new Point(Left + now.X - _dragStart.Value.X, Top + now.Y - _dragStart.Value.Y);
            _dragStart = now;
        }

        private void Title_MouseUp(object sender, MouseEventArgs e)
        {
            _dragStart = null;
        }
    }
}
