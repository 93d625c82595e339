/*
 * Two preset controls: a borderless flat PowderBlue button that Tab skips, with an IsSelected flag
 * it only stores, and a light-blue link label that is never underlined.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DZSelectButton : Button
    {
        public bool IsSelected { get; set; }
        public DZSelectButton()
        {
            this.Font = new Font("微软雅黑", 9);
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = FlatStyle.Flat;
            this.BackColor = Color.PowderBlue;
            this.TabStop = false;
        }
    }
    public class DZStrButton : LinkLabel
    {
        public DZStrButton()
        {
            this.Font = new Font("微软雅黑", 9);
            this.LinkColor = ColorTranslator.FromHtml("#00a8ff");
            this.LinkBehavior = LinkBehavior.NeverUnderline;
        }
    }
}
