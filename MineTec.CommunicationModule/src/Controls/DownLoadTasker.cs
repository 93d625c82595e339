/*
 * Shows one download task as a name label, a percentage label and a ProgressODoom bar. The
 * constructor stores the ID and name. The Load handler fills the name label and builds the bar
 * inside Pan_Progress. After that, each write to TaskProcess updates both the percentage text and
 * the bar value.
 */
namespace MineTec.CommunicationModule.Controls
{
    using Minetec.BaseUI.BaseControl;
    using ProgressODoom;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DownLoadTasker : UserControl
    {
        /// <summary>
        /// Created together with the control, but ShowWaitingBar styles it and places it into
        /// Pan_Progress only during Load, so it cannot be seen before then.
        /// </summary>
        private ProgressBarEx bar = new ProgressBarEx();
        public string TaskName { get; private set; }
        public string TaskID { get; private set; }
        private int lastProcess;
        /// <summary>
        /// Set-only, so callers can push progress but cannot read it back. The value is shown with
        /// a percent sign, for example 45 becomes "45%".
        /// </summary>
        public int TaskProcess { set {
                Lab_Percent.Text = value.ToString()+"%";
                lastProcess = value;
                bar.Value = value;
            } }

        public DownLoadTasker(string taskID,string taskName)
        {
            this.InitializeComponent();
            this.TaskID = taskID;
            this.TaskName = taskName;
            this.Load += new EventHandler(this.DownLoadTasker_Load);
        }

        private void DownLoadTasker_Load(object sender, EventArgs e)
        {
            this.Lab_Name.Text = this.TaskName;
            this.ShowWaitingBar(this.Pan_Progress);
        }

        /// <summary>
        /// Configures a smooth, metal-painted bar with a range of 0–100. It sizes the bar to cover
        /// the given container exactly, then starts its animation from the last reported progress.
        /// </summary>
        private void ShowWaitingBar(Control control)
        {
            PlainBackgroundPainter backgroundPainter = new PlainBackgroundPainter();
            PlainBorderPainter borderPainter = new PlainBorderPainter();
            MetalProgressPainter progressPainter = new MetalProgressPainter();
            borderPainter.Style = PlainBorderPainter.PlainBorderStyle.Sunken;
            progressPainter.Color = Color.SkyBlue;
            this.bar.BackgroundPainter = backgroundPainter;
            this.bar.BorderPainter = borderPainter;
            this.bar.ProgressPainter = progressPainter;
            this.bar.ProgressType = ProgressType.Smooth;
            this.bar.MarqueeSpeed = 10;
            this.bar.MarqueeStep = 1;
            this.bar.Maximum = 100;
            this.bar.Minimum = 0;
            control.Controls.Add(this.bar);
            this.bar.Top = 0;
            this.bar.Left = 0;
            this.bar.Height = control.Height;
            this.bar.Width = control.Width;
            this.bar.Value = this.lastProcess;
            this.bar.StartAnimation();
        }

        private IContainer components;
        private Panel Pan_Progress;
        private DZLable Lab_Percent;
        private DZLable Lab_Name;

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
            this.Pan_Progress = new Panel();
            this.Lab_Name = new DZLable();
            this.Lab_Percent = new DZLable();
            base.SuspendLayout();
            this.Pan_Progress.Location = new Point(8, 6);
            this.Pan_Progress.Name = "Pan_Progress";
            this.Pan_Progress.Size = new Size(200, 20);
            this.Pan_Progress.TabIndex = 0;
            this.Lab_Name.AutoSize = true;
            this.Lab_Name.Font = new Font("微软雅黑", 9f);
            this.Lab_Name.Location = new Point(5, 30);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.Size = new Size(0, 0x11);
            this.Lab_Name.TabIndex = 2;
            this.Lab_Percent.AutoSize = true;
            this.Lab_Percent.Font = new Font("微软雅黑", 9f);
            this.Lab_Percent.Location = new Point(0xd5, 7);
            this.Lab_Percent.Name = "Lab_Percent";
            this.Lab_Percent.Size = new Size(0x1a, 0x11);
            this.Lab_Percent.TabIndex = 1;
            this.Lab_Percent.Text = "0%";
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.Lab_Name);
            base.Controls.Add(this.Lab_Percent);
            base.Controls.Add(this.Pan_Progress);
            base.Name = "DownLoadTasker";
            base.Size = new Size(0xfc, 0x34);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
