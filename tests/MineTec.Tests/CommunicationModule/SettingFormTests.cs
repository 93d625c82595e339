/*
 * Drives SettingForm through its private handlers and fields, reached by reflection, to check the
 * order-invite-template tab, the tag tab, tag import from CSV and a numeric picker's typed-value
 * handling. Each test is judged by what reaches CompanyServer.Store or what the form shows
 * afterwards. Template tests run inside Edit, which snapshots the templates through
 * ConversationSettingManager and writes them back; tag tests restore the store's lists themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.Tests.Communication;
using MineTec.Tests.Jobs.Replying;
using Xunit;

namespace MineTec.Tests.CommunicationModule
{
    /// <summary>
    /// The order-invite-template and tag tabs of SettingForm, against the company server stand-in.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class SettingFormTests : IClassFixture<SignedInAgentFixture>
    {
        public SettingFormTests(SignedInAgentFixture server)
        {
        }

        static T Field<T>(object form, string name)
        {
            // GetField finds only private fields declared on the runtime type; a misspelt name
            // yields null, and the GetValue call then throws.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Call(object form, string name, object sender)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { sender, EventArgs.Empty });
        }

        static SettingForm OpenOrderInventTab()
        {
            SettingForm form = new SettingForm();
            form.Show();
            Call(form, "Btn_OrderInvent_Click", Field<DZButton>(form, "Btn_OrderInvent"));
            return form;
        }

        /// <summary>Runs an edit of the tab, then puts the stand-in's templates back as they were.</summary>
        static void Edit(Action edit)
        {
            // The snapshot is read through the manager and written back through it in finally, so
            // whatever an edit saved or deleted is undone even when an assertion fails; the
            // Contains check guards the seeded template the edit tests rely on.
            List<AutoInviteTemplateInfo> seeded = ConversationSettingManager.GetOrderInventTemplate();
            Assert.Contains(seeded, n => n.Title == "回访");
            try
            {
                edit();
            }
            finally
            {
                ConversationSettingManager.SetOrderInventTemplate(seeded);
            }
        }

        static SettingForm OpenTagTab()
        {
            SettingForm form = new SettingForm();
            form.Show();
            Call(form, "Btn_SessionTag_Click", Field<DZButton>(form, "Btn_SessionTag"));
            return form;
        }

        [Fact]
        public void TagAddedToAGroup_ShowsOnceAfterReopening()
        {
            // The admin flag and copies of the tag and group lists are taken first and restored in
            // finally; ToList copies the lists, so later changes to the store's lists leave these
            // copies as they were.
            bool wasAdmin = ShellBllGlobal.User.IsAdmin;
            ShellBllGlobal.User.IsAdmin = true; // the tag tab is an administrator's
            List<GuestTagInFo> seeded = CompanyServer.Store.Data.Tags.ToList();
            List<GuestTagGroupInFo> seededGroups = CompanyServer.Store.Data.TagGroups.ToList();
            try
            {
                // the first save also renumbers the seeded tags, which sends them once more and so hides the doubling
                foreach (string name in new[] { "转介绍", "回访客" })
                {
                    // Each tag is added in a freshly opened form and saved, so the second pass
                    // starts from what the first save left in the store.
                    using (SettingForm form = OpenTagTab())
                    {
                        Field<DZGroupList>(form, "Pan_TagList").Groups.Single(g => g.Text == "来源").Select();
                        Call(form, "Btn_AddTag_Click", null);
                        Field<DZTextBox>(form, "Txb_TagName").Text = name;
                        form.SaveSetting();
                    }
                }
                using (SettingForm form = OpenTagTab())
                {
                    // Three seeded tags, then the two added, each exactly once: a tag sent twice
                    // by a save would show up here as a repeated name.
                    Assert.Equal(new[] { "高意向", "低意向", "老客户", "转介绍", "回访客" },
                        Field<DZGroupList>(form, "Pan_TagList").Groups.SelectMany(g => g.Items).Select(n => n.Text));
                }
            }
            finally
            {
                ShellBllGlobal.User.IsAdmin = wasAdmin;
                CompanyServer.Store.Data.Tags.Clear();
                CompanyServer.Store.Data.Tags.AddRange(seeded);
                CompanyServer.Store.Data.TagGroups.Clear();
                CompanyServer.Store.Data.TagGroups.AddRange(seededGroups);
            }
        }

        [Fact]
        public void TagData_ClearedAfterSettingsOpened_IsFetchedAgain()
        {
            // Starts from an emptied settings cache and empties it again in finally, so the cache
            // never keeps T9 after the store drops it.
            ConversationSettingManager.ClearAllSetting(); // as SettingForm opens
            try
            {
                CompanyServer.Store.Data.Tags.Add(new GuestTagInFo { ID = "T9", GroupID = "G1", Title = "新标签" });
                ConversationSettingManager.ClearTagData(); // a tag notice
                // Passes only if clearing the tag data makes GetSessionTagList fetch again instead
                // of returning tags cached before T9 existed.
                Assert.Contains(ConversationSettingManager.GetSessionTagList(), t => t.Title == "新标签");
            }
            finally
            {
                CompanyServer.Store.Data.Tags.RemoveAll(t => t.ID == "T9");
                ConversationSettingManager.ClearAllSetting();
            }
        }

        [Fact]
        public void NewTemplate_IsSavedAsEdited()
        {
            Edit(() =>
            {
                using (SettingForm form = OpenOrderInventTab())
                {
                    Call(form, "Btn_Add_Click", null);
                    Field<DZTextBox>(form, "Txb_Title").TextS = "预约回访";
                    // The time type is left at its default, which the save records as relative:
                    // IsAbsoluteTime false with InviteTime 5.
                    Field<ComboBoxEx>(form, "Cmb_Time").SelectedItem = 5;
                    Field<MessageEditor>(form, "Msg_Content").Text = "明天上午联系您";

                    Assert.True(form.HasChange);
                    form.SaveSetting();
                }

                AutoInviteTemplateInfo saved = CompanyServer.Store.Data.InviteTemplates.Find(n => n.Title == "预约回访");
                Assert.NotNull(saved);
                Assert.Equal("明天上午联系您", saved.Content);
                Assert.Equal(CompanyMsgTypeOption.Text, saved.MsgType);
                Assert.False(saved.IsAbsoluteTime);
                Assert.Equal(5, saved.InviteTime);
                // The seeded template keeps its content, so saving the new one did not overwrite
                // it.
                Assert.Contains(CompanyServer.Store.Data.InviteTemplates, n => n.Title == "回访" && n.Content != "");
            });
        }

        [Fact]
        public void AbsoluteTime_OffersTheHoursOfADayAndIsSaved()
        {
            Edit(() =>
            {
                using (SettingForm form = OpenOrderInventTab())
                {
                    Field<ComboBoxEx>(form, "Cmb_TimeType").SelectedItem = "绝对时间";
                    ComboBoxEx time = Field<ComboBoxEx>(form, "Cmb_Time");
                    // After switching to absolute time the list holds 24 entries, one per hour;
                    // selecting 9 is saved as InviteTime 9 with IsAbsoluteTime true.
                    Assert.Equal(24, time.Items.Count);
                    time.SelectedItem = 9;

                    Assert.True(form.HasChange);
                    form.SaveSetting();
                }

                AutoInviteTemplateInfo saved = CompanyServer.Store.Data.InviteTemplates.Find(n => n.Title == "回访");
                Assert.True(saved.IsAbsoluteTime);
                Assert.Equal(9, saved.InviteTime);
            });
        }

        [Fact]
        public void DeletedTemplate_IsGoneFromWhatIsSaved()
        {
            Edit(() =>
            {
                using (SettingForm form = OpenOrderInventTab())
                {
                    // No item is picked first, so the delete acts on whatever the tab selects when
                    // it opens, which the assertion below expects to be the seeded 回访 template.
                    Call(form, "Btn_Del_Click", null);

                    Assert.True(form.HasChange);
                    form.SaveSetting();
                }

                Assert.DoesNotContain(CompanyServer.Store.Data.InviteTemplates, n => n.Title == "回访");
            });
        }

        [Fact]
        public void TagImport_SkipsTheHeaderThatExportWrites()
        {
            string csv = Path.Combine(Path.GetTempPath(), "settings-tags.csv");
            // Three rows, each ending in a comma as export writes them: the header, a plain tag,
            // and a tag whose title holds a comma and is therefore quoted.
            File.WriteAllText(csv, "分组,标签,颜色,\r\n来源,转介绍,#2ECC71,\r\n来源,\"老客,回头\",#3498DB,\r\n", Encoding.UTF8);
            using (SettingForm form = new SettingForm())
            {
                form.Show();
                Call(form, "Btn_SessionTag_Click", Field<DZButton>(form, "Btn_SessionTag"));
                // Both helpers are scoped to the import call: the first answers the file prompt
                // with this CSV, and the second closes any DZMessageBox raised meanwhile.
                using (ReplyingTests.ChooseFile(csv))
                using (ReplyingTests.Answer<DZMessageBox>(box => { box.Close(); return true; }))
                {
                    Call(form, "Btn_Import_Click", null);
                }
                var groups = Field<DZGroupList>(form, "Pan_TagList").Groups;
                Assert.NotNull(groups.Find(g => g.Text == "来源").Items.Find(i => i.Text == "转介绍"));
                // a title with a comma, which export writes quoted, is one field
                Assert.NotNull(groups.Find(g => g.Text == "来源").Items.Find(i => i.Text == "老客,回头"));
                // A group named after the header's first field would mean the header row was
                // imported as data.
                Assert.Null(groups.Find(g => g.Text == "分组"));
            }
        }

        [Fact]
        public void TagImport_OneClickOpensOneDialog()
        {
            string csv = Path.Combine(Path.GetTempPath(), "settings-tags-once.csv");
            File.WriteAllText(csv, "分组,标签,颜色,\r\n来源,一次导入,#2ECC71,\r\n", Encoding.UTF8);
            // Collects each distinct file dialog that the click opens; one click must yield
            // exactly one.
            var dialogs = new HashSet<Form>();
            using (SettingForm form = new SettingForm())
            {
                form.Show();
                Call(form, "Btn_SessionTag_Click", Field<DZButton>(form, "Btn_SessionTag"));
                using (ReplyingTests.Answer<Form>(_ =>
                {
                    // ToList takes a snapshot, because closing a message box changes
                    // Application.OpenForms while it is being walked.
                    foreach (var open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open is DZMessageBox) open.Close();
                        // HashSet.Add returns false for a dialog already answered, so each dialog
                        // is filled in and confirmed only once, even if the callback runs again.
                        if (open.GetType().Name != "DialogForm" || !dialogs.Add(open)) continue;
                        // The exact-type check skips derived combo boxes, which leaves the
                        // dialog's editable file-name box to receive the path.
                        ReplyingTests.Descendants(open).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = csv;
                        ReplyingTests.Descendants(open).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    }
                    return false;
                }))
                {
                    // OnClick raises the button's Click event as a mouse click would, so every
                    // subscribed handler runs; calling Btn_Import_Click directly would hide a
                    // second subscription that opens a second dialog.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<DZButton>(form, "Btn_Import"), new object[] { EventArgs.Empty });
                }
                Assert.NotNull(Field<DZGroupList>(form, "Pan_TagList").Groups.Find(g => g.Text == "来源").Items.Find(i => i.Text == "一次导入"));
            }
            // Checked after the form is disposed, so it counts every dialog the callback saw
            // during the click.
            Assert.Single(dialogs);
        }

        [Fact]
        public void SessionTime_TypedBelowTheLeast_KeepsTheValueAndItsDownArrow()
        {
            using (SettingForm form = new SettingForm())
            {
                form.Show();
                // The value starts at 5 inside the 3 to 10 range; after 1 is typed and AutoSave
                // runs, the value must stay 5 and the down arrow must stay enabled, since 5 is
                // above the least value.
                DZNumericPicker away = Field<DZNumericPicker>(form, "Num_ClientAwayEx"); // 3 to 10
                away.Value = 5;
                DZAutoSaveTxb box = Field<DZAutoSaveTxb>(away, "Lab_Value");
                Field<TextBox>(box, "Txb").Text = "1";
                box.GetType().GetMethod("AutoSave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, null);
                Assert.Equal(5, away.Value);
                Assert.True(Field<Button>(away, "Btn_Down").Enabled);
            }
        }

        [Fact]
        public void TemplateAddedElsewhere_ShowsWhenTheSettingsOpenAgain()
        {
            Edit(() =>
            {
                // The first opening fetches the templates before I9 exists; the assertion below
                // passes only if the second opening does not reuse that earlier result.
                OpenOrderInventTab().Dispose();
                // another administrator adds a template meanwhile
                CompanyServer.Store.Data.InviteTemplates.Add(new AutoInviteTemplateInfo { ID = "I9", TempIndex = 2, Title = "新品通知", InviteTime = 24, MsgType = CompanyMsgTypeOption.Text, Content = "新品到了" });
                using (SettingForm form = OpenOrderInventTab())
                {
                    Assert.Contains(Field<Minetec.BaseUI.BaseControl.DZListBox.DZListBox>(form, "DZLB").DataSource, n => ((AutoInviteTemplateInfo)n).Title == "新品通知");
                }
            });
        }
    }
}
