/*
 * Lets the user choose which WeChat public accounts, listed for a guest filter, get a mass
 * message, then creates and sends it. LoadAppList fills the grid from MassMessageManager and keeps
 * only accounts that WeiXinInfoManager knows; checkbox clicks and the select buttons refresh the
 * count label. Create collects the checked rows and runs CreateTasks on a pool thread while the
 * form is disabled. CreateTasks adds the task, builds one message per account with content taken
 * from the previous form on the UI thread, then stores and sends the messages and marks each row's
 * status. _allowClose blocks closing during that work, and Cancel closes this form and the
 * previous one, passing on DialogResult.
 */
using System;
using System.Collections.Generic;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MessageModel.MassMessageModel;
using System.Windows.Forms;
using MineTec.CompanyModel;

namespace MineTec.CommunicationModule
{
    public partial class MassSendingCreationForm : DZForm
    {
        private MassSendingContentForm _previousForm;
        private GuestFileterParam _filter;
        private CustomMassTaskInFo _task;
        private readonly MassMessageManager _massMessageManager = new MassMessageManager();
        /// <summary>
        /// Stays false while CreateTasks runs, so OnClosing cancels any close request until the
        /// task and its messages are stored and sent.
        /// </summary>
        private bool _allowClose = true;

        public MassSendingCreationForm(MassSendingContentForm previousForm, GuestFileterParam filter, CustomMassTaskInFo task)
        {
            InitializeComponent();
            _previousForm = previousForm;
            Btn_PreviousStep.Click += Btn_PreviousStep_Click;
            Btn_Create.Click += Btn_Create_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;
            Btn_SelectAll.Click += Btn_SelectAll_Click;
            Btn_DeselectAll.Click += Btn_DeselectAll_Click;
            Dgv_Apps.CellMouseUp += Dgv_Apps_CellMouseUp;
            // Cancel is the default result that Btn_Cancel_Click hands to the previous form; only
            // a successful creation switches it to OK.
            DialogResult = DialogResult.Cancel;

            LoadAppList(filter, task);
        }

        private void Dgv_Apps_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // UpdateStatText reads EditedFormattedValue, so a checkbox the user has just toggled
            // but not yet committed is already counted.
            UpdateStatText();
        }

        private void Btn_DeselectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in Dgv_Apps.Rows)
            {
                row.Cells["AppCheckColumn"].Value = false;
            }
            UpdateStatText();
        }

        private void Btn_SelectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in Dgv_Apps.Rows)
            {
                row.Cells["AppCheckColumn"].Value = true;
            }
            UpdateStatText();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!_allowClose) e.Cancel = true;
        }

        public void LoadAppList(GuestFileterParam filter, CustomMassTaskInFo task)
        {
            // Processes pending window messages before the service query, which may take a while.
            Application.DoEvents();
            _filter = filter;
            _task = task;

            var appList = _massMessageManager.GetMassAppList(_filter);
            var dataSource = new System.Data.DataTable();
            dataSource.Columns.Add("Checked");
            dataSource.Columns.Add("AppId");
            dataSource.Columns.Add("AppName");
            dataSource.Columns.Add("GuestTotalCount");
            dataSource.Columns.Add("Status");

            foreach (System.Data.DataRow row in appList.Rows)
            {
                var appId = Convert.ToString(row["AppID"]);
                // Rows without an AppID, or whose AppID is not among the configured public
                // accounts, are left out of the grid.
                if (string.IsNullOrEmpty(appId)) continue;
                var mp = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList().Find(x => x.AppID == appId);
                if (mp == null) continue;
                var cnt = Convert.ToInt32(row["GuestTotalCount"]);
                // Every account starts unchecked with the status 准备.
                dataSource.Rows.Add(false, appId, mp.Name, cnt, "准备");
            }

            Dgv_Apps.DataSource = dataSource;
            UpdateStatText();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            BringToFront();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            _previousForm?.ClosePreviousForm(DialogResult);
            _previousForm?.Close();
            Close();
        }

        private void UpdateStatText()
        {
            int appCount = 0;
            int guestCount = 0;
            foreach (DataGridViewRow row in Dgv_Apps.Rows)
            {
                try
                {
                    // A row whose cells cannot be read or converted throws, and the empty catch
                    // just skips it. For example, checked rows with 10 and 25 guests give
                    // 共2个公众号，预计发送给35人.
                    if (!(bool)((DataGridViewCheckBoxCell)row.Cells["AppCheckColumn"]).EditedFormattedValue) continue;
                    appCount++;
                    guestCount += Convert.ToInt32(row.Cells["GuestCountColumn"].Value);
                }
                catch { }
            }
            Lab_Stat.Text = $"共{appCount}个公众号，预计发送给{guestCount}人";
        }

        private void Btn_Create_Click(object sender, EventArgs e)
        {
            var masterApps = new Dictionary<string, int>();
            foreach (DataGridViewRow row in Dgv_Apps.Rows)
            {
                // Like UpdateStatText, this uses the edited value, so a toggle that has not been
                // committed still counts.
                if (!(bool)((DataGridViewCheckBoxCell)row.Cells["AppCheckColumn"]).EditedFormattedValue) continue;
                var appId = Convert.ToString(row.Cells["AppIdColumn"].Value);
                if (string.IsNullOrEmpty(appId)) continue;
                var guestCount = Convert.ToInt32(row.Cells["GuestCountColumn"].Value);
                masterApps.Add(appId, guestCount);
            }

            if (masterApps.Count == 0)
            {
                DZMessageBox.Show("请至少选择一个公众号进行批量邀请", "提示", MessageBoxButtons.OK, false);
                return;
            }

            Action<Dictionary<string, int>> createTaskDelegate = CreateTasks;

            Enabled = false;
            // CreateTasks runs on a thread-pool thread, and this callback also runs off the UI
            // thread, so every UI change below goes through InvokeOnMainThread.
            createTaskDelegate.BeginInvoke(masterApps, asyncResult =>
            {
                Exception error = null;
                try
                {
                    createTaskDelegate.EndInvoke(asyncResult);
                }
                catch (Exception ex)
                {
                    error = ex;
                    // Lets the form close again, because the exception ended CreateTasks before it
                    // could reset the flag.
                    _allowClose = true;
                }
                // When AddTask gave no ID, CreateTasks has already shown the failure and closed
                // the forms, so nothing more is done here.
                if (error == null && (_task == null || string.IsNullOrEmpty(_task.ID))) return;
                InvokeOnMainThread(() =>
                {
                    Enabled = true;
                    if (error != null)
                    {
                        DZMessageBox.Show("任务创建失败", "提示", MessageBoxButtons.OK, false);
                        Btn_Cancel_Click(null, null);
                        return;
                    }
                    DialogResult = DialogResult.OK;
                    Btn_Cancel_Click(null, null);
                });
            }, null);
        }

        private void InvokeOnMainThread(MethodInvoker d)
        {
            // Invoke is synchronous, so the worker waits until the delegate has run on the UI
            // thread.
            Invoke(d);
        }

        private void CreateTasks(Dictionary<string, int> appList)
        {
            _allowClose = false;
            // AppCount is the number of checked accounts, and the task returned by AddTask
            // replaces the local one.
            _task.AppCount = appList.Count;
            _task = _massMessageManager.AddTask(_task);
            if (_task == null || string.IsNullOrEmpty(_task.ID))
            {
                _allowClose = true;
                InvokeOnMainThread(() =>
                {
                    DZMessageBox.Show("任务创建失败", "提示", MessageBoxButtons.OK, false);
                    Btn_Cancel_Click(null, null);
                });
                return;
            }

            var list = new List<CustomWeiXinMassMessageInFo>();
            foreach (var appId in appList)
            {
                var msgType = default(MsgTypeOption);
                var msg = new CustomWeiXinMassMessageInFo()
                {
                    MassID = _task.ID,
                    FilterValue = _task.FilterValue,
                    Status = SendMassStatusOption.Wait,
                    TotalCount = appId.Value
                };
                // The previous form is a control, so its content is read on the UI thread. Because
                // Invoke blocks, msgType is filled in before the next line reads it.
                InvokeOnMainThread(() =>
                {
                    msg.MessageContent = _previousForm.GetMessageContent(appId.Key, out msgType);
                });
                msg.MsgType = msgType;
                msg.AppID = appId.Key;
                msg.StartTime = DateTime.Now;
                list.Add(msg);
            }

            // The manager's returned list is the one that gets sent; when it is null, no message
            // is sent and no row status changes.
            list = _massMessageManager.AddWeiXinTask(list);

            if (list != null)
                foreach (var t in list)
                {
                    if (!_massMessageManager.SendMassMessage(t))
                    {
                        // A failed send is saved with the Loser status and its row shows 创建失败.
                        t.Status = SendMassStatusOption.Loser;
                        _massMessageManager.SetWeiXinTask(t);
                        SetTaskStatus(t.AppID, false);
                    }
                    else
                    {
                        SetTaskStatus(t.AppID, true);
                    }
                }
            if (!appList.ContainsKey(_task.AppID))
            {
                InvokeOnMainThread(() =>
                {
                    var msgType = default(MsgTypeOption);
                    // When the task's own AppID was not selected, the previous form is asked for
                    // its content anyway, and the result is discarded.
                    _previousForm.GetMessageContent(_task.AppID, out msgType);
                });
            }
            _allowClose = true;
        }

        private void SetTaskStatus(string appid, bool successed)
        {
            InvokeOnMainThread(() =>
            {
                foreach (DataGridViewRow row in Dgv_Apps.Rows)
                {
                    // Every row with a matching AppID is updated, not just the first.
                    if (Convert.ToString(row.Cells["AppIdColumn"].Value) != appid) continue;
                    row.Cells["StatusColumn"].Value = successed ? "创建成功" : "创建失败";
                }
            });
        }

        private void Btn_PreviousStep_Click(object sender, EventArgs e)
        {
            if (_previousForm.Modal)
            {
                _previousForm.Show();
            }
            else
            {
                // ShowDialog blocks, so the BringToFront and Hide calls below run only after the
                // previous form closes.
                _previousForm.ShowDialog(this);
            }
            _previousForm.BringToFront();
            Hide();
        }
    }
}
