/*
 * Exercises the administrator-only modules by driving their private handlers and fields through
 * reflection, then checking grids, captions and the CompanyServer's store. The modules covered are
 * batch invitations (MassSendingForm and its confirm, filter, favourite and automatic-message
 * dialogs), the broadcast view, and the session monitor with its real-time data view. The
 * constructor signs admin in before each test. Dispose unlocks admin and the login held in
 * StandIn's static _login field, then signs agent1 in and stores that login back, so later tests
 * in the ShellBllGlobal collection run as agent1. Follower traffic is posted to the server's sim
 * endpoints; ModulesTests.PollOnce and Pump then let the forms catch up, and sessions a test opens
 * are mostly closed before it ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.AutoMassInvent;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.MassInvent;
using MineTec.CommunicationModule.RealTimeData;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CompanyModel;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using MineTec.ShellBLL.EventArgs;
using MineTec.ShellBLL.Manager;
using MineTec.Tests.Communication;
using MineTec.Tests.Jobs.Modules;
using Minetec.BaseUI.BaseControl.CheckableCmb;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseForm;
using MineTec.WeiXinModel.MessageModel.MassMessageModel;
using Minetec.BaseUI.BaseControl;
using WeldeRio.Utility.ConvertEntity;
using Xunit;
using static MineTec.Tests.Jobs.Management.ManagementTests;

namespace MineTec.Tests.Jobs.Management
{
    /// <summary>
    /// The modules that AuthMange opens to an administrator only on the trial company (invitations, session monitor):
    /// admin signs in through LoginManager for each test, and agent1 signs in again afterwards.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class AdminModuleTests : IClassFixture<SignedInAgentFixture>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so every test gets its own
        /// LoginManager. The main-window tests also read its moduleList.
        /// </summary>
        readonly LoginManager admin = new LoginManager();

        public AdminModuleTests(SignedInAgentFixture server)
        {
            // Every test needs admin signed in on the "test" company. Any answer from Login other
            // than "1" fails the test here, before its body runs.
            Assert.Equal("1", admin.Login("test", "admin", "admin123", "", false, false, 1));
        }

        /// <summary>
        /// Runs after each test. Admin's profile is unlocked first, then the shell's held login is
        /// swapped back to agent1.
        /// </summary>
        public void Dispose()
        {
            admin.UnLockUserPerfile();
            // The shell's login is a private static field of StandIn, so reflection is used both
            // to unlock its profile and to replace it.
            FieldInfo held = typeof(MineTec.Tests.Shell.StandIn).GetField("_login", BindingFlags.Static | BindingFlags.NonPublic);
            ((LoginManager)held.GetValue(null)).UnLockUserPerfile();
            LoginManager agent = new LoginManager();
            // The Assert throws before SetValue if agent1 cannot sign in, so the field never holds
            // a login that failed.
            Assert.Equal("1", agent.Login("test", "agent1", "agent123", "", false, false, 1));
            held.SetValue(null, agent);
        }

        [Fact]
        public void BatchInviteCreatesATaskThatTheTaskListShowsAsDone()
        {
            // The module must be open to admin; otherwise nothing the test drives below would mean
            // anything.
            Assert.True(AuthMange.CheckModuleAuth(typeof(MassSendingForm).FullName));
            MassSendingForm form;
            using (Host(out form))
            {
                // Six random hex characters keep the title unique across runs, so the later lookup
                // by title can only match this task.
                string title = "邀请" + Guid.NewGuid().ToString("N").Substring(0, 6);
                // The session IDs present before the send are kept. At the end, only sessions
                // opened by this invitation are closed.
                var before = CompanyServer.Store.Sessions.Select(s => s.ID).ToList();
                MassInventConfirmForm confirm = new MassInventConfirmForm();
                // The confirm form gets a target label, a text message and a visitor filter on
                // wxapp1 with GuestSubscribe 5.
                confirm.SetData("全部访客", new MessageEditResult { Type = MessageEditResultType.Text, Text = "回来看看吧" },
                    new GuestFileterParam { AppID = "wxapp1", GuestSubscribe = 5 });
                confirm.Show();
                Field<Minetec.BaseUI.BaseControl.DZTextBox>(confirm, "Txb_Title").Text = title;
                foreach (MassInventAppItem item in Field<FlowLayoutPanel>(confirm, "Fpan_App").Controls)
                {
                    // Only the wxapp1 item stays checked, so the task is created for that one
                    // account.
                    item.IsChecked = item.AppID == "wxapp1";
                }
                // a failed request ends on a modal box ("任务创建失败"): it is closed, so that the test fails instead of waiting on it
                bool boxed = false;
                // The hook is scoped by the using block, so a message box is only recorded while
                // the OK press is in flight.
                using (MineTec.Tests.Jobs.Visitors.VisitorJobs.Answer<DZMessageBox>(box => boxed = true))
                {
                    Call(confirm, "Btn_OK_Click", null, EventArgs.Empty);
                    // Stops waiting at whichever comes first: a box appeared, or the confirm form
                    // was disposed or hidden after creating the task.
                    Pump(() => boxed || confirm.IsDisposed || !confirm.Visible);
                }
                Assert.False(boxed, "a message box came up");

                // Reloads the task list so the new task can appear.
                Call(form, "Btn_Refresh_Click", null, EventArgs.Empty);
                DataGridView tasks = Field<DataGridView>(form, "Dgv_Tasks");
                // The type check comes before the cast, so a DataSource that is still null or of
                // another type keeps the wait going instead of throwing.
                Pump(() => tasks.DataSource is List<CustomMassTaskInFo> && ((List<CustomMassTaskInFo>)tasks.DataSource).Exists(t => t.Title == title));
                // its one send has ended, so the list reads it as done
                Assert.True(((List<CustomMassTaskInFo>)tasks.DataSource).Single(t => t.Title == title).Status);
                // the invited followers leave, so that their open sessions feed no later test
                foreach (var s in CompanyServer.Store.Sessions.Where(s => !before.Contains(s.ID) && CompanyServer.Store.IsOpen(s)).ToList())
                {
                    // The ToList above takes the sessions before any close is posted, so closing
                    // never runs while the store's collection is being enumerated.
                    MineTec.Tests.Jobs.Visitors.VisitorJobs.Sim("POST", "close?appId=" + s.AppID + "&openId=" + s.ClientID);
                }
            }
        }

        [Fact]
        public void BatchInviteByATagReachesThatTagsFollowersOnlyWithCountsThatAgree()
        {
            string text = "TagInvite" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The confirm form is used on its own here, without hosting MassSendingForm.
            MassInventConfirmForm confirm = new MassInventConfirmForm();
            confirm.SetData("标签: 高意向", new MessageEditResult { Type = MessageEditResultType.Text, Text = text },
                new GuestFileterParam { AppID = "wxapp1", TagID = "T1" });
            confirm.Show();
            Field<Minetec.BaseUI.BaseControl.DZTextBox>(confirm, "Txb_Title").Text = text;
            foreach (MassInventAppItem item in Field<FlowLayoutPanel>(confirm, "Fpan_App").Controls)
            {
                item.IsChecked = item.AppID == "wxapp1";
            }
            // Unlike the first test, no message box is watched; the wait ends only when the form
            // closes or hides.
            Call(confirm, "Btn_OK_Click", null, EventArgs.Empty);
            Pump(() => confirm.IsDisposed || !confirm.Visible);

            // Follower o_zhang must hold tag T1 and receive the text, while o_li must not. The
            // unique text tells this send apart from earlier ones in the same outbox.
            Assert.Contains(text, MineTec.Tests.Jobs.Visitors.VisitorJobs.Sim("GET", "outbox?appId=wxapp1&openId=o_zhang"));
            Assert.DoesNotContain(text, MineTec.Tests.Jobs.Visitors.VisitorJobs.Sim("GET", "outbox?appId=wxapp1&openId=o_li"));
            // The confirm form's private _task gives the created task's ID. Single requires
            // exactly one WeiXin send record for it in the current year.
            CustomWeiXinMassMessageInFo sent = new MassMessageManager().GetWeiXinTasks(Field<CustomMassTaskInFo>(confirm, "_task").ID, DateTime.Now.Year).Single();
            // Counts the store's wxapp1 followers whose comma-separated ClientTagID holds T1. For
            // example, "T1,T3" counts. A null tag list becomes "" and splits to [""], so it never
            // matches.
            var tagged = CompanyServer.Store.Followers.Where(f => f.AppID == "wxapp1" && (f.Info.ClientTagID ?? "").Split(',').Contains("T1")).ToList();
            // Both counts are checked in one comparison. If two followers hold T1, FilterCount and
            // SentCount must each be 2.
            Assert.Equal(new[] { tagged.Count, tagged.Count }, new[] { sent.FilterCount, sent.SentCount });
            // the invited followers leave, so that their open sessions feed no later test
            foreach (var f in tagged)
            {
                // Every tagged follower is closed, whether or not the send opened a session for
                // them.
                MineTec.Tests.Jobs.Visitors.VisitorJobs.Sim("POST", "close?appId=wxapp1&openId=" + f.OpenID);
            }
        }

        [Fact]
        public void TaskSearchFindsOneTaskByItsTitle()
        {
            string title = "TagInv" + Guid.NewGuid().ToString("N").Substring(0, 6);
            MassMessageManager manager = new MassMessageManager();
            // The second title shares the "Tag" prefix, so a search that matched loosely would
            // return two rows and fail the check below.
            manager.AddTask(new CustomMassTaskInFo { Title = title, AppID = "wxapp1", StartTime = DateTime.Now });
            manager.AddTask(new CustomMassTaskInFo { Title = "TagOther", AppID = "wxapp1", StartTime = DateTime.Now });
            MassSendingForm form;
            using (Host(out form))
            {
                DataGridView tasks = Field<DataGridView>(form, "Dgv_Tasks");
                // The first load is awaited before searching, so the final check is judged on the
                // searched list.
                Pump(() => tasks.DataSource is List<CustomMassTaskInFo>);
                Field<MineTec.BaseUI.BaseControl.SearchBox>(form, "Sbx_Keyword").Keyword = title;
                // Setting Keyword alone does not run the search, so the Search handler is called
                // with the same word.
                Call(form, "Sbx_Keyword_Search", null, new MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs(title));
                // Passes only when the list holds exactly one task, and that task carries this
                // title.
                Pump(() => ((List<CustomMassTaskInFo>)tasks.DataSource).Count == 1 && ((List<CustomMassTaskInFo>)tasks.DataSource)[0].Title == title);
            }
        }

        [Fact]
        public void AutomaticMessageDeletedFromItsRowMenuStaysGone()
        {
            // A fresh ID lets the card and the stored task be found without clashing with tasks
            // left by other tests.
            AutoMassTaskInfo task = new AutoMassTaskInfo { ID = Guid.NewGuid().ToString("N"), AppID = "wxapp1", MessageContent = "bye" };
            new MassMessageManager().AddAutoMassMessage(task);
            new MassMessageManager().GetAutoMassMessage(true);
            MassSendingForm form;
            using (Host(out form))
            {
                // Opens the automatic-message panel, then its settings view, where each stored
                // task is shown as a card.
                Call(form, "Btn_AutoMass_Click", null, EventArgs.Empty);
                AutoMassInventPanel panel = Field<AutoMassInventPanel>(form, "_autoMassInventPanel");
                Call(panel, "Btn_Setting_Click", null, EventArgs.Empty);
                // Single fails if the card is missing or listed twice.
                AutoMassInventCard card = Field<FlowLayoutPanel>(panel, "Fpan").Controls.OfType<AutoMassInventCard>().Single(c => c.Model.ID == task.ID);
                // Acts as a click on the row menu's 删除 item by passing that item in the
                // ItemClicked arguments.
                Call(card, "Menu_Option_ItemClicked", null, new ToolStripItemClickedEventArgs(Field<ToolStripMenuItem>(card, "删除ToolStripMenuItem")));
                // The tasks are read again through a new manager rather than from the panel, so
                // the deletion must have reached storage.
                Assert.DoesNotContain(new MassMessageManager().GetAutoMassMessage(true), t => t.ID == task.ID);
            }
        }

        [Fact]
        public void AutomaticMessagesOfTheChosenDayStayFilteredWhenTheAccountIsPicked()
        {
            // DayOfWeek gives Sunday as 0; it is mapped to 7 so days run 1–7 from Monday. tomorrow
            // wraps: Saturday 6 gives 7, and Sunday 7 gives 1.
            int today = DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Now.DayOfWeek, tomorrow = today % 7 + 1;
            // chosen is sent tomorrow and other is sent today; both are on the same account, so
            // only the day filter can separate them.
            AutoMassTaskInfo chosen = new AutoMassTaskInfo { ID = Guid.NewGuid().ToString("N"), AppID = "wxapp1", SendWeek = tomorrow.ToString(), MessageContent = "chosen" };
            AutoMassTaskInfo other = new AutoMassTaskInfo { ID = Guid.NewGuid().ToString("N"), AppID = "wxapp1", SendWeek = today.ToString(), MessageContent = "other" };
            new MassMessageManager().AddAutoMassMessage(chosen);
            new MassMessageManager().AddAutoMassMessage(other);
            new MassMessageManager().GetAutoMassMessage(true);
            MassSendingForm form;
            using (Host(out form))
            {
                Call(form, "Btn_AutoMass_Click", null, EventArgs.Empty);
                AutoMassInventPanel panel = Field<AutoMassInventPanel>(form, "_autoMassInventPanel");
                Call(panel, "Btn_Setting_Click", null, EventArgs.Empty);
                // In the settings view: tomorrow's day in the week combo, then the account in the account combo.
                Field<ComboBoxEx>(panel, "Cmb_WeekDay").SelectedItem = new[] { "每周一", "每周二", "每周三", "每周四", "每周五", "每周六", "每周日" }[tomorrow - 1];
                ComboBoxEx apps = Field<ComboBoxEx>(panel, "Cmb_App");
                apps.SelectedItem = apps.Items.Cast<MineTec.CompanyModel.ParamModel.WeiXinMPConfigInFo>().Single(a => a.AppID == "wxapp1");
                // The cards are read after both picks; the day filter must still hold once the
                // account is chosen.
                List<string> shown = Field<FlowLayoutPanel>(panel, "Fpan").Controls.OfType<AutoMassInventCard>().Select(c => c.Model.ID).ToList();
                Assert.Contains(chosen.ID, shown);
                Assert.DoesNotContain(other.ID, shown);
            }
        }

        [Fact]
        public void AutomaticMessageWithAFaceKeepsItsCodeWhenOnlyItsDaysAreEdited()
        {
            // The content starts with the face code "/::)", which must come back unchanged after
            // the edit.
            AutoMassTaskInfo task = new AutoMassTaskInfo { AppID = "wxapp1", SendWeek = "1,2", MessageContent = "/::)hello" };
            AutoMassEditForm edit = new AutoMassEditForm(task);
            edit.Show();
            // Lab_1_Click is the shared day-label handler and tells days apart by its sender.
            // Passing Lab_3 adds day 3, so "1,2" should become "1,2,3".
            Call(edit, "Lab_1_Click", Field<DZLable>(edit, "Lab_3"), EventArgs.Empty);
            Call(edit, "Btn_OK_Click", null, EventArgs.Empty);
            Assert.Equal("1,2,3", edit.Model.SendWeek);
            Assert.Equal("/::)hello", edit.Model.MessageContent);
        }

        [Fact]
        public void AutomaticMessageWithAVideoOfAnotherAccountOpensAgainForEditing()
        {
            // A new, empty edit form; the message comes only from the editor below.
            AutoMassEditForm edit = new AutoMassEditForm();
            edit.Show();
            MessageEditor editor = Field<MessageEditor>(edit, "Msg_Content");
            // The editor works for wxapp2 while the material belongs to wxapp1, which is the
            // cross-account case the test name describes.
            editor.AppID = "wxapp2";
            // the material picker hands back wxapp1's video: the editor downloads it to upload it again as a file
            editor.AddMediaToEditor(new List<MineTec.WeiXinModel.MaterialModel.WeiXinMaterialInFo> { CompanyServer.Store.Data.Materials.Single(m => m.MediaID == "M5") }, "wxapp1");
            Call(edit, "Btn_OK_Click", null, EventArgs.Empty);
            // Btn_OK_Click must have built a model of type Video from the editor's content.
            Assert.Equal(CompanyMsgTypeOption.Video, edit.Model.MsgType);
            // Reopening from the saved model must load the media back into the editor. Its content
            // names the file M5.mp4.
            using (AutoMassEditForm again = new AutoMassEditForm(edit.Model))
            {
                Assert.Contains("M5.mp4", Field<MessageEditor>(again, "Msg_Content").EditResult.MediaInfo.Content);
            }
        }

        [Fact]
        public void CustomAfterAFavouriteEmptiesTheSummary()
        {
            string title = "Fav" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Saves a CustomMass favourite owned and created by the signed-in user. Its encoded
            // filter carries account wxapp1, tag T1 and agent U2.
            new SearchFilterManager().SetSearchFilter(new FilterConfigInFo
            {
                FilterConfigType = FilterConfigTypeOption.CustomMass, BelongUserID = ShellBllGlobal.User.UserID, CreateUserID = ShellBllGlobal.User.UserID,
                Title = title, Content = new GuestFileterParam { AppID = "wxapp1", TagID = "T1", UserID = "U2" }.ToEncode()
            });
            MassSendingForm form;
            using (Host(out form))
            {
                MassInventPanel panel = Field<MassInventPanel>(form, "massInventPanel1");
                Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx favourites = Field<Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx>(panel, "Cmb_Favorite");
                DZLable summary = Field<DZLable>(panel, "Lab_SelectedFilter");
                // FindIndex gives -1 if the favourite is missing, so the assertion after it would
                // fail.
                favourites.SelectedIndex = ((List<FilterConfigInFo>)favourites.DataSource).FindIndex(f => f.Title == title);
                // The favourite has a TagID, so the summary must mention 标签.
                Assert.Contains("标签", summary.Text);
                // Entry 0, which the test name calls Custom, must leave only the "发送给: " prefix
                // with no conditions after it.
                favourites.SelectedIndex = 0;
                Assert.Equal("发送给: ", summary.Text);
            }
        }

        [Fact]
        public void CreateTaskFilterOpensAFavouriteWhoseCustomTimeBeganDaysAgo()
        {
            string title = "Old" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The custom visit range runs from five days ago to four days ago, so it lies wholly
            // in the past.
            new SearchFilterManager().SetSearchFilter(new FilterConfigInFo
            {
                FilterConfigType = FilterConfigTypeOption.CustomMass, BelongUserID = ShellBllGlobal.User.UserID, CreateUserID = ShellBllGlobal.User.UserID, Title = title,
                Content = new GuestFileterParam { AppID = "wxapp1", FilterTime = FilterTimeOption.Custom, StartTime = DateTime.Today.AddDays(-5), EndTime = DateTime.Today.AddDays(-4) }.ToEncode()
            });
            using (MassSendingFilterForm filter = new MassSendingFilterForm())
            {
                filter.Show();
                Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx favourites = Field<Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx>(filter, "Cmb_Favorite");
                favourites.SelectedIndex = ((List<FilterConfigInFo>)favourites.DataSource).FindIndex(f => f.Title == title);
                // Picking the favourite must switch the time combo to 自定义, and the caption must
                // list the 来访时间 condition.
                Assert.Equal("自定义", Field<Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx>(filter, "Cmb_Time").Text);
                Assert.Contains("来访时间: ", Field<Label>(filter, "Lab_SelectedFilter").Text);
            }
        }

        [Fact]
        public void FavouriteSavedWithNoAgentPickedReachesWhomTheSameConditionsSetByHandReach()
        {
            MassSendingForm form;
            using (Host(out form))
            {
                MassInventPanel panel = Field<MassInventPanel>(form, "massInventPanel1");
                // The conditions set by hand are gender 男 and account wxapp1. No agent is picked.
                Field<Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx>(panel, "Cmb_Gender").Text = "男";
                Field<MutiPickGroup>(panel, "MPG_App").AddItems(new List<object> { WeiXinInfoManager.CreateInstance().WeiXinAppInfoList.Find(a => a.AppID == "wxapp1") });
                // Each call builds a confirm form from the panel's current filter and sums the
                // counts of its wxapp1 items. The form is disposed after every call.
                Func<int> reached = () =>
                {
                    using (MassInventConfirmForm confirm = new MassInventConfirmForm())
                    {
                        confirm.SetData("", new MessageEditResult { Type = MessageEditResultType.Text, Text = "hi" }, (GuestFileterParam)MineTec.Tests.Jobs.Visitors.VisitorJobs.Call(panel, "GetValueFromUI"));
                        return Field<FlowLayoutPanel>(confirm, "Fpan_App").Controls.OfType<MassInventAppItem>().Where(i => i.AppID == "wxapp1").Sum(i => i.Count);
                    }
                };
                int byHand = reached();
                // Answers the favourite-title dialog by typing a unique title and pressing OK, so
                // the save completes without a user.
                using (MineTec.Tests.Jobs.Replying.ReplyingTests.Answer<FavoriteTitleForm>(title =>
                {
                    Field<Control>(title, "Txb_Title").Text = "男" + Guid.NewGuid().ToString("N").Substring(0, 6);
                    Call(title, "Btn_OK_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    Call(panel, "Btn_AddFavorite_Click", null, EventArgs.Empty);
                }
                // A zero count would make the equality below trivial, so at least one follower
                // must be reached.
                Assert.True(byHand > 0);
                // After saving the favourite, the same filter must still reach the same number of
                // followers.
                Assert.Equal(byHand, reached());
            }
        }

        [Fact]
        public void BatchInviteShowsItsQrCodeAndTagPickersAndTheQrCodePickerListsTheCodes()
        {
            MassSendingForm form;
            using (Host(out form))
            {
                MassInventPanel panel = Field<MassInventPanel>(form, "massInventPanel1");
                // The fourth entry of each combo is chosen; the test name says this shows the QR
                // code and tag pickers checked below.
                Field<Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx>(panel, "Cmb_ClientSource").SelectedIndex = 3;
                Field<Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx>(panel, "Cmb_Tag").SelectedIndex = 3;
                foreach (string name in new[] { "MPG_Fans", "MPG_Tag" })
                {
                    // each picker lies inside its row, with nothing of the row over it
                    MutiPickGroup picker = Field<MutiPickGroup>(panel, name);
                    Control row = picker.Parent;
                    // The picker must be visible and fit wholly inside its row's client area. The
                    // failure message carries the bounds found.
                    Assert.True(picker.Visible && row.ClientRectangle.Contains(picker.Bounds), name + " " + picker.Bounds + " in " + row.ClientSize);
                    // GetChildAtPoint returns the picker only if nothing else of the row lies over
                    // the point 10 px in from its right edge, halfway down.
                    Assert.Same(picker, row.GetChildAtPoint(new Point(picker.Right - 10, picker.Top + picker.Height / 2)));
                }

                using (QRCodeSelectForm codes = new QRCodeSelectForm())
                {
                    codes.Show();
                    // Passes once a code card titled 门店二维码 appears among the listed codes.
                    Pump(() => Field<FlowLayoutPanel>(codes, "pan_Code").Controls.OfType<CodeCard>().Any(c => c.Model.Title == "门店二维码"));
                }
            }
        }

        [Fact]
        public void MonitorListsALiveSessionAndOpensItsChatByCommand()
        {
            Assert.True(AuthMange.CheckModuleAuth(typeof(MonitorForm).FullName));
            MonitorForm form;
            using (Host(out form))
            {
                // A session served by agent U2, opened by the client, with no messages.
                CompanySessionParam session = new CompanySessionParam
                {
                    ID = "S-o_mon", AppID = "wxapp1", ClientID = "o_mon", ClientName = "访客丙", SessionStatus = SessionStatusOption.UserReception,
                    UserID = "U2", StartTime = DateTime.Now, SessionSource = SessionSourceOption.ClientOpenSession, MessageList = new List<TickMessageParam>()
                };
                // Reads the delegate behind the private static GotCompanyPack event, so the pack
                // can be delivered without the server.
                Delegate handlers = (Delegate)typeof(ShellBllGlobal).GetField("GotCompanyPack", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                foreach (Delegate handler in handlers.GetInvocationList())
                {
                    // Only handlers whose target is this form are invoked, so no other subscriber
                    // receives the made-up pack.
                    if (handler.Target == form)
                    {
                        handler.DynamicInvoke(null, new CompanyPackEventArgs { CompanyPackeModel = new CompanyPackeModel
                        {
                            ServerTickTime = DateTime.Now.Ticks, SessionList = new List<CompanySessionParam> { session }, RecentContactList = new List<RecentContactInfo>()
                        } });
                    }
                }
                DataGridView grid = Field<DataGridView>(form, "DGV");
                // The grid must list exactly one row: the session from the pack.
                Pump(() => grid.Rows.Count == 1);

                ModuleCommandEventArgs sent = null;
                EventHandler<ModuleCommandEventArgs> listen = (o, e) => sent = e;
                // The listener is attached only around the double click, so it catches just the
                // command that click raises.
                ModuleManager.Instance.CommandPending += listen;
                // A left double click on cell (0, 0), the first row.
                Call(form, "DGV_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(0, 0, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0)));
                ModuleManager.Instance.CommandPending -= listen;
                Assert.Equal("CommunicationModule", sent.ModuleName);
                Assert.Equal("OpenChatWindow", sent.Command);
                // The chat must be opened for the session's client, o_mon.
                Assert.Equal("o_mon", sent.Parameter);
            }
        }

        [Fact]
        public void MonitorStoppedStillPlaysAVoiceMessageThatItShows()
        {
            MonitorForm form;
            using (Host(out form))
            {
                // The voice content is the JSON of a VoiceMessageRecord lasting 2 seconds.
                string voice = Newtonsoft.Json.JsonConvert.SerializeObject(new MineTec.WeiXinModel.MessageModel.VoiceMessageRecord { VoiceID = "v_mon_stop", VoiceDuration = 2 });
                using (WebClient client = new WebClient())
                {
                    // Posts the message straight to sim/message with msgType voice; the Sim helper
                    // below always sends the text "hi".
                    client.UploadString(CompanyServer.Program.BaseUrl + "sim/message?appId=wxapp1&openId=o_mon_voice&msgType=voice&content=" + Uri.EscapeDataString(voice), "");
                }
                ModulesTests.PollOnce();
                List<MineTec.WeiXinModel.MessageModel.WeiXinHistoryMessageInFo> shown = Field<List<MineTec.WeiXinModel.MessageModel.WeiXinHistoryMessageInFo>>(form, "CacheMsgList");
                Pump(() => shown.Exists(m => m.MsgType == MineTec.WeiXinModel.MsgTypeOption.voice));
                // The play key is the ID of the last voice message shown, with ".voice" appended.
                string key = shown.Last(m => m.MsgType == MineTec.WeiXinModel.MsgTypeOption.voice).ID + ".voice";

                // Monitoring is stopped first. Playing must still work on a message that is
                // already shown.
                Call(form, "Btn_StopMonitor_Click", null, EventArgs.Empty);
                Call(form, "StartPlay", key);
                // The form's PlayingMediaKey must hold the key that was played.
                Assert.Equal(key, Field<string>(form, "PlayingMediaKey"));
                Sim("close", "wxapp1", "o_mon_voice");
            }
        }

        [Fact]
        public void MonitorSearchFindsASessionByAWordOfItsMessages()
        {
            MonitorForm form;
            using (Host(out form))
            {
                // the message comes coded as the project's codec codes it
                string said = new MineTec.WeiXinModel.MessageModel.WeiXinHistoryMessageInFo { MsgType = MineTec.WeiXinModel.MsgTypeOption.text, Content = "我想退货" }.ToEncode();
                // The session is added to the cache directly, with no pack, so only the search
                // handler decides whether it is listed.
                Field<List<CompanySessionParam>>(form, "CacheSessionList").Add(new CompanySessionParam
                {
                    ID = "S-o_kw", AppID = "wxapp1", ClientID = "o_kw", ClientName = "访客丁", SessionStatus = SessionStatusOption.UserReception, UserID = "U2", StartTime = DateTime.Now,
                    MessageList = new List<TickMessageParam> { new TickMessageParam { MsgActionType = MsgActionTypeOption.ReceiveMessage, MessageContent = said } }
                });
                // 退货 is a word inside the coded message 我想退货, so finding it requires the search to
                // decode the message content.
                Call(form, "_searcher_Search", null, new MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs("退货"));
                DataGridView grid = Field<DataGridView>(form, "DGV");
                Pump(() => grid.Rows.Cast<DataGridViewRow>().Any(r => ((CompanySessionParam)r.Tag).ClientID == "o_kw"));
            }
        }

        static BroadcastMessageInFo Broadcast(string appId, MineTec.WeiXinModel.MsgTypeOption type, string content)
        {
            // Each broadcast gets a new ID and status Ok. Its message is encoded as JSON, the form
            // the views below read.
            return new BroadcastMessageInFo { ID = Guid.NewGuid().ToString("N"), AppID = appId, SendStatus = SendBroadcastStatusOption.Ok,
                MessageContent = new MineTec.WeiXinModel.ParamModel.WeiXinMessageParam { MsgType = type, MessageContent = content }.ToEncode(CodingTypeOption.Json) };
        }

        [Fact]
        public void BroadcastViewOfSubscribersShowsANewBroadcastToAll()
        {
            using (BroadcastForm form = new BroadcastForm())
            {
                form.Show();
                // Switches the form to the subscribers' view named in the test.
                Call(form, "Btn_In_Click", null, EventArgs.Empty);
                // The two broadcasts are for different accounts, so the account filter of the view
                // can be checked.
                Call(form, "BroadcastForm_BroadcastEvent", null, new BroadcastEventArgs { BroadcastMsgs = {
                    Broadcast("wxapp1", MineTec.WeiXinModel.MsgTypeOption.text, "周末全场八折"), Broadcast("wxapp2", MineTec.WeiXinModel.MsgTypeOption.text, "二号的广播") } });
                Assert.Contains("周末全场八折", Field<string>(form, "htmlcontent"));
                // the view shows the picked account (the first, wxapp1) alone
                Assert.DoesNotContain("二号的广播", Field<string>(form, "htmlcontent"));
            }
        }

        [Fact]
        public void BroadcastVideoClickedInTheViewPlays()
        {
            string video = new MineTec.WeiXinModel.MessageModel.MessageTemplateModel.VideoMessageTemplateModel
            { MediaID = "M5", VideoID = CompanyServer.Program.BaseUrl + "wx/WX-1/API/FileDataAPI/GetMediaFile?Key=M5" }.ToEncode(CodingTypeOption.Json);
            BroadcastMessageInFo sent = Broadcast("wxapp1", MineTec.WeiXinModel.MsgTypeOption.video, video);
            // The broadcast is added to the shared list before the form opens, so the form can
            // find it by ID. It is removed again below.
            BroadcastManager.Instance.BroadcastList.Add(sent);
            using (BroadcastForm form = new BroadcastForm())
            {
                form.Show();
                // Acts as a click on the video in the HTML view. The URL is "about:" followed by
                // the broadcast ID and ".video".
                Call(form, "Web_Content_ElementClickEvent", null, new ElementClickEventArgs { Url = "about:" + sent.ID + ".video" });
                FieldInfo player = typeof(PlayerForm).GetField("_playerForm", BindingFlags.Static | BindingFlags.NonPublic);
                // PlayerForm keeps its one player in a static field. The wait ends when that
                // player exists and plays this broadcast's key.
                Pump(() => player.GetValue(null) != null && Field<string>(player.GetValue(null), "_playKey") == sent.ID + ".video");
                // Stops the player so it does not go on into later tests.
                PlayerForm.Stop(sent.ID + ".video");
            }
            BroadcastManager.Instance.BroadcastList.Remove(sent);
        }

        /// <summary>Plays a follower at the stand-in (sim/message, sim/close); gives the session it names.</summary>
        static string Sim(string what, string appId, string openId)
        {
            using (WebClient client = new WebClient())
            {
                // The content is always "hi" and the posted body is empty.
                string reply = client.UploadString(CompanyServer.Program.BaseUrl + "sim/" + what + "?appId=" + appId + "&openId=" + openId + "&content=hi", "");
                // The reply is JSON; a reply without SessionID gives null.
                return (string)Newtonsoft.Json.Linq.JToken.Parse(reply)["SessionID"];
            }
        }

        [Fact]
        public void RealTimeDataExportWhoseFileNoProgramOpensShowsWhyAndGoesOn()
        {
            MonitorForm form;
            using (Host(out form))
            {
                // The real-time data view inside the monitor form.
                RealTimeDataView view = Field<RealTimeDataView>(form, "RTDV");
                Sim("message", "wxapp1", "o_export");
                // the view merges a pack when it arrives: the manual refresh is pressed again until the rows are in
                Pump(() =>
                {
                    ModulesTests.PollOnce();
                    // Btn_Auto1_Click serves several buttons and goes by its sender; passing
                    // Btn_Manual makes it a manual refresh.
                    Call(view, "Btn_Auto1_Click", Field<Control>(view, "Btn_Manual"), EventArgs.Empty);
                    return Field<DataGridView>(view, "DGV_Data").Rows.Count > 0;
                });

                // The user saves under a path of the test's and answers 确定 to every box (the open prompt, then the error).
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
                List<string> shown = new List<string>();
                // A WinForms Timer ticks on the UI thread, so it can answer the dialogs while Pump
                // waits.
                Timer user = new Timer { Interval = 100 };
                user.Tick += (s, e) =>
                {
                    // ToList copies OpenForms first, because answering a box closes forms and
                    // changes that collection.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        if (open is DZMessageBox)
                        {
                            shown.Add(Field<Control>(open, "Lab_Content").Text);
                            Call(open, "Btn_OK_Click", null, EventArgs.Empty);
                        }
                        else if (MineTec.Tests.Jobs.Replying.ReplyingTests.Descendants(open).OfType<ComboBox>().Any(c => c.Text == "公众号数据统计"))
                        {
                            MineTec.Tests.Jobs.Replying.ReplyingTests.Descendants(open).OfType<ComboBox>().First(c => c.Text == "公众号数据统计").Text = path;
                            ((Button)open.AcceptButton).PerformClick();
                        }
                    }
                };
                user.Start();
                try
                {
                    Call(view, "Btn_Export_Click", null, EventArgs.Empty);
                    Control export = Field<Control>(view, "Btn_Export");
                    // no program opens an .xls here: Process.Start throws, the second box says why
                    Pump(() => shown.Count == 2 && export.Text == "导出" && export.Enabled);
                }
                finally
                {
                    // Disposing in finally stops the timer answering forms in later tests, even if
                    // the wait failed.
                    user.Dispose();
                }
                // The first box is the prompt asking whether to open the file.
                Assert.Equal("导出完成，是否要打开文件？", shown[0]);
                Assert.True(File.Exists(path));
                // The exported file is deleted so the temp folder keeps nothing from the test.
                File.Delete(path);
            }
        }

        [Fact]
        public void RealTimeDataRedrawsOnItsTimerOnceTheMonitorPageIsShown()
        {
            // the main window as the program builds it from admin's modules (invitation management and the monitor)
            Form window = MineTec.CommunicationModule.Program.CreateMainWindow(admin.moduleList.FindAll(m => m.ModuleName == "MassSendingModule" || m.ModuleName == "MonitorModule"));
            window.Show();
            try
            {
                TabControl tabs = window.Controls.OfType<TabControl>().Single();
                // The monitor page is the one whose Tag is a MonitorForm; selecting it makes the
                // monitor the shown view.
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Tag is MonitorForm);
                // The page's Tag holds the form, whose RTDV view holds the data grid.
                DataGridView rows = Field<DataGridView>(Field<RealTimeDataView>(tabs.SelectedTab.Tag, "RTDV"), "DGV_Data");
                Sim("message", "wxapp1", "o_rtd");
                ModulesTests.PollOnce();
                // 2s刷新, the default: no manual refresh
                Pump(() => rows.Rows.Count > 0);
                Sim("close", "wxapp1", "o_rtd");
            }
            finally
            {
                window.Dispose();
                // no page is shown any more: the monitors of later tests redraw only when asked
                ShellBllGlobal.CurrentView = null;
            }
        }

        [Fact]
        public void AdminsSavedVisitorFilterKeepsItsTwoOwners()
        {
            string title = "Owners" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The favourite is owned and created by U1, and its filter names two agents: U1 and
            // U3.
            new SearchFilterManager().SetSearchFilter(new FilterConfigInFo
            {
                FilterConfigType = FilterConfigTypeOption.WeiXinHistory, BelongUserID = "U1", CreateUserID = "U1",
                Title = title, Content = new GuestFileterParam { Sex = "男", UserID = "U1,U3" }.ToEncode()
            });
            // The form is told to open on this favourite by its title.
            using (HisContactFilterForm form = new HisContactFilterForm(new GuestFileterParam()) { SelectedFavoriteItem = title })
            {
                form.Show();
                // Waits until the favourite has been loaded into the combo.
                Pump(() => Field<Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx>(form, "Cmb_Favorite").Text == title);
                Call(form, "Btn_Search_Click", null, EventArgs.Empty);
                // After searching, the filter must keep both agents rather than only one.
                Assert.Equal("U1,U3", form.Filter.UserID);
            }
        }

        [Fact]
        public void MonitorNumbersASessionOpenedByAnInvitation()
        {
            MonitorForm form;
            using (Host(out form))
            {
                DataGridView grid = Field<DataGridView>(form, "DGV");
                // Looks up the row by client rather than session ID, since the session changes
                // across the two visits.
                Func<DataGridViewRow> row = () => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((CompanySessionParam)r.Tag).ClientID == "o_asked");
                Sim("message", "wxapp1", "o_asked");
                // The first session is opened and closed, so the invitation below opens the
                // follower's second session.
                Sim("close", "wxapp1", "o_asked");
                // the follower's second session, opened by the agent's invitation
                Assert.Equal("", WeiXinInfoManager.CreateInstance().SendMsg("回来看看吧", "wxapp1", "o_asked", false, "U1", "管理员", false));
                ModulesTests.PollOnce();
                Pump(() => row() != null);
                // The row must count this as the follower's second visit.
                Assert.Equal(2, row().Cells["ClientNum"].Value);
                Sim("close", "wxapp1", "o_asked");
            }
        }

        [Fact]
        public void MonitorFilteredToOneAgentListsThatAgentsSessionsOnly()
        {
            MonitorForm form;
            using (Host(out form))
            {
                string waiting, served;
                // Afterwards, waiting and served hold the session IDs of the unserved and the
                // served follower.
                Func<string[]> shown = WaitingAndServed(form, "o_unserved", "o_served", out waiting, out served);

                FilterToAgentOne(form);
                // the rows are drawn again in the order the sessions came: the waiting one first
                Pump(() => shown().Contains(served));
                // The waiting session has no agent, so a filter on 客服一 must leave it out.
                Assert.DoesNotContain(waiting, shown());
                Sim("close", "wxapp1", "o_unserved");
                Sim("close", "wxapp1", "o_served");
            }
        }

        /// <summary>One follower waits and 客服一 serves another; returns the monitor's listed session IDs once both are listed.</summary>
        static Func<string[]> WaitingAndServed(MonitorForm form, string waitingOpenId, string servedOpenId, out string waiting, out string served)
        {
            DataGridView grid = Field<DataGridView>(form, "DGV");
            Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => ((CompanySessionParam)r.Tag).ID).ToArray();
            // The out parameters are copied into locals because C# does not allow out parameters
            // inside a lambda, and the Pump condition below needs them.
            string w = waiting = Sim("message", "wxapp1", waitingOpenId);
            string s = served = Sim("message", "wxapp1", servedOpenId);
            // 客服一 (U2) takes the second session. The store's call must answer null for the test to
            // go on.
            Assert.Null(CompanyServer.Store.Reception("U2", "U2", served));
            ModulesTests.PollOnce();
            // Returns only once both sessions are listed, so callers start from a known grid.
            Pump(() => shown().Contains(w) && shown().Contains(s));
            return shown;
        }

        /// <summary>The user ticks 客服一 in the monitor filter's 接待客服 box and presses 搜索.</summary>
        static void FilterToAgentOne(MonitorForm form)
        {
            // The timer plays the user in the filter dialog while Btn_Filter_Click is running.
            Timer user = new Timer { Interval = 100 };
            int ticks = 0;
            user.Tick += (s, e) =>
            {
                // Takes the last visible dialog that is not disposed and has not yet given a
                // DialogResult, so a dialog already answered is not used again.
                MonitorFilterForm filter = Application.OpenForms.OfType<MonitorFilterForm>().LastOrDefault(f => f.Visible && !f.IsDisposed && f.DialogResult == DialogResult.None);
                CheckableComboBoxEx users = filter == null ? null : Field<CheckableComboBoxEx>(filter, "Cmb_Users");
                // a box left without agents is searched all the same after 10 s, so that the dialog closes; the timer runs
                // on until the dialog has closed, so a search made before the dialog was ready is made again
                if (users != null && (users.Items.Count > 0 || ++ticks > 100))
                {
                    // Only U2 is ticked. An empty box gives an empty selection.
                    users.CheckedItems = users.Items.Cast<object>().Where(u => ((UserInFo)u).UserID == "U2").ToArray();
                    Call(filter, "Btn_Search_Click", null, EventArgs.Empty);
                }
            };
            user.Start();
            Call(form, "Btn_Filter_Click", null, EventArgs.Empty);
            // The timer is disposed once the call returns, so it stops looking for dialogs.
            user.Dispose();
        }

        [Fact]
        public void MonitorKeepsTheSessionsThatCameWhileFilteredForWhenTheFilterIsCleared()
        {
            MonitorForm form;
            using (Host(out form))
            {
                DataGridView grid = Field<DataGridView>(form, "DGV");
                Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => ((CompanySessionParam)r.Tag).ID).ToArray();
                string ann = Sim("message", "wxapp1", "o_ann");
                ModulesTests.PollOnce();
                Pump(() => shown().Contains(ann));

                FilterToAgentOne(form);
                // Ann is not served by 客服一, so the filter hides her row.
                Pump(() => !shown().Contains(ann));
                // while only 客服一's sessions are listed, Ann leaves and Eve comes
                Sim("close", "wxapp1", "o_ann");
                string eve = Sim("message", "wxapp1", "o_eve");
                ModulesTests.PollOnce();

                // the user picks 请选择过滤条件
                ComboBoxEx filters = Field<ComboBoxEx>(form, "Cmb_FilterList");
                // Picking 请选择过滤条件 clears the filter.
                filters.SelectedItem = filters.Items.Cast<FilterConfigInFo>().First(f => f.Title == "请选择过滤条件");
                Pump(() => shown().Contains(eve));
                // Ann left while the filter was on, so her session must not come back when it is
                // cleared.
                Assert.DoesNotContain(ann, shown());

                // Eve leaves and comes back between two polls: her row takes the new session
                Sim("close", "wxapp1", "o_eve");
                string back = Sim("message", "wxapp1", "o_eve");
                ModulesTests.PollOnce();
                Pump(() => shown().Contains(back));
                // Only the new session may be listed for Eve; her closed one must be gone.
                Assert.DoesNotContain(eve, shown());
                Sim("close", "wxapp1", "o_eve");
            }
        }

        [Fact]
        public void MonitorFilterCaptionDescribesTheAccountTickedAfterClearing()
        {
            // The filter opens with one condition set, ResponseMessageCount 1, so the caption
            // starts with 未应答消息数.
            using (MonitorFilterForm filter = new MonitorFilterForm(new SessionMonitoringFilterParam { ResponseMessageCount = 1 }))
            {
                filter.Show();
                CheckableComboBoxEx apps = Field<CheckableComboBoxEx>(filter, "Cmb_AppList");
                Control caption = Field<Control>(filter, "Lab_SelectedFilter");
                // Waits until the accounts are loaded and the caption shows the starting
                // condition.
                Pump(() => apps.Items.Count > 0 && caption.Text.Contains("未应答消息数"));

                Call(filter, "Btn_Clear_Click", null, EventArgs.Empty);
                ComboBoxOverlay overlay = Field<ComboBoxOverlay>(apps, "_overlay");
                // The first item container in the combo's overlay stands for the first account.
                ComboBoxItemContainer first = MineTec.Tests.Jobs.Replying.ReplyingTests.Descendants(overlay).OfType<ComboBoxItemContainer>().First();
                first.IsChecked = true; // as a click on its box
                // After clearing, the caption must describe only the account just ticked, using
                // the combo's own text.
                Assert.Equal("搜索: 公众号: " + apps.Text, caption.Text);
            }
        }

        [Fact]
        public void MonitorRowsShowTheFollowersRegionAndHowManyTimesTheyCame()
        {
            MonitorForm form;
            using (Host(out form))
            {
                DataGridView grid = Field<DataGridView>(form, "DGV");
                Func<string, DataGridViewRow> row = id => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((CompanySessionParam)r.Tag).ID == id);
                // Follower o_wang on wxapp2, whose region the store holds.
                string first = Sim("message", "wxapp2", "o_wang");
                ModulesTests.PollOnce();
                Pump(() => row(first) != null);
                Assert.Equal("北京北京", row(first).Cells["ClientAddress"].Value);
                // The current visit count is read rather than assumed, since earlier tests may
                // already have brought this follower.
                int visits = (int)row(first).Cells["ClientNum"].Value;

                Sim("close", "wxapp2", "o_wang");
                ModulesTests.PollOnce();
                // The closed session's row must go before the follower comes back.
                Pump(() => row(first) == null);
                string second = Sim("message", "wxapp2", "o_wang");
                ModulesTests.PollOnce();
                Pump(() => row(second) != null);
                // The new session's row must count one visit more.
                Assert.Equal(visits + 1, row(second).Cells["ClientNum"].Value);
            }
        }

        [Fact]
        public void MonitorListsTheSessionsThatCameBeforeItsPageWasFirstShown()
        {
            // as at the start: the first pack comes before the main window is shown
            Form window = MineTec.CommunicationModule.Program.CreateMainWindow(admin.moduleList.FindAll(m => m.ModuleName == "MassSendingModule" || m.ModuleName == "MonitorModule"));
            try
            {
                TabControl tabs = window.Controls.OfType<TabControl>().Single();
                TabPage page = tabs.TabPages.Cast<TabPage>().Single(p => p.Tag is MonitorForm);
                string early = Sim("message", "wxapp1", "o_early");
                ModulesTests.PollOnce();
                // Waits until the session is in the form's DisplaySessionList while the window is
                // still hidden, matching the comment above.
                Pump(() => Field<List<CompanySessionParam>>(page.Tag, "DisplaySessionList").Exists(s => s.ID == early));

                window.Show();
                tabs.SelectedTab = page;
                DataGridView grid = Field<DataGridView>(page.Tag, "DGV");
                Func<int> rows = () => grid.Rows.Cast<DataGridViewRow>().Count(r => ((CompanySessionParam)r.Tag).ID == early);
                Pump(() => rows() > 0);
                // Showing the page must list the early session exactly once, with no duplicate
                // row.
                Assert.Equal(1, rows());
                Sim("close", "wxapp1", "o_early");
            }
            finally
            {
                window.Dispose();
                ShellBllGlobal.CurrentView = null;
            }
        }

        [Fact]
        public void MonitorFilteredToServedSessionsDropsTheRowOfAFollowerWhoLeaves()
        {
            MonitorForm form;
            using (Host(out form))
            {
                DataGridView grid = Field<DataGridView>(form, "DGV");
                Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => ((CompanySessionParam)r.Tag).ID).ToArray();
                string served = Sim("message", "wxapp1", "o_leaver");
                // 客服一 (U2) takes the session, so it qualifies for the 正在接待 filter.
                Assert.Null(CompanyServer.Store.Reception("U2", "U2", served));
                ModulesTests.PollOnce();
                Pump(() => shown().Contains(served));
                // the user picks 正在接待
                ComboBoxEx filters = Field<ComboBoxEx>(form, "Cmb_FilterList");
                // The title carries four leading spaces and must match exactly.
                filters.SelectedItem = filters.Items.Cast<FilterConfigInFo>().First(f => f.Title == "    正在接待");
                Pump(() => shown().Contains(served));

                Sim("close", "wxapp1", "o_leaver");
                ModulesTests.PollOnce();
                // Once the follower leaves, the filtered list must drop the row.
                Pump(() => !shown().Contains(served));
            }
        }

        [Fact]
        public void MonitorRowOfASessionThatJoinsTheFilterCountsItsEarlierMessages()
        {
            MonitorForm form;
            using (Host(out form))
            {
                DataGridView grid = Field<DataGridView>(form, "DGV");
                ComboBoxEx filters = Field<ComboBoxEx>(form, "Cmb_FilterList");
                // The filter list is awaited before selecting, so the First call below has entries
                // to search.
                Pump(() => filters.Items.Count > 0);
                filters.SelectedItem = filters.Items.Cast<FilterConfigInFo>().First(f => f.Title == "    正在接待");
                // Ivy writes twice while she waits, then 客服一 takes her: her row joins the list
                string ivy = Sim("message", "wxapp1", "o_ivy");
                ModulesTests.PollOnce();
                Sim("message", "wxapp1", "o_ivy");
                ModulesTests.PollOnce();
                // 客服一 takes Ivy's session only after her two messages, so her row joins the
                // filtered list carrying earlier messages.
                Assert.Null(CompanyServer.Store.Reception("U2", "U2", ivy));
                ModulesTests.PollOnce();
                Func<DataGridViewRow> row = () => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((CompanySessionParam)r.Tag).ID == ivy);
                Pump(() => row() != null);
                List<TickMessageParam> cached = Field<List<CompanySessionParam>>(form, "CacheSessionList").Single(c => c.ID == ivy).MessageList;
                // MsgCount reads received/sent. For example, 2 received and 1 sent give "2/1",
                // counted from the cached session's messages.
                Assert.Equal(cached.Count(m => m.MsgActionType == MsgActionTypeOption.ReceiveMessage) + "/" + cached.Count(m => m.MsgActionType == MsgActionTypeOption.SendMessage),
                    row().Cells["MsgCount"].Value);
                Sim("close", "wxapp1", "o_ivy");
            }
        }

        [Fact]
        public void MonitorStripsServedLabelListsServedSessionsOnlyAndAllListsEveryOneAgain()
        {
            MonitorForm form;
            using (Host(out form))
            {
                // Calls the protected Control.OnClick through reflection, which raises Click on
                // the named label as a user's click would.
                Action<string> click = name => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<Control>(form, name), new object[] { EventArgs.Empty });
                string waiting, served;
                Func<string[]> shown = WaitingAndServed(form, "o_stripwait", "o_stripserved", out waiting, out served);

                // Lab_Do must list only the served session.
                click("Lab_Do");
                Pump(() => shown().Contains(served));
                Assert.DoesNotContain(waiting, shown());
                // Lab_All must list both sessions again.
                click("Lab_All");
                Pump(() => shown().Contains(waiting) && shown().Contains(served));
                Sim("close", "wxapp1", "o_stripwait");
                Sim("close", "wxapp1", "o_stripserved");
            }
        }
    }
}
