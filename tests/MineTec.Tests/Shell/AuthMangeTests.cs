/*
 * Tests AuthMange's module and action checks by replacing ShellBllGlobal.User and calling
 * AuthMange.Init again with hand-built option lists, company function lists and a trial flag.
 * AuthMangeTests captures the signed-in user and AuthMange's three private static fields when each
 * instance is built, and puts them back in Dispose, so later tests in the "ShellBllGlobal"
 * collection still see the signed-in agent. SignedInModuleGateTests changes nothing itself and
 * checks the gate exactly as SignedInAgentFixture's sign-in left it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MineTec.CompanyModel;
using MineTec.ShellBLL;
using MineTec.Tests.Communication;
using Xunit;

namespace MineTec.Tests.Shell
{
    /// <summary>
    /// AuthMange decides from the lists and trial flag that LoginManager hands to Init and from ShellBllGlobal.User.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class AuthMangeTests : IDisposable
    {
        // Other tests of this collection run as the signed-in agent: give the user and its rights back afterwards.
        readonly UserInFo _signedIn = ShellBllGlobal.User;
        /// <summary>
        /// Dispose casts these values by index, so the names must stay in the order of Init's
        /// parameters. If a field is renamed, GetField returns null and building the test class
        /// throws a NullReferenceException.
        /// </summary>
        readonly object[] _rights = new[] { "userAuthList", "companyAuthList", "_istrial" }
            .Select(n => typeof(AuthMange).GetField(n, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).ToArray();

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so every test
        /// starts from the saved user and rights. The user is restored first, so Init runs against
        /// the original user.
        /// </summary>
        public void Dispose()
        {
            ShellBllGlobal.User = _signedIn;
            AuthMange.Init((List<UserAuthFuncInFo>)_rights[0], (List<CompanyAuthFuncInFo>)_rights[1], (bool)_rights[2]);
        }

        /// <summary>
        /// CheckModuleAuth takes a form's full type name as a plain string.
        /// </summary>
        const string Home = "MineTec.HomeInfoModule.HomeForm";
        const string Monitor = "MineTec.CommunicationModule.MonitorForm";
        const string MassSending = "MineTec.CommunicationModule.MassSendingForm";
        const string Communication = "MineTec.CommunicationModule.CommunicationForm";

        /// <summary>
        /// Passing a fixed user U1 of friendly type Duty lets the tests tell "own" user IDs ("U1")
        /// from other users' IDs ("U2"). The options are copied into a new list, but the company
        /// list is passed to Init as given.
        /// </summary>
        static void SignIn(bool admin, bool trial, List<CompanyAuthFuncInFo> company, params UserAuthFuncInFo[] options)
        {
            ShellBllGlobal.User = new UserInFo { UserID = "U1", IsAdmin = admin, UserFirendlyType = UserFriendlyTypeOption.Duty };
            AuthMange.Init(new List<UserAuthFuncInFo>(options), company, trial);
        }

        /// <summary>
        /// Every option belongs to function KF0001 and user U1, and its value is text. The tests
        /// show that "false" and "True" are read as booleans, while "yes" refuses.
        /// </summary>
        static UserAuthFuncInFo Option(string funcOptionID, string value)
        {
            return new UserAuthFuncInFo { FuncID = "KF0001", FuncOptionID = funcOptionID, OptionParam = value, UserID = "U1" };
        }

        [Fact]
        public void CompanyWithoutTheFunctionKeepsModulesClosedEvenToAnAdmin()
        {
            SignIn(admin: true, trial: false, company: new List<CompanyAuthFuncInFo>());

            Assert.False(AuthMange.CheckModuleAuth(Home));
            // Even without the company function, the conversation module is expected to stay open,
            // while the home module and KF0001 are refused.
            Assert.True(AuthMange.CheckModuleAuth(Communication));
            Assert.False(AuthMange.CheckAuthFuncCode(FuncCodeRefer.KF0001));
        }

        [Fact]
        public void AdminOfACompanyHoldingTheFunctionOpensEveryModuleAndAction()
        {
            // The user options are set to "false", yet every check below passes: for an admin
            // whose company holds KF0001, the options are expected not to close anything.
            SignIn(admin: true, trial: false, company: new List<CompanyAuthFuncInFo> { new CompanyAuthFuncInFo { FuncID = "KF0001" } },
                Option("0012", "false"), Option("0017", "false"));

            Assert.True(AuthMange.CheckModuleAuth(Monitor));
            Assert.True(AuthMange.CanClose());
            Assert.True(AuthMange.CanForceInvent());
            Assert.True(AuthMange.CanViewPublic());
        }

        [Fact]
        public void UserOptionsDecideModulesOverTheDefaults()
        {
            SignIn(admin: false, trial: false, company: new List<CompanyAuthFuncInFo> { new CompanyAuthFuncInFo { FuncID = "KF0001" } },
                Option("0001", "false"), Option("0012", "True"), Option("0003", "yes"));

            // A non-admin's "false" option closes a module that would otherwise be open, and
            // "True" with a capital letter still grants.
            Assert.False(AuthMange.CheckModuleAuth(Home));
            Assert.True(AuthMange.CheckModuleAuth(Monitor));
            // Text that is not a boolean refuses.
            Assert.False(AuthMange.CheckModuleAuth(MassSending));
        }

        [Fact]
        public void ChatActionsWithoutUserOptionsFollowTheirDefaults()
        {
            // With no options at all, the first four actions are allowed and the other five are
            // refused, whatever the empty company list holds.
            SignIn(admin: false, trial: true, company: new List<CompanyAuthFuncInFo>());

            Assert.True(AuthMange.CanInventOnlineContact("U2"));
            Assert.True(AuthMange.CanAccepContact("U2"));
            Assert.True(AuthMange.CanTransfer());
            Assert.True(AuthMange.CanSendBack());
            Assert.False(AuthMange.CanForceInvent());
            Assert.False(AuthMange.CanClose());
            Assert.False(AuthMange.CanChatFriends());
            Assert.False(AuthMange.CanViewPublic());
            Assert.False(AuthMange.CanChatPublic());
        }

        [Fact]
        public void UserOptionSetToFalseRefusesActionsOnOthersConversationsOnly()
        {
            SignIn(admin: false, trial: true, company: new List<CompanyAuthFuncInFo>(),
                Option("0007", "false"), Option("0008", "false"), Option("0009", "false"), Option("0018", "false"));

            Assert.False(AuthMange.CanInventOnlineContact("U2"));
            // The "false" options refuse only when the conversation belongs to someone other than
            // the current user. "U1" matches the user's own ID, so it is still allowed.
            Assert.True(AuthMange.CanInventOnlineContact("U1"));
            Assert.False(AuthMange.CanAccepContact("U2"));
            Assert.True(AuthMange.CanAccepContact("U1"));
            Assert.False(AuthMange.CanTransfer());
            Assert.False(AuthMange.CanSendBack());
        }

        [Fact]
        public void ViewAllNeedsAnAgentHoldingBothViewOptions()
        {
            SignIn(admin: false, trial: true, company: new List<CompanyAuthFuncInFo>(), Option("0006", "true"));
            Assert.True(AuthMange.CanViewAll());

            // This changes the user object that SignIn created, not the saved one, so Dispose
            // still restores the original. The same options are expected to refuse once the
            // friendly type is All.
            ShellBllGlobal.User.UserFirendlyType = UserFriendlyTypeOption.All;
            Assert.False(AuthMange.CanViewAll());
        }
    }

    /// <summary>
    /// The gate as LoginManager sets it up: the seeded company is on trial (Probation) and holds no functions, and
    /// agent1 is no admin and has no options.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class SignedInModuleGateTests : IClassFixture<SignedInAgentFixture>
    {
        [Fact]
        public void TrialCompanyOpensModulesByDefaultButNotMonitoringOrMassSending()
        {
            // The fixture's company is on trial and holds no functions. By default this opens
            // these modules, keeps monitoring and mass sending closed, and refuses names it does
            // not know.
            Assert.True(AuthMange.CheckModuleAuth("MineTec.HomeInfoModule.HomeForm"));
            Assert.True(AuthMange.CheckModuleAuth("MineTec.CommunicationModule.CommunicationAdminForm"));
            Assert.False(AuthMange.CheckModuleAuth("MineTec.CommunicationModule.MonitorForm"));
            Assert.False(AuthMange.CheckModuleAuth("MineTec.CommunicationModule.MassSendingForm"));
            Assert.False(AuthMange.CheckModuleAuth("MineTec.Unknown.Form"));
        }
    }
}
