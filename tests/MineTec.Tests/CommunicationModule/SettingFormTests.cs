using System;
using System.Collections.Generic;
using System.Reflection;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.SessionModel;
using MineTec.Tests.Communication;
using Xunit;

namespace MineTec.Tests.CommunicationModule
{
    /// <summary>
    /// The order-invite-template tab of SettingForm, against the company server stand-in.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class SettingFormTests : IClassFixture<SignedInAgentFixture>
    {
        public SettingFormTests(SignedInAgentFixture server)
        {
        }

        static T Field<T>(object form, string name)
        {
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

        [Fact]
        public void DeletedTemplate_IsGoneFromWhatIsSaved()
        {
            List<AutoInviteTemplateInfo> seeded = ConversationSettingManager.GetOrderInventTemplate();
            Assert.Contains(seeded, n => n.Title == "回访");
            try
            {
                using (SettingForm form = OpenOrderInventTab())
                {
                    Call(form, "Btn_Del_Click", null);

                    Assert.True(form.HasChange);
                    form.SaveSetting();
                }

                Assert.DoesNotContain(CompanyServer.Store.Data.InviteTemplates, n => n.Title == "回访");
            }
            finally
            {
                ConversationSettingManager.SetOrderInventTemplate(seeded);
            }
        }
    }
}
