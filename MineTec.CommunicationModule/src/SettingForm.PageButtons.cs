/*
 * Handles the page buttons of the settings form and the save and change-check logic for the
 * session settings pages. Each page button shows its tab page and loads that page's data on the
 * first visit only. SetSelectedButton sets the button's Tag, which marks that this first load has
 * happened. Session settings are read from ConversationSettingManager into the shared
 * sessionConfig object and the controls. SaveSessionTime and SaveGuestTags either write the
 * controls back and persist them or, when save is false, only report whether anything differs.
 * Helpers read and quote CSV text, guess a file's encoding from its first bytes and map allocation
 * modes to their display texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Minetec.BaseUI;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CompanyModel;
using MineTec.CommunicationBLL.Manage;
using MineTec.ShellBLL;
using static Minetec.BaseUI.BaseControl.DZGroupList;
using System.Drawing;
using System.Drawing.Imaging;
using WeldeRio.Utility;
using MineTec.CompanyModel.ParamModel;
using System.Xml;
using System.IO;
using System.Security.Principal;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 对话栏通用配置表单
    /// </summary>
    public partial class SettingForm : DZSettingForm
    {
        #region 公用函数
        /// <summary>
        /// Quotes a value for a CSV field: inner quotes are doubled, and the value is wrapped in
        /// quotes when it holds a comma, quote or line break. For a,b"c, doubling gives a,b""c,
        /// which contains a comma and so becomes "a,b""c".
        /// </summary>
        private string convertCSVKeyword(string str)
        {
            str = str.Replace("\"", "\"\"");
            if (str.Contains(",") || str.Contains("\"") || str.Contains("\r") || str.Contains("\n"))
            {
                str = String.Format("\"{0}\"", str);
            }
            return str;
        }
        /// <summary>
        /// Reads the whole file with the encoding chosen by GetFileEncodeType and turns each line
        /// of the file into one row of fields, so rows can differ in length.
        /// </summary>
        private string[][] readcsv(string filePath)
        {
            // The encoding check opens and closes the file on its own before the read stream here
            // is opened.
            Encoding endcoding = GetFileEncodeType(filePath);
            List<string[]> csvList = new List<string[]>();
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, endcoding);
            string strLine = "";
            string[] aryLine = null;
            while ((strLine = sr.ReadLine()) != null)
            {
                aryLine = splitCSVLine(strLine);
                csvList.Add(aryLine);
            }
            sr.Close();
            fs.Close();
            return csvList.ToArray(); ;
        }
        /// <summary>
        /// Splits one line on commas that lie outside quotes; a doubled quote inside quotes yields
        /// a single quote character. Example: x,"a,""b""",y gives the three fields x, a,"b" and y.
        /// </summary>
        private string[] splitCSVLine(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool inQuotes = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (inQuotes)
                {
                    if (c == '"')
                    {
                        // A quote followed by another quote is an escaped quote, and the index
                        // skips the second one.
                        if (i + 1 < line.Length && line[i + 1] == '"')
                        {
                            sb.Append('"');
                            i++;
                        }
                        else
                        {
                            // A single quote ends the quoted section; any characters after it, up
                            // to the next comma, join the same field.
                            inQuotes = false;
                        }
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
                else if (c == '"')
                {
                    inQuotes = true;
                }
                else if (c == ',')
                {
                    fields.Add(sb.ToString());
                    // Resets the builder for the next field.
                    sb.Length = 0;
                }
                else
                {
                    sb.Append(c);
                }
            }
            // The last field has no trailing comma, so it is added here; an empty line therefore
            // gives one empty field.
            fields.Add(sb.ToString());
            return fields.ToArray();
        }
        /// <summary>
        /// Guesses the encoding from the first two bytes. The byte-order marks of UTF-8, UTF-16 big
        /// endian and UTF-16 little endian are recognised; anything else, including a file shorter
        /// than two bytes, falls back to Encoding.Default.
        /// </summary>
        private Encoding GetFileEncodeType(string filename)
        {
            BinaryReader br = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read));
            Byte[] buffer = br.ReadBytes(2);
            br.Close();
            if (buffer.Length < 2)
            {
                return Encoding.Default;
            }
            // All three recognised marks start with a byte of 0xEF or higher, so a lower first
            // byte goes straight to the default.
            if (buffer[0] >= 0xEF)
            {
                if (buffer[0] == 0xEF && buffer[1] == 0xBB)
                {
                    return Encoding.UTF8;
                }
                else if (buffer[0] == 0xFE && buffer[1] == 0xFF)
                {
                    return Encoding.BigEndianUnicode;
                }
                else if (buffer[0] == 0xFF && buffer[1] == 0xFE)
                {
                    return Encoding.Unicode;
                }
                else
                {
                    return Encoding.Default;
                }
            }
            else
            {
                return Encoding.Default;
            }
        }
        /// <summary>
        /// Maps the chosen combo text to the allocation mode in sessionConfig and shows its
        /// description. Text that is not listed leaves the mode unchanged but still sets
        /// _allotModeChanged.
        /// </summary>
        private void Cmb_AllotMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (Cmb_AllotMode.Text)
            {
                case "不自动分配":
                    sessionConfig.AllotMode = SessionAllotModeOption.NotAutoAllot;
                    Lbl_Description.Text = "客服从等待接待中手动接待访客";
                    break;
                case "按当前接待量平均分配":
                    sessionConfig.AllotMode = SessionAllotModeOption.AverageAllot;
                    Lbl_Description.Text = "按当前时间客服接待量平均分配";
                    break;
                case "轮询分配":
                    sessionConfig.AllotMode = SessionAllotModeOption.PollingAllot;
                    Lbl_Description.Text = "按客服等级从高到低轮询分配";
                    break;
                case "按等级分配":
                    sessionConfig.AllotMode = SessionAllotModeOption.PrionrityAllot;
                    Lbl_Description.Text = "按客服等级分配，达到高等级客服最大接待量再分配给低等级客服";
                    break;
                case "按当日分配量平均分配":
                    sessionConfig.AllotMode = SessionAllotModeOption.DayAverageAllot;
                    Lbl_Description.Text = "按当日会话总分配量平均分配";
                    break;
            }

            // Without automatic allocation, the enable-rules button's click handler is run when
            // the button reads "停用分配规则", and the button is then disabled and greyed out.
            if (sessionConfig.AllotMode == SessionAllotModeOption.NotAutoAllot)
            {
                if (this.Btn_EnableAdvancedRules.Text == "停用分配规则")
                {
                    Btn_EnableAdvancedRules_Click(Btn_EnableAdvancedRules, null);
                }
                this.Btn_EnableAdvancedRules.Enabled = false;
                this.Btn_EnableAdvancedRules.BackColor = Color.LightGray;
            }
            else
            {
                // With automatic allocation, the button is enabled again and coloured by its
                // current text, using the same colours as Btn_AdvancedRules_Click.
                if (this.Btn_EnableAdvancedRules.Text == "停用分配规则")
                {
                    this.Btn_EnableAdvancedRules.BackColor = Color.FromArgb(249, 100, 104);
                }
                else
                {
                    this.Btn_EnableAdvancedRules.BackColor = Color.FromArgb(56, 141, 239);
                }
                this.Btn_EnableAdvancedRules.Enabled = true;
            }
            _allotModeChanged = true;
        }
        /// <summary>
        /// Reverse of the combo mapping above; any unknown value shows as "不自动分配".
        /// </summary>
        private string ParseAllotMode(SessionAllotModeOption allotMode)
        {
            switch (allotMode)
            {
                case SessionAllotModeOption.NotAutoAllot: return "不自动分配";
                case SessionAllotModeOption.AverageAllot: return "按当前接待量平均分配";
                case SessionAllotModeOption.PollingAllot: return "轮询分配";
                case SessionAllotModeOption.PrionrityAllot: return "按等级分配";
                case SessionAllotModeOption.DayAverageAllot: return "按当日分配量平均分配";
                default: return "不自动分配";
            }
        }

        /// <summary>
        /// Moves the selected account from the selected list to the unselected one and tells the
        /// form that values changed; with no selection, nothing happens.
        /// </summary>
        private void Btn_Deselect_Click(object sender, EventArgs e) {
            if (this.Lbx_WeiXinSelected.SelectedItem != null) {
                object item = this.Lbx_WeiXinSelected.SelectedItem;
                this.Lbx_WeiXinSelected.Items.Remove(item);
                this.Lbx_WeiXinUnselected.Items.Add(item);
                this.NotifyValueChanged();
            }
        }

        /// <summary>
        /// Mirror of Btn_Deselect_Click: moves an account into the selected list.
        /// </summary>
        private void Btn_Select_Click(object sender, EventArgs e) {
            if (this.Lbx_WeiXinUnselected.SelectedItem != null) {
                object item = this.Lbx_WeiXinUnselected.SelectedItem;
                this.Lbx_WeiXinUnselected.Items.Remove(item);
                this.Lbx_WeiXinSelected.Items.Add(item);
                this.NotifyValueChanged();
            }
        }
        #endregion

        #region 访客标签设置

        /// <summary>
        /// Guest tags are loaded only while the button's Tag is null; SetSelectedButton then sets
        /// Tag, so later clicks only switch the tab.
        /// </summary>
        private void Btn_SessionTag_Click(object sender, EventArgs e)
        {
            DZButton button = sender as DZButton;
            if (button.Tag == null)
            {
                this.LoadGuestTags();
            }
            this.Tab_Setting.SelectedTab = this.TabP_SessionTagEx;
            this.SetSelectedButton(button);
        }
        #endregion

        #region 转换访客标签页面按钮函数
        private void Btn_SessionTime_Click(object sender, EventArgs e)
        {
            DZButton button = sender as DZButton;
            if (button.Tag == null)
            {
                // Copies each stored session setting into sessionConfig, calling GetSetting once
                // per field, and then fills the page controls from sessionConfig.
                sessionConfig.AllotMode = ConversationSettingManager.GetSetting().AllotMode;
                sessionConfig.ClientAwayMinute = ConversationSettingManager.GetSetting().ClientAwayMinute;
                sessionConfig.SessionExpiresTime = ConversationSettingManager.GetSetting().SessionExpiresTime;
                sessionConfig.UserAwayMinute = ConversationSettingManager.GetSetting().UserAwayMinute;
                sessionConfig.NotResponseTime = ConversationSettingManager.GetSetting().NotResponseTime;
                sessionConfig.PrologueIntervalTime = ConversationSettingManager.GetSetting().PrologueIntervalTime;
                sessionConfig.NotResponseCount = ConversationSettingManager.GetSetting().NotResponseCount;
                sessionConfig.AutoAllotGuestUser = ConversationSettingManager.GetSetting().AutoAllotGuestUser;
                sessionConfig.GuestSpeak = ConversationSettingManager.GetSetting().GuestSpeak;
                sessionConfig.LeaveMessage = ConversationSettingManager.GetSetting().LeaveMessage;
                sessionConfig.NotResponseLeaveMessage = ConversationSettingManager.GetSetting().NotResponseLeaveMessage;
                sessionConfig.AutoAllotSessionUser = ConversationSettingManager.GetSetting().AutoAllotSessionUser;
                sessionConfig.AllotDepartmentUser = ConversationSettingManager.GetSetting().AllotDepartmentUser;
                sessionConfig.AllotPCUser = ConversationSettingManager.GetSetting().AllotPCUser;
                sessionConfig.AdvancedAllotMode = ConversationSettingManager.GetSetting().AdvancedAllotMode;
                sessionConfig.AutoInviteOff = ConversationSettingManager.GetSetting().AutoInviteOff;

                Num_ClientAwayEx.Value = sessionConfig.ClientAwayMinute;
                Num_SessionExpireEx.Value = sessionConfig.SessionExpiresTime;
                Num_NoResponseMinutes.Value = sessionConfig.NotResponseTime;
                this.SetStartWordTimeValue(sessionConfig.PrologueIntervalTime);
                Num_NoResponseMessages.Value = sessionConfig.NotResponseCount;
                Cbx_AutoAllotGuestUser.IsCheck = sessionConfig.AutoAllotGuestUser;
                Chb_OnlySpeak.IsCheck = sessionConfig.GuestSpeak;
                Chb_LeaveMessage.IsCheck = sessionConfig.LeaveMessage;
                // The two record options are visible only while leave-message is checked. They are
                // set to opposite values, so exactly one of them is checked.
                Chb_RecordAll.Visible = Chb_RecordUnRead.Visible = Chb_LeaveMessage.IsCheck;
                Chb_RecordAll.IsCheck = sessionConfig.NotResponseLeaveMessage;
                Chb_RecordUnRead.IsCheck = !sessionConfig.NotResponseLeaveMessage;
                Chb_AutoLastUser.IsCheck = sessionConfig.AutoAllotSessionUser;
                Chb_SameDepartment.IsCheck = sessionConfig.AllotDepartmentUser;
                Chb_PC.IsCheck = sessionConfig.AllotPCUser;
                // Same text mapping as ParseAllotMode, except that an unknown mode leaves the
                // combo text as it was.
                switch (sessionConfig.AllotMode)
                {
                    case SessionAllotModeOption.NotAutoAllot:
                        Cmb_AllotMode.Text = "不自动分配";
                        break;
                    case SessionAllotModeOption.AverageAllot:
                        Cmb_AllotMode.Text = "按当前接待量平均分配";
                        break;
                    case SessionAllotModeOption.PollingAllot:
                        Cmb_AllotMode.Text = "轮询分配";
                        break;
                    case SessionAllotModeOption.PrionrityAllot:
                        Cmb_AllotMode.Text = "按等级分配";
                        break;
                    case SessionAllotModeOption.DayAverageAllot:
                        Cmb_AllotMode.Text = "按当日分配量平均分配";
                        break;
                }
                
                this.UpdateText();
            }

            // The tab switch and the highlight happen on every click, after any first-visit load.
            this.Tab_Setting.SelectedTab = this.TabP_SessionTime;
            this.SetSelectedButton(button);
        }

        #endregion

        #region 会话分类
        private void Btn_SessionType_Click(object sender, EventArgs e)
        {
            DZButton button = sender as DZButton;
            if (button.Tag == null)
            {
                // The session type list is loaded into the editor on the first visit only.
                this.sessionTypeEditControl1.Initialize(ConversationSettingManager.GetSessionTypeList());
            }

            this.Tab_Setting.SelectedTab = this.TabP_SessionType;
            this.SetSelectedButton(button);
        }
        #endregion

        #region 其他设置(载入、保存...)

        private void Btn_Other_Click(object sender, EventArgs e)
        {
            DZButton button = sender as DZButton;
            if (button.Tag == null)
            {
                // Initialises the same session type control that Btn_SessionType_Click uses.
                this.sessionTypeEditControl1.Initialize(ConversationSettingManager.GetSessionTypeList());
            }

            this.Tab_Setting.SelectedTab = this.TabP_Other;
            this.SetSelectedButton(button);
        }
        #endregion

        #region 转换订单邀约页面
        private void Btn_OrderInvent_Click(object sender, EventArgs e)
        {
            DZButton button = sender as DZButton;
            this.Tab_Setting.SelectedTab = this.TabP_OrderInvent;
            // Msg_Content is the same editor the invite-template handlers use; it is switched to
            // material-only mode on every visit, not just the first.
            this.Msg_Content.ShowOnlyMaterial();  //电子商品优惠券素材发送 
            if (button.Tag == null)
            {
                // Order invite templates are fetched and shown on the first visit only.
                orderInventTemplateList = ConversationSettingManager.GetOrderInventTemplate();
                loadOrderInventTemplate();
            }
            this.SetSelectedButton(button);
           
        }
        #endregion

        #region 转换高级规则页面

        private void Btn_AdvancedRules_Click(object sender, EventArgs e)
        {
            DZButton button = sender as DZButton;
            if (button.Tag == null)
            {
                // First visit only: reloads the allocation settings, ticks the check box for the
                // stored allocation type and sets the rule controls from AdvancedAllotMode.
                sessionConfig.AdvancedAllotMode = ConversationSettingManager.GetSetting().AdvancedAllotMode;
                sessionConfig.AllotType = ConversationSettingManager.GetSetting().AllotType;
                switch (sessionConfig.AllotType)
                {
                    case SessionAllotModeType.Custom: Chb_CustomMode.IsCheck = true; break;
                    case SessionAllotModeType.Grab: Chb_GrabMode.IsCheck = true; break;
                    case SessionAllotModeType.Serve: Chb_ServiceMode.IsCheck = true; break;
                    case SessionAllotModeType.Marketingt: Chb_MarketingMode.IsCheck = true; break;
                }
                if (sessionConfig.AdvancedAllotMode)
                {
                    // With rules enabled, the button reads "停用分配规则", and the department tree and
                    // rule tabs become usable.
                    this.Btn_EnableAdvancedRules.Text = "停用分配规则";
                    this.Tv_Department.Enabled = true;
                    this.Tab_Rules.Enabled = true;
                    this.Btn_EnableAdvancedRules.BackColor = Color.FromArgb(249, 100, 104);
                }
                else
                {
                    this.Btn_EnableAdvancedRules.Text = "启用分配规则";
                    this.Tv_Department.Enabled = false;
                    this.Tab_Rules.Enabled = false;
                    this.Btn_EnableAdvancedRules.BackColor = Color.FromArgb(56, 141, 239);
                }
                // Under NotAutoAllot, enabled rules are passed through the button's click handler;
                // in every other mode the button is enabled.
                if (sessionConfig.AllotMode == SessionAllotModeOption.NotAutoAllot)
                {
                    if (this.Btn_EnableAdvancedRules.Text == "停用分配规则")
                    {
                        Btn_EnableAdvancedRules_Click(this.Btn_EnableAdvancedRules, null);
                    }
                }
                else
                {
                    this.Btn_EnableAdvancedRules.Enabled = true;
                }
                sessionConfig.AutoAllotGuestUser = ConversationSettingManager.GetSetting().AutoAllotGuestUser;
                Cbx_AutoAllotGuestUser.IsCheck = sessionConfig.AutoAllotGuestUser;
                sessionConfig.GuestSpeak = ConversationSettingManager.GetSetting().GuestSpeak;
                Chb_OnlySpeak.IsCheck = sessionConfig.GuestSpeak;
                sessionConfig.LeaveMessage = ConversationSettingManager.GetSetting().LeaveMessage;
                Chb_LeaveMessage.IsCheck = sessionConfig.LeaveMessage;
                // As on the session time page, the record options show only when leave-message is
                // checked, and they hold opposite values.
                Chb_RecordAll.Visible = Chb_RecordUnRead.Visible = Chb_LeaveMessage.IsCheck;
                sessionConfig.NotResponseLeaveMessage = ConversationSettingManager.GetSetting().NotResponseLeaveMessage;
                Chb_RecordAll.IsCheck = sessionConfig.NotResponseLeaveMessage;
                Chb_RecordUnRead.IsCheck = !sessionConfig.NotResponseLeaveMessage;
                sessionConfig.AutoAllotSessionUser = ConversationSettingManager.GetSetting().AutoAllotSessionUser;
                Chb_AutoLastUser.IsCheck = sessionConfig.AutoAllotSessionUser;
                sessionConfig.AllotDepartmentUser = ConversationSettingManager.GetSetting().AllotDepartmentUser;
                Chb_SameDepartment.IsCheck = sessionConfig.AllotDepartmentUser;
                sessionConfig.AllotPCUser = ConversationSettingManager.GetSetting().AllotPCUser;
                Chb_PC.IsCheck = sessionConfig.AllotPCUser;

                List<DepartmentInFo> departmentList = ShellBllGlobal.DepartmentList;
                List<UserInFo> userList = ShellBllGlobal.AllUserList;

                sessionAllotList = ConversationSettingManager.GetSessionAllotList();
                // The combo text is set from the stored mode through ParseAllotMode.
                this.Cmb_AllotMode.Text = ParseAllotMode(ConversationSettingManager.GetSetting().AllotMode);

                // Root departments are those whose PID is "0" or empty. Each becomes an expanded
                // tree node that carries its DepartmentInFo in Tag, and AppendDepartmentNode and
                // AppendUserNode add child departments and users below it.
                foreach (DepartmentInFo doc in departmentList.FindAll(x => x.PID == "0" || x.PID == string.Empty))
                {
                    if (doc != null)
                    {
                        TreeNode node = new TreeNode(doc.Name);
                        node.ForeColor = ColorTranslator.FromHtml("#666");
                        node.Tag = doc;
                        node.ImageIndex = 0;
                        this.Tv_Department.Nodes.Add(node);
                        node.Expand();
                        this.AppendDepartmentNode(node, departmentList);
                        this.AppendUserNode(node, userList);
                    }
                }
                
                // Reads the embedded cities resource as XML. Each /cities/province element gives a
                // province node named by its name attribute, each child element's text gives a
                // city under it, and the same data fills CitiesList.
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(Properties.Resources.cities);
                foreach (XmlNode provinceNode in xmlDoc.SelectNodes("/cities/province"))
                {
                    string provinceName = provinceNode.Attributes["name"].InnerText;
                    var province = new Province { Name = provinceName };
                    TreeNode provinceTreeNode = new TreeNode(provinceName);
                    Tv_Cities.Nodes.Add(provinceTreeNode);
                    foreach (XmlNode cityNode in provinceNode.ChildNodes)
                    {
                        string cityName = cityNode.InnerText;
                        province.Cities.Add(new City { Name = cityName });
                        TreeNode cityTreeNode = new TreeNode(cityName);
                        provinceTreeNode.Nodes.Add(cityTreeNode);
                    }
                    CitiesList.Add(province);
                } 
                // Only public accounts whose status is not Stop are offered, and they all start in
                // the unselected list; each item shows its Text and keeps the AppID in Id.
                appList = weixininfoManager.GetWeiXinMPInfoList().FindAll(n => n.WeiXinMPStatus != WeiXinMPStatusConfigOption.Stop);
                foreach (WeiXinMPConfigInFo appInfo in appList)
                {
                    Lbx_WeiXinUnselected.Items.Add(new ListBoxItem { Text = appInfo.Name, Id = appInfo.AppID });
                }
                this.Lbx_WeiXinUnselected.DisplayMember = "Text";
                this.Lbx_WeiXinSelected.DisplayMember = "Text";
            }
            
            this.Tab_Setting.SelectedTab = this.TabP_AdvancedRules;
            this.SetSelectedButton(button);
        }

        #endregion

        #region 转换会话关闭原因页面
     
        private void Btn_SessionCloseReason_Click(object sender, EventArgs e)
        {
            DZButton button = sender as DZButton;
            if (button.Tag == null)
            {
                // The titles are fetched once and split by TitleType among the five editors, so
                // each editor receives only its own kind of title.
                List<SessionTitleInFo> sessionTitleList = ConversationSettingManager.GetSessionTitle();
                this.Uc_CloseSession.Initialize(sessionTitleList.FindAll(x => x.TitleType == SessionTitleTypeOption.CloseSession), SessionTitleTypeOption.CloseSession);
                this.Uc_BackSession.Initialize(sessionTitleList.FindAll(x => x.TitleType == SessionTitleTypeOption.BackSession), SessionTitleTypeOption.BackSession);
                this.Uc_TransferSession.Initialize(sessionTitleList.FindAll(x => x.TitleType == SessionTitleTypeOption.TransferSession), SessionTitleTypeOption.TransferSession);
                this.Uc_SessionRemark.Initialize(sessionTitleList.FindAll(x => x.TitleType == SessionTitleTypeOption.SessionRemark), SessionTitleTypeOption.SessionRemark);
                this.Uc_Shared.Initialize(sessionTitleList.FindAll(x => x.TitleType == SessionTitleTypeOption.Share), SessionTitleTypeOption.Share);
                               
                // After the first load, the close-reason tab control opens on tabPage3.
                this.Tab_CloseReason.SelectedTab = tabPage3;
            }
            this.Tab_Setting.SelectedTab = this.TabP_SessionCloseReason;
            this.SetSelectedButton(button);
        }
        #endregion

        #region 自已写的

        /// <summary>
        /// Resets every button in ButtonList to the default colour and highlights the given one.
        /// Setting Tag to true marks the page as loaded, which the page handlers check so they skip
        /// reloading.
        /// </summary>
        private void SetSelectedButton(DZButton button)
        {
            foreach (DZButton replaceButton in this.ButtonList)
            {
                replaceButton.BackColor = SystemColors.Control;
            }
            button.BackColor = ColorTranslator.FromHtml("#E9EAFD");
            button.Tag = true;
        }

        #endregion
        #region 保存访客标签人员

        /// <summary>
        /// Collects the changed guest tag groups and tags from Pan_TagList, plus the deleted ones,
        /// persists them when save is true, and returns whether anything is pending. With save
        /// false, group order and existing-group TickTime are left alone, but tag TickTime values
        /// and groups not yet created are still updated.
        /// </summary>
        private bool SaveGuestTags(bool save)
        {
            List<GuestTagGroupInFo> tagGroupInFoList = new List<GuestTagGroupInFo>();
            List<GuestTagInFo> tagInFoList = new List<GuestTagInFo>();

            foreach (Minetec.BaseUI.BaseControl.DZGroupList.ListGroupControl groupItem in this.Pan_TagList.Groups)
            {
                GuestTagGroupInFo groupInFo = groupItem.Tag as GuestTagGroupInFo;
                // An existing group is sent only when it was edited or moved; a group that was
                // both edited and moved is added once.
                if (groupItem.IsCreated)
                {
                    if (groupItem.ValueChanged)
                    {
                        if (save)
                        {
                            // TickTime 1 is set on existing groups only when saving.
                            groupInFo.TickTime = 1;
                        }
                        tagGroupInFoList.Add(groupInFo);
                    }
                    if (groupItem.GroupIndex != groupInFo.OrderIndex)
                    {
                        if (save)
                        {
                            groupInFo.OrderIndex = groupItem.GroupIndex;
                            groupInFo.TickTime = 1;
                        }
                        if (!tagGroupInFoList.Contains(groupInFo))
                        {
                            tagGroupInFoList.Add(groupInFo);
                        }
                    }
                    foreach (Minetec.BaseUI.BaseControl.DZGroupList.ListItemControl contentItem in groupItem.Items)
                    {
                        GuestTagInFo contentInFo = contentItem.Tag as GuestTagInFo;
                        // A changed tag gets TickTime 1 if IsCreated is set and 0 otherwise.
                        if (contentItem.ValueChanged)
                        {
                            if (contentItem.IsCreated)
                            {
                                contentInFo.TickTime = 1;
                            }
                            else
                            {
                                contentInFo.TickTime = 0;
                            }
                            tagInFoList.Add(contentInFo);
                        }
                        if (contentItem.ItemIndex != contentInFo.OrderIndex)
                        {
                            if (save)
                            {
                                contentInFo.OrderIndex = contentItem.ItemIndex;
                            }
                            // A tag that was only moved keeps a TickTime of 0 or 1 if one is
                            // already set, and otherwise gets 1.
                            if (contentInFo.TickTime != 1 && contentInFo.TickTime != 0)
                            {
                                contentInFo.TickTime = 1;
                            }
                            if (!tagInFoList.Contains(contentInFo))
                            {
                                tagInFoList.Add(contentInFo);
                            }
                        }
                    }
                }
                else
                {
                    // A group not yet created is always sent with TickTime 0 and its current
                    // position. Its tag list is rebuilt from the page, with each tag set to
                    // TickTime 0 and its own position.
                    groupInFo.TickTime = 0;
                    groupInFo.OrderIndex = groupItem.GroupIndex;
                    groupInFo.GuestTagList.Clear();

                    foreach (Minetec.BaseUI.BaseControl.DZGroupList.ListItemControl contentItem in groupItem.Items)
                    {
                        GuestTagInFo contentInFo = contentItem.Tag as GuestTagInFo;
                        contentInFo.TickTime = 0;
                        contentInFo.OrderIndex = contentItem.ItemIndex;
                        groupInFo.GuestTagList.Add(contentInFo);
                    }

                    tagGroupInFoList.Add(groupInFo);
                }
            }

            // Groups and tags removed on the page are sent along with the changes.
            if (deletedGroupList.Count != 0)
            {
                tagGroupInFoList.AddRange(deletedGroupList);
            }
            if (deletedTagList.Count != 0)
            {
                tagInFoList.AddRange(deletedTagList);
            }
            if (save)
            {
                if (tagGroupInFoList.Count != 0)
                {
                    ConversationSettingManager.SetSessionTagGroupInfo(tagGroupInFoList);
                }
                if (tagInFoList.Count != 0)
                {
                    ConversationSettingManager.SetGuestTagInFo(tagInFoList);
                }
            }
            // True when at least one group or tag, whether changed or deleted, is pending; the
            // same counts decide whether each list is sent when saving.
            return tagGroupInFoList.Count > 0 || tagInFoList.Count > 0;
        }
        #endregion
        #region 保存会话时间
        /// <summary>
        /// With save true, copies the page controls into sessionConfig, persists it and returns
        /// false. With save false, compares the controls with sessionConfig and returns true at the
        /// first difference, in the order listed.
        /// </summary>
        private bool SaveSessionTime(bool save)
        {
            if (save)
            {
                sessionConfig.ClientAwayMinute = Num_ClientAwayEx.Value;
                sessionConfig.SessionExpiresTime = Num_SessionExpireEx.Value;
                sessionConfig.NotResponseCount = Num_NoResponseMessages.Value;
                sessionConfig.NotResponseTime = Num_NoResponseMinutes.Value;

                sessionConfig.PrologueIntervalTime = this.GetStartWordTimeValue();
                sessionConfig.AutoAllotGuestUser = Cbx_AutoAllotGuestUser.IsCheck;
                sessionConfig.GuestSpeak = Chb_OnlySpeak.IsCheck;
                sessionConfig.LeaveMessage = Chb_LeaveMessage.IsCheck;
                // Only the RecordAll state is stored; when the page loads, RecordUnRead is set to
                // its opposite.
                sessionConfig.NotResponseLeaveMessage = Chb_RecordAll.IsCheck;
                sessionConfig.AutoAllotSessionUser = Chb_AutoLastUser.IsCheck;
                sessionConfig.AllotDepartmentUser = Chb_SameDepartment.IsCheck;
                sessionConfig.AllotPCUser = Chb_PC.IsCheck;
           
                sessionConfig.AllotType=getAllotMode();
                // AdvancedAllotMode is taken from the button text only after the advanced rules
                // page has been opened, since the button is set from the stored value only during
                // that page's first load.
                if (Btn_AdvancedRules.Tag != null)
                {
                    sessionConfig.AdvancedAllotMode = (this.Btn_EnableAdvancedRules.Text == "停用分配规则");
                }
                ConversationSettingManager.SetSessionConfig(sessionConfig);
            }
            else
            {
                if (sessionConfig.AllotType != getAllotMode())
                {
                    return true;
                }
                if (sessionConfig.ClientAwayMinute != Num_ClientAwayEx.Value)
                {
                    return true;
                }
                if (sessionConfig.SessionExpiresTime != Num_SessionExpireEx.Value)
                {
                    return true;
                }
                if (sessionConfig.NotResponseCount != Num_NoResponseMessages.Value)
                {
                    return true;
                }
                if (sessionConfig.NotResponseTime != Num_NoResponseMinutes.Value)
                {
                    return true;
                }
                if (sessionConfig.PrologueIntervalTime != GetStartWordTimeValue())
                {
                    return true;
                }
                if (sessionConfig.AutoAllotGuestUser != Cbx_AutoAllotGuestUser.IsCheck)
                {
                    return true;
                }
                if (sessionConfig.AllotDepartmentUser != Chb_SameDepartment.IsCheck)
                {
                    return true;
                }
                if (sessionConfig.AllotPCUser != Chb_PC.IsCheck)
                {
                    return true;
                }
                if (sessionConfig.GuestSpeak != Chb_OnlySpeak.IsCheck)
                {
                    return true;
                }
                if (sessionConfig.LeaveMessage != Chb_LeaveMessage.IsCheck)
                {
                    return true;
                }
                if (sessionConfig.NotResponseLeaveMessage != Chb_RecordAll.IsCheck)
                {
                    return true;
                }
                if (sessionConfig.AutoAllotSessionUser != Chb_AutoLastUser.IsCheck)
                {
                    return true;
                }
                // Same guard as in the save branch: the advanced flag is compared only once its
                // page has been loaded.
                if (Btn_AdvancedRules.Tag != null)
                {
                    if (sessionConfig.AdvancedAllotMode != (this.Btn_EnableAdvancedRules.Text == "停用分配规则"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
