/*
 * Tests CommunicationModule controls by driving their child controls as a user would: setting Text
 * on text boxes, PerformClick on buttons, and protected OnClick through reflection for other
 * controls. Children are found by type and position, by button text, or by name through
 * Controls.Find. These tests therefore depend on the controls' child layout and captions. Controls
 * that need a shown window are hosted in a Form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.SessionModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using Xunit;

namespace MineTec.Tests.CommunicationModule
{
    public class ControlsTests
    {
        /// <summary>
        /// Raises Click by calling the protected OnClick directly. This works on any control, shown
        /// or not, while PerformClick exists only on buttons.
        /// </summary>
        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Direct children only, in Controls order; tests index into this order, so it matters.
        /// </summary>
        private static T[] ChildrenOf<T>(Control parent) where T : Control
        {
            return parent.Controls.OfType<T>().ToArray();
        }

        /// <summary>
        /// Throws unless exactly one direct child button has this text.
        /// </summary>
        private static Button ButtonOf(Control parent, string text)
        {
            return ChildrenOf<Button>(parent).Single(n => n.Text == text);
        }

        /// <summary>
        /// Conversation built from a recent-contact record with an empty UserID.
        /// </summary>
        private static Conversation ConversationOf(string clientID, string name, int notResponseCount)
        {
            return new Conversation(new RecentContactInfo { GuestID = clientID, Name = name, NotResponseMessageCount = notResponseCount, UserID = string.Empty });
        }

        [Fact]
        public void ContactCardMini_FollowsItsConversationsNameAndUnreadCount()
        {
            Conversation first = ConversationOf("c1", "张三", 0);
            using (ContactCardMini card = new ContactCardMini(first))
            {
                // The card's handle is created before any Update, and DoEvents runs after each
                // Update before the card is checked.
                IntPtr handle = card.Handle;
                Assert.Equal("张三", card.Text);
                Assert.Equal(0, card.UnReadCount);

                first.Update(new RecentContactInfo { GuestID = "c1", Name = "张三丰", NotResponseMessageCount = 2, UserID = string.Empty });
                Application.DoEvents();
                Assert.Equal("张三丰", card.Text);
                Assert.Equal(2, card.UnReadCount);

                Conversation second = ConversationOf("c1", "李四", 1);
                // Swapping the conversation should switch the card to the new name and count.
                card.UpdataConversation(second);
                Assert.Same(second, card.Conversation);
                Assert.Equal("李四", card.Text);
                Assert.Equal(1, card.UnReadCount);

                // The card no longer listens to the conversation it left.
                first.Update(new RecentContactInfo { GuestID = "c1", Name = "王五", NotResponseMessageCount = 5, UserID = string.Empty });
                Application.DoEvents();
                // The name and count still show the second conversation's values.
                Assert.Equal("李四", card.Text);
                Assert.Equal(1, card.UnReadCount);
            }
        }

        [Fact]
        public void SessionTitleEditControl_GivesEditedMovedAddedAndDeletedTitles()
        {
            using (Form host = new Form())
            {
                SessionTitleEditControl editor = new SessionTitleEditControl();
                host.Controls.Add(editor);
                host.Show();
                SessionTitleInFo a = new SessionTitleInFo { ID = "1", Title = "A", Content = "a", OrderIndex = 0, TitleType = SessionTitleTypeOption.CloseSession };
                SessionTitleInFo b = new SessionTitleInFo { ID = "2", Title = "B", Content = "b", OrderIndex = 1, TitleType = SessionTitleTypeOption.CloseSession };
                editor.Initialize(new List<SessionTitleInFo> { b, a }, SessionTitleTypeOption.CloseSession);
                // No edits yet, so there are no changes.
                Assert.Empty(editor.GetChangedItems());

                ListBox list = ChildrenOf<ListBox>(editor).Single();
                TextBox[] boxes = ChildrenOf<TextBox>(editor);
                // A shows first although passed second, so the list follows OrderIndex (a has 0),
                // not the order given.
                Assert.Equal("A", list.GetItemText(list.Items[0]));

                list.SelectedIndex = 1;
                boxes[0].Text = "B2";
                boxes[1].Text = "b2";
                ButtonOf(editor, "上移").PerformClick();
                ButtonOf(editor, "添加").PerformClick();
                boxes[0].Text = "C";
                ButtonOf(editor, "添加").PerformClick();
                list.SelectedIndex = 1;
                ButtonOf(editor, "删除").PerformClick();

                List<SessionTitleInFo> changed = editor.GetChangedItems();
                Assert.Equal(3, changed.Count);
                Assert.Same(b, changed[0]);
                Assert.Equal("B2", b.Title);
                Assert.Equal("b2", b.Content);
                Assert.Equal(0, b.OrderIndex);
                Assert.Equal("C", changed[1].Title);
                // A new title has an empty ID and takes the editor's title type.
                Assert.Equal(string.Empty, changed[1].ID);
                Assert.Equal(SessionTitleTypeOption.CloseSession, changed[1].TitleType);
                Assert.Equal(1, changed[1].OrderIndex);
                Assert.Same(a, changed[2]);
                // The deleted title is returned with TickTime -1, not dropped.
                Assert.Equal(-1, a.TickTime);
            }
        }

        [Fact]
        public void SessionTitleEditControl_RepaintsANewReasonAsItIsTyped()
        {
            using (Form host = new Form())
            {
                SessionTitleEditControl editor = new SessionTitleEditControl();
                host.Controls.Add(editor);
                host.Show();
                editor.Initialize(new List<SessionTitleInFo>(), SessionTitleTypeOption.CloseSession);
                ListBox list = ChildrenOf<ListBox>(editor).Single();
                ButtonOf(editor, "添加").PerformClick();
                Application.DoEvents();

                // The counter starts after the add and DoEvents, so only invalidations caused by
                // the typed text are counted.
                int repaints = 0;
                list.Invalidated += (s, e) => repaints++;
                ChildrenOf<TextBox>(editor)[0].Text = "C";
                Assert.NotEqual(0, repaints);
            }
        }

        [Fact]
        public void SessionTypeEditControl_NamesANewTypeAsItIsTyped()
        {
            using (Form host = new Form())
            {
                SessionTypeEditControl editor = new SessionTypeEditControl();
                host.Controls.Add(editor);
                host.Show();
                editor.Initialize(new List<SessionTypeConfig> { new SessionTypeConfig { ID = 1, Title = "有效会话", OrderIndex = 1, TickTime = 5 } });
                // Controls.Find with true also searches nested children; Single throws on a
                // missing or duplicated name.
                Click(editor.Controls.Find("Btn_Add", true).Single());
                Control name = editor.Controls.Find("Txb_SessionTypeName", true).Single();
                foreach (string typed in new[] { "V", "VI", "VIP" })
                {
                    name.Text = typed;
                }

                Assert.Equal(new[] { "VIP" }, editor.GetChangedItems().Select(n => n.Title));
                Assert.Equal("VIP", editor.Controls.Find("Lbx_Items", true).Cast<ListBox>().Single().Text);
            }
        }

        [Fact]
        public void SessionTypeEditControl_PutsANewTypeAfterTheStoredOnes()
        {
            using (Form host = new Form())
            {
                SessionTypeEditControl editor = new SessionTypeEditControl();
                host.Controls.Add(editor);
                host.Show();
                // the stand-in's stored types, numbered from 1
                editor.Initialize(new List<SessionTypeConfig> { new SessionTypeConfig { ID = 1, Title = "有效会话", OrderIndex = 1, TickTime = 5 }, new SessionTypeConfig { ID = 2, Title = "留下电话", OrderIndex = 2, TickTime = 5 } });
                Click(editor.Controls.Find("Btn_Add", true).Single());
                editor.Controls.Find("Txb_SessionTypeName", true).Single().Text = "VIP";
                Assert.Equal(3, editor.GetChangedItems().Single().OrderIndex);
            }
        }

        [Fact]
        public void TemplateEditView_KeepsTheFilledValuesAndGivesTheEdits()
        {
            TemplateMessageParam model = new TemplateMessageParam
            {
                TemplateID = "T1",
                Title = "预约提醒",
                Format = "{{first.DATA}}\r\n时间：{{keyword1.DATA}}\r\n{{remark.DATA}}",
                Url = "http://127.0.0.1/a",
                Data = new List<TemplateMessageDataValue>
                {
                    new TemplateMessageDataValue { Name = "first", Value = "您好", Color = "#FF0000" },
                    new TemplateMessageDataValue { Name = "keyword1", Value = "明天" },
                }
            };
            using (TemplateEditView view = new TemplateEditView())
            {
                view.setTemplateView(model);
                // The items sit in the view's single FlowLayoutPanel.
                TemplateItem[] items = view.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<TemplateItem>().ToArray();
                Assert.Equal(3, items.Length);
                // items[2] is the remark item, the one Data left empty.
                ChildrenOf<TextBox>(items[2])[0].Text = "请准时";

                TemplateMessageParam result = view.GetEditResult();
                Assert.Equal("T1", result.TemplateID);
                Assert.Equal(model.Format, result.Format);
                Assert.Equal("http://127.0.0.1/a", result.Url);
                Assert.Equal(new[] { "first", "keyword1", "remark" }, result.Data.Select(n => n.Name));
                Assert.Equal(new[] { "您好", "明天", "请准时" }, result.Data.Select(n => n.Value));
                Assert.Equal("#FF0000", result.Data[0].Color);
            }
        }

        [Fact]
        public void RemarkFillView_GivesTheRemarkItWasGivenUntilEdited()
        {
            using (RemarkFillView view = new RemarkFillView())
            {
                view.SetRemark(null);
                Assert.Null(view.Remark);

                TextBox box = ChildrenOf<TextBox>(view).Single();
                box.Text = "  回访客户 ";
                Assert.Equal("回访客户", view.Remark);

                box.Text = new string('字', 250);
                Assert.Equal(200, view.Remark.Length);
            }
        }

        [Fact]
        public void InventTaskCardMini_OpenButtonFlipsIsOpenBeforeTheViewReadsIt()
        {
            AutoInviteGuestTaskInFo task = new AutoInviteGuestTaskInFo { Remark = "回访", CallTime = new DateTime(2026, 1, 2, 9, 30, 0), Status = AutoInviteGuestStatusOption.Wait };
            using (InventTaskCardMini card = new InventTaskCardMini(task, DateTime.Now))
            {
                List<bool> seen = new List<bool>();
                // Btn_Open sits in a panel inside the card, so the card is the button's
                // grandparent.
                card.Btn_Open.Click += (s, e) => seen.Add(((s as Control).Parent.Parent as InventTaskCardMini).IsOpen);
                Click(card.Btn_Open);
                Click(card.Btn_Open);
                Assert.Equal(new[] { true, false }, seen);

                AutoInviteGuestTaskInFo edited = new AutoInviteGuestTaskInFo { Remark = "改期", Status = AutoInviteGuestStatusOption.Ok };
                // Updata is expected to keep the given instance as TaskInfo.
                card.Updata(edited);
                Assert.Same(edited, card.TaskInfo);
            }
        }

        [Fact]
        public void AnchoredParts_LieInsideTheControlsThatTheyJoin()
        {
            using (SessionTitleEditControl editor = new SessionTitleEditControl())
            {
                foreach (Control part in editor.Controls)
                {
                    Assert.True(editor.ClientRectangle.Contains(part.Bounds), part.Text + " " + part.Bounds);
                }
            }
            using (InventTaskCardMini card = new InventTaskCardMini(new AutoInviteGuestTaskInFo { Status = AutoInviteGuestStatusOption.Wait }, DateTime.Now))
            {
                Control head = card.Btn_Open.Parent;
                Assert.True(card.ClientRectangle.Contains(head.Bounds), head.Bounds.ToString());
                Assert.True(head.ClientRectangle.Contains(card.Btn_Open.Bounds), card.Btn_Open.Bounds.ToString());
            }
        }

        [Fact]
        public void OrderInventCard_OnlyAClickRaisesSelectedChanged()
        {
            using (OrderInventCard card = new OrderInventCard(new AutoInviteTemplateInfo { Title = "次日回访", IsAbsoluteTime = true, InviteTime = 9 }))
            {
                int raised = 0;
                card.SelectedChanged += (s, e) => raised++;
                Click(card);
                Assert.True(card.Selected);
                Assert.Equal(1, raised);

                card.Selected = false;
                Assert.False(card.Selected);
                Assert.Equal(1, raised);
            }
        }

        [Fact]
        public void CustomSTOverlay_OkWritesTheCountsBackAndKeepsMaximaAboveMinima()
        {
            SessionTypeConfig config = new SessionTypeConfig { Title = "自定义", MinReceiveMessageCount = -1, MaxReceiveMessageCount = -1, MinSendMessageCount = -1, MaxSendMessageCount = -1 };
            using (CustomSTOverlay overlay = new CustomSTOverlay(config))
            {
                NumericUpDown[] numbers = ChildrenOf<NumericUpDown>(overlay);
                numbers[0].Value = 3;
                numbers[1].Value = 1;
                numbers[2].Value = 2;
                numbers[3].Value = -1;
                ChildrenOf<CheckBox>(overlay).Single().Checked = true;
                Click(ButtonOf(overlay, "确定"));

                Assert.Equal(3, config.MinReceiveMessageCount);
                Assert.Equal(3, config.MaxReceiveMessageCount);
                Assert.Equal(2, config.MinSendMessageCount);
                Assert.Equal(-1, config.MaxSendMessageCount);
                Assert.True(config.IsPhone);
            }
        }
    }
}
