/*
 * One summary figure at the top of RealTimeDataView: the count in large type above its name.
 * UpdateData rewrites both on every refresh; SetHelp sets the explanation shown as the card's
 * tooltip.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.RealTimeData
{
    public class RealTimeDataCard : UserControl
    {
        private Label Lab_Num;
        private Label Lab_Key;
        private ToolTip _helpTip = new ToolTip();

        public RealTimeDataCard()
        {
            this.Lab_Num = new Label();
            this.Lab_Key = new Label();

            this.Lab_Num.Dock = DockStyle.Top;
            this.Lab_Num.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.Lab_Num.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            this.Lab_Num.Height = 24;
            this.Lab_Num.Text = "0";
            this.Lab_Num.TextAlign = ContentAlignment.MiddleCenter;

            this.Lab_Key.Dock = DockStyle.Fill;
            this.Lab_Key.Font = new Font("微软雅黑", 9F);
            this.Lab_Key.ForeColor = ColorTranslator.FromHtml("#666666");
            this.Lab_Key.TextAlign = ContentAlignment.MiddleCenter;

            this.Controls.Add(this.Lab_Key);
            this.Controls.Add(this.Lab_Num);
            this.Size = new Size(154, 44);
        }

        /// <summary>
        /// 显示指标数值和名称
        /// </summary>
        public void UpdateData(int num, string key)
        {
            this.Lab_Num.Text = num.ToString();
            this.Lab_Key.Text = key;
        }

        /// <summary>
        /// 设置指标说明（鼠标悬停显示）
        /// </summary>
        public void SetHelp(string help)
        {
            this._helpTip.SetToolTip(this, help);
            this._helpTip.SetToolTip(this.Lab_Num, help);
            this._helpTip.SetToolTip(this.Lab_Key, help);
        }
    }
}
