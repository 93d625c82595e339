/*
 * Stacks notice windows upward from the bottom-right of the primary screen's working area and
 * decides which conversation changes get a notice. The static list holds every open notice in show
 * order. Each form removes itself through its FormClosed handler, and the stack height is
 * recomputed from that list for each new notice. Two throttles apply: a burst limit when more than
 * ten notices are open, and, when same-type notices are combined, a one-second guard before one is
 * replaced.
 */
using System;
using System.Collections.Generic;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Model;
using MineTec.ShellBLL;
using System.Windows.Forms;


namespace MineTec.CommunicationModule.NotifyForms
{
    public class NotifyFormManager
    {
        static List<BaseNotifyForm> _notifyForms = new List<BaseNotifyForm>();
        /// <summary>
        /// Text notices skip the state filter and the burst check and go straight to stacking.
        /// </summary>
        public static void CreatNotify(string content, MineTec.CommunicationBLL.Model.Conversation conversation)
        {
            showNotifyForm(new SystemNotifyForm(content, conversation));
        }
        public static void CreatNotify(MineTec.CommunicationBLL.Model.Conversation conversation)
        {
            if (!canShow())
            {
                return;
            }

            var setting = ShellBLL.ShellBllGlobal.GetUserSetting();
            BaseNotifyForm form = null;
            switch (conversation.ConversationState)
            {
                // Conversations being received get a notice unless the session has already been
                // handed over.
                case ConversationState.Doing:

                    if (conversation.SessionStatus != CompanyModel.SessionModel.SessionStatusOption.TransferSession)
                    {
                        form = new DoingNotifyForm(conversation);
                    }
                    break;
                case ConversationState.Waitting:
                    if (setting.IsShowWaittingNotify)
                    {
                        form = new WaittingNotifyForm(conversation);
                    }
                    break;
                case ConversationState.Online:
                    if (setting.IsShowOnlineNotify)
                    {
                        form = new WaittingNotifyForm(conversation);
                    }
                    break;
                case ConversationState.Transfer:
                    form = new TransferNotifyForm(conversation);
                    break;
                case ConversationState.Others:
                    // Shown only when the collaborator list contains the current user's ID.
                    if (!string.IsNullOrEmpty(conversation.UserIDList) && conversation.UserIDList.Contains(ShellBLL.ShellBllGlobal.User.UserID))
                    {
                        form = new TeamworkNotifyForm(conversation);
                    }
                    break;
                case ConversationState.History:
                default:

                    break;
            }
            if(form != null)
            {
                showNotifyForm(form);
            }
        }

        private static void showNotifyForm(BaseNotifyForm form)
        {
            var screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            var screenHeight = Screen.PrimaryScreen.WorkingArea.Height;

            int left = screenWidth - form.Width;
            int top;
            var setting = ShellBLL.ShellBllGlobal.GetUserSetting();

            if (setting.IsCombineSameNotify)
            {
                // Only the first open notice of the same form type is considered, and if it
                // appeared less than one second ago, the new notice is dropped. Otherwise the
                // older notice is closed, except a transfer notice, which is kept. Closing raises
                // FormClosed, which removes the older notice from the list before the height is
                // summed.
                int index = _notifyForms.FindIndex(n => n.GetType() == form.GetType());
                if (!canShow(index))
                {
                    return;
                }

                if (index > -1 && _notifyForms[index] as TransferNotifyForm == null)
                {
                    _notifyForms[index].Close();

                }
            }
            // With a working area 1040 high and two open 100-pixel notices, the offset is
            // 10+102+102=214, so a new 100-pixel notice gets top 1040-100-214=726. Notices already
            // shown are not moved.
            top = screenHeight - form.Height - getCurrentHeight();
            form.Top = top;
            form.Left = left;
            form.ShowNotify();
            form.FormClosed += Form_FormClosed;
            _notifyForms.Add(form);
        }

        private static void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            _notifyForms.Remove(sender as BaseNotifyForm);
        }

        private static int getCurrentHeight()
        {
            int result = 10;
            var screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            for (int i = 0; i < _notifyForms.Count; i++)
            {
                result = Math.Max(result, screenHeight - _notifyForms[i].Top + 2);
            }
            return result;
        }

        private static bool canShow(int index = -1)
        {
            if (index < 0)
            {
                // Refuses only when more than ten notices are open and the oldest one appeared
                // less than one second ago.
                if (_notifyForms.Count > 10)
                {
                    if ((DateTime.Now - _notifyForms[0].ShowTime).TotalSeconds < 1)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return (DateTime.Now - _notifyForms[index].ShowTime).TotalSeconds > 1;
            }
        }
    }
}
