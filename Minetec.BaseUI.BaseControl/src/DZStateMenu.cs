/*
 * Builds a standalone status context menu with the same six entries as the status button shows
 * when exit items are enabled: online, away and busy, then a separator, then change user, logout
 * and exit. Each item's Tag holds its state number as a string, and every click is forwarded
 * through MenuitemClick, leaving all state handling to whoever assigns it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.Properties;

namespace Minetec.BaseUI.BaseControl
{
    /// <summary>
    /// Windows状态菜单
    /// </summary>
    public class DZStateMenu : ContextMenuStrip
    {
        private Image freeImage = Resources.ico_Free;
        private Image awayImage = Resources.ico_Away;
        private Image busyImage = Resources.ico_Busy;
        private Image changeUserImage = Resources.ico_ChangeUser;
        private Image logoutImage = Resources.ico_Logout;
        private Image exitImage = Resources.ico_Exit;

        /// <summary>
        /// A public delegate field rather than an event, so callers assign it directly; the clicked
        /// item is passed as sender, so handlers read its Tag for the state.
        /// </summary>
        public EventHandler MenuitemClick;

        public DZStateMenu()
        {
            this.Items.Clear();
            this.Items.Add("在线", freeImage, menu_Click);
            this.Items.Add("离开", awayImage, menu_Click);
            this.Items.Add("忙碌", busyImage, menu_Click);
            this.Items.Add("切换用户", changeUserImage, menu_Click);
            this.Items.Add("注销", logoutImage, menu_Click);
            this.Items.Add("退出", exitImage, menu_Click);
            this.Items[0].Size = new Size(12, 12);
            this.Items[1].Size = new Size(12, 12);
            this.Items[2].Size = new Size(12, 12);
            this.Items[3].Size = new Size(12, 12);
            this.Items[4].Size = new Size(12, 12);
            this.Items[5].Size = new Size(12, 12);
            this.Items[0].Tag = "0";
            this.Items[1].Tag = "1";
            this.Items[2].Tag = "2";
            this.Items[3].Tag = "3";
            this.Items[4].Tag = "4";
            this.Items[5].Tag = "5";
            this.Items[0].AutoSize = false;
            this.Items[1].AutoSize = false;
            this.Items[2].AutoSize = false;
            this.Items[3].AutoSize = false;
            this.Items[4].AutoSize = false;
            this.Items[5].AutoSize = false;
            this.Items[0].ImageScaling = ToolStripItemImageScaling.None;
            this.Items[1].ImageScaling = ToolStripItemImageScaling.None;
            this.Items[2].ImageScaling = ToolStripItemImageScaling.None;
            this.Items[3].ImageScaling = ToolStripItemImageScaling.None;
            this.Items[4].ImageScaling = ToolStripItemImageScaling.None;
            this.Items[5].ImageScaling = ToolStripItemImageScaling.None;

            // Inserted after the items are configured, the separator sits at index 3, so change
            // user, logout and exit end up at indices 4 to 6 while their Tags stay 3 to 5.
            this.Items.Insert(3, new ToolStripSeparator());
        }

        /// <summary>
        /// Does nothing when no handler is assigned; otherwise the original sender and EventArgs
        /// pass straight through to MenuitemClick.
        /// </summary>
        private void menu_Click(object sender, EventArgs e)
        {
            try
            {
                if (MenuitemClick != null)
                {
                    MenuitemClick(sender, e);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
