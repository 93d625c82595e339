/*
 * Builds the session settings screen and wires its controls: the constructor attaches handlers,
 * styles the buttons, and decides which settings pages appear based on whether the current user is
 * an administrator. Non-admins get an empty settings tab control, while admins get seven pages and
 * the matching navigation buttons, which are also collected in ButtonList for hover styling. On
 * Load the form shifts the tab area, fills the allot-mode combo box and opens the session-time
 * page. The four mode checkboxes act as a radio group: checking one clears the others and applies
 * a preset to the allotment checkboxes and to Cmb_AllotMode's text, which must match an item added
 * in Load. The basic and advanced rule buttons swap highlight colours and show or collapse
 * Pan_AdvRule by moving and resizing it.
 */
using MineTec.CommunicationBLL.Manage;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.DZListBox;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using ProgressODoom;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    public partial class SettingForm : DZSettingForm
    {
        List<Province> CitiesList = new List<Province>();
        /// <summary>
        /// Filled only for admin users in the constructor; the hover-colour loop that follows walks
        /// this list, so for non-admins it does nothing.
        /// </summary>
        List<DZButton> ButtonList = new List<DZButton>();

        SessionConfig sessionConfig = new SessionConfig();

        List<WeiXinMPConfigInFo> appList = new List<WeiXinMPConfigInFo>();

        List<SessionAllotModeInFo> sessionAllotList = new List<SessionAllotModeInFo>();
        List<AutoInviteTemplateInfo> orderInventTemplateList = new List<AutoInviteTemplateInfo>();
        /// <summary>
        /// Both flags start false when the form is constructed.
        /// </summary>
        bool _isOrderInventLoaded = false;
        bool _allotModeChanged = false;

        /// <summary>
        /// Holds no node until it is assigned.
        /// </summary>
        System.Windows.Forms.TreeNode nodeToFind;

        /// <summary>
        /// Obtained once per form from the manager's CreateInstance factory and kept for the form's
        /// lifetime.
        /// </summary>
        WeiXinInfoManager weixininfoManager = WeiXinInfoManager.CreateInstance();

        public SettingForm()
        {
            // Must run before the wiring below, because every handler attaches to a control held
            // in a designer field.
            InitializeComponent();
            // Load fires when the form is first shown, after this constructor has completed, so
            // SettingForm_Load can rely on everything set up here.
            Load += SettingForm_Load;

            // Navigation buttons, one per settings page, each with its own handler.
            Btn_SessionTime.Click += Btn_SessionTime_Click;
            Btn_SessionTag.Click += Btn_SessionTag_Click;
            Btn_AdvancedRules.Click += Btn_AdvancedRules_Click;
            Btn_SessionCloseReason.Click += Btn_SessionCloseReason_Click;
            Btn_SessionType.Click += Btn_SessionType_Click;
            Btn_Other.Click += Btn_Other_Click;
            Btn_OrderInvent.Click += Btn_OrderInvent_Click;

            Btn_BasicRule.Click += Btn_BasicRule_Click;
            Btn_AdvRule.Click += Btn_AdvRule_Click;
            // All four mode checkboxes share one handler that branches on the sender's Name, so
            // renaming one of these controls would drop it out of the switch.
            Chb_GrabMode.CheckedChanged += Chb_Mode_CheckedChanged;
            Chb_MarketingMode.CheckedChanged += Chb_Mode_CheckedChanged;
            Chb_CustomMode.CheckedChanged += Chb_Mode_CheckedChanged;
            Chb_ServiceMode.CheckedChanged += Chb_Mode_CheckedChanged;

            Chb_LeaveMessage.CheckedChanged += Chb_LeaveMessage_CheckedChanged;
            Chb_RecordAll.CheckedChanged += Chb_RecordAll_CheckedChanged;
            Chb_RecordUnRead.CheckedChanged += Chb_RecordUnRead_CheckedChanged;

            // Wiring for the tag editor: group-list selection, add and delete for tags and groups,
            // text edits, colour, mutual exclusion, quotient and reordering.
            Pan_TagList.SelectedItemChanged += Pan_TagList_SelectedItemChanged;
            Btn_AddTagGroup.Click += Btn_AddTagGroup_Click;
            Btn_AddTag.Click += Btn_AddTag_Click;
            // Both add-tag buttons run the same handler.
            Btn_AddTag2.Click += Btn_AddTag_Click;
            Btn_DeleteTag.Click += Btn_DeleteTag_Click;
            Btn_DeleteTagGroup.Click += Btn_DeleteTagGroup_Click;
            Txb_TagGroupName.TextChanged += Txb_TagGroupName_TextChanged;
            Txb_TagGroupRemark.TextChanged += Txb_TagGroupRemark_TextChanged;
            Txb_TagName.TextChanged += Txb_TagName_TextChanged;
            Txb_TagRemark.TextChanged += Txb_TagRemark_TextChanged;
            Lab_TagColor.Click += Lab_TagColor_Click;
            // The colour swatch and its caption open the same handler, so clicking either one has
            // the same effect.
            Lab_TagColorText.Click += Lab_TagColor_Click;
            Cbx_IsMutexGroup.CheckedChanged += Cbx_IsMutexGroup_CheckedChanged;
            Num_TagQuotient.ValueChanged += Num_TagQuotient_ValueChanged;
            Btn_TagUp.Click += Btn_TagUp_Click;
            Btn_TagDown.Click += Btn_TagDown_Click;

            // Hosting Pan_TagList inside dzScroller1 lets the tag list scroll.
            dzScroller1.Content = Pan_TagList;
            // The up and down buttons share a lighter blue for hover and a darker blue for
            // pressed.
            Btn_TagUp.MouseHoverBackgroundColor = ColorTranslator.FromHtml("#287DDF");
            Btn_TagDown.MouseHoverBackgroundColor = ColorTranslator.FromHtml("#287DDF");
            Btn_TagUp.MousePressedBackgroundColor = ColorTranslator.FromHtml("#085DBF");
            Btn_TagDown.MousePressedBackgroundColor = ColorTranslator.FromHtml("#085DBF");

            // Both mutual-exclusion checkboxes get the same caption and font colour.
            Cbx_IsMutexTag.Text = "已经设置为互斥标签";
            Cbx_IsMutexTag.FontColor = ColorTranslator.FromHtml("#388DEF");

            Cbx_IsMutexGroup.Text = "已经设置为互斥标签";
            Cbx_IsMutexGroup.FontColor = ColorTranslator.FromHtml("#388DEF");

            Btn_Del.Click += Btn_Del_Click;
            Btn_Add.Click += Btn_Add_Click;
            // DZLB raises BeforeSelectedChanged ahead of SelectedChanged, and each event is
            // handled separately.
            DZLB.SelectedChanged += DZLB_SelectedChanged;
            DZLB.BeforeSelectedChanged += DZLB_BeforeSelectedChanged;
            // The position of each string in this list fixes its index in the combo box.
            Cmb_TimeType.DataSource = new List<string> { "绝对时间", "相对时间" };
            Cmb_TimeType.SelectedItemChanged += Cmb_TimeType_SelectedItemChanged;
            Msg_Content.SetBackColor("#f7f7f7", false);
            Msg_Content.HideConversationSetting();
            // DZLB becomes the content of the DZS_OrderInvent scroller, so the order-invite list
            // scrolls inside it.
            DZS_OrderInvent.Content = DZLB;


            // This chained assignment hides six navigation buttons. Btn_OrderInvent is not in the
            // chain, so it keeps the visibility set in the designer.
            Btn_SessionTime.Visible
                = Btn_SessionTag.Visible
                = Btn_AdvancedRules.Visible
                = Btn_SessionCloseReason.Visible
                = Btn_SessionType.Visible
                = Btn_Other.Visible
                = false;

            // The tab control is emptied first, so a non-admin user ends up with no settings pages
            // at all.
            Tab_Setting.TabPages.Clear();

            // For admins: seven buttons go into ButtonList, the six hidden above are made visible,
            // and seven tab pages are added.
            if (ShellBllGlobal.User.IsAdmin)
            {
                ButtonList.Add(Btn_SessionTime);
                ButtonList.Add(Btn_SessionTag);
                ButtonList.Add(Btn_AdvancedRules);
                ButtonList.Add(Btn_SessionCloseReason);
                ButtonList.Add(Btn_SessionType);
                ButtonList.Add(Btn_Other);
                ButtonList.Add(Btn_OrderInvent);

                Btn_SessionTime.Visible
                = Btn_SessionTag.Visible
                = Btn_AdvancedRules.Visible
                = Btn_SessionCloseReason.Visible
                = Btn_SessionType.Visible
                = Btn_Other.Visible
                = true;

                // The page order here differs from the button order. The tag page comes second,
                // close reasons third and advanced rules fourth, whereas in ButtonList advanced
                // rules is third and close reasons fourth. A button's position in the list
                // therefore does not match the index of its page.
                Tab_Setting.TabPages.Add(TabP_SessionTime);
                Tab_Setting.TabPages.Add(TabP_SessionTagEx);
                Tab_Setting.TabPages.Add(TabP_SessionCloseReason);
                Tab_Setting.TabPages.Add(TabP_AdvancedRules);
                Tab_Setting.TabPages.Add(TabP_SessionType);
                Tab_Setting.TabPages.Add(TabP_Other);
                Tab_Setting.TabPages.Add(TabP_OrderInvent);

            }
            // Applies the same hover colour to every button in ButtonList.
            foreach (DZButton button in ButtonList)
            {
                button.MouseHoverBackground = ColorTranslator.FromHtml("#398DEE");
            }

            // Called directly with null arguments, which the method body never reads. The form
            // therefore starts in the basic-rule view with the advanced panel collapsed.
            Btn_BasicRule_Click(null, null);
            Btn_SelectApp.Click += Btn_Select_Click;
            btn_DeselectApp.Click += Btn_Deselect_Click;
            // The handler is attached here, but the combo box gets its items only in
            // SettingForm_Load.
            Cmb_AllotMode.SelectedItemChanged += Cmb_AllotMode_SelectedIndexChanged;
            Lbx_WeiXinSelected.DrawItem += Lbx_WeiXinSelected_DrawItem;
            Lbx_WeiXinUnselected.DrawItem += Lbx_WeiXinUnselected_DrawItem;
            Btn_EnableAdvancedRules.Click += Btn_EnableAdvancedRules_Click;

            // The app-rules page is selected before SelectPageChanged is subscribed, so this
            // initial selection never reaches Tab_Rules_SelectPageChanged.
            Tab_Rules.TabPages.Add(TabP_AppRules);
            Tab_Rules.TabPages.Add(TabP_AddressRules);
            Tab_Rules.SelectedTab = TabP_AppRules;
            Tab_Rules.SelectPageChanged += Tab_Rules_SelectPageChanged;

            Tv_Department.DrawNode += Tv_Department_DrawNode;
            Tv_Department.AfterSelect += Tv_Department_AfterSelect;
            Num_StartWord_H.ValueChanged += Num_StartWord_H_ValueChanged;
            Num_StartWord_M.ValueChanged += Num_StartWord_M_ValueChanged;
            // The close-reason tab control gets a title width of 60 and five pages, in the order
            // added here.
            Tab_CloseReason.TitleWidth = 60;
            Tab_CloseReason.TabPages.Add(tabPage3);
            Tab_CloseReason.TabPages.Add(tabPage4);
            Tab_CloseReason.TabPages.Add(tabPage5);
            Tab_CloseReason.TabPages.Add(tabPage6);
            Tab_CloseReason.TabPages.Add(tabPage7);


            // The custom panel stays hidden until Btn_CustomSettiing is clicked. That button in
            // turn stays hidden until custom mode is checked.
            Pan_Custom.Visible = false;
            Btn_Back.Click += Btn_Back_Click;
            Btn_CustomSettiing.Click += Btn_CustomSettiing_Click;
            Btn_CustomSettiing.Visible = false;
            // Called as the last step of construction, after all controls are wired.
            ConversationSettingManager.ClearAllSetting();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so both lists exist even though they
        /// are declared after the constructor.
        /// </summary>
        List<GuestTagInFo> deletedTagList = new List<GuestTagInFo>();
        List<GuestTagGroupInFo> deletedGroupList = new List<GuestTagGroupInFo>();
        private void SettingForm_Load(object sender, EventArgs e)
        {
            // dzButton8 is raised above overlapping controls but disabled, so it shows without
            // responding to clicks.
            dzButton8.BringToFront();
            dzButton8.Enabled = false;
            // Moving the top up by 25 and adding 25 to the height keeps the bottom edge fixed. For
            // example, Top 40 and Height 500 become Top 15 and Height 525, and the bottom stays at
            // 540.
            Tab_Setting.Top -= 25;
            Tab_Setting.Height += 25;

            // Five entries at indexes 0 to 4. Chb_Mode_CheckedChanged selects three of them by
            // exact text, so editing these strings also requires editing the presets.
            Cmb_AllotMode.Items.Add("不自动分配");
            Cmb_AllotMode.Items.Add("按当前接待量平均分配");
            Cmb_AllotMode.Items.Add("按当日分配量平均分配");
            Cmb_AllotMode.Items.Add("轮询分配");
            Cmb_AllotMode.Items.Add("按等级分配");

            // The session-time handler is invoked with its button as sender to open the first
            // page. _hasLoaded is set only after this call returns.
            Btn_SessionTime_Click(Btn_SessionTime, null);
            _hasLoaded = true;
        }
        /// <summary>
        /// The custom panel is pinned at Left 5 and brought to the front so it covers the settings
        /// behind it until Btn_Back hides it.
        /// </summary>
        private void Btn_CustomSettiing_Click(object sender, EventArgs e)
        {
            Pan_Custom.Left = 5;
            this.Pan_Custom.Visible = true;
            Pan_Custom.BringToFront();
        }

        private void Btn_Back_Click(object sender, EventArgs e)
        {
            Pan_Custom.Visible = false;
        }
        /// <summary>
        /// This handler is attached only to the four mode checkboxes, so the cast to DZCheckbox
        /// succeeds for those senders.
        /// </summary>
        private void Chb_Mode_CheckedChanged(object sender, EventArgs e)
        {
            var chb = sender as DZCheckbox;
            // Unchecking does nothing. Only checking a mode applies its preset.
            if (!chb.IsCheck) return;

            // The custom-settings button is hidden first so that only the custom branch brings it
            // back.
            Btn_CustomSettiing.Visible = false;
            switch (chb.Name)
            {
                // Grab mode turns on automatic guest allotment, turns off last-user and
                // same-department, leaves Chb_PC unchanged and selects the "no automatic
                // allotment" entry.
                case "Chb_GrabMode":
                    {
                        this.Chb_ServiceMode.IsCheck = false;
                        this.Chb_MarketingMode.IsCheck = false;
                        this.Chb_CustomMode.IsCheck = false;

                        this.Chb_SameDepartment.IsCheck = false;
                        this.Cbx_AutoAllotGuestUser.IsCheck = true;
                        this.Chb_AutoLastUser.IsCheck = false;

                        this.Cmb_AllotMode.Text = "不自动分配";
                    }
                    break;
                // Service mode and marketing mode set the same four checkboxes. They differ only
                // in the allot-mode text: current reception load here, the day's allotment count
                // for marketing.
                case "Chb_ServiceMode":
                    {
                        this.Chb_GrabMode.IsCheck = false;
                        this.Chb_MarketingMode.IsCheck = false;
                        this.Chb_CustomMode.IsCheck = false;

                        this.Cbx_AutoAllotGuestUser.IsCheck = true;
                        this.Chb_AutoLastUser.IsCheck = true;
                        this.Chb_SameDepartment.IsCheck = true;
                        this.Chb_PC.IsCheck = true;

                        this.Cmb_AllotMode.Text = "按当前接待量平均分配";
                    }
                    break;
                case "Chb_MarketingMode":
                    {
                        this.Chb_ServiceMode.IsCheck = false;
                        this.Chb_GrabMode.IsCheck = false;
                        this.Chb_CustomMode.IsCheck = false;

                        this.Cbx_AutoAllotGuestUser.IsCheck = true;
                        this.Chb_AutoLastUser.IsCheck = true;
                        this.Chb_SameDepartment.IsCheck = true;
                        this.Chb_PC.IsCheck = true;

                        this.Cmb_AllotMode.Text = "按当日分配量平均分配";
                    }
                    break;
                // Custom mode clears the other three modes but leaves all allotment options as
                // they are. It only reveals the button that opens Pan_Custom.
                case "Chb_CustomMode":
                    {
                        this.Chb_ServiceMode.IsCheck = false;
                        this.Chb_MarketingMode.IsCheck = false;
                        this.Chb_GrabMode.IsCheck = false;

                        this.Btn_CustomSettiing.Visible = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Highlights the advanced button by filling it with its own border colour and resets the
        /// basic button to grey text on a transparent background.
        /// </summary>
        private void Btn_AdvRule_Click(object sender, EventArgs e)
        {
            this.Btn_AdvRule.BackColor = this.Btn_AdvRule.FlatAppearance.BorderColor;
            this.Btn_AdvRule.ForeColor = Color.White;
            this.Btn_BasicRule.ForeColor = ColorTranslator.FromHtml("#666");
            this.Btn_BasicRule.BackColor = Color.Transparent;

            // The panel is placed 40 pixels down and sized to fill the form minus 45. For example,
            // a form 600 high gives a panel 555 high. The department tree gets a fixed height of
            // 345.
            this.Pan_AdvRule.Top = 40;
            this.Pan_AdvRule.Height = this.Height - 45;
            Tv_Department.Height = 345;
            this.Pan_AdvRule.BringToFront();
        }

        /// <summary>
        /// The mirror of Btn_AdvRule_Click: it highlights the basic button and dims the advanced
        /// one.
        /// </summary>
        private void Btn_BasicRule_Click(object sender, EventArgs e)
        {
            this.Btn_BasicRule.BackColor = this.Btn_BasicRule.FlatAppearance.BorderColor;
            this.Btn_BasicRule.ForeColor = Color.White;
            this.Btn_AdvRule.ForeColor = ColorTranslator.FromHtml("#666");
            this.Btn_AdvRule.BackColor = Color.Transparent;

            // The panel is collapsed by moving its top to the form's height and giving it zero
            // height, rather than by setting Visible. Btn_AdvRule_Click restores it by setting Top
            // and Height again.
            this.Pan_AdvRule.Top = this.Height;
            this.Pan_AdvRule.Height = 0;

        }

        /// <summary>
        /// Container for designer-managed components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel Pan_Buttons;
        private Minetec.BaseUI.BaseControl.DZButton Btn_SessionTime;
        private Minetec.BaseUI.BaseControl.DZButton Btn_SessionTag;
        /// <summary>
        /// Disabled and brought to the front in SettingForm_Load.
        /// </summary>
        private Minetec.BaseUI.BaseControl.DZButton dzButton8;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.TabPage TabP_SessionTime;
        private System.Windows.Forms.NumericUpDown Num_SessionExpier;
        private Minetec.BaseUI.BaseControl.DZLable dzLable8;
        private Minetec.BaseUI.BaseControl.DZLable dzLable9;
        private System.Windows.Forms.NumericUpDown Num_UserAway;
        private Minetec.BaseUI.BaseControl.DZLable dzLable6;
        private Minetec.BaseUI.BaseControl.DZLable dzLable7;
        private System.Windows.Forms.NumericUpDown Num_ClientAway;
        private Minetec.BaseUI.BaseControl.DZLable dzLable5;
        private Minetec.BaseUI.BaseControl.DZLable dzLable4;
        /// <summary>
        /// Receives its pages only for admins; the constructor clears it for everyone else.
        /// </summary>
        private System.Windows.Forms.TabControl Tab_Setting;
        private Minetec.BaseUI.BaseControl.DZButton Btn_AdvancedRules;
        private System.Windows.Forms.TabPage TabP_AdvancedRules;
        private System.Windows.Forms.TabPage TabP_AddressRules;
        private System.Windows.Forms.TabPage TabP_AppRules;
        private Minetec.BaseUI.BaseControl.DZLable dzLable10;
        private Minetec.BaseUI.BaseControl.DZLable Lbl_Description;
        private System.Windows.Forms.ListBox Lbx_WeiXinUnselected;
        private System.Windows.Forms.ListBox Lbx_WeiXinSelected;
        private Minetec.BaseUI.BaseControl.DZButton btn_DeselectApp;
        private Minetec.BaseUI.BaseControl.DZButton Btn_SelectApp;
        private System.Windows.Forms.TreeView Tv_Cities;
        private System.Windows.Forms.TabPage TabP_SessionCloseReason;
        private Minetec.BaseUI.BaseControl.DZButton Btn_SessionCloseReason;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.BindingSource contactInfoBindingSource;
        private MineTec.CommunicationModule.Controls.SessionTitleEditControl Uc_CloseSession;
        private MineTec.CommunicationModule.Controls.SessionTitleEditControl Uc_BackSession;
        private MineTec.CommunicationModule.Controls.SessionTitleEditControl Uc_TransferSession;
        private MineTec.CommunicationModule.Controls.SessionTitleEditControl Uc_SessionRemark;
        private System.Windows.Forms.TabPage tabPage7;
        private MineTec.CommunicationModule.Controls.SessionTitleEditControl Uc_Shared;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown Num_NoResponseCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown Num_NoResponseTime;
        private System.Windows.Forms.Label label4;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Num_SessionExpireEx;
        private Minetec.BaseUI.BaseControl.DZLable dzLable11;
        private Minetec.BaseUI.BaseControl.DZLable dzLable12;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Num_ClientAwayEx;
        private Minetec.BaseUI.BaseControl.DZLable dzLable13;
        private Minetec.BaseUI.BaseControl.DZLable dzLable14;
        private Minetec.BaseUI.BaseControl.DZLable dzLable15;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Num_NoResponseMessages;
        private Minetec.BaseUI.BaseControl.DZLable dzLable16;
        private Minetec.BaseUI.BaseControl.DZLable dzLable17;
        private Minetec.BaseUI.BaseControl.DZLable dzLable18;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Num_NoResponseMinutes;
        private Minetec.BaseUI.BaseControl.DZLable dzLable19;
        private Minetec.BaseUI.BaseControl.DZLable Lab_BackSessionText;
        private Minetec.BaseUI.BaseControl.DZButton Btn_ToggleBackSession;
        private System.Windows.Forms.TabPage TabP_SessionTagEx;
        private Minetec.BaseUI.BaseControl.DZButton Btn_AddTagGroup;
        private Minetec.BaseUI.BaseControl.TextImageButton Btn_TagDown;
        private Minetec.BaseUI.BaseControl.TextImageButton Btn_TagUp;
        private System.Windows.Forms.Panel Pan_TagEditor;
        private System.Windows.Forms.Label label5;
        private Minetec.BaseUI.BaseControl.DZButton Btn_DeleteTag;
        private Minetec.BaseUI.BaseControl.DZButton Btn_AddTag;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_TagRemark;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_TagName;
        private Minetec.BaseUI.BaseControl.DZCheckbox Cbx_IsMutexTag;
        private Minetec.BaseUI.BaseControl.DZLable dzLable20;
        private Minetec.BaseUI.BaseControl.DZLable Lab_TagColorText;
        private System.Windows.Forms.Label Lab_TagColor;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Num_TagQuotient;
        private Minetec.BaseUI.BaseControl.DZLable dzLable22;
        private Minetec.BaseUI.BaseControl.DZLable dzLable23;
        private System.Windows.Forms.Panel Pan_TagGroupEditor;
        private Minetec.BaseUI.BaseControl.DZLable dzLable27;
        private Minetec.BaseUI.BaseControl.DZCheckbox Cbx_IsMutexGroup;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_TagGroupRemark;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_TagGroupName;
        private Minetec.BaseUI.BaseControl.DZButton Btn_AddTag2;
        private Minetec.BaseUI.BaseControl.DZButton Btn_DeleteTagGroup;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Scrolled through dzScroller1, which the constructor sets as its host.
        /// </summary>
        private Minetec.BaseUI.BaseControl.DZGroupList Pan_TagList;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private Minetec.BaseUI.BaseControl.DZScroller dzScroller1;
        /// <summary>
        /// Holds five close-reason pages with 60-pixel titles.
        /// </summary>
        private Minetec.BaseUI.BaseControl.DZTabControl Tab_CloseReason;
        private Minetec.BaseUI.BaseControl.DZCheckbox Cbx_AutoAllotGuestUser;
        /// <summary>
        /// Empty until SettingForm_Load adds the five allotment entries. The mode presets then
        /// select entries by their text.
        /// </summary>
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_AllotMode;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabPage TabP_SessionType;
        private Minetec.BaseUI.BaseControl.DZButton Btn_SessionType;
        private MineTec.CommunicationModule.Controls.SessionTypeEditControl sessionTypeEditControl1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable21;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Num_StartWord_M;
        private Minetec.BaseUI.BaseControl.DZLable dzLable24;
        private Minetec.BaseUI.BaseControl.DZLable dzLable25;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_AutoLastUser;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Num_StartWord_H;
        private Minetec.BaseUI.BaseControl.DZLable dzLable26;
        private Minetec.BaseUI.BaseControl.DZLable dzLable28;
        /// <summary>
        /// Shown by Btn_AdvRule_Click and collapsed to zero height by Btn_BasicRule_Click.
        /// </summary>
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_AdvRule;
        /// <summary>
        /// Has the app-rules and address-rules pages, with app rules selected first.
        /// </summary>
        private Minetec.BaseUI.BaseControl.DZTabControl Tab_Rules;
        private Minetec.BaseUI.BaseControl.DZLable Lab_AllocatedApps;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZButton Btn_EnableAdvancedRules;
        private System.Windows.Forms.TreeView Tv_Department;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_BasicRule;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan2;
        private Minetec.BaseUI.BaseControl.DZButton Btn_AdvRule;
        private Minetec.BaseUI.BaseControl.DZLable dzLable29;
        private Minetec.BaseUI.BaseControl.DZLable dzLable30;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_SameDepartment;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_PC;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_GrabMode;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_ServiceMode;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_MarketingMode;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_CustomMode;
        private System.Windows.Forms.TabPage TabP_Other;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Other;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_LeaveMessage;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_OnlySpeak;
        /// <summary>
        /// Overlay opened by Btn_CustomSettiing and hidden by Btn_Back.
        /// </summary>
        private System.Windows.Forms.Panel Pan_Custom;
        private Minetec.BaseUI.BaseControl.DZLable dzLable31;
        private Minetec.BaseUI.BaseControl.DZCheckbox dzCheckbox1;
        private Minetec.BaseUI.BaseControl.DZCheckbox dzCheckbox2;
        private Minetec.BaseUI.BaseControl.DZCheckbox dzCheckbox3;
        private Minetec.BaseUI.BaseControl.DZLable dzLable32;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Back;
        private Minetec.BaseUI.BaseControl.DZLable dzLable33;
        private Minetec.BaseUI.BaseControl.DZLable dzLable34;
        private Minetec.BaseUI.BaseControl.DZLable dzLable35;
        private Minetec.BaseUI.BaseControl.DZLable dzLable36;
        /// <summary>
        /// Visible only while custom mode is the checked mode.
        /// </summary>
        private Minetec.BaseUI.BaseControl.DZButton Btn_CustomSettiing;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Notice;
        private Minetec.BaseUI.BaseControl.DZLable dzLable37;
        private System.Windows.Forms.TabPage TabP_OrderInvent;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OrderInvent;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel2;
        private Minetec.BaseUI.BaseControl.DZScroller DZS_OrderInvent;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Add;
        /// <summary>
        /// Hosted inside DZS_OrderInvent, with handlers for both its before-change and after-change
        /// selection events.
        /// </summary>
        private Minetec.BaseUI.BaseControl.DZListBox.DZListBox DZLB;
        private Minetec.BaseUI.BaseControl.DZLable dzLable41;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel3;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Tip;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Del;
        private Minetec.BaseUI.BaseControl.DZLable dzLable40;
        /// <summary>
        /// Gets a light grey background, and its conversation settings are hidden in the
        /// constructor.
        /// </summary>
        private MineTec.CommunicationModule.Controls.MessageEditor Msg_Content;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Time;
        /// <summary>
        /// Bound to the two time-type strings in the constructor.
        /// </summary>
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_TimeType;
        private Minetec.BaseUI.BaseControl.DZLable dzLable39;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Title;
        private Minetec.BaseUI.BaseControl.DZLable dzLable38;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Empty;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_RecordUnRead;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_RecordAll;
        private Minetec.BaseUI.BaseControl.DZButton Btn_DownLoadTemplate;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Export;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Import;
    }
}
