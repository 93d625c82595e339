/*
 * Base window for corner pop-up notices: a title bar with its own close button above a content
 * panel that subclasses fill. ShowNotify must be called after Left and Top are set, because it
 * raises the window topmost at its current position without taking focus. It also starts a
 * one-second timer that closes the window once AliveSeconds have passed since the show time. Every
 * close disposes that timer, and ShowTime lets the stacking code see how recently a notice
 * appeared.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace MineTec.CommunicationModule.NotifyForms
{
    public class BaseNotifyForm : Minetec.BaseUI.BaseForm.DZFormNew
    {
        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        private static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);
        private static readonly IntPtr HWND_TOP = new IntPtr(0);
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOREDRAW = 0x0008;
        private const uint SWP_NOACTIVATE = 0x0010;
        private const uint SWP_FRAMECHANGED = 0x0020;
        private const uint SWP_SHOWWINDOW = 0x0040;
        private const uint SWP_HIDEWINDOW = 0x0080;
        private const uint SWP_NOCOPYBITS = 0x0100;
        private const uint SWP_NOOWNERZORDER = 0x0200;
        private const uint SWP_NOSENDCHANGING = 0x0400;
        private const uint TOPMOST_FLAGS = 0x0003;

        Timer _autoCloseTimer = null;
        DateTime _showTime;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        private System.ComponentModel.IContainer components;

        public DateTime ShowTime
        {
            get { return this._showTime; }
        }

        /// <summary>
        /// Lifetime in seconds, checked once per second, so a notice closes between AliveSeconds
        /// and AliveSeconds plus one second after showing; DoingNotifyForm sets it to 10 in its
        /// constructor.
        /// </summary>
        protected int AliveSeconds = 60;


        private System.Windows.Forms.Panel panel1;
        public Minetec.BaseUI.BaseControl.DZButton Btn_CloseNotify;
        protected System.Windows.Forms.Panel Pan_Content;
        protected Minetec.BaseUI.BaseControl.DZLable Lab_NotifyTitle;
        public BaseNotifyForm()
        {
            this.InitializeComponent();
            this.FormClosing += BaseNotifyForm_FormClosing;
            this.Btn_CloseNotify.Click += Btn_CloseNotify_Click;
        }
        public void ShowNotify()
        {
            this._autoCloseTimer = new Timer();
            this._autoCloseTimer.Tick += _autoCloseTimer_Tick;
            this._autoCloseTimer.Interval = 1000;
            // The timer is created either way but started only at run time, so a designer instance
            // never closes itself.
            if (!this.DesignMode)
            {
                this._autoCloseTimer.Start();
            }

            this._showTime = DateTime.Now;

            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // No user32 under Mono: the notice is shown on top by the form itself.
                this.TopMost = true;
                this.Show();
                return;
            }
            BaseNotifyForm.ShowWindow(this.Handle, 4);
            // The -1 insert-after value equals HWND_TOPMOST and keeps the notice above other
            // windows; the current bounds are passed back unchanged, and SWP_NOACTIVATE leaves
            // focus in the agent's working window.
            BaseNotifyForm.SetWindowPos(this.Handle, -1, this.Left, this.Top, this.Width, this.Height, BaseNotifyForm.SWP_NOACTIVATE);
        }

        private void Btn_CloseNotify_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BaseNotifyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close path, so disposing the timer here stops further ticks on a
            // closing form.
            if (this._autoCloseTimer != null)
            {
                this._autoCloseTimer.Dispose();
            }
            this._autoCloseTimer = null;
        }

        void _autoCloseTimer_Tick(object sender, EventArgs e)
        {
            if ((DateTime.Now - this._showTime).TotalSeconds > this.AliveSeconds)
            {
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseNotifyForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Btn_CloseNotify = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_NotifyTitle = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Content = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(363, 4);
            this.Btn_Close.Size = new System.Drawing.Size(33, 27);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(272, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(310, 4);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.panel1.Controls.Add(this.Btn_CloseNotify);
            this.panel1.Controls.Add(this.Lab_NotifyTitle);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(398, 28);
            this.panel1.TabIndex = 5;
            // 
            // Btn_CloseNotify
            // 
            this.Btn_CloseNotify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_CloseNotify.BackColor = System.Drawing.Color.Transparent;
            this.Btn_CloseNotify.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_CloseNotify.BackgroundImage")));
            this.Btn_CloseNotify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_CloseNotify.FlatAppearance.BorderSize = 0;
            this.Btn_CloseNotify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_CloseNotify.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_CloseNotify.IsSelected = false;
            this.Btn_CloseNotify.Location = new System.Drawing.Point(366, 0);
            this.Btn_CloseNotify.MouseHoverBackground = null;
            this.Btn_CloseNotify.MousePressedBackground = null;
            this.Btn_CloseNotify.Name = "Btn_CloseNotify";
            this.Btn_CloseNotify.Size = new System.Drawing.Size(30, 30);
            this.Btn_CloseNotify.TabIndex = 1;
            this.Btn_CloseNotify.TabStop = false;
            this.Btn_CloseNotify.UseVisualStyleBackColor = false;
            // 
            // Lab_NotifyTitle
            // 
            this.Lab_NotifyTitle.AutoSize = true;
            this.Lab_NotifyTitle.BorderColor = System.Drawing.Color.Empty;
            this.Lab_NotifyTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_NotifyTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_NotifyTitle.IsRight = false;
            this.Lab_NotifyTitle.Location = new System.Drawing.Point(11, 5);
            this.Lab_NotifyTitle.Name = "Lab_NotifyTitle";
            this.Lab_NotifyTitle.Size = new System.Drawing.Size(37, 20);
            this.Lab_NotifyTitle.TabIndex = 0;
            this.Lab_NotifyTitle.Text = "通知";
            // 
            // Pan_Content
            // 
            this.Pan_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Content.BackColor = System.Drawing.Color.White;
            this.Pan_Content.Location = new System.Drawing.Point(1, 30);
            this.Pan_Content.Name = "Pan_Content";
            this.Pan_Content.Size = new System.Drawing.Size(399, 159);
            this.Pan_Content.TabIndex = 6;
            // 
            // BaseNotifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.ClientSize = new System.Drawing.Size(400, 190);
            this.Controls.Add(this.Pan_Content);
            this.Controls.Add(this.panel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.Name = "BaseNotifyForm";
            this.Opacity = 1;
            this.ShowInTaskbar = false;
            this.Text = "BaseWindow";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.Pan_Content, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }

}
