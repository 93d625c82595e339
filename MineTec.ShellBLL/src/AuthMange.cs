/*
 * Answers whether the signed-in agent may open a module or take a chat action. It works from two
 * permission lists and a trial flag that Init stores. The company list says which function IDs the
 * company has, and the user list holds per-option entries whose OptionParam text is read as a
 * boolean. Most checks let admins through first, then use the user's entry if there is one, and
 * otherwise fall back to a fixed default that differs per action. Until Init runs, both lists are
 * empty, so only the admin, trial and default paths can pass.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;
using MineTec.CompanyModel;

namespace MineTec.ShellBLL
{
    public static class AuthMange
    {
        /// <summary>
        /// User-level entries keyed by FuncID plus FuncOptionID. When an entry exists, its
        /// OptionParam decides the answer for that option.
        /// </summary>
        private static List<UserAuthFuncInFo> userAuthList = new List<UserAuthFuncInFo>();
        /// <summary>
        /// Company-level entries. CheckModuleAuth and CheckAuthFuncCode match on FuncID only, and
        /// GetSessionPlusCount also on Status.
        /// </summary>
        private static List<CompanyAuthFuncInFo> companyAuthList = new List<CompanyAuthFuncInFo>();
        /// <summary>
        /// When true, module checks behave as if the company held every function, but the
        /// user-level checks still apply.
        /// </summary>
        private static bool _istrial = false;

        /// <summary>
        /// Stores the given list references as they are, so later changes the caller makes to those
        /// lists show up in every check.
        /// </summary>
        public static void Init(List<UserAuthFuncInFo> ulist, List<CompanyAuthFuncInFo> clist, bool istrial)
        {
            userAuthList = ulist;
            companyAuthList = clist;
            _istrial = istrial;
        }

        /// <summary>
        /// Maps a module form's full class name to its function ID and option ID pair. Both
        /// client-manage forms share one pair, and any other name yields null.
        /// </summary>
        private static string[] GetMoudleFuncID(string classname)
        {
            switch (classname)
            {
                //首页
                case "MineTec.HomeInfoModule.HomeForm":
                    return new string[] { "KF0001", "0001" };

                //接待历史
                case "MineTec.CommunicationModule.HistoryMainForm":
                    return new string[] { "KF0001", "0005" };

                //对话管理
                case "MineTec.CommunicationModule.CommunicationAdminForm":
                    return new string[] { "KF0001", "0002" };

                //客户管理
                case "MineTec.CommunicationModule.ClientManageForm":
                case "MineTec.CommunicationModule.ClientManageFormNew":
                    return new string[] { "KF0001", "0004" };

                //群发消息
                case "MineTec.CommunicationModule.MassSendingForm":
                    return new string[] { "KF0001", "0003" };

                //坐席监控
                case "MineTec.CommunicationModule.MonitorForm":
                    return new string[] { "KF0001", "0012" };
                default:
                    return null;
            }
        }

        /// <summary>
        /// Example: take a non-admin at a company holding KF0001 with no user entry for option
        /// 0012. MonitorForm is refused, but HomeForm is allowed, because only the monitor and
        /// mass-sending forms default to denied.
        /// </summary>
        public static bool CheckModuleAuth(string moduleclassname)
        {
            try
            {
                // The main chat form is allowed before any lookup, so it never depends on either
                // list.
                if (moduleclassname == "MineTec.CommunicationModule.CommunicationForm")
                {
                    return true;
                }
                // For a class name outside the table, d is null. Indexing it throws, and the catch
                // below returns false.
                var d = GetMoudleFuncID(moduleclassname);
                string funcid = d[0];
                string funcoptionid = d[1];
                // Trial mode skips only this company test. Admin status and the user entry are
                // still checked below.
                if (companyAuthList.Exists(n => n.FuncID == funcid) || _istrial)
                {
                    if (ShellBllGlobal.IsAdmin())
                    {
                        return true;
                    }
                    if (userAuthList.Exists(n => n.FuncID == funcid && n.FuncOptionID == funcoptionid))
                    {
                        return GetAuthCode(funcid, funcoptionid);
                    }
                    else
                    {
                        // With no user entry, monitoring and mass sending stay closed while every
                        // other mapped module opens.
                        if (moduleclassname == "MineTec.CommunicationModule.MonitorForm" ||
                            moduleclassname == "MineTec.CommunicationModule.MassSendingForm")
                        {
                            return false;
                        }
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                return false;
            }
        }

        /// <summary>
        /// Callers test Exists first, so Find returns an entry here. bool.Parse accepts "true" or
        /// "false" in any letter case, with surrounding spaces. Any other text throws, the failure
        /// is recorded, and the result stays false.
        /// </summary>
        private static bool GetAuthCode(string funcid, string funcoptionid)
        {
            bool code = false;
            try
            {
                code = bool.Parse(userAuthList.Find(n => n.FuncID == funcid && n.FuncOptionID == funcoptionid).OptionParam);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return code;
        }
        /// <summary>
        /// 是否可以发起会话
        /// </summary>
        /// <param name="fromuserid">对话归属者Id</param>
        /// <returns>true允许 false不允许</returns>
        public static bool CanInventOnlineContact(string fromuserid)
        {
            try
            {
                if (ShellBllGlobal.IsAdmin())
                {
                    return true;
                }
                // A conversation owned by the current user is always allowed. Option 0007 only
                // restricts acting on other agents' conversations, and a user with no such entry
                // is allowed.
                if (fromuserid == ShellBllGlobal.User.UserID)
                {
                    return true;
                }
                string funcid = "KF0001";
                string funcoptionid = "0007";
                // Unlike the module checks, the company list is not consulted for chat actions.
                if (userAuthList.Exists(n => n.FuncID == funcid && n.FuncOptionID == funcoptionid))
                {
                    return GetAuthCode(funcid, funcoptionid);
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                return false;
            }
        }
        /// <summary>
        /// 是否可以接受会话
        /// </summary>
        /// <param name="fromuserid">对话归属者Id</param>
        /// <returns>true允许 false不允许</returns>
        public static bool CanAccepContact(string fromuserid)
        {
            try
            {
                if (ShellBllGlobal.IsAdmin())
                {
                    return true;
                }
                // Same rule as inviting, using option 0008; a missing entry allows it.
                if (fromuserid == ShellBllGlobal.User.UserID)
                {
                    return true;
                }
                string funcid = "KF0001";
                string funcoptionid = "0008";
                if (userAuthList.Exists(n => n.FuncID == funcid && n.FuncOptionID == funcoptionid))
                {
                    return GetAuthCode(funcid, funcoptionid);
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                return false;
            }
        }
        /// <summary>
        /// 是否可以发送语音
        /// </summary>
        /// <returns>true允许 false不允许</returns>
        public static bool CanSendVoice()
        {
            // Returns true for every user with no lookup.
            return true;
        }
        /// <summary>
        ///  是否可以转移会话
        /// </summary>
        /// <returns>true允许 false不允许</returns>
        public static bool CanTransfer()
        {
            try
            {
                if (ShellBllGlobal.IsAdmin())
                {
                    return true;
                }
                string funcid = "KF0001";
                string funcoptionid = "0009";
                // Option 0009; a missing entry allows the transfer.
                if (userAuthList.Exists(n => n.FuncID == funcid && n.FuncOptionID == funcoptionid))
                {
                    return GetAuthCode(funcid, funcoptionid);
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                return false;
            }
        }

        /// <summary>
        /// Force-invite uses option 0011 and, unlike invite and transfer, refuses when the user has
        /// no entry.
        /// </summary>
        public static bool CanForceInvent()
        {
            try
            {
                if (ShellBllGlobal.IsAdmin())
                {
                    return true;
                }
                string funcid = "KF0001";
                string funcoptionid = "0011";
                if (userAuthList.Exists(n => n.FuncID == funcid && n.FuncOptionID == funcoptionid))
                {
                    return GetAuthCode(funcid, funcoptionid);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                return false;
            }
        }
        /// <summary>
        /// Closing uses option 0017 and refuses when the user has no entry.
        /// </summary>
        public static bool CanClose()
        {
            try
            {
                if (ShellBllGlobal.IsAdmin())
                {
                    return true;
                }
                string funcid = "KF0001";
                string funcoptionid = "0017";
                if (userAuthList.Exists(n => n.FuncID == funcid && n.FuncOptionID == funcoptionid))
                {
                    return GetAuthCode(funcid, funcoptionid);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                return false;
            }
        }

        /// <summary>
        /// Sending back uses option 0018 and allows when the user has no entry.
        /// </summary>
        public static bool CanSendBack()
        {
            try
            {
                if (ShellBllGlobal.IsAdmin())
                {
                    return true;
                }
                string funcid = "KF0001";
                string funcoptionid = "0018";
                if (userAuthList.Exists(n => n.FuncID == funcid && n.FuncOptionID == funcoptionid))
                {
                    return GetAuthCode(funcid, funcoptionid);
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                return false;
            }
        }

        /// <summary>
        /// Reads the authorized KF0005 company entry and multiplies its Number by 1000, so Number 3
        /// gives 3000. With no authorized entry the result is 0. The product is computed unchecked,
        /// so a Number above 2,147,483 wraps.
        /// </summary>
        public static int GetSessionPlusCount()
        {
            int count = 0;
            var auth = companyAuthList.Find(n => n.FuncID == "KF0005" && n.Status == AuthFuncStatusOption.Auth);
            if (auth != null)
            {
                count = auth.Number * 1000;
            }
            return count;
        }

        public static bool HasRSAuth()
        {
            if (ShellBllGlobal.IsAdmin())
            {
                return true;
            }

            // Compares OptionParam with the exact lowercase text "true". So "True" passes
            // GetAuthCode elsewhere but fails this test.
            if (userAuthList.Exists(n => n.FuncID == "RS0001" && n.FuncOptionID == "0005" && n.OptionParam.ToString() == "true"))
            {
                return true;
            }

            return false;
        }

        public static bool HasWXAuth()
        {
            if (ShellBllGlobal.IsAdmin())
            {
                return true;
            }

            // Any WX0001 entry set to exactly "true" grants access, whatever its option ID.
            if (userAuthList.Exists(n => n.FuncID == "WX0001" && n.OptionParam.ToString() == "true"))
            {
                return true;
            }

            // Option 0005 also grants access when it holds any non-empty text, not only "true".
            if (userAuthList.Exists(n => n.FuncID == "WX0001" && n.FuncOptionID == "0005" && !String.IsNullOrEmpty(n.OptionParam.ToString())))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Compares each company FuncID with the enum member's name, ignoring case; no user entry
        /// is involved. Trial mode always yields true.
        /// </summary>
        public static bool CheckAuthFuncCode(FuncCodeRefer FuncCode)
        {
            bool b = false;
            try
            {
                // Preset so that if the scan throws, the recorded failure still leaves the trial
                // value as the result.
                b = _istrial;
                if (companyAuthList.Exists(n => n.FuncID.ToUpper() == FuncCode.ToString().ToUpper()) || _istrial)
                {
                    b = true;
                }
                else
                {
                    b = false;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return b;
        }

        /// <summary>
        /// Gives the same answer as opening the conversation-management module, so it inherits that
        /// module's company, trial and default-allow rules.
        /// </summary>
        public static bool CanViewFriends()
        {
            return CheckModuleAuth("MineTec.CommunicationModule.CommunicationAdminForm");
        }

        /// <summary>
        /// 能否主动对话客户
        /// </summary>
        /// <returns>true可以</returns>
        public static bool CanChatFriends()
        {
            try
            {
                if (ShellBllGlobal.IsAdmin())
                {
                    return true;
                }
                string funcid = "KF0001";
                string funcoptionid = "0013";
                // Option 0013; without an entry the user may not start chats with customers.
                if (userAuthList.Exists(n => n.FuncID == funcid && n.FuncOptionID == funcoptionid))
                {
                    return GetAuthCode(funcid, funcoptionid);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                return false;
            }
        }

        public static bool CanViewPublic()
        {
            try
            {
                if (ShellBllGlobal.IsAdmin())
                {
                    return true;
                }
                string funcid = "KF0001";
                string funcoptionid = "0006";
                // Option 0006; denied when the user has no entry.
                if (userAuthList.Exists(n => n.FuncID == funcid && n.FuncOptionID == funcoptionid))
                {
                    return GetAuthCode(funcid, funcoptionid);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                return false;
            }
        }


        public static bool CanChatPublic()
        {
            try
            {
                if (ShellBllGlobal.IsAdmin())
                {
                    return true;
                }
                string funcid = "KF0001";
                string funcoptionid = "0016";
                // Option 0016; denied when the user has no entry.
                if (userAuthList.Exists(n => n.FuncID == funcid && n.FuncOptionID == funcoptionid))
                {
                    return GetAuthCode(funcid, funcoptionid);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                return false;
            }
        }


        /// <summary>
        /// The user must be of type KF and hold both the friend and public permissions. isNeedChat
        /// picks the chat pair instead of the view pair. Because &amp;&amp; short-circuits, a
        /// non-KF user gets false without any permission lookup. The friend half allows a missing
        /// entry, while the public half denies it.
        /// </summary>
        public static bool CanViewAll(bool isNeedChat = false)
        {
            if (isNeedChat)
            {
                return (ShellBllGlobal.User.UserFirendlyType == UserFriendlyTypeOption.Duty) && CanChatFriends() && CanChatPublic();
            }
            else
            {
                return (ShellBllGlobal.User.UserFirendlyType == UserFriendlyTypeOption.Duty) && CanViewFriends() && CanViewPublic();
            }
        }


    }
}
