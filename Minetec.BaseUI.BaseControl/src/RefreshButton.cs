/*
 * Sync button that, once clicked, disables itself and counts down in its caption once a second,
 * then re-enables with its normal caption.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Minetec.BaseUI.BaseControl
{
    public class RefreshButton : Button
    {
        public int MaxClickInterval { get; set; }

        private Timer _timer = new Timer();

        private int _counter;

        public RefreshButton()
        {
            _timer.Tick += new EventHandler(_timer_Tick);
            _timer.Interval = 1000;
            ForeColor = Color.White;
            BackColor = ColorTranslator.FromHtml("#00A8FF");
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Font = new Font("微软雅黑", 9f);
            Text = "同步";
            MaxClickInterval = 10; //10s
        }

        /// <summary>
        /// Colours change before the base call, so EnabledChanged handlers already see them.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (Enabled)
            {
                BackColor = ColorTranslator.FromHtml("#00A8FF");
                ForeColor = Color.White;
            }
            else
            {
                BackColor = Color.LightGray;
                ForeColor = Color.White;
            }
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Each tick shows MaxClickInterval minus the counter, then increments it. With the default
        /// 10 the caption reads 11 from the click, then 10 down to 1. On the eleventh tick it gets
        /// 0, the counter reaches 11 and exceeds 10, and the button resets.
        /// </summary>
        void _timer_Tick(object sender, EventArgs e)
        {
            Text = (MaxClickInterval - (_counter++)).ToString();
            if (_counter > MaxClickInterval)
            {
                _timer.Stop();
                Text = "同步";
                Enabled = true;
            }
        }

        /// <summary>
        /// Click handlers run in the base call before the lockout starts.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Text = (MaxClickInterval + 1).ToString();
            Enabled = false;
            this._counter = 0;
            _timer.Start();
        }
    }
}
