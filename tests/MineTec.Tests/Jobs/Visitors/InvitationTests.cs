/*
 * Exercises booking, editing and deleting follow-up invitation tasks for a visitor through the
 * invitation forms and list views, and checks what ConversationCenter stores for them. Each test
 * signs in first and, where it needs one, registers its visitor with Follower; controls are
 * reached by field name through Field, and handlers are run through Press or by name through
 * Click. Fill drives an InventClientForm to its OK result and returns the form's Task, which the
 * caller then stores with CreatInventTask or UpdateInventTask. Tests that store a task remove it
 * again before they end, through DelInventTask or straight from CompanyServer.Store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using MineTec.WeiXinModel.ReturnModel;
using WeldeRio.Utility.ConvertEntity;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.SessionModel;
using MineTec.Tests.Shell;
using Xunit;
using static MineTec.Tests.Jobs.Visitors.VisitorJobs;

namespace MineTec.Tests.Jobs.Visitors
{
    public class InvitationTests
    {
        /// <summary>Fills the booking form as the agent would and presses OK (the step behind its ShowDialog).</summary>
        static AutoInviteGuestTaskInFo Fill(InventClientForm form, string remark, WeiXinMaterialInFo image, DateTime callTime)
        {
            // The form is shown before any field is set, so what it fills in while being shown
            // cannot overwrite the remark, date or editor content that follow.
            form.Show();
            Field<DZTextBox>(form, "Txb_Remark").TextS = remark;
            Field<DateTimePicker>(form, "Dtp_Data").Value = callTime;
            // A null image leaves the editor as the form loaded it; the edit path passes null, so
            // the assert below then checks that the stored image came back from the task itself.
            if (image != null)
            {
                // an image from the account's materials (the composer's text needs a rendering browser, absent under Mono)
                Field<MessageEditor>(form, "Msg_Content").SetEditResult(new MessageEditResult { Type = MessageEditResultType.Material, MediaAppID = "wxapp1", MediaInfo = image });
            }
            // an edited task shows its stored content again
            Assert.Equal(MessageEditResultType.Material, Field<MessageEditor>(form, "Msg_Content").EditResult.Type);
            // Click is handed the handler's name, so the OK logic runs without a real mouse click;
            // the form's DialogResult then shows whether it accepted the input.
            Click(form, "Btn_OK_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // The task is read after Dispose, so the caller gets the object the OK handler built
            // rather than anything still tied to the live form.
            form.Dispose();
            return form.Task;
        }

        [Fact]
        public void BookAFollowUpInvitationThenEditAndDeleteIt()
        {
            // SignIn through StandIn must answer "1" before any agent-side call; every test in
            // this class starts with this check.
            Assert.Equal("1", StandIn.SignIn());
            Follower("o_inv10", "预约访客");
            // agent1 has served this visitor (only then may agent1, without public chat, invite it)
            WeiXinInfoManager.CreateInstance().SetWeixinLastUser("o_inv10", "wxapp1", "U2", "agent1");
            using (Form host = new Form())
            {
                InventTaskViewForClient view = new InventTaskViewForClient();
                host.Controls.Add(view);
                host.Show();
                view.SetData("o_inv10", "wxapp1", true);
                // Pending window messages are processed so the view's state after SetData is
                // settled before Btn_New's Enabled flag is read.
                Application.DoEvents();
                Assert.True(Field<DZButton>(view, "Btn_New").Enabled);

                // Btn_New_Click: the same form, the same arguments, then CreatInventTask and the list reloads.
                DateTime callTime = DateTime.Now.AddDays(1);
                var booked = Fill(new InventClientForm(DateTime.Now, "访客邀请: 预约访客", "wxapp1", "o_inv10", "预约访客", "", "", true, -1, true),
                    "回访", new WeiXinMaterialInFo { MediaID = "media10", MaterialUrl = "http://127.0.0.1/m/10.jpg", MaterialType = MaterialTypeOption.image }, callTime);
                // An empty string from CreatInventTask means success; UpdateInventTask and
                // DelInventTask follow the same convention further down.
                Assert.Equal("", ConversationCenter.Instance.CreatInventTask(booked));
                view.ShowTasks();
                FlowLayoutPanel list = Field<FlowLayoutPanel>(view, "Fpan_List");
                // The list fills after ShowTasks, so the test waits on the card's presence; Single
                // then requires that exactly one card exists for this visitor.
                Pump(() => list.Controls.OfType<InventTaskCardMini>().Any());
                var card = list.Controls.OfType<InventTaskCardMini>().Single();
                var stored = ConversationCenter.Instance.GetClientInventTasks("o_inv10").Single();
                Assert.Equal("回访", stored.Remark);
                Assert.Equal(CompanyMsgTypeOption.Image, stored.MsgType);
                // The content is stored encoded: decoded as UploadMediaReturn, its FilePath holds
                // the media ID "media10", not the material's URL.
                Assert.Equal("media10", stored.Content.ToDecode<UploadMediaReturn>().FilePath);
                Assert.Equal("o_inv10", stored.GuestID);
                // A newly booked task starts in the Wait status.
                Assert.Equal(AutoInviteGuestStatusOption.Wait, stored.Status);

                // The card opens its detail view; its edit button opens the form on the task.
                Press(card.Btn_Open);
                var detail = Field<InventTaskCardContentView>(view, "_inventTaskContentView");
                // The opened detail view is inserted directly after its card in the flow panel, so
                // its index is the card's index plus one.
                Assert.Equal(list.Controls.IndexOf(card) + 1, list.Controls.IndexOf(detail));
                // The edit changes the remark and moves the call time by two hours but passes no
                // image, so the stored image must survive the update, as the check on FilePath
                // below confirms.
                var edited = Fill(new InventClientForm(stored, DateTime.Now), "回访二", null, callTime.AddHours(2));
                Assert.Equal("", ConversationCenter.Instance.UpdateInventTask(edited));
                stored = ConversationCenter.Instance.GetClientInventTasks("o_inv10").Single();
                Assert.Equal("回访二", stored.Remark);
                Assert.Equal("media10", stored.Content.ToDecode<UploadMediaReturn>().FilePath);

                // Btn_Del_Click asks first (a message box); the deletion behind it.
                Assert.Equal("", ConversationCenter.Instance.DelInventTask(stored));
                Assert.Empty(ConversationCenter.Instance.GetClientInventTasks("o_inv10"));
            }
        }

        [Fact]
        public void TheInvitationListShowsATaskBookedByAnAgentWhoHasLeft()
        {
            Assert.Equal("1", StandIn.SignIn());
            Follower("o_inv12", "预约访客三");
            // The task is stored with a CreateUserID other than the signed-in agent's, and its
            // call time is noon tomorrow.
            var task = new AutoInviteGuestTaskInFo { AppID = "wxapp1", GuestID = "o_inv12", GuestName = "预约访客三", UserID = "U2", UserName = "agent1",
                CallTime = DateTime.Today.AddDays(1).AddHours(12), Remark = "离职同事的预约", MsgType = CompanyMsgTypeOption.Text, Content = "您好",
                Status = AutoInviteGuestStatusOption.Wait, CreateUserID = "U_left", CreateTime = DateTime.Now };
            Assert.Equal("", ConversationCenter.Instance.CreatInventTask(task));
            try
            {
                using (Form host = new Form { Width = 1000, Height = 700 })
                {
                    InventTaskView view = new InventTaskView();
                    host.Controls.Add(view);
                    host.Show();
                    // the agent widens the period to tomorrow and refreshes
                    Field<DateTimePicker>(view, "Dtp_EndTime").Value = DateTime.Today.AddDays(2);
                    Press(Field<Control>(view, "Btn_Refresh"));
                    // Cards are matched by remark, so tasks left by other tests in the same period
                    // do not break Single.
                    var card = Field<FlowLayoutPanel>(view, "Fpan_List").Controls.OfType<InventTaskCard>().Single(c => c.Model.Remark == "离职同事的预约");
                    Press(Field<Control>(card, "Lab_Remark"));
                    Assert.Equal("预约访客三", Field<Label>(view, "Lab_Inventer").Text);
                    // The inviting user's label shows "-" for this task, while the visitor's name
                    // still appears in Lab_Inventer.
                    Assert.Equal("-", Field<Label>(view, "Lab_InventUser").Text);
                }
            }
            finally
            {
                // Removal sits in finally so the task leaves the store even when an assert above
                // fails.
                CompanyServer.Store.InviteTasks.RemoveAll(t => t.Remark == "离职同事的预约");
            }
        }

        [Fact]
        public void APresetBookingShowsItsContentWhenEdited()
        {
            Assert.Equal("1", StandIn.SignIn());
            Follower("o_inv11", "预约访客二");
            var form = new InventClientForm(DateTime.Now, "访客邀请: 预约访客二", "wxapp1", "o_inv11", "预约访客二", "", "", true, -1, true);
            form.Show();
            // Pressing the preset card titled "回访" puts that preset's text into the booking, which
            // is the content checked once the task is stored.
            Press(Field<FlowLayoutPanel>(form, "Fpan").Controls.OfType<OrderInventCard>().Single(c => c.Model.Title == "回访"));
            Click(form, "Btn_OK_Click");
            Assert.Equal("", ConversationCenter.Instance.CreatInventTask(form.Task));
            var stored = ConversationCenter.Instance.GetClientInventTasks("o_inv11").Single();
            Assert.Equal("您好，上次的问题解决了吗？", stored.Content);

            // the card's edit button: the form shows the booked text again
            using (var edit = new InventClientForm(stored, DateTime.Now))
            {
                edit.Show();
                // An edit form built from the stored task must show the booked text again in the
                // editor's EditResult.
                Assert.Equal("您好，上次的问题解决了吗？", Field<MessageEditor>(edit, "Msg_Content").EditResult.Text);
            }
            Assert.Equal("", ConversationCenter.Instance.DelInventTask(stored));
        }

        [Fact]
        public void TheBookingFormOpensForAFollowerOfASubscriptionAccountLastSeenDaysAgo()
        {
            Assert.Equal("1", StandIn.SignIn());
            // The visitor was last seen four days ago on the second account, and the form is still
            // expected to open on a date that is not in the past.
            using (var form = new InventClientForm(DateTime.Now.AddDays(-4), "访客邀请: 王五", "wxapp2", "o_wang", "王五", "", "", true, -1, true))
            {
                form.Show();
                // The picker must hold exactly DateTime.Today, that is today at midnight, so both
                // the earlier date and any time of day are dropped.
                Assert.Equal(DateTime.Today, Field<DateTimePicker>(form, "Dtp_Data").Value);
            }
        }

        [Fact]
        public void AVideoOrTemplatePickedForABookedInvitationIsSaved()
        {
            Assert.Equal("1", StandIn.SignIn());
            // The task is never stored; each form below edits this same object, which is why its
            // MsgType can be read directly afterwards.
            var task = new AutoInviteGuestTaskInFo { AppID = "wxapp1", GuestID = "o_inv14", GuestName = "视频邀请访客", UserID = "U1", Remark = "回访",
                CallTime = DateTime.Today.AddDays(1).AddHours(10), MsgType = CompanyMsgTypeOption.Text, Content = "您好", Status = AutoInviteGuestStatusOption.Wait };
            var video = new WeiXinMaterialInFo { MediaID = "M5", MaterialType = MaterialTypeOption.video, Content = "{\"MediaID\":\"M5\",\"Title\":\"使用演示\"}" };
            // as the material picker hands them over: a list of materials, then a template
            foreach (Action<MessageEditor> pick in new Action<MessageEditor>[] { m => m.AddMediaToEditor(new List<WeiXinMaterialInFo> { video }, "wxapp1"),
                m => m.AddTemplateToEditor(new TemplateMessageParam { TemplateID = "TM1", Title = "订单提醒" }) })
            {
                using (var edit = new InventClientForm(task, DateTime.Now))
                {
                    edit.Show();
                    pick(Field<MessageEditor>(edit, "Msg_Content"));
                    Click(edit, "Btn_OK_Click");
                    Assert.Equal(DialogResult.OK, edit.DialogResult);
                }
            }
            // After both passes the task holds the template, the last content picked.
            Assert.Equal(CompanyMsgTypeOption.Template, task.MsgType);
            // the booked template shows again when the task is edited
            using (var edit = new InventClientForm(task, DateTime.Now))
            {
                edit.Show();
                // A new edit form rebuilt from the task shows the template again, found by its
                // TemplateID.
                Assert.Equal("TM1", Field<MessageEditor>(edit, "Msg_Content").EditResult.TemplateInfo.TemplateID);
            }
        }

        [Fact]
        public void AnImageInvitationWhoseUploadFailsIsReportedAndNothingReachesTheVisitor()
        {
            Assert.Equal("1", StandIn.SignIn());
            Follower("o_inv13", "图片邀请访客");
            // Sim is sent a close request for this visitor before the send is attempted.
            Sim("POST", "close?appId=wxapp1&openId=o_inv13");
            // the picture was removed from its folder before the invitation went out
            string gone = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "inv13-gone.jpg");
            // File.Delete does not throw when the file is absent, so the path is missing whether
            // or not an earlier run created it.
            System.IO.File.Delete(gone);
            // SendMedia reports failure as a non-empty message instead of throwing.
            string result = WeiXinInfoManager.CreateInstance().SendMedia(gone, "wxapp1", "o_inv13", true, "U2", "agent1", MsgTypeOption.image, false);
            Assert.NotEqual("", result);
            // The visitor's outbox, fetched through Sim, must be an empty JSON array; Trim drops
            // surrounding whitespace before the comparison.
            Assert.Equal("[]", Sim("GET", "outbox?appId=wxapp1&openId=o_inv13").Trim());
        }
    }
}
