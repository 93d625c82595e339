/*
 * Shows a warning dialog with today's session count, the session limit and the amount over it, and
 * lets an admin switch on a guest-speak-only setting. The constructor builds the controls, wires
 * the three buttons and then fills the labels from the ShellBllGlobal counters. Every button
 * handler closes the form.
 */
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel;
using MineTec.ReportModel;
using MineTec.ShellBLL;
using ProgressODoom;
using WeldeRio.Utility;
using System;
using System.Windows.Forms;
using AxWMPLib;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 今日流量预警窗体
    /// </summary>
    public partial class FlowDetailForm :DZFormNew
    {
        public FlowDetailForm()
        {
            InitializeComponent();
            Btn_Contact.Click += Btn_Contact_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;
            Btn_CloseNew.Click += Btn_CloseNew_Click;
            initUI();
        }

        private void Btn_CloseNew_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void initUI()
        {
            // Only admins see the enable button, so other users can only dismiss the dialog.
            Btn_Contact.Visible = ShellBllGlobal.IsAdmin();

            int now = ShellBllGlobal.TotalSessionCount;
            int count = ShellBllGlobal.LimitSessionCount;
            Lab_Now.Text = ShellBllGlobal.TotalSessionCount.ToString() + "会话";
            Lab_Count.Text = ShellBllGlobal.LimitSessionCount.ToString() + "会话";

            // The excess is floored at zero: 90 sessions against a limit of 100 shows 0, and 130
            // against 100 shows 30.
            if (now > count)
            {
                Lab_Over.Text = (ShellBllGlobal.TotalSessionCount - ShellBllGlobal.LimitSessionCount).ToString() + "会话";

            }
            else
            {
                Lab_Over.Text = "0会话";
            }

            Lab_Content.Text = "今日鱼塘会话量已超过限定流量的80%，开启“仅显示说话访客”可以缓解流量使用情况，是否立即开启 ?";

            Lab_Main.Text = "今日流量预警";
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Btn_Contact_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the current config, sets GuestSpeak and writes it back. A false return
                // becomes an exception, so a failed save and any thrown error both reach the same
                // failure message.
                CompanyModel.SessionModel.SessionConfig setting = ConversationSettingManager.GetSetting();
                setting.GuestSpeak = true;
                if (!ConversationSettingManager.SetSessionConfig(setting))
                {
                    throw new InvalidOperationException("设置会话配置失败");
                }
                DZMessageBox.Show(this, "您已成功开启 [仅显示说话访客]。如需关闭，请在会话设置中进行设置。", "", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch
            {
                DZMessageBox.Show(this, "开启 [仅显示说话访客] 失败，请稍后重试。", "", System.Windows.Forms.MessageBoxButtons.OK);
            }
            // The form closes whether enabling succeeded or failed.
            this.Close();
        }
    }
}
