using Minetec.BaseUI;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.Controls;
using ProgressODoom;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using WeldeRio.Utility;

namespace MineTec.CommunicationModule
{
	/// <summary>
	/// 设置窗口
	/// </summary>
	public partial class SettingForm : DZSettingForm
	{
		#region InitializeComponent 窗口UI控件初始化
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.dzButton8 = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Buttons = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_SessionTime = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_SessionTag = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_AdvancedRules = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_SessionCloseReason = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_SessionType = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OrderInvent = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Other = new Minetec.BaseUI.BaseControl.DZButton();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.TabP_SessionTime = new System.Windows.Forms.TabPage();
            this.dzLable37 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable28 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_StartWord_H = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.dzLable26 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable21 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_StartWord_M = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.dzLable24 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable25 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_ToggleBackSession = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_BackSessionText = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable18 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_NoResponseMinutes = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.dzLable19 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable15 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_NoResponseMessages = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.dzLable16 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable17 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable14 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable12 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_ClientAwayEx = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.dzLable13 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable11 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_SessionExpireEx = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.label3 = new System.Windows.Forms.Label();
            this.Num_NoResponseTime = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Num_NoResponseCount = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.Num_SessionExpier = new System.Windows.Forms.NumericUpDown();
            this.dzLable8 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable9 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_UserAway = new System.Windows.Forms.NumericUpDown();
            this.dzLable6 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable7 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_ClientAway = new System.Windows.Forms.NumericUpDown();
            this.dzLable5 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Tab_Setting = new System.Windows.Forms.TabControl();
            this.TabP_SessionTagEx = new System.Windows.Forms.TabPage();
            this.Btn_Export = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Import = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_DownLoadTemplate = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_TagDown = new Minetec.BaseUI.BaseControl.TextImageButton();
            this.Btn_TagUp = new Minetec.BaseUI.BaseControl.TextImageButton();
            this.Btn_AddTagGroup = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_TagEditor = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Txb_TagRemark = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Txb_TagName = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable23 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable22 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_TagQuotient = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.Lab_TagColorText = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_TagColor = new System.Windows.Forms.Label();
            this.dzLable20 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cbx_IsMutexTag = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Btn_AddTag = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_DeleteTag = new Minetec.BaseUI.BaseControl.DZButton();
            this.label5 = new System.Windows.Forms.Label();
            this.Pan_TagGroupEditor = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Txb_TagGroupRemark = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Txb_TagGroupName = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dzLable27 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cbx_IsMutexGroup = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Btn_AddTag2 = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_DeleteTagGroup = new Minetec.BaseUI.BaseControl.DZButton();
            this.label8 = new System.Windows.Forms.Label();
            this.Pan_TagList = new Minetec.BaseUI.BaseControl.DZGroupList();
            this.dzScroller1 = new Minetec.BaseUI.BaseControl.DZScroller();
            this.TabP_SessionCloseReason = new System.Windows.Forms.TabPage();
            this.Tab_CloseReason = new Minetec.BaseUI.BaseControl.DZTabControl();
            this.TabP_AdvancedRules = new System.Windows.Forms.TabPage();
            this.Btn_CustomSettiing = new Minetec.BaseUI.BaseControl.DZButton();
            this.dzLable36 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable35 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable34 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable33 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Custom = new System.Windows.Forms.Panel();
            this.Lbl_Description = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Back = new Minetec.BaseUI.BaseControl.DZButton();
            this.dzLable32 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzCheckbox3 = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.dzCheckbox2 = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.dzCheckbox1 = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.dzLable31 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cbx_AutoAllotGuestUser = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.dzLable30 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Chb_PC = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_AutoLastUser = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_SameDepartment = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.dzLable10 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cmb_AllotMode = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Chb_CustomMode = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_MarketingMode = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.dzLable29 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_BasicRule = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_AdvRule = new Minetec.BaseUI.BaseControl.DZButton();
            this.Chb_ServiceMode = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Pan_AdvRule = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Tab_Rules = new Minetec.BaseUI.BaseControl.DZTabControl();
            this.Lab_Notice = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_AllocatedApps = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_EnableAdvancedRules = new Minetec.BaseUI.BaseControl.DZButton();
            this.Tv_Department = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Chb_GrabMode = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.TabP_SessionType = new System.Windows.Forms.TabPage();
            this.sessionTypeEditControl1 = new MineTec.CommunicationModule.Controls.SessionTypeEditControl();
            this.TabP_Other = new System.Windows.Forms.TabPage();
            this.Chb_RecordAll = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_RecordUnRead = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_LeaveMessage = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_OnlySpeak = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.TabP_OrderInvent = new System.Windows.Forms.TabPage();
            this.borderPanel3 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_Empty = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Tip = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Del = new Minetec.BaseUI.BaseControl.DZButton();
            this.dzLable40 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Msg_Content = new MineTec.CommunicationModule.Controls.MessageEditor();
            this.Cmb_Time = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Cmb_TimeType = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.dzLable39 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_Title = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable38 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.dzLable41 = new Minetec.BaseUI.BaseControl.DZLable();
            this.DZLB = new Minetec.BaseUI.BaseControl.DZListBox.DZListBox();
            this.Btn_Add = new Minetec.BaseUI.BaseControl.DZButton();
            this.DZS_OrderInvent = new Minetec.BaseUI.BaseControl.DZScroller();
            this.TabP_AppRules = new System.Windows.Forms.TabPage();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.btn_DeselectApp = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_SelectApp = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lbx_WeiXinUnselected = new System.Windows.Forms.ListBox();
            this.Lbx_WeiXinSelected = new System.Windows.Forms.ListBox();
            this.TabP_AddressRules = new System.Windows.Forms.TabPage();
            this.Tv_Cities = new System.Windows.Forms.TreeView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.Uc_CloseSession = new MineTec.CommunicationModule.Controls.SessionTitleEditControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.Uc_BackSession = new MineTec.CommunicationModule.Controls.SessionTitleEditControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.Uc_TransferSession = new MineTec.CommunicationModule.Controls.SessionTitleEditControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.Uc_SessionRemark = new MineTec.CommunicationModule.Controls.SessionTitleEditControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.Uc_Shared = new MineTec.CommunicationModule.Controls.SessionTitleEditControl();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.contactInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Pan_Buttons.SuspendLayout();
            this.TabP_SessionTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_NoResponseTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_NoResponseCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_SessionExpier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_UserAway)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_ClientAway)).BeginInit();
            this.Tab_Setting.SuspendLayout();
            this.TabP_SessionTagEx.SuspendLayout();
            this.Pan_TagEditor.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.Pan_TagGroupEditor.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.TabP_SessionCloseReason.SuspendLayout();
            this.TabP_AdvancedRules.SuspendLayout();
            this.Pan_Custom.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            this.Pan1.SuspendLayout();
            this.Pan2.SuspendLayout();
            this.Pan_AdvRule.SuspendLayout();
            this.TabP_SessionType.SuspendLayout();
            this.TabP_Other.SuspendLayout();
            this.TabP_OrderInvent.SuspendLayout();
            this.borderPanel3.SuspendLayout();
            this.borderPanel2.SuspendLayout();
            this.TabP_AppRules.SuspendLayout();
            this.TabP_AddressRules.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactInfoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dzButton8
            // 
            this.dzButton8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dzButton8.BackColor = System.Drawing.SystemColors.Control;
            this.dzButton8.FlatAppearance.BorderSize = 0;
            this.dzButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dzButton8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzButton8.IsSelected = false;
            this.dzButton8.Location = new System.Drawing.Point(0, 0);
            this.dzButton8.MouseHoverBackground = null;
            this.dzButton8.MousePressedBackground = null;
            this.dzButton8.Name = "dzButton8";
            this.dzButton8.Size = new System.Drawing.Size(800, 30);
            this.dzButton8.TabIndex = 8;
            this.dzButton8.TabStop = false;
            this.dzButton8.UseVisualStyleBackColor = false;
            // 
            // Pan_Buttons
            // 
            this.Pan_Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_Buttons.Controls.Add(this.Btn_SessionTime);
            this.Pan_Buttons.Controls.Add(this.Btn_SessionTag);
            this.Pan_Buttons.Controls.Add(this.Btn_AdvancedRules);
            this.Pan_Buttons.Controls.Add(this.Btn_SessionCloseReason);
            this.Pan_Buttons.Controls.Add(this.Btn_SessionType);
            this.Pan_Buttons.Controls.Add(this.Btn_OrderInvent);
            this.Pan_Buttons.Controls.Add(this.Btn_Other);
            this.Pan_Buttons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Pan_Buttons.Location = new System.Drawing.Point(0, 0);
            this.Pan_Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.Pan_Buttons.Name = "Pan_Buttons";
            this.Pan_Buttons.Size = new System.Drawing.Size(132, 492);
            this.Pan_Buttons.TabIndex = 6;
            // 
            // Btn_SessionTime
            // 
            this.Btn_SessionTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_SessionTime.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_SessionTime.FlatAppearance.BorderSize = 0;
            this.Btn_SessionTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SessionTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_SessionTime.IsSelected = true;
            this.Btn_SessionTime.Location = new System.Drawing.Point(0, 0);
            this.Btn_SessionTime.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_SessionTime.MouseHoverBackground = null;
            this.Btn_SessionTime.MousePressedBackground = null;
            this.Btn_SessionTime.Name = "Btn_SessionTime";
            this.Btn_SessionTime.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.Btn_SessionTime.Size = new System.Drawing.Size(133, 42);
            this.Btn_SessionTime.TabIndex = 0;
            this.Btn_SessionTime.TabStop = false;
            this.Btn_SessionTime.Text = "时间设置";
            this.Btn_SessionTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_SessionTime.UseVisualStyleBackColor = false;
            // 
            // Btn_SessionTag
            // 
            this.Btn_SessionTag.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_SessionTag.FlatAppearance.BorderSize = 0;
            this.Btn_SessionTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SessionTag.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_SessionTag.IsSelected = false;
            this.Btn_SessionTag.Location = new System.Drawing.Point(0, 42);
            this.Btn_SessionTag.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_SessionTag.MouseHoverBackground = null;
            this.Btn_SessionTag.MousePressedBackground = null;
            this.Btn_SessionTag.Name = "Btn_SessionTag";
            this.Btn_SessionTag.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.Btn_SessionTag.Size = new System.Drawing.Size(133, 42);
            this.Btn_SessionTag.TabIndex = 1;
            this.Btn_SessionTag.TabStop = false;
            this.Btn_SessionTag.Text = "访客标签设置";
            this.Btn_SessionTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_SessionTag.UseVisualStyleBackColor = false;
            // 
            // Btn_AdvancedRules
            // 
            this.Btn_AdvancedRules.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_AdvancedRules.FlatAppearance.BorderSize = 0;
            this.Btn_AdvancedRules.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_AdvancedRules.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_AdvancedRules.IsSelected = false;
            this.Btn_AdvancedRules.Location = new System.Drawing.Point(0, 84);
            this.Btn_AdvancedRules.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_AdvancedRules.MouseHoverBackground = null;
            this.Btn_AdvancedRules.MousePressedBackground = null;
            this.Btn_AdvancedRules.Name = "Btn_AdvancedRules";
            this.Btn_AdvancedRules.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.Btn_AdvancedRules.Size = new System.Drawing.Size(133, 42);
            this.Btn_AdvancedRules.TabIndex = 2;
            this.Btn_AdvancedRules.TabStop = false;
            this.Btn_AdvancedRules.Text = "分配规则";
            this.Btn_AdvancedRules.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_AdvancedRules.UseVisualStyleBackColor = false;
            // 
            // Btn_SessionCloseReason
            // 
            this.Btn_SessionCloseReason.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_SessionCloseReason.FlatAppearance.BorderSize = 0;
            this.Btn_SessionCloseReason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SessionCloseReason.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_SessionCloseReason.IsSelected = false;
            this.Btn_SessionCloseReason.Location = new System.Drawing.Point(0, 126);
            this.Btn_SessionCloseReason.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_SessionCloseReason.MouseHoverBackground = null;
            this.Btn_SessionCloseReason.MousePressedBackground = null;
            this.Btn_SessionCloseReason.Name = "Btn_SessionCloseReason";
            this.Btn_SessionCloseReason.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.Btn_SessionCloseReason.Size = new System.Drawing.Size(133, 42);
            this.Btn_SessionCloseReason.TabIndex = 3;
            this.Btn_SessionCloseReason.TabStop = false;
            this.Btn_SessionCloseReason.Text = "会话关闭理由";
            this.Btn_SessionCloseReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_SessionCloseReason.UseVisualStyleBackColor = false;
            // 
            // Btn_SessionType
            // 
            this.Btn_SessionType.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_SessionType.FlatAppearance.BorderSize = 0;
            this.Btn_SessionType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SessionType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_SessionType.IsSelected = false;
            this.Btn_SessionType.Location = new System.Drawing.Point(0, 168);
            this.Btn_SessionType.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_SessionType.MouseHoverBackground = null;
            this.Btn_SessionType.MousePressedBackground = null;
            this.Btn_SessionType.Name = "Btn_SessionType";
            this.Btn_SessionType.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.Btn_SessionType.Size = new System.Drawing.Size(133, 42);
            this.Btn_SessionType.TabIndex = 4;
            this.Btn_SessionType.TabStop = false;
            this.Btn_SessionType.Text = "会话类型";
            this.Btn_SessionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_SessionType.UseVisualStyleBackColor = false;
            // 
            // Btn_OrderInvent
            // 
            this.Btn_OrderInvent.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_OrderInvent.FlatAppearance.BorderSize = 0;
            this.Btn_OrderInvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OrderInvent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OrderInvent.IsSelected = false;
            this.Btn_OrderInvent.Location = new System.Drawing.Point(0, 210);
            this.Btn_OrderInvent.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_OrderInvent.MouseHoverBackground = null;
            this.Btn_OrderInvent.MousePressedBackground = null;
            this.Btn_OrderInvent.Name = "Btn_OrderInvent";
            this.Btn_OrderInvent.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.Btn_OrderInvent.Size = new System.Drawing.Size(133, 42);
            this.Btn_OrderInvent.TabIndex = 6;
            this.Btn_OrderInvent.TabStop = false;
            this.Btn_OrderInvent.Text = "预约邀请";
            this.Btn_OrderInvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_OrderInvent.UseVisualStyleBackColor = false;
            // 
            // Btn_Other
            // 
            this.Btn_Other.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_Other.FlatAppearance.BorderSize = 0;
            this.Btn_Other.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Other.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Other.IsSelected = false;
            this.Btn_Other.Location = new System.Drawing.Point(0, 252);
            this.Btn_Other.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Other.MouseHoverBackground = null;
            this.Btn_Other.MousePressedBackground = null;
            this.Btn_Other.Name = "Btn_Other";
            this.Btn_Other.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.Btn_Other.Size = new System.Drawing.Size(133, 42);
            this.Btn_Other.TabIndex = 5;
            this.Btn_Other.TabStop = false;
            this.Btn_Other.Text = "其他设置";
            this.Btn_Other.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_Other.UseVisualStyleBackColor = false;
            // 
            // TabP_SessionTime
            // 
            this.TabP_SessionTime.BackColor = System.Drawing.Color.White;
            this.TabP_SessionTime.Controls.Add(this.dzLable37);
            this.TabP_SessionTime.Controls.Add(this.dzLable28);
            this.TabP_SessionTime.Controls.Add(this.Num_StartWord_H);
            this.TabP_SessionTime.Controls.Add(this.dzLable26);
            this.TabP_SessionTime.Controls.Add(this.dzLable21);
            this.TabP_SessionTime.Controls.Add(this.Num_StartWord_M);
            this.TabP_SessionTime.Controls.Add(this.dzLable24);
            this.TabP_SessionTime.Controls.Add(this.dzLable25);
            this.TabP_SessionTime.Controls.Add(this.Btn_ToggleBackSession);
            this.TabP_SessionTime.Controls.Add(this.Lab_BackSessionText);
            this.TabP_SessionTime.Controls.Add(this.dzLable18);
            this.TabP_SessionTime.Controls.Add(this.Num_NoResponseMinutes);
            this.TabP_SessionTime.Controls.Add(this.dzLable19);
            this.TabP_SessionTime.Controls.Add(this.dzLable15);
            this.TabP_SessionTime.Controls.Add(this.Num_NoResponseMessages);
            this.TabP_SessionTime.Controls.Add(this.dzLable16);
            this.TabP_SessionTime.Controls.Add(this.dzLable17);
            this.TabP_SessionTime.Controls.Add(this.dzLable14);
            this.TabP_SessionTime.Controls.Add(this.dzLable12);
            this.TabP_SessionTime.Controls.Add(this.Num_ClientAwayEx);
            this.TabP_SessionTime.Controls.Add(this.dzLable13);
            this.TabP_SessionTime.Controls.Add(this.dzLable11);
            this.TabP_SessionTime.Controls.Add(this.Num_SessionExpireEx);
            this.TabP_SessionTime.Controls.Add(this.label3);
            this.TabP_SessionTime.Controls.Add(this.Num_NoResponseTime);
            this.TabP_SessionTime.Controls.Add(this.label4);
            this.TabP_SessionTime.Controls.Add(this.label2);
            this.TabP_SessionTime.Controls.Add(this.Num_NoResponseCount);
            this.TabP_SessionTime.Controls.Add(this.label1);
            this.TabP_SessionTime.Controls.Add(this.Num_SessionExpier);
            this.TabP_SessionTime.Controls.Add(this.dzLable8);
            this.TabP_SessionTime.Controls.Add(this.dzLable9);
            this.TabP_SessionTime.Controls.Add(this.Num_UserAway);
            this.TabP_SessionTime.Controls.Add(this.dzLable6);
            this.TabP_SessionTime.Controls.Add(this.dzLable7);
            this.TabP_SessionTime.Controls.Add(this.Num_ClientAway);
            this.TabP_SessionTime.Controls.Add(this.dzLable5);
            this.TabP_SessionTime.Controls.Add(this.dzLable4);
            this.TabP_SessionTime.Location = new System.Drawing.Point(4, 25);
            this.TabP_SessionTime.Margin = new System.Windows.Forms.Padding(0);
            this.TabP_SessionTime.Name = "TabP_SessionTime";
            this.TabP_SessionTime.Size = new System.Drawing.Size(668, 471);
            this.TabP_SessionTime.TabIndex = 6;
            this.TabP_SessionTime.Text = "时间设置";
            // 
            // dzLable37
            // 
            this.dzLable37.AutoSize = true;
            this.dzLable37.BorderColor = System.Drawing.Color.Empty;
            this.dzLable37.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.dzLable37.IsRight = false;
            this.dzLable37.Location = new System.Drawing.Point(105, 380);
            this.dzLable37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable37.Name = "dzLable37";
            this.dzLable37.Size = new System.Drawing.Size(433, 17);
            this.dzLable37.TabIndex = 37;
            this.dzLable37.Text = "*访客来访时间距离上次会话结束时间超过设置的时间，才会再次发送开场白回复";
            // 
            // dzLable28
            // 
            this.dzLable28.AutoSize = true;
            this.dzLable28.BorderColor = System.Drawing.Color.Empty;
            this.dzLable28.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.dzLable28.IsRight = false;
            this.dzLable28.Location = new System.Drawing.Point(105, 62);
            this.dzLable28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable28.Name = "dzLable28";
            this.dzLable28.Size = new System.Drawing.Size(205, 17);
            this.dzLable28.TabIndex = 36;
            this.dzLable28.Text = "*仅适用于无主动关闭会话权限的客服";
            // 
            // Num_StartWord_H
            // 
            this.Num_StartWord_H.BackColor = System.Drawing.Color.Transparent;
            this.Num_StartWord_H.ForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            this.Num_StartWord_H.Location = new System.Drawing.Point(177, 343);
            this.Num_StartWord_H.Margin = new System.Windows.Forms.Padding(0);
            this.Num_StartWord_H.MaxValue = 24;
            this.Num_StartWord_H.MinValue = 0;
            this.Num_StartWord_H.Name = "Num_StartWord_H";
            this.Num_StartWord_H.Size = new System.Drawing.Size(93, 26);
            this.Num_StartWord_H.TabIndex = 35;
            this.Num_StartWord_H.TabStop = false;
            this.Num_StartWord_H.Value = 1;
            // 
            // dzLable26
            // 
            this.dzLable26.AutoSize = true;
            this.dzLable26.BorderColor = System.Drawing.Color.Empty;
            this.dzLable26.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable26.IsRight = false;
            this.dzLable26.Location = new System.Drawing.Point(276, 352);
            this.dzLable26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable26.Name = "dzLable26";
            this.dzLable26.Size = new System.Drawing.Size(32, 17);
            this.dzLable26.TabIndex = 34;
            this.dzLable26.Text = "小时";
            // 
            // dzLable21
            // 
            this.dzLable21.AutoSize = true;
            this.dzLable21.BorderColor = System.Drawing.Color.Empty;
            this.dzLable21.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable21.IsRight = false;
            this.dzLable21.Location = new System.Drawing.Point(105, 352);
            this.dzLable21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable21.Name = "dzLable21";
            this.dzLable21.Size = new System.Drawing.Size(68, 17);
            this.dzLable21.TabIndex = 33;
            this.dzLable21.Text = "开场白间隔";
            // 
            // Num_StartWord_M
            // 
            this.Num_StartWord_M.BackColor = System.Drawing.Color.Transparent;
            this.Num_StartWord_M.ForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            this.Num_StartWord_M.Location = new System.Drawing.Point(313, 343);
            this.Num_StartWord_M.Margin = new System.Windows.Forms.Padding(0);
            this.Num_StartWord_M.MaxValue = 60;
            this.Num_StartWord_M.MinValue = 0;
            this.Num_StartWord_M.Name = "Num_StartWord_M";
            this.Num_StartWord_M.Size = new System.Drawing.Size(93, 26);
            this.Num_StartWord_M.TabIndex = 32;
            this.Num_StartWord_M.TabStop = false;
            this.Num_StartWord_M.Value = 0;
            // 
            // dzLable24
            // 
            this.dzLable24.AutoSize = true;
            this.dzLable24.BorderColor = System.Drawing.Color.Empty;
            this.dzLable24.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable24.IsRight = false;
            this.dzLable24.Location = new System.Drawing.Point(413, 352);
            this.dzLable24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable24.Name = "dzLable24";
            this.dzLable24.Size = new System.Drawing.Size(32, 17);
            this.dzLable24.TabIndex = 31;
            this.dzLable24.Text = "分钟";
            // 
            // dzLable25
            // 
            this.dzLable25.AutoSize = true;
            this.dzLable25.BorderColor = System.Drawing.Color.Empty;
            this.dzLable25.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable25.IsRight = false;
            this.dzLable25.Location = new System.Drawing.Point(41, 352);
            this.dzLable25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable25.Name = "dzLable25";
            this.dzLable25.Size = new System.Drawing.Size(56, 17);
            this.dzLable25.TabIndex = 30;
            this.dzLable25.Text = "开场白：";
            // 
            // Btn_ToggleBackSession
            // 
            this.Btn_ToggleBackSession.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Btn_ToggleBackSession.FlatAppearance.BorderSize = 0;
            this.Btn_ToggleBackSession.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_ToggleBackSession.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_ToggleBackSession.ForeColor = System.Drawing.Color.White;
            this.Btn_ToggleBackSession.IsSelected = false;
            this.Btn_ToggleBackSession.Location = new System.Drawing.Point(108, 301);
            this.Btn_ToggleBackSession.MouseHoverBackground = null;
            this.Btn_ToggleBackSession.MousePressedBackground = null;
            this.Btn_ToggleBackSession.Name = "Btn_ToggleBackSession";
            this.Btn_ToggleBackSession.Size = new System.Drawing.Size(100, 23);
            this.Btn_ToggleBackSession.TabIndex = 29;
            this.Btn_ToggleBackSession.TabStop = false;
            this.Btn_ToggleBackSession.Text = "关闭自动退回";
            this.Btn_ToggleBackSession.UseVisualStyleBackColor = false;
            this.Btn_ToggleBackSession.Click += new System.EventHandler(this.Btn_ToggleBackSession_Click);
            // 
            // Lab_BackSessionText
            // 
            this.Lab_BackSessionText.AutoSize = true;
            this.Lab_BackSessionText.BorderColor = System.Drawing.Color.Empty;
            this.Lab_BackSessionText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_BackSessionText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Lab_BackSessionText.IsRight = false;
            this.Lab_BackSessionText.Location = new System.Drawing.Point(105, 267);
            this.Lab_BackSessionText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lab_BackSessionText.Name = "Lab_BackSessionText";
            this.Lab_BackSessionText.Size = new System.Drawing.Size(13, 17);
            this.Lab_BackSessionText.TabIndex = 28;
            this.Lab_BackSessionText.Text = "*";
            // 
            // dzLable18
            // 
            this.dzLable18.AutoSize = true;
            this.dzLable18.BorderColor = System.Drawing.Color.Empty;
            this.dzLable18.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable18.IsRight = false;
            this.dzLable18.Location = new System.Drawing.Point(105, 240);
            this.dzLable18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable18.Name = "dzLable18";
            this.dzLable18.Size = new System.Drawing.Size(56, 17);
            this.dzLable18.TabIndex = 27;
            this.dzLable18.Text = "客服超过";
            // 
            // Num_NoResponseMinutes
            // 
            this.Num_NoResponseMinutes.BackColor = System.Drawing.Color.Transparent;
            this.Num_NoResponseMinutes.ForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            this.Num_NoResponseMinutes.Location = new System.Drawing.Point(168, 231);
            this.Num_NoResponseMinutes.Margin = new System.Windows.Forms.Padding(0);
            this.Num_NoResponseMinutes.MaxValue = 10;
            this.Num_NoResponseMinutes.MinValue = 0;
            this.Num_NoResponseMinutes.Name = "Num_NoResponseMinutes";
            this.Num_NoResponseMinutes.Size = new System.Drawing.Size(93, 26);
            this.Num_NoResponseMinutes.TabIndex = 26;
            this.Num_NoResponseMinutes.TabStop = false;
            this.Num_NoResponseMinutes.Value = 3;
            this.Num_NoResponseMinutes.ValueChanged += new System.EventHandler(this.Num_NoResponseMinutes_ValueChanged);
            // 
            // dzLable19
            // 
            this.dzLable19.AutoSize = true;
            this.dzLable19.BorderColor = System.Drawing.Color.Empty;
            this.dzLable19.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable19.IsRight = false;
            this.dzLable19.Location = new System.Drawing.Point(274, 240);
            this.dzLable19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable19.Name = "dzLable19";
            this.dzLable19.Size = new System.Drawing.Size(80, 17);
            this.dzLable19.TabIndex = 25;
            this.dzLable19.Text = "分钟未回复。";
            // 
            // dzLable15
            // 
            this.dzLable15.AutoSize = true;
            this.dzLable15.BorderColor = System.Drawing.Color.Empty;
            this.dzLable15.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable15.IsRight = false;
            this.dzLable15.Location = new System.Drawing.Point(105, 189);
            this.dzLable15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable15.Name = "dzLable15";
            this.dzLable15.Size = new System.Drawing.Size(56, 17);
            this.dzLable15.TabIndex = 24;
            this.dzLable15.Text = "客服超过";
            // 
            // Num_NoResponseMessages
            // 
            this.Num_NoResponseMessages.BackColor = System.Drawing.Color.Transparent;
            this.Num_NoResponseMessages.ForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            this.Num_NoResponseMessages.Location = new System.Drawing.Point(168, 180);
            this.Num_NoResponseMessages.Margin = new System.Windows.Forms.Padding(0);
            this.Num_NoResponseMessages.MaxValue = 5;
            this.Num_NoResponseMessages.MinValue = 0;
            this.Num_NoResponseMessages.Name = "Num_NoResponseMessages";
            this.Num_NoResponseMessages.Size = new System.Drawing.Size(93, 26);
            this.Num_NoResponseMessages.TabIndex = 23;
            this.Num_NoResponseMessages.TabStop = false;
            this.Num_NoResponseMessages.Value = 1;
            this.Num_NoResponseMessages.ValueChanged += new System.EventHandler(this.Num_NoResponseMessages_ValueChanged);
            // 
            // dzLable16
            // 
            this.dzLable16.AutoSize = true;
            this.dzLable16.BorderColor = System.Drawing.Color.Empty;
            this.dzLable16.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable16.IsRight = false;
            this.dzLable16.Location = new System.Drawing.Point(274, 189);
            this.dzLable16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable16.Name = "dzLable16";
            this.dzLable16.Size = new System.Drawing.Size(92, 17);
            this.dzLable16.TabIndex = 22;
            this.dzLable16.Text = "条消息未回复。";
            // 
            // dzLable17
            // 
            this.dzLable17.AutoSize = true;
            this.dzLable17.BorderColor = System.Drawing.Color.Empty;
            this.dzLable17.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable17.IsRight = false;
            this.dzLable17.Location = new System.Drawing.Point(28, 189);
            this.dzLable17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable17.Name = "dzLable17";
            this.dzLable17.Size = new System.Drawing.Size(68, 17);
            this.dzLable17.TabIndex = 21;
            this.dzLable17.Text = "自动退回：";
            // 
            // dzLable14
            // 
            this.dzLable14.AutoSize = true;
            this.dzLable14.BorderColor = System.Drawing.Color.Empty;
            this.dzLable14.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.dzLable14.IsRight = false;
            this.dzLable14.Location = new System.Drawing.Point(105, 129);
            this.dzLable14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable14.Name = "dzLable14";
            this.dzLable14.Size = new System.Drawing.Size(217, 17);
            this.dzLable14.TabIndex = 20;
            this.dzLable14.Text = "*设置的关闭时间必须大于主动关闭时间";
            // 
            // dzLable12
            // 
            this.dzLable12.AutoSize = true;
            this.dzLable12.BorderColor = System.Drawing.Color.Empty;
            this.dzLable12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable12.IsRight = false;
            this.dzLable12.Location = new System.Drawing.Point(105, 37);
            this.dzLable12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable12.Name = "dzLable12";
            this.dzLable12.Size = new System.Drawing.Size(56, 17);
            this.dzLable12.TabIndex = 19;
            this.dzLable12.Text = "访客超过";
            // 
            // Num_ClientAwayEx
            // 
            this.Num_ClientAwayEx.BackColor = System.Drawing.Color.Transparent;
            this.Num_ClientAwayEx.ForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            this.Num_ClientAwayEx.Location = new System.Drawing.Point(168, 28);
            this.Num_ClientAwayEx.Margin = new System.Windows.Forms.Padding(0);
            this.Num_ClientAwayEx.MaxValue = 10;
            this.Num_ClientAwayEx.MinValue = 3;
            this.Num_ClientAwayEx.Name = "Num_ClientAwayEx";
            this.Num_ClientAwayEx.Size = new System.Drawing.Size(93, 26);
            this.Num_ClientAwayEx.TabIndex = 18;
            this.Num_ClientAwayEx.TabStop = false;
            this.Num_ClientAwayEx.Value = 3;
            this.Num_ClientAwayEx.ValueChanged += new System.EventHandler(this.Num_ClientAwayEx_ValueChanged);
            // 
            // dzLable13
            // 
            this.dzLable13.AutoSize = true;
            this.dzLable13.BorderColor = System.Drawing.Color.Empty;
            this.dzLable13.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable13.IsRight = false;
            this.dzLable13.Location = new System.Drawing.Point(274, 37);
            this.dzLable13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable13.Name = "dzLable13";
            this.dzLable13.Size = new System.Drawing.Size(212, 17);
            this.dzLable13.TabIndex = 17;
            this.dzLable13.Text = "分钟未说话，客服可以主动关闭会话。";
            // 
            // dzLable11
            // 
            this.dzLable11.AutoSize = true;
            this.dzLable11.BorderColor = System.Drawing.Color.Empty;
            this.dzLable11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable11.IsRight = false;
            this.dzLable11.Location = new System.Drawing.Point(105, 102);
            this.dzLable11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable11.Name = "dzLable11";
            this.dzLable11.Size = new System.Drawing.Size(92, 17);
            this.dzLable11.TabIndex = 16;
            this.dzLable11.Text = "客服和访客超过";
            // 
            // Num_SessionExpireEx
            // 
            this.Num_SessionExpireEx.BackColor = System.Drawing.Color.Transparent;
            this.Num_SessionExpireEx.ForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            this.Num_SessionExpireEx.Location = new System.Drawing.Point(202, 93);
            this.Num_SessionExpireEx.Margin = new System.Windows.Forms.Padding(0);
            this.Num_SessionExpireEx.MaxValue = 180;
            this.Num_SessionExpireEx.MinValue = 10;
            this.Num_SessionExpireEx.Name = "Num_SessionExpireEx";
            this.Num_SessionExpireEx.Size = new System.Drawing.Size(93, 26);
            this.Num_SessionExpireEx.TabIndex = 15;
            this.Num_SessionExpireEx.TabStop = false;
            this.Num_SessionExpireEx.Value = 10;
            this.Num_SessionExpireEx.ValueChanged += new System.EventHandler(this.Num_SessionExpireEx_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(411, 429);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(219, 17);
            this.label3.TabIndex = 14;
            this.label3.Text = "分钟未回复则自动退回对话 (0为不退回)";
            this.label3.Visible = false;
            // 
            // Num_NoResponseTime
            // 
            this.Num_NoResponseTime.Location = new System.Drawing.Point(360, 430);
            this.Num_NoResponseTime.Margin = new System.Windows.Forms.Padding(4);
            this.Num_NoResponseTime.Name = "Num_NoResponseTime";
            this.Num_NoResponseTime.Size = new System.Drawing.Size(47, 21);
            this.Num_NoResponseTime.TabIndex = 13;
            this.Num_NoResponseTime.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(277, 429);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 12;
            this.label4.Text = "客服超过";
            this.label4.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(411, 397);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(231, 17);
            this.label2.TabIndex = 11;
            this.label2.Text = "条消息未回复则自动退回对话 (0为不退回)";
            this.label2.Visible = false;
            // 
            // Num_NoResponseCount
            // 
            this.Num_NoResponseCount.Location = new System.Drawing.Point(360, 398);
            this.Num_NoResponseCount.Margin = new System.Windows.Forms.Padding(4);
            this.Num_NoResponseCount.Name = "Num_NoResponseCount";
            this.Num_NoResponseCount.Size = new System.Drawing.Size(47, 21);
            this.Num_NoResponseCount.TabIndex = 10;
            this.Num_NoResponseCount.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(277, 397);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "客服超过";
            this.label1.Visible = false;
            // 
            // Num_SessionExpier
            // 
            this.Num_SessionExpier.Location = new System.Drawing.Point(360, 365);
            this.Num_SessionExpier.Margin = new System.Windows.Forms.Padding(4);
            this.Num_SessionExpier.Name = "Num_SessionExpier";
            this.Num_SessionExpier.Size = new System.Drawing.Size(47, 21);
            this.Num_SessionExpier.TabIndex = 8;
            this.Num_SessionExpier.Visible = false;
            // 
            // dzLable8
            // 
            this.dzLable8.AutoSize = true;
            this.dzLable8.BorderColor = System.Drawing.Color.Empty;
            this.dzLable8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable8.IsRight = false;
            this.dzLable8.Location = new System.Drawing.Point(411, 361);
            this.dzLable8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable8.Name = "dzLable8";
            this.dzLable8.Size = new System.Drawing.Size(164, 17);
            this.dzLable8.TabIndex = 7;
            this.dzLable8.Text = "分钟没有说话则自动关闭会话";
            this.dzLable8.Visible = false;
            // 
            // dzLable9
            // 
            this.dzLable9.AutoSize = true;
            this.dzLable9.BorderColor = System.Drawing.Color.Empty;
            this.dzLable9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable9.IsRight = false;
            this.dzLable9.Location = new System.Drawing.Point(280, 361);
            this.dzLable9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable9.Name = "dzLable9";
            this.dzLable9.Size = new System.Drawing.Size(56, 17);
            this.dzLable9.TabIndex = 6;
            this.dzLable9.Text = "访客超过";
            this.dzLable9.Visible = false;
            // 
            // Num_UserAway
            // 
            this.Num_UserAway.Location = new System.Drawing.Point(360, 332);
            this.Num_UserAway.Margin = new System.Windows.Forms.Padding(4);
            this.Num_UserAway.Name = "Num_UserAway";
            this.Num_UserAway.Size = new System.Drawing.Size(47, 21);
            this.Num_UserAway.TabIndex = 5;
            this.Num_UserAway.Visible = false;
            // 
            // dzLable6
            // 
            this.dzLable6.AutoSize = true;
            this.dzLable6.BorderColor = System.Drawing.Color.Empty;
            this.dzLable6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable6.IsRight = false;
            this.dzLable6.Location = new System.Drawing.Point(411, 328);
            this.dzLable6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable6.Name = "dzLable6";
            this.dzLable6.Size = new System.Drawing.Size(164, 17);
            this.dzLable6.TabIndex = 4;
            this.dzLable6.Text = "分钟没有说话则视为离开状态";
            this.dzLable6.Visible = false;
            // 
            // dzLable7
            // 
            this.dzLable7.AutoSize = true;
            this.dzLable7.BorderColor = System.Drawing.Color.Empty;
            this.dzLable7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable7.IsRight = false;
            this.dzLable7.Location = new System.Drawing.Point(28, 37);
            this.dzLable7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable7.Name = "dzLable7";
            this.dzLable7.Size = new System.Drawing.Size(68, 17);
            this.dzLable7.TabIndex = 3;
            this.dzLable7.Text = "主动关闭：";
            // 
            // Num_ClientAway
            // 
            this.Num_ClientAway.Location = new System.Drawing.Point(27, 429);
            this.Num_ClientAway.Margin = new System.Windows.Forms.Padding(4);
            this.Num_ClientAway.Name = "Num_ClientAway";
            this.Num_ClientAway.Size = new System.Drawing.Size(47, 21);
            this.Num_ClientAway.TabIndex = 2;
            this.Num_ClientAway.Visible = false;
            // 
            // dzLable5
            // 
            this.dzLable5.AutoSize = true;
            this.dzLable5.BorderColor = System.Drawing.Color.Empty;
            this.dzLable5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable5.IsRight = false;
            this.dzLable5.Location = new System.Drawing.Point(308, 102);
            this.dzLable5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable5.Name = "dzLable5";
            this.dzLable5.Size = new System.Drawing.Size(176, 17);
            this.dzLable5.TabIndex = 1;
            this.dzLable5.Text = "分钟未说话，则视为关闭会话。";
            // 
            // dzLable4
            // 
            this.dzLable4.AutoSize = true;
            this.dzLable4.BorderColor = System.Drawing.Color.Empty;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new System.Drawing.Point(28, 102);
            this.dzLable4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(68, 17);
            this.dzLable4.TabIndex = 0;
            this.dzLable4.Text = "自动关闭：";
            // 
            // Tab_Setting
            // 
            this.Tab_Setting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tab_Setting.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.Tab_Setting.Controls.Add(this.TabP_SessionTime);
            this.Tab_Setting.Controls.Add(this.TabP_SessionTagEx);
            this.Tab_Setting.Controls.Add(this.TabP_SessionCloseReason);
            this.Tab_Setting.Controls.Add(this.TabP_AdvancedRules);
            this.Tab_Setting.Controls.Add(this.TabP_SessionType);
            this.Tab_Setting.Controls.Add(this.TabP_Other);
            this.Tab_Setting.Controls.Add(this.TabP_OrderInvent);
            this.Tab_Setting.Location = new System.Drawing.Point(128, 0);
            this.Tab_Setting.Margin = new System.Windows.Forms.Padding(0);
            this.Tab_Setting.Name = "Tab_Setting";
            this.Tab_Setting.Padding = new System.Drawing.Point(0, 0);
            this.Tab_Setting.SelectedIndex = 0;
            this.Tab_Setting.Size = new System.Drawing.Size(676, 500);
            this.Tab_Setting.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.Tab_Setting.TabIndex = 7;
            // 
            // TabP_SessionTagEx
            // 
            this.TabP_SessionTagEx.BackColor = System.Drawing.Color.White;
            this.TabP_SessionTagEx.Controls.Add(this.Btn_Export);
            this.TabP_SessionTagEx.Controls.Add(this.Btn_Import);
            this.TabP_SessionTagEx.Controls.Add(this.Btn_DownLoadTemplate);
            this.TabP_SessionTagEx.Controls.Add(this.Btn_TagDown);
            this.TabP_SessionTagEx.Controls.Add(this.Btn_TagUp);
            this.TabP_SessionTagEx.Controls.Add(this.Btn_AddTagGroup);
            this.TabP_SessionTagEx.Controls.Add(this.Pan_TagEditor);
            this.TabP_SessionTagEx.Controls.Add(this.Pan_TagGroupEditor);
            this.TabP_SessionTagEx.Controls.Add(this.Pan_TagList);
            this.TabP_SessionTagEx.Controls.Add(this.dzScroller1);
            this.TabP_SessionTagEx.Location = new System.Drawing.Point(4, 25);
            this.TabP_SessionTagEx.Name = "TabP_SessionTagEx";
            this.TabP_SessionTagEx.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_SessionTagEx.Size = new System.Drawing.Size(668, 471);
            this.TabP_SessionTagEx.TabIndex = 9;
            this.TabP_SessionTagEx.Text = "访客标签设置";
            // 
            // Btn_Export
            // 
            this.Btn_Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Export.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_Export.FlatAppearance.BorderSize = 0;
            this.Btn_Export.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Export.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Export.ForeColor = System.Drawing.Color.White;
            this.Btn_Export.IsSelected = false;
            this.Btn_Export.Location = new System.Drawing.Point(541, 5);
            this.Btn_Export.MouseHoverBackground = null;
            this.Btn_Export.MousePressedBackground = null;
            this.Btn_Export.Name = "Btn_Export";
            this.Btn_Export.Size = new System.Drawing.Size(91, 28);
            this.Btn_Export.TabIndex = 9;
            this.Btn_Export.TabStop = false;
            this.Btn_Export.Text = "导出";
            this.Btn_Export.UseVisualStyleBackColor = false;
            this.Btn_Export.Click += new System.EventHandler(this.Btn_Export_Click);
            // 
            // Btn_Import
            // 
            this.Btn_Import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Import.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_Import.FlatAppearance.BorderSize = 0;
            this.Btn_Import.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Import.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Import.ForeColor = System.Drawing.Color.White;
            this.Btn_Import.IsSelected = false;
            this.Btn_Import.Location = new System.Drawing.Point(442, 5);
            this.Btn_Import.MouseHoverBackground = null;
            this.Btn_Import.MousePressedBackground = null;
            this.Btn_Import.Name = "Btn_Import";
            this.Btn_Import.Size = new System.Drawing.Size(91, 28);
            this.Btn_Import.TabIndex = 8;
            this.Btn_Import.TabStop = false;
            this.Btn_Import.Text = "导入";
            this.Btn_Import.UseVisualStyleBackColor = false;
            this.Btn_Import.Click += new System.EventHandler(this.Btn_Import_Click);
            // 
            // Btn_DownLoadTemplate
            // 
            this.Btn_DownLoadTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_DownLoadTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_DownLoadTemplate.FlatAppearance.BorderSize = 0;
            this.Btn_DownLoadTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_DownLoadTemplate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_DownLoadTemplate.ForeColor = System.Drawing.Color.White;
            this.Btn_DownLoadTemplate.IsSelected = false;
            this.Btn_DownLoadTemplate.Location = new System.Drawing.Point(344, 5);
            this.Btn_DownLoadTemplate.MouseHoverBackground = null;
            this.Btn_DownLoadTemplate.MousePressedBackground = null;
            this.Btn_DownLoadTemplate.Name = "Btn_DownLoadTemplate";
            this.Btn_DownLoadTemplate.Size = new System.Drawing.Size(91, 28);
            this.Btn_DownLoadTemplate.TabIndex = 7;
            this.Btn_DownLoadTemplate.TabStop = false;
            this.Btn_DownLoadTemplate.Text = "下载标签模板";
            this.Btn_DownLoadTemplate.UseVisualStyleBackColor = false;
            this.Btn_DownLoadTemplate.Click += new System.EventHandler(this.Btn_DownLoadTemplate_Click);
            // 
            // Btn_TagDown
            // 
            this.Btn_TagDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_TagDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_TagDown.Enabled = false;
            this.Btn_TagDown.FlatAppearance.BorderSize = 0;
            this.Btn_TagDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_TagDown.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_TagDown.ForeColor = System.Drawing.Color.White;
            this.Btn_TagDown.Image = global::MineTec.CommunicationModule.Properties.Resources.down_arrow_large;
            this.Btn_TagDown.IsMouseHover = false;
            this.Btn_TagDown.IsMousePressed = false;
            this.Btn_TagDown.IsSelected = false;
            this.Btn_TagDown.Location = new System.Drawing.Point(99, 437);
            this.Btn_TagDown.MouseHoverBackgroundColor = null;
            this.Btn_TagDown.MousePressedBackgroundColor = null;
            this.Btn_TagDown.Name = "Btn_TagDown";
            this.Btn_TagDown.SelectedColor = System.Drawing.Color.Empty;
            this.Btn_TagDown.Size = new System.Drawing.Size(91, 30);
            this.Btn_TagDown.TabIndex = 3;
            this.Btn_TagDown.TabStop = false;
            this.Btn_TagDown.Text = "向下移动";
            this.Btn_TagDown.UseVisualStyleBackColor = false;
            // 
            // Btn_TagUp
            // 
            this.Btn_TagUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_TagUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_TagUp.Enabled = false;
            this.Btn_TagUp.FlatAppearance.BorderSize = 0;
            this.Btn_TagUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_TagUp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_TagUp.ForeColor = System.Drawing.Color.White;
            this.Btn_TagUp.Image = global::MineTec.CommunicationModule.Properties.Resources.up_arrow_large;
            this.Btn_TagUp.IsMouseHover = false;
            this.Btn_TagUp.IsMousePressed = false;
            this.Btn_TagUp.IsSelected = false;
            this.Btn_TagUp.Location = new System.Drawing.Point(6, 437);
            this.Btn_TagUp.MouseHoverBackgroundColor = null;
            this.Btn_TagUp.MousePressedBackgroundColor = null;
            this.Btn_TagUp.Name = "Btn_TagUp";
            this.Btn_TagUp.SelectedColor = System.Drawing.Color.Empty;
            this.Btn_TagUp.Size = new System.Drawing.Size(91, 30);
            this.Btn_TagUp.TabIndex = 2;
            this.Btn_TagUp.TabStop = false;
            this.Btn_TagUp.Text = "向上移动";
            this.Btn_TagUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_TagUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_TagUp.UseVisualStyleBackColor = false;
            // 
            // Btn_AddTagGroup
            // 
            this.Btn_AddTagGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(207)))), ((int)(((byte)(106)))));
            this.Btn_AddTagGroup.FlatAppearance.BorderSize = 0;
            this.Btn_AddTagGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_AddTagGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_AddTagGroup.ForeColor = System.Drawing.Color.White;
            this.Btn_AddTagGroup.IsSelected = false;
            this.Btn_AddTagGroup.Location = new System.Drawing.Point(6, 11);
            this.Btn_AddTagGroup.MouseHoverBackground = null;
            this.Btn_AddTagGroup.MousePressedBackground = null;
            this.Btn_AddTagGroup.Name = "Btn_AddTagGroup";
            this.Btn_AddTagGroup.Size = new System.Drawing.Size(104, 23);
            this.Btn_AddTagGroup.TabIndex = 0;
            this.Btn_AddTagGroup.TabStop = false;
            this.Btn_AddTagGroup.Text = "添加标签分组";
            this.Btn_AddTagGroup.UseVisualStyleBackColor = false;
            // 
            // Pan_TagEditor
            // 
            this.Pan_TagEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_TagEditor.Controls.Add(this.panel4);
            this.Pan_TagEditor.Controls.Add(this.panel3);
            this.Pan_TagEditor.Controls.Add(this.dzLable23);
            this.Pan_TagEditor.Controls.Add(this.dzLable22);
            this.Pan_TagEditor.Controls.Add(this.Num_TagQuotient);
            this.Pan_TagEditor.Controls.Add(this.Lab_TagColorText);
            this.Pan_TagEditor.Controls.Add(this.Lab_TagColor);
            this.Pan_TagEditor.Controls.Add(this.dzLable20);
            this.Pan_TagEditor.Controls.Add(this.Cbx_IsMutexTag);
            this.Pan_TagEditor.Controls.Add(this.Btn_AddTag);
            this.Pan_TagEditor.Controls.Add(this.Btn_DeleteTag);
            this.Pan_TagEditor.Controls.Add(this.label5);
            this.Pan_TagEditor.Location = new System.Drawing.Point(193, 38);
            this.Pan_TagEditor.Margin = new System.Windows.Forms.Padding(0);
            this.Pan_TagEditor.Name = "Pan_TagEditor";
            this.Pan_TagEditor.Size = new System.Drawing.Size(462, 420);
            this.Pan_TagEditor.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.panel4.Controls.Add(this.Txb_TagRemark);
            this.panel4.Location = new System.Drawing.Point(26, 86);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(414, 123);
            this.panel4.TabIndex = 28;
            // 
            // Txb_TagRemark
            // 
            this.Txb_TagRemark.AcceptsReturn = true;
            this.Txb_TagRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txb_TagRemark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Txb_TagRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_TagRemark.DisplayName = null;
            this.Txb_TagRemark.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Txb_TagRemark.FontColor = System.Drawing.Color.Black;
            this.Txb_TagRemark.ForeColor = System.Drawing.Color.Black;
            this.Txb_TagRemark.Hint = "填写分组名称";
            this.Txb_TagRemark.Location = new System.Drawing.Point(7, 7);
            this.Txb_TagRemark.Margin = new System.Windows.Forms.Padding(0);
            this.Txb_TagRemark.MaxTextLength = 0;
            this.Txb_TagRemark.Multiline = true;
            this.Txb_TagRemark.Name = "Txb_TagRemark";
            this.Txb_TagRemark.Size = new System.Drawing.Size(400, 109);
            this.Txb_TagRemark.TabIndex = 8;
            this.Txb_TagRemark.Text = "填写标签备注";
            this.Txb_TagRemark.TextS = "填写标签备注";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.panel3.Controls.Add(this.Txb_TagName);
            this.panel3.Location = new System.Drawing.Point(26, 44);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(414, 32);
            this.panel3.TabIndex = 27;
            // 
            // Txb_TagName
            // 
            this.Txb_TagName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txb_TagName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Txb_TagName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_TagName.DisplayName = null;
            this.Txb_TagName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Txb_TagName.FontColor = System.Drawing.Color.Black;
            this.Txb_TagName.ForeColor = System.Drawing.Color.Black;
            this.Txb_TagName.Hint = "填写分组名称";
            this.Txb_TagName.Location = new System.Drawing.Point(9, 7);
            this.Txb_TagName.Margin = new System.Windows.Forms.Padding(0);
            this.Txb_TagName.MaxTextLength = 0;
            this.Txb_TagName.Name = "Txb_TagName";
            this.Txb_TagName.Size = new System.Drawing.Size(396, 18);
            this.Txb_TagName.TabIndex = 7;
            this.Txb_TagName.Text = "填写标签名称";
            this.Txb_TagName.TextS = "填写标签名称";
            this.Txb_TagName.WordWrap = false;
            // 
            // dzLable23
            // 
            this.dzLable23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dzLable23.AutoSize = true;
            this.dzLable23.BorderColor = System.Drawing.Color.Empty;
            this.dzLable23.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.dzLable23.IsRight = false;
            this.dzLable23.Location = new System.Drawing.Point(27, 389);
            this.dzLable23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable23.Name = "dzLable23";
            this.dzLable23.Size = new System.Drawing.Size(145, 17);
            this.dzLable23.TabIndex = 26;
            this.dzLable23.Text = "*标签系数保存后不能修改";
            this.dzLable23.Visible = false;
            // 
            // dzLable22
            // 
            this.dzLable22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dzLable22.AutoSize = true;
            this.dzLable22.BorderColor = System.Drawing.Color.Empty;
            this.dzLable22.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable22.ForeColor = System.Drawing.Color.DimGray;
            this.dzLable22.IsRight = false;
            this.dzLable22.Location = new System.Drawing.Point(25, 367);
            this.dzLable22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable22.Name = "dzLable22";
            this.dzLable22.Size = new System.Drawing.Size(80, 17);
            this.dzLable22.TabIndex = 25;
            this.dzLable22.Text = "设置标签系数";
            this.dzLable22.Visible = false;
            // 
            // Num_TagQuotient
            // 
            this.Num_TagQuotient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Num_TagQuotient.BackColor = System.Drawing.Color.Transparent;
            this.Num_TagQuotient.ForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            this.Num_TagQuotient.Location = new System.Drawing.Point(26, 335);
            this.Num_TagQuotient.Margin = new System.Windows.Forms.Padding(0);
            this.Num_TagQuotient.MaxValue = 100;
            this.Num_TagQuotient.MinValue = 0;
            this.Num_TagQuotient.Name = "Num_TagQuotient";
            this.Num_TagQuotient.Size = new System.Drawing.Size(105, 26);
            this.Num_TagQuotient.TabIndex = 24;
            this.Num_TagQuotient.Value = 0;
            this.Num_TagQuotient.Visible = false;
            // 
            // Lab_TagColorText
            // 
            this.Lab_TagColorText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_TagColorText.AutoSize = true;
            this.Lab_TagColorText.BorderColor = System.Drawing.Color.Empty;
            this.Lab_TagColorText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline);
            this.Lab_TagColorText.ForeColor = System.Drawing.Color.DimGray;
            this.Lab_TagColorText.IsRight = false;
            this.Lab_TagColorText.Location = new System.Drawing.Point(51, 287);
            this.Lab_TagColorText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lab_TagColorText.Name = "Lab_TagColorText";
            this.Lab_TagColorText.Size = new System.Drawing.Size(104, 17);
            this.Lab_TagColorText.TabIndex = 23;
            this.Lab_TagColorText.Text = "点击设置标签颜色";
            // 
            // Lab_TagColor
            // 
            this.Lab_TagColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_TagColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(211)))), ((int)(((byte)(152)))));
            this.Lab_TagColor.Location = new System.Drawing.Point(26, 284);
            this.Lab_TagColor.Name = "Lab_TagColor";
            this.Lab_TagColor.Size = new System.Drawing.Size(22, 22);
            this.Lab_TagColor.TabIndex = 22;
            // 
            // dzLable20
            // 
            this.dzLable20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dzLable20.AutoSize = true;
            this.dzLable20.BorderColor = System.Drawing.Color.Empty;
            this.dzLable20.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.dzLable20.IsRight = false;
            this.dzLable20.Location = new System.Drawing.Point(52, 244);
            this.dzLable20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable20.Name = "dzLable20";
            this.dzLable20.Size = new System.Drawing.Size(145, 17);
            this.dzLable20.TabIndex = 21;
            this.dzLable20.Text = "*互斥标签保存后不能修改";
            // 
            // Cbx_IsMutexTag
            // 
            this.Cbx_IsMutexTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Cbx_IsMutexTag.CustomImg = null;
            this.Cbx_IsMutexTag.DisableUserUnCheck = false;
            this.Cbx_IsMutexTag.Enabled = false;
            this.Cbx_IsMutexTag.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Cbx_IsMutexTag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Cbx_IsMutexTag.IsCheck = true;
            this.Cbx_IsMutexTag.IsCircle = true;
            this.Cbx_IsMutexTag.IsDisable = false;
            this.Cbx_IsMutexTag.Location = new System.Drawing.Point(26, 220);
            this.Cbx_IsMutexTag.Margin = new System.Windows.Forms.Padding(4);
            this.Cbx_IsMutexTag.Name = "Cbx_IsMutexTag";
            this.Cbx_IsMutexTag.PlainText = "";
            this.Cbx_IsMutexTag.Size = new System.Drawing.Size(146, 23);
            this.Cbx_IsMutexTag.TabIndex = 9;
            this.Cbx_IsMutexTag.UseInheritProperties = true;
            // 
            // Btn_AddTag
            // 
            this.Btn_AddTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_AddTag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_AddTag.FlatAppearance.BorderSize = 0;
            this.Btn_AddTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_AddTag.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_AddTag.ForeColor = System.Drawing.Color.White;
            this.Btn_AddTag.IsSelected = false;
            this.Btn_AddTag.Location = new System.Drawing.Point(252, 11);
            this.Btn_AddTag.MouseHoverBackground = null;
            this.Btn_AddTag.MousePressedBackground = null;
            this.Btn_AddTag.Name = "Btn_AddTag";
            this.Btn_AddTag.Size = new System.Drawing.Size(105, 23);
            this.Btn_AddTag.TabIndex = 6;
            this.Btn_AddTag.TabStop = false;
            this.Btn_AddTag.Text = "添加组内标签";
            this.Btn_AddTag.UseVisualStyleBackColor = false;
            // 
            // Btn_DeleteTag
            // 
            this.Btn_DeleteTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_DeleteTag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(100)))), ((int)(((byte)(104)))));
            this.Btn_DeleteTag.FlatAppearance.BorderSize = 0;
            this.Btn_DeleteTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_DeleteTag.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_DeleteTag.ForeColor = System.Drawing.Color.White;
            this.Btn_DeleteTag.IsSelected = false;
            this.Btn_DeleteTag.Location = new System.Drawing.Point(363, 11);
            this.Btn_DeleteTag.MouseHoverBackground = null;
            this.Btn_DeleteTag.MousePressedBackground = null;
            this.Btn_DeleteTag.Name = "Btn_DeleteTag";
            this.Btn_DeleteTag.Size = new System.Drawing.Size(77, 23);
            this.Btn_DeleteTag.TabIndex = 5;
            this.Btn_DeleteTag.TabStop = false;
            this.Btn_DeleteTag.Text = "删除标签";
            this.Btn_DeleteTag.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.label5.Location = new System.Drawing.Point(22, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 19);
            this.label5.TabIndex = 0;
            this.label5.Text = "编辑标签信息";
            // 
            // Pan_TagGroupEditor
            // 
            this.Pan_TagGroupEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_TagGroupEditor.Controls.Add(this.panel2);
            this.Pan_TagGroupEditor.Controls.Add(this.panel1);
            this.Pan_TagGroupEditor.Controls.Add(this.label7);
            this.Pan_TagGroupEditor.Controls.Add(this.dzLable27);
            this.Pan_TagGroupEditor.Controls.Add(this.Cbx_IsMutexGroup);
            this.Pan_TagGroupEditor.Controls.Add(this.Btn_AddTag2);
            this.Pan_TagGroupEditor.Controls.Add(this.Btn_DeleteTagGroup);
            this.Pan_TagGroupEditor.Controls.Add(this.label8);
            this.Pan_TagGroupEditor.Location = new System.Drawing.Point(193, 38);
            this.Pan_TagGroupEditor.Margin = new System.Windows.Forms.Padding(0);
            this.Pan_TagGroupEditor.Name = "Pan_TagGroupEditor";
            this.Pan_TagGroupEditor.Size = new System.Drawing.Size(462, 420);
            this.Pan_TagGroupEditor.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.panel2.Controls.Add(this.Txb_TagGroupRemark);
            this.panel2.Location = new System.Drawing.Point(26, 86);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(414, 123);
            this.panel2.TabIndex = 36;
            // 
            // Txb_TagGroupRemark
            // 
            this.Txb_TagGroupRemark.AcceptsReturn = true;
            this.Txb_TagGroupRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txb_TagGroupRemark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Txb_TagGroupRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_TagGroupRemark.DisplayName = null;
            this.Txb_TagGroupRemark.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Txb_TagGroupRemark.FontColor = System.Drawing.Color.Black;
            this.Txb_TagGroupRemark.ForeColor = System.Drawing.Color.Black;
            this.Txb_TagGroupRemark.Hint = "填写分组名称";
            this.Txb_TagGroupRemark.Location = new System.Drawing.Point(7, 7);
            this.Txb_TagGroupRemark.Margin = new System.Windows.Forms.Padding(0);
            this.Txb_TagGroupRemark.MaxTextLength = 0;
            this.Txb_TagGroupRemark.Multiline = true;
            this.Txb_TagGroupRemark.Name = "Txb_TagGroupRemark";
            this.Txb_TagGroupRemark.Size = new System.Drawing.Size(400, 109);
            this.Txb_TagGroupRemark.TabIndex = 31;
            this.Txb_TagGroupRemark.Text = "填写分组备注";
            this.Txb_TagGroupRemark.TextS = "填写分组备注";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.panel1.Controls.Add(this.Txb_TagGroupName);
            this.panel1.Location = new System.Drawing.Point(26, 44);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(414, 32);
            this.panel1.TabIndex = 35;
            // 
            // Txb_TagGroupName
            // 
            this.Txb_TagGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txb_TagGroupName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Txb_TagGroupName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_TagGroupName.DisplayName = null;
            this.Txb_TagGroupName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Txb_TagGroupName.FontColor = System.Drawing.Color.Black;
            this.Txb_TagGroupName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_TagGroupName.Hint = "填写分组名称";
            this.Txb_TagGroupName.Location = new System.Drawing.Point(9, 7);
            this.Txb_TagGroupName.Margin = new System.Windows.Forms.Padding(0);
            this.Txb_TagGroupName.MaxTextLength = 0;
            this.Txb_TagGroupName.Name = "Txb_TagGroupName";
            this.Txb_TagGroupName.Size = new System.Drawing.Size(396, 18);
            this.Txb_TagGroupName.TabIndex = 30;
            this.Txb_TagGroupName.Text = "填写分组名称";
            this.Txb_TagGroupName.TextS = "";
            this.Txb_TagGroupName.WordWrap = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label7.ForeColor = System.Drawing.Color.Gray;
            this.label7.Location = new System.Drawing.Point(26, 278);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(403, 135);
            this.label7.TabIndex = 34;
            this.label7.Text = "什么是互斥标签？\r\n\r\n互斥标签是分组内相同性质的标签，其中一个标签生效时其他标签不能生效。设置访客标签时，同组内的互斥标签只能选择一个。\r\n\r\n例：男和女为互斥标签，那么用户只能为访客打标签为男或者女而不能同时标记为男和女。";
            // 
            // dzLable27
            // 
            this.dzLable27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dzLable27.AutoSize = true;
            this.dzLable27.BorderColor = System.Drawing.Color.Empty;
            this.dzLable27.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.dzLable27.IsRight = false;
            this.dzLable27.Location = new System.Drawing.Point(52, 244);
            this.dzLable27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable27.Name = "dzLable27";
            this.dzLable27.Size = new System.Drawing.Size(145, 17);
            this.dzLable27.TabIndex = 33;
            this.dzLable27.Text = "*互斥标签保存后不能修改";
            // 
            // Cbx_IsMutexGroup
            // 
            this.Cbx_IsMutexGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Cbx_IsMutexGroup.CustomImg = null;
            this.Cbx_IsMutexGroup.DisableUserUnCheck = false;
            this.Cbx_IsMutexGroup.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Cbx_IsMutexGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Cbx_IsMutexGroup.IsCheck = true;
            this.Cbx_IsMutexGroup.IsCircle = true;
            this.Cbx_IsMutexGroup.IsDisable = false;
            this.Cbx_IsMutexGroup.Location = new System.Drawing.Point(26, 220);
            this.Cbx_IsMutexGroup.Margin = new System.Windows.Forms.Padding(4);
            this.Cbx_IsMutexGroup.Name = "Cbx_IsMutexGroup";
            this.Cbx_IsMutexGroup.PlainText = "";
            this.Cbx_IsMutexGroup.Size = new System.Drawing.Size(146, 23);
            this.Cbx_IsMutexGroup.TabIndex = 32;
            this.Cbx_IsMutexGroup.UseInheritProperties = true;
            // 
            // Btn_AddTag2
            // 
            this.Btn_AddTag2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_AddTag2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.Btn_AddTag2.FlatAppearance.BorderSize = 0;
            this.Btn_AddTag2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_AddTag2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_AddTag2.ForeColor = System.Drawing.Color.White;
            this.Btn_AddTag2.IsSelected = false;
            this.Btn_AddTag2.Location = new System.Drawing.Point(252, 11);
            this.Btn_AddTag2.MouseHoverBackground = null;
            this.Btn_AddTag2.MousePressedBackground = null;
            this.Btn_AddTag2.Name = "Btn_AddTag2";
            this.Btn_AddTag2.Size = new System.Drawing.Size(105, 23);
            this.Btn_AddTag2.TabIndex = 29;
            this.Btn_AddTag2.TabStop = false;
            this.Btn_AddTag2.Text = "添加组内标签";
            this.Btn_AddTag2.UseVisualStyleBackColor = false;
            // 
            // Btn_DeleteTagGroup
            // 
            this.Btn_DeleteTagGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_DeleteTagGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(100)))), ((int)(((byte)(104)))));
            this.Btn_DeleteTagGroup.FlatAppearance.BorderSize = 0;
            this.Btn_DeleteTagGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_DeleteTagGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_DeleteTagGroup.ForeColor = System.Drawing.Color.White;
            this.Btn_DeleteTagGroup.IsSelected = false;
            this.Btn_DeleteTagGroup.Location = new System.Drawing.Point(363, 11);
            this.Btn_DeleteTagGroup.MouseHoverBackground = null;
            this.Btn_DeleteTagGroup.MousePressedBackground = null;
            this.Btn_DeleteTagGroup.Name = "Btn_DeleteTagGroup";
            this.Btn_DeleteTagGroup.Size = new System.Drawing.Size(77, 23);
            this.Btn_DeleteTagGroup.TabIndex = 28;
            this.Btn_DeleteTagGroup.TabStop = false;
            this.Btn_DeleteTagGroup.Text = "删除分组";
            this.Btn_DeleteTagGroup.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.label8.Location = new System.Drawing.Point(22, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(87, 19);
            this.label8.TabIndex = 27;
            this.label8.Text = "编辑分组信息";
            // 
            // Pan_TagList
            // 
            this.Pan_TagList.AutoSize = true;
            this.Pan_TagList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Pan_TagList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Pan_TagList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Pan_TagList.ItemHeight = 28;
            this.Pan_TagList.Location = new System.Drawing.Point(6, 40);
            this.Pan_TagList.Margin = new System.Windows.Forms.Padding(0);
            this.Pan_TagList.Name = "Pan_TagList";
            this.Pan_TagList.Size = new System.Drawing.Size(184, 393);
            this.Pan_TagList.TabIndex = 5;
            this.Pan_TagList.WrapContents = false;
            // 
            // dzScroller1
            // 
            this.dzScroller1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dzScroller1.AutoScroll = true;
            this.dzScroller1.BackColor = System.Drawing.Color.Transparent;
            this.dzScroller1.BackgroundColor = System.Drawing.Color.Empty;
            this.dzScroller1.BorderColor = System.Drawing.Color.Black;
            this.dzScroller1.Content = null;
            this.dzScroller1.Location = new System.Drawing.Point(0, 40);
            this.dzScroller1.Margin = new System.Windows.Forms.Padding(0);
            this.dzScroller1.Name = "dzScroller1";
            this.dzScroller1.Size = new System.Drawing.Size(191, 396);
            this.dzScroller1.TabIndex = 6;
            // 
            // TabP_SessionCloseReason
            // 
            this.TabP_SessionCloseReason.BackColor = System.Drawing.Color.White;
            this.TabP_SessionCloseReason.Controls.Add(this.Tab_CloseReason);
            this.TabP_SessionCloseReason.Location = new System.Drawing.Point(4, 25);
            this.TabP_SessionCloseReason.Margin = new System.Windows.Forms.Padding(0);
            this.TabP_SessionCloseReason.Name = "TabP_SessionCloseReason";
            this.TabP_SessionCloseReason.Size = new System.Drawing.Size(668, 471);
            this.TabP_SessionCloseReason.TabIndex = 8;
            this.TabP_SessionCloseReason.Text = "会话关闭理由";
            // 
            // Tab_CloseReason
            // 
            this.Tab_CloseReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab_CloseReason.Location = new System.Drawing.Point(0, 0);
            this.Tab_CloseReason.Name = "Tab_CloseReason";
            this.Tab_CloseReason.SelectedIndex = -1;
            this.Tab_CloseReason.SelectedTab = null;
            this.Tab_CloseReason.ShowScrollButtons = false;
            this.Tab_CloseReason.Size = new System.Drawing.Size(668, 471);
            this.Tab_CloseReason.TabIndex = 1;
            this.Tab_CloseReason.TitleWidth = 0;
            // 
            // TabP_AdvancedRules
            // 
            this.TabP_AdvancedRules.BackColor = System.Drawing.Color.White;
            this.TabP_AdvancedRules.Controls.Add(this.Btn_CustomSettiing);
            this.TabP_AdvancedRules.Controls.Add(this.dzLable36);
            this.TabP_AdvancedRules.Controls.Add(this.dzLable35);
            this.TabP_AdvancedRules.Controls.Add(this.dzLable34);
            this.TabP_AdvancedRules.Controls.Add(this.dzLable33);
            this.TabP_AdvancedRules.Controls.Add(this.Pan_Custom);
            this.TabP_AdvancedRules.Controls.Add(this.Chb_CustomMode);
            this.TabP_AdvancedRules.Controls.Add(this.Chb_MarketingMode);
            this.TabP_AdvancedRules.Controls.Add(this.borderPanel1);
            this.TabP_AdvancedRules.Controls.Add(this.Chb_ServiceMode);
            this.TabP_AdvancedRules.Controls.Add(this.Pan_AdvRule);
            this.TabP_AdvancedRules.Controls.Add(this.Chb_GrabMode);
            this.TabP_AdvancedRules.Location = new System.Drawing.Point(4, 25);
            this.TabP_AdvancedRules.Margin = new System.Windows.Forms.Padding(0);
            this.TabP_AdvancedRules.Name = "TabP_AdvancedRules";
            this.TabP_AdvancedRules.Size = new System.Drawing.Size(668, 471);
            this.TabP_AdvancedRules.TabIndex = 7;
            this.TabP_AdvancedRules.Text = "分配规则";
            // 
            // Btn_CustomSettiing
            // 
            this.Btn_CustomSettiing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_CustomSettiing.FlatAppearance.BorderSize = 0;
            this.Btn_CustomSettiing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_CustomSettiing.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_CustomSettiing.ForeColor = System.Drawing.Color.White;
            this.Btn_CustomSettiing.IsSelected = false;
            this.Btn_CustomSettiing.Location = new System.Drawing.Point(39, 314);
            this.Btn_CustomSettiing.MouseHoverBackground = null;
            this.Btn_CustomSettiing.MousePressedBackground = null;
            this.Btn_CustomSettiing.Name = "Btn_CustomSettiing";
            this.Btn_CustomSettiing.Size = new System.Drawing.Size(75, 23);
            this.Btn_CustomSettiing.TabIndex = 37;
            this.Btn_CustomSettiing.TabStop = false;
            this.Btn_CustomSettiing.Text = "设置";
            this.Btn_CustomSettiing.UseVisualStyleBackColor = false;
            // 
            // dzLable36
            // 
            this.dzLable36.AutoSize = true;
            this.dzLable36.BackColor = System.Drawing.Color.Transparent;
            this.dzLable36.BorderColor = System.Drawing.Color.Empty;
            this.dzLable36.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable36.IsRight = false;
            this.dzLable36.Location = new System.Drawing.Point(38, 290);
            this.dzLable36.Name = "dzLable36";
            this.dzLable36.Size = new System.Drawing.Size(152, 17);
            this.dzLable36.TabIndex = 40;
            this.dzLable36.Text = "按自己需求自定义分配规则";
            // 
            // dzLable35
            // 
            this.dzLable35.AutoSize = true;
            this.dzLable35.BackColor = System.Drawing.Color.Transparent;
            this.dzLable35.BorderColor = System.Drawing.Color.Empty;
            this.dzLable35.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable35.IsRight = false;
            this.dzLable35.Location = new System.Drawing.Point(37, 219);
            this.dzLable35.Name = "dzLable35";
            this.dzLable35.Size = new System.Drawing.Size(347, 17);
            this.dzLable35.TabIndex = 39;
            this.dzLable35.Text = "按当日分配量自动平均分配会话,保证所有客服人员客户资源相当";
            // 
            // dzLable34
            // 
            this.dzLable34.AutoSize = true;
            this.dzLable34.BackColor = System.Drawing.Color.Transparent;
            this.dzLable34.BorderColor = System.Drawing.Color.Empty;
            this.dzLable34.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable34.IsRight = false;
            this.dzLable34.Location = new System.Drawing.Point(37, 146);
            this.dzLable34.Name = "dzLable34";
            this.dzLable34.Size = new System.Drawing.Size(347, 17);
            this.dzLable34.TabIndex = 38;
            this.dzLable34.Text = "按当前接待量自动平均分配会话,分担流量保证客服人员服务效率";
            // 
            // dzLable33
            // 
            this.dzLable33.AutoSize = true;
            this.dzLable33.BackColor = System.Drawing.Color.Transparent;
            this.dzLable33.BorderColor = System.Drawing.Color.Empty;
            this.dzLable33.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable33.IsRight = false;
            this.dzLable33.Location = new System.Drawing.Point(37, 82);
            this.dzLable33.Name = "dzLable33";
            this.dzLable33.Size = new System.Drawing.Size(227, 17);
            this.dzLable33.TabIndex = 37;
            this.dzLable33.Text = "所有会话均在等待接待中,需客服手动接待";
            // 
            // Pan_Custom
            // 
            this.Pan_Custom.Controls.Add(this.Lbl_Description);
            this.Pan_Custom.Controls.Add(this.Btn_Back);
            this.Pan_Custom.Controls.Add(this.dzLable32);
            this.Pan_Custom.Controls.Add(this.dzCheckbox3);
            this.Pan_Custom.Controls.Add(this.dzCheckbox2);
            this.Pan_Custom.Controls.Add(this.dzCheckbox1);
            this.Pan_Custom.Controls.Add(this.dzLable31);
            this.Pan_Custom.Controls.Add(this.Cbx_AutoAllotGuestUser);
            this.Pan_Custom.Controls.Add(this.dzLable30);
            this.Pan_Custom.Controls.Add(this.Chb_PC);
            this.Pan_Custom.Controls.Add(this.Chb_AutoLastUser);
            this.Pan_Custom.Controls.Add(this.Chb_SameDepartment);
            this.Pan_Custom.Controls.Add(this.dzLable10);
            this.Pan_Custom.Controls.Add(this.Cmb_AllotMode);
            this.Pan_Custom.Location = new System.Drawing.Point(280, 40);
            this.Pan_Custom.Name = "Pan_Custom";
            this.Pan_Custom.Size = new System.Drawing.Size(588, 421);
            this.Pan_Custom.TabIndex = 31;
            // 
            // Lbl_Description
            // 
            this.Lbl_Description.AutoSize = true;
            this.Lbl_Description.BackColor = System.Drawing.SystemColors.Window;
            this.Lbl_Description.BorderColor = System.Drawing.Color.Empty;
            this.Lbl_Description.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lbl_Description.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(100)))), ((int)(((byte)(104)))));
            this.Lbl_Description.IsRight = false;
            this.Lbl_Description.Location = new System.Drawing.Point(99, 329);
            this.Lbl_Description.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Description.Name = "Lbl_Description";
            this.Lbl_Description.Size = new System.Drawing.Size(99, 17);
            this.Lbl_Description.TabIndex = 15;
            this.Lbl_Description.Text = "5555555555555";
            // 
            // Btn_Back
            // 
            this.Btn_Back.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Back.FlatAppearance.BorderSize = 0;
            this.Btn_Back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Back.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Back.ForeColor = System.Drawing.Color.White;
            this.Btn_Back.IsSelected = false;
            this.Btn_Back.Location = new System.Drawing.Point(4, 10);
            this.Btn_Back.MouseHoverBackground = null;
            this.Btn_Back.MousePressedBackground = null;
            this.Btn_Back.Name = "Btn_Back";
            this.Btn_Back.Size = new System.Drawing.Size(75, 23);
            this.Btn_Back.TabIndex = 36;
            this.Btn_Back.TabStop = false;
            this.Btn_Back.Text = "返回";
            this.Btn_Back.UseVisualStyleBackColor = false;
            // 
            // dzLable32
            // 
            this.dzLable32.AutoSize = true;
            this.dzLable32.BackColor = System.Drawing.Color.Transparent;
            this.dzLable32.BorderColor = System.Drawing.Color.Empty;
            this.dzLable32.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable32.IsRight = false;
            this.dzLable32.Location = new System.Drawing.Point(19, 266);
            this.dzLable32.Name = "dzLable32";
            this.dzLable32.Size = new System.Drawing.Size(0, 17);
            this.dzLable32.TabIndex = 35;
            // 
            // dzCheckbox3
            // 
            this.dzCheckbox3.CustomImg = null;
            this.dzCheckbox3.DisableUserUnCheck = false;
            this.dzCheckbox3.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzCheckbox3.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.dzCheckbox3.IsCheck = false;
            this.dzCheckbox3.IsCircle = true;
            this.dzCheckbox3.IsDisable = true;
            this.dzCheckbox3.Location = new System.Drawing.Point(0, 243);
            this.dzCheckbox3.Name = "dzCheckbox3";
            this.dzCheckbox3.PlainText = "6.优先分配给指定部门客服（仅对扫码进入公众号的访客有效  设置方式：微信营销平台->二维码管理）";
            this.dzCheckbox3.Size = new System.Drawing.Size(570, 20);
            this.dzCheckbox3.TabIndex = 34;
            this.dzCheckbox3.UseInheritProperties = true;
            // 
            // dzCheckbox2
            // 
            this.dzCheckbox2.CustomImg = null;
            this.dzCheckbox2.DisableUserUnCheck = false;
            this.dzCheckbox2.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzCheckbox2.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.dzCheckbox2.IsCheck = false;
            this.dzCheckbox2.IsCircle = true;
            this.dzCheckbox2.IsDisable = true;
            this.dzCheckbox2.Location = new System.Drawing.Point(0, 152);
            this.dzCheckbox2.Name = "dzCheckbox2";
            this.dzCheckbox2.PlainText = "3.优先分配给会话来源客服（会话来源客服指二维码指定客服等）";
            this.dzCheckbox2.Size = new System.Drawing.Size(388, 20);
            this.dzCheckbox2.TabIndex = 33;
            this.dzCheckbox2.UseInheritProperties = true;
            // 
            // dzCheckbox1
            // 
            this.dzCheckbox1.CustomImg = null;
            this.dzCheckbox1.DisableUserUnCheck = false;
            this.dzCheckbox1.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzCheckbox1.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.dzCheckbox1.IsCheck = false;
            this.dzCheckbox1.IsCircle = true;
            this.dzCheckbox1.IsDisable = true;
            this.dzCheckbox1.Location = new System.Drawing.Point(0, 97);
            this.dzCheckbox1.Name = "dzCheckbox1";
            this.dzCheckbox1.PlainText = "1.优先分配给专属客服（仅限开通专属客服功能的企业使用  设置方式：公司管理平台->用户管理）";
            this.dzCheckbox1.Size = new System.Drawing.Size(570, 20);
            this.dzCheckbox1.TabIndex = 32;
            this.dzCheckbox1.UseInheritProperties = true;
            // 
            // dzLable31
            // 
            this.dzLable31.AutoSize = true;
            this.dzLable31.BackColor = System.Drawing.Color.Transparent;
            this.dzLable31.BorderColor = System.Drawing.Color.Empty;
            this.dzLable31.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable31.IsRight = false;
            this.dzLable31.Location = new System.Drawing.Point(3, 67);
            this.dzLable31.Name = "dzLable31";
            this.dzLable31.Size = new System.Drawing.Size(320, 17);
            this.dzLable31.TabIndex = 31;
            this.dzLable31.Text = "优先分配：设置后，进入公众号的访客按已开启的顺序分配";
            // 
            // Cbx_AutoAllotGuestUser
            // 
            this.Cbx_AutoAllotGuestUser.CustomImg = null;
            this.Cbx_AutoAllotGuestUser.DisableUserUnCheck = false;
            this.Cbx_AutoAllotGuestUser.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Cbx_AutoAllotGuestUser.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.Cbx_AutoAllotGuestUser.IsCheck = false;
            this.Cbx_AutoAllotGuestUser.IsCircle = true;
            this.Cbx_AutoAllotGuestUser.IsDisable = false;
            this.Cbx_AutoAllotGuestUser.Location = new System.Drawing.Point(0, 125);
            this.Cbx_AutoAllotGuestUser.Name = "Cbx_AutoAllotGuestUser";
            this.Cbx_AutoAllotGuestUser.PlainText = "2.优先分配给所属客服";
            this.Cbx_AutoAllotGuestUser.Size = new System.Drawing.Size(156, 20);
            this.Cbx_AutoAllotGuestUser.TabIndex = 16;
            this.Cbx_AutoAllotGuestUser.UseInheritProperties = true;
            // 
            // dzLable30
            // 
            this.dzLable30.AutoSize = true;
            this.dzLable30.BackColor = System.Drawing.Color.Transparent;
            this.dzLable30.BorderColor = System.Drawing.Color.Empty;
            this.dzLable30.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dzLable30.IsRight = false;
            this.dzLable30.Location = new System.Drawing.Point(3, 42);
            this.dzLable30.Name = "dzLable30";
            this.dzLable30.Size = new System.Drawing.Size(79, 17);
            this.dzLable30.TabIndex = 25;
            this.dzLable30.Text = "自定义模式 : ";
            // 
            // Chb_PC
            // 
            this.Chb_PC.CustomImg = null;
            this.Chb_PC.DisableUserUnCheck = false;
            this.Chb_PC.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_PC.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.Chb_PC.IsCheck = false;
            this.Chb_PC.IsCircle = true;
            this.Chb_PC.IsDisable = false;
            this.Chb_PC.Location = new System.Drawing.Point(312, 303);
            this.Chb_PC.Name = "Chb_PC";
            this.Chb_PC.PlainText = "优先分配给PC端客服";
            this.Chb_PC.Size = new System.Drawing.Size(156, 20);
            this.Chb_PC.TabIndex = 30;
            this.Chb_PC.UseInheritProperties = true;
            // 
            // Chb_AutoLastUser
            // 
            this.Chb_AutoLastUser.CustomImg = null;
            this.Chb_AutoLastUser.DisableUserUnCheck = false;
            this.Chb_AutoLastUser.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_AutoLastUser.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.Chb_AutoLastUser.IsCheck = false;
            this.Chb_AutoLastUser.IsCircle = true;
            this.Chb_AutoLastUser.IsDisable = false;
            this.Chb_AutoLastUser.Location = new System.Drawing.Point(0, 183);
            this.Chb_AutoLastUser.Name = "Chb_AutoLastUser";
            this.Chb_AutoLastUser.PlainText = "4.优先分配给上次接待的客服";
            this.Chb_AutoLastUser.Size = new System.Drawing.Size(392, 20);
            this.Chb_AutoLastUser.TabIndex = 25;
            this.Chb_AutoLastUser.UseInheritProperties = true;
            // 
            // Chb_SameDepartment
            // 
            this.Chb_SameDepartment.CustomImg = null;
            this.Chb_SameDepartment.DisableUserUnCheck = false;
            this.Chb_SameDepartment.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_SameDepartment.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.Chb_SameDepartment.IsCheck = false;
            this.Chb_SameDepartment.IsCircle = true;
            this.Chb_SameDepartment.IsDisable = false;
            this.Chb_SameDepartment.Location = new System.Drawing.Point(0, 213);
            this.Chb_SameDepartment.Name = "Chb_SameDepartment";
            this.Chb_SameDepartment.PlainText = "5.优先分配给同部门客服(按当日分配量平均分配给同部门其他客服)";
            this.Chb_SameDepartment.Size = new System.Drawing.Size(385, 20);
            this.Chb_SameDepartment.TabIndex = 29;
            this.Chb_SameDepartment.UseInheritProperties = true;
            // 
            // dzLable10
            // 
            this.dzLable10.AutoSize = true;
            this.dzLable10.BorderColor = System.Drawing.Color.Empty;
            this.dzLable10.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable10.IsRight = false;
            this.dzLable10.Location = new System.Drawing.Point(4, 301);
            this.dzLable10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable10.Name = "dzLable10";
            this.dzLable10.Size = new System.Drawing.Size(92, 17);
            this.dzLable10.TabIndex = 12;
            this.dzLable10.Text = "对话分配方式：";
            // 
            // Cmb_AllotMode
            // 
            this.Cmb_AllotMode.AllowEmptySearchKeyword = false;
            this.Cmb_AllotMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_AllotMode.CustomDropDownButton = null;
            this.Cmb_AllotMode.CustomPopupWidth = false;
            this.Cmb_AllotMode.DataSource = null;
            this.Cmb_AllotMode.DisplayMember = null;
            this.Cmb_AllotMode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_AllotMode.FlatAppearance.BorderSize = 0;
            this.Cmb_AllotMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_AllotMode.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_AllotMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_AllotMode.HideSearch = false;
            this.Cmb_AllotMode.IsExpanded = false;
            this.Cmb_AllotMode.ItemHeight = 28;
            this.Cmb_AllotMode.Location = new System.Drawing.Point(98, 293);
            this.Cmb_AllotMode.MaxHeight = 200;
            this.Cmb_AllotMode.Name = "Cmb_AllotMode";
            this.Cmb_AllotMode.PopupWidth = 0;
            this.Cmb_AllotMode.SearchHint = "";
            this.Cmb_AllotMode.SearchKeyword = "";
            this.Cmb_AllotMode.SelectedIndex = 0;
            this.Cmb_AllotMode.SelectedItem = null;
            this.Cmb_AllotMode.Size = new System.Drawing.Size(190, 30);
            this.Cmb_AllotMode.TabIndex = 17;
            this.Cmb_AllotMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_AllotMode.UseExternalSearch = false;
            this.Cmb_AllotMode.UseVisualStyleBackColor = false;
            // 
            // Chb_CustomMode
            // 
            this.Chb_CustomMode.CustomImg = null;
            this.Chb_CustomMode.DisableUserUnCheck = true;
            this.Chb_CustomMode.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_CustomMode.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.Chb_CustomMode.IsCheck = false;
            this.Chb_CustomMode.IsCircle = true;
            this.Chb_CustomMode.IsDisable = false;
            this.Chb_CustomMode.Location = new System.Drawing.Point(21, 268);
            this.Chb_CustomMode.Name = "Chb_CustomMode";
            this.Chb_CustomMode.PlainText = "自定义模式";
            this.Chb_CustomMode.Size = new System.Drawing.Size(94, 20);
            this.Chb_CustomMode.TabIndex = 34;
            this.Chb_CustomMode.UseInheritProperties = true;
            // 
            // Chb_MarketingMode
            // 
            this.Chb_MarketingMode.CustomImg = null;
            this.Chb_MarketingMode.DisableUserUnCheck = true;
            this.Chb_MarketingMode.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_MarketingMode.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.Chb_MarketingMode.IsCheck = false;
            this.Chb_MarketingMode.IsCircle = true;
            this.Chb_MarketingMode.IsDisable = false;
            this.Chb_MarketingMode.Location = new System.Drawing.Point(20, 196);
            this.Chb_MarketingMode.Name = "Chb_MarketingMode";
            this.Chb_MarketingMode.PlainText = "营销模式";
            this.Chb_MarketingMode.Size = new System.Drawing.Size(76, 20);
            this.Chb_MarketingMode.TabIndex = 33;
            this.Chb_MarketingMode.UseInheritProperties = true;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.borderPanel1.BorderColor = System.Drawing.Color.Black;
            this.borderPanel1.BorderThicknessString = "0, 0, 0, 0";
            this.borderPanel1.Controls.Add(this.dzLable29);
            this.borderPanel1.Controls.Add(this.Pan1);
            this.borderPanel1.Controls.Add(this.Pan2);
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(668, 40);
            this.borderPanel1.TabIndex = 27;
            // 
            // dzLable29
            // 
            this.dzLable29.AutoSize = true;
            this.dzLable29.BackColor = System.Drawing.Color.Transparent;
            this.dzLable29.BorderColor = System.Drawing.Color.Empty;
            this.dzLable29.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable29.IsRight = false;
            this.dzLable29.Location = new System.Drawing.Point(231, 12);
            this.dzLable29.Name = "dzLable29";
            this.dzLable29.Size = new System.Drawing.Size(236, 17);
            this.dzLable29.TabIndex = 24;
            this.dzLable29.Text = "进入公众号的访客优先按已开启的顺序分配";
            // 
            // Pan1
            // 
            this.Pan1.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Pan1.BorderThicknessString = "1, 1, 1, 1";
            this.Pan1.Controls.Add(this.Btn_BasicRule);
            this.Pan1.Location = new System.Drawing.Point(13, 6);
            this.Pan1.Name = "Pan1";
            this.Pan1.Padding = new System.Windows.Forms.Padding(1);
            this.Pan1.Size = new System.Drawing.Size(102, 27);
            this.Pan1.TabIndex = 23;
            // 
            // Btn_BasicRule
            // 
            this.Btn_BasicRule.BackColor = System.Drawing.Color.Transparent;
            this.Btn_BasicRule.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Btn_BasicRule.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_BasicRule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_BasicRule.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_BasicRule.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Btn_BasicRule.IsSelected = false;
            this.Btn_BasicRule.Location = new System.Drawing.Point(1, 1);
            this.Btn_BasicRule.MouseHoverBackground = null;
            this.Btn_BasicRule.MousePressedBackground = null;
            this.Btn_BasicRule.Name = "Btn_BasicRule";
            this.Btn_BasicRule.Size = new System.Drawing.Size(100, 25);
            this.Btn_BasicRule.TabIndex = 8;
            this.Btn_BasicRule.TabStop = false;
            this.Btn_BasicRule.Text = "基础分配规则";
            this.Btn_BasicRule.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Btn_BasicRule.UseVisualStyleBackColor = false;
            // 
            // Pan2
            // 
            this.Pan2.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Pan2.BorderThicknessString = "1, 1, 1, 1";
            this.Pan2.Controls.Add(this.Btn_AdvRule);
            this.Pan2.Location = new System.Drawing.Point(113, 6);
            this.Pan2.Name = "Pan2";
            this.Pan2.Padding = new System.Windows.Forms.Padding(1);
            this.Pan2.Size = new System.Drawing.Size(102, 27);
            this.Pan2.TabIndex = 22;
            // 
            // Btn_AdvRule
            // 
            this.Btn_AdvRule.BackColor = System.Drawing.Color.Transparent;
            this.Btn_AdvRule.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Btn_AdvRule.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_AdvRule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_AdvRule.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_AdvRule.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Btn_AdvRule.IsSelected = false;
            this.Btn_AdvRule.Location = new System.Drawing.Point(1, 1);
            this.Btn_AdvRule.MouseHoverBackground = null;
            this.Btn_AdvRule.MousePressedBackground = null;
            this.Btn_AdvRule.Name = "Btn_AdvRule";
            this.Btn_AdvRule.Size = new System.Drawing.Size(100, 25);
            this.Btn_AdvRule.TabIndex = 8;
            this.Btn_AdvRule.TabStop = false;
            this.Btn_AdvRule.Text = "高级分配规则";
            this.Btn_AdvRule.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Btn_AdvRule.UseVisualStyleBackColor = false;
            // 
            // Chb_ServiceMode
            // 
            this.Chb_ServiceMode.CustomImg = null;
            this.Chb_ServiceMode.DisableUserUnCheck = true;
            this.Chb_ServiceMode.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_ServiceMode.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.Chb_ServiceMode.IsCheck = false;
            this.Chb_ServiceMode.IsCircle = true;
            this.Chb_ServiceMode.IsDisable = false;
            this.Chb_ServiceMode.Location = new System.Drawing.Point(20, 123);
            this.Chb_ServiceMode.Name = "Chb_ServiceMode";
            this.Chb_ServiceMode.PlainText = "服务模式";
            this.Chb_ServiceMode.Size = new System.Drawing.Size(76, 20);
            this.Chb_ServiceMode.TabIndex = 32;
            this.Chb_ServiceMode.UseInheritProperties = true;
            // 
            // Pan_AdvRule
            // 
            this.Pan_AdvRule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_AdvRule.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_AdvRule.BorderColor = System.Drawing.Color.Black;
            this.Pan_AdvRule.BorderThicknessString = "0, 0, 0, 0";
            this.Pan_AdvRule.Controls.Add(this.Tab_Rules);
            this.Pan_AdvRule.Controls.Add(this.Lab_Notice);
            this.Pan_AdvRule.Controls.Add(this.Lab_AllocatedApps);
            this.Pan_AdvRule.Controls.Add(this.dzLable3);
            this.Pan_AdvRule.Controls.Add(this.Btn_EnableAdvancedRules);
            this.Pan_AdvRule.Controls.Add(this.Tv_Department);
            this.Pan_AdvRule.Location = new System.Drawing.Point(7, 448);
            this.Pan_AdvRule.Name = "Pan_AdvRule";
            this.Pan_AdvRule.Size = new System.Drawing.Size(661, 0);
            this.Pan_AdvRule.TabIndex = 26;
            // 
            // Tab_Rules
            // 
            this.Tab_Rules.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tab_Rules.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Tab_Rules.Location = new System.Drawing.Point(326, 41);
            this.Tab_Rules.Margin = new System.Windows.Forms.Padding(0);
            this.Tab_Rules.Name = "Tab_Rules";
            this.Tab_Rules.SelectedIndex = -1;
            this.Tab_Rules.SelectedTab = null;
            this.Tab_Rules.ShowScrollButtons = false;
            this.Tab_Rules.Size = new System.Drawing.Size(325, 323);
            this.Tab_Rules.TabIndex = 24;
            this.Tab_Rules.TitleWidth = 0;
            // 
            // Lab_Notice
            // 
            this.Lab_Notice.AutoSize = true;
            this.Lab_Notice.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Notice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Notice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.Lab_Notice.IsRight = false;
            this.Lab_Notice.Location = new System.Drawing.Point(110, 20);
            this.Lab_Notice.Name = "Lab_Notice";
            this.Lab_Notice.Size = new System.Drawing.Size(200, 17);
            this.Lab_Notice.TabIndex = 41;
            this.Lab_Notice.Text = "自动分配模式下才可以启用分配规则";
            // 
            // Lab_AllocatedApps
            // 
            this.Lab_AllocatedApps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_AllocatedApps.AutoSize = true;
            this.Lab_AllocatedApps.BorderColor = System.Drawing.Color.Empty;
            this.Lab_AllocatedApps.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.Lab_AllocatedApps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Lab_AllocatedApps.IsRight = false;
            this.Lab_AllocatedApps.Location = new System.Drawing.Point(523, -18);
            this.Lab_AllocatedApps.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lab_AllocatedApps.Name = "Lab_AllocatedApps";
            this.Lab_AllocatedApps.Size = new System.Drawing.Size(101, 16);
            this.Lab_AllocatedApps.TabIndex = 27;
            this.Lab_AllocatedApps.Text = "*现已分配的公众号";
            // 
            // dzLable3
            // 
            this.dzLable3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dzLable3.AutoSize = true;
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.dzLable3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(9, -2);
            this.dzLable3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(200, 16);
            this.dzLable3.TabIndex = 26;
            this.dzLable3.Text = "*标星号带颜色的为已设置分配规则的项";
            // 
            // Btn_EnableAdvancedRules
            // 
            this.Btn_EnableAdvancedRules.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_EnableAdvancedRules.FlatAppearance.BorderSize = 0;
            this.Btn_EnableAdvancedRules.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_EnableAdvancedRules.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_EnableAdvancedRules.ForeColor = System.Drawing.Color.White;
            this.Btn_EnableAdvancedRules.IsSelected = false;
            this.Btn_EnableAdvancedRules.Location = new System.Drawing.Point(13, 6);
            this.Btn_EnableAdvancedRules.MouseHoverBackground = null;
            this.Btn_EnableAdvancedRules.MousePressedBackground = null;
            this.Btn_EnableAdvancedRules.Name = "Btn_EnableAdvancedRules";
            this.Btn_EnableAdvancedRules.Size = new System.Drawing.Size(94, 29);
            this.Btn_EnableAdvancedRules.TabIndex = 25;
            this.Btn_EnableAdvancedRules.TabStop = false;
            this.Btn_EnableAdvancedRules.Text = "启用分配规则";
            this.Btn_EnableAdvancedRules.UseVisualStyleBackColor = false;
            // 
            // Tv_Department
            // 
            this.Tv_Department.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tv_Department.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Tv_Department.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Tv_Department.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.Tv_Department.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Tv_Department.HideSelection = false;
            this.Tv_Department.ImageIndex = 0;
            this.Tv_Department.ImageList = this.imageList1;
            this.Tv_Department.ItemHeight = 22;
            this.Tv_Department.LineColor = System.Drawing.Color.Silver;
            this.Tv_Department.Location = new System.Drawing.Point(12, 41);
            this.Tv_Department.Margin = new System.Windows.Forms.Padding(0);
            this.Tv_Department.Name = "Tv_Department";
            this.Tv_Department.SelectedImageIndex = 0;
            this.Tv_Department.Size = new System.Drawing.Size(260, 2);
            this.Tv_Department.TabIndex = 23;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder_small_blue.png");
            this.imageList1.Images.SetKeyName(1, "small_transparent.png");
            // 
            // Chb_GrabMode
            // 
            this.Chb_GrabMode.CustomImg = null;
            this.Chb_GrabMode.DisableUserUnCheck = true;
            this.Chb_GrabMode.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_GrabMode.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.Chb_GrabMode.IsCheck = false;
            this.Chb_GrabMode.IsCircle = true;
            this.Chb_GrabMode.IsDisable = false;
            this.Chb_GrabMode.Location = new System.Drawing.Point(19, 59);
            this.Chb_GrabMode.Name = "Chb_GrabMode";
            this.Chb_GrabMode.PlainText = "抢单模式";
            this.Chb_GrabMode.Size = new System.Drawing.Size(76, 20);
            this.Chb_GrabMode.TabIndex = 31;
            this.Chb_GrabMode.UseInheritProperties = true;
            // 
            // TabP_SessionType
            // 
            this.TabP_SessionType.BackColor = System.Drawing.Color.White;
            this.TabP_SessionType.Controls.Add(this.sessionTypeEditControl1);
            this.TabP_SessionType.Location = new System.Drawing.Point(4, 25);
            this.TabP_SessionType.Margin = new System.Windows.Forms.Padding(0);
            this.TabP_SessionType.Name = "TabP_SessionType";
            this.TabP_SessionType.Size = new System.Drawing.Size(668, 471);
            this.TabP_SessionType.TabIndex = 10;
            this.TabP_SessionType.Text = "会话类型";
            // 
            // sessionTypeEditControl1
            // 
            this.sessionTypeEditControl1.BackColor = System.Drawing.Color.White;
            this.sessionTypeEditControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionTypeEditControl1.Location = new System.Drawing.Point(0, 0);
            this.sessionTypeEditControl1.Margin = new System.Windows.Forms.Padding(0);
            this.sessionTypeEditControl1.Name = "sessionTypeEditControl1";
            this.sessionTypeEditControl1.Size = new System.Drawing.Size(668, 471);
            this.sessionTypeEditControl1.TabIndex = 0;
            // 
            // TabP_Other
            // 
            this.TabP_Other.BackColor = System.Drawing.Color.White;
            this.TabP_Other.Controls.Add(this.Chb_RecordAll);
            this.TabP_Other.Controls.Add(this.Chb_RecordUnRead);
            this.TabP_Other.Controls.Add(this.Chb_LeaveMessage);
            this.TabP_Other.Controls.Add(this.Chb_OnlySpeak);
            this.TabP_Other.Location = new System.Drawing.Point(4, 25);
            this.TabP_Other.Name = "TabP_Other";
            this.TabP_Other.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_Other.Size = new System.Drawing.Size(668, 471);
            this.TabP_Other.TabIndex = 11;
            this.TabP_Other.Text = "其他设置";
            // 
            // Chb_RecordAll
            // 
            this.Chb_RecordAll.CustomImg = null;
            this.Chb_RecordAll.DisableUserUnCheck = false;
            this.Chb_RecordAll.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_RecordAll.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.Chb_RecordAll.IsCheck = false;
            this.Chb_RecordAll.IsCircle = true;
            this.Chb_RecordAll.IsDisable = false;
            this.Chb_RecordAll.Location = new System.Drawing.Point(62, 165);
            this.Chb_RecordAll.Name = "Chb_RecordAll";
            this.Chb_RecordAll.PlainText = "全部留言：未读+已读";
            this.Chb_RecordAll.Size = new System.Drawing.Size(471, 20);
            this.Chb_RecordAll.TabIndex = 29;
            this.Chb_RecordAll.UseInheritProperties = true;
            // 
            // Chb_RecordUnRead
            // 
            this.Chb_RecordUnRead.CustomImg = null;
            this.Chb_RecordUnRead.DisableUserUnCheck = false;
            this.Chb_RecordUnRead.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_RecordUnRead.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.Chb_RecordUnRead.IsCheck = false;
            this.Chb_RecordUnRead.IsCircle = true;
            this.Chb_RecordUnRead.IsDisable = false;
            this.Chb_RecordUnRead.Location = new System.Drawing.Point(62, 123);
            this.Chb_RecordUnRead.Name = "Chb_RecordUnRead";
            this.Chb_RecordUnRead.PlainText = "只记录未读留言：没读";
            this.Chb_RecordUnRead.Size = new System.Drawing.Size(471, 20);
            this.Chb_RecordUnRead.TabIndex = 28;
            this.Chb_RecordUnRead.UseInheritProperties = true;
            // 
            // Chb_LeaveMessage
            // 
            this.Chb_LeaveMessage.CustomImg = null;
            this.Chb_LeaveMessage.DisableUserUnCheck = false;
            this.Chb_LeaveMessage.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_LeaveMessage.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.Chb_LeaveMessage.IsCheck = false;
            this.Chb_LeaveMessage.IsCircle = false;
            this.Chb_LeaveMessage.IsDisable = false;
            this.Chb_LeaveMessage.Location = new System.Drawing.Point(44, 81);
            this.Chb_LeaveMessage.Name = "Chb_LeaveMessage";
            this.Chb_LeaveMessage.PlainText = "记录留言访客";
            this.Chb_LeaveMessage.Size = new System.Drawing.Size(102, 20);
            this.Chb_LeaveMessage.TabIndex = 26;
            this.Chb_LeaveMessage.UseInheritProperties = true;
            // 
            // Chb_OnlySpeak
            // 
            this.Chb_OnlySpeak.CustomImg = null;
            this.Chb_OnlySpeak.DisableUserUnCheck = false;
            this.Chb_OnlySpeak.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_OnlySpeak.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.Chb_OnlySpeak.IsCheck = false;
            this.Chb_OnlySpeak.IsCircle = true;
            this.Chb_OnlySpeak.IsDisable = false;
            this.Chb_OnlySpeak.Location = new System.Drawing.Point(44, 39);
            this.Chb_OnlySpeak.Name = "Chb_OnlySpeak";
            this.Chb_OnlySpeak.PlainText = "只显示说话的访客";
            this.Chb_OnlySpeak.Size = new System.Drawing.Size(119, 20);
            this.Chb_OnlySpeak.TabIndex = 25;
            this.Chb_OnlySpeak.UseInheritProperties = true;
            // 
            // TabP_OrderInvent
            // 
            this.TabP_OrderInvent.BackColor = System.Drawing.Color.White;
            this.TabP_OrderInvent.Controls.Add(this.borderPanel3);
            this.TabP_OrderInvent.Controls.Add(this.borderPanel2);
            this.TabP_OrderInvent.Location = new System.Drawing.Point(4, 25);
            this.TabP_OrderInvent.Name = "TabP_OrderInvent";
            this.TabP_OrderInvent.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_OrderInvent.Size = new System.Drawing.Size(668, 471);
            this.TabP_OrderInvent.TabIndex = 12;
            this.TabP_OrderInvent.Text = "预约邀请";
            // 
            // borderPanel3
            // 
            this.borderPanel3.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel3.BorderColor = System.Drawing.Color.White;
            this.borderPanel3.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel3.Controls.Add(this.Lab_Empty);
            this.borderPanel3.Controls.Add(this.Lab_Tip);
            this.borderPanel3.Controls.Add(this.Btn_Del);
            this.borderPanel3.Controls.Add(this.dzLable40);
            this.borderPanel3.Controls.Add(this.Msg_Content);
            this.borderPanel3.Controls.Add(this.Cmb_Time);
            this.borderPanel3.Controls.Add(this.Cmb_TimeType);
            this.borderPanel3.Controls.Add(this.dzLable39);
            this.borderPanel3.Controls.Add(this.Txb_Title);
            this.borderPanel3.Controls.Add(this.dzLable38);
            this.borderPanel3.Location = new System.Drawing.Point(194, 14);
            this.borderPanel3.Name = "borderPanel3";
            this.borderPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel3.Size = new System.Drawing.Size(399, 400);
            this.borderPanel3.TabIndex = 107;
            // 
            // Lab_Empty
            // 
            this.Lab_Empty.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Empty.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Empty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Empty.IsRight = false;
            this.Lab_Empty.Location = new System.Drawing.Point(5, 9);
            this.Lab_Empty.Name = "Lab_Empty";
            this.Lab_Empty.Size = new System.Drawing.Size(100, 23);
            this.Lab_Empty.TabIndex = 116;
            this.Lab_Empty.Text = "请点击左侧+创建预约邀请模板";
            this.Lab_Empty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_Tip
            // 
            this.Lab_Tip.AutoSize = true;
            this.Lab_Tip.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Tip.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Tip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Tip.IsRight = false;
            this.Lab_Tip.Location = new System.Drawing.Point(237, 117);
            this.Lab_Tip.Name = "Lab_Tip";
            this.Lab_Tip.Size = new System.Drawing.Size(44, 17);
            this.Lab_Tip.TabIndex = 115;
            this.Lab_Tip.Text = "小时后";
            // 
            // Btn_Del
            // 
            this.Btn_Del.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(96)))), ((int)(((byte)(67)))));
            this.Btn_Del.FlatAppearance.BorderSize = 0;
            this.Btn_Del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Del.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Del.ForeColor = System.Drawing.Color.White;
            this.Btn_Del.IsSelected = false;
            this.Btn_Del.Location = new System.Drawing.Point(217, 4);
            this.Btn_Del.MouseHoverBackground = null;
            this.Btn_Del.MousePressedBackground = null;
            this.Btn_Del.Name = "Btn_Del";
            this.Btn_Del.Size = new System.Drawing.Size(120, 25);
            this.Btn_Del.TabIndex = 114;
            this.Btn_Del.TabStop = false;
            this.Btn_Del.Text = "删除";
            this.Btn_Del.UseVisualStyleBackColor = false;
            // 
            // dzLable40
            // 
            this.dzLable40.AutoSize = true;
            this.dzLable40.BorderColor = System.Drawing.Color.Empty;
            this.dzLable40.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.dzLable40.IsRight = false;
            this.dzLable40.Location = new System.Drawing.Point(5, 160);
            this.dzLable40.Name = "dzLable40";
            this.dzLable40.Size = new System.Drawing.Size(51, 17);
            this.dzLable40.TabIndex = 113;
            this.dzLable40.Text = "邀请语 :";
            // 
            // Msg_Content
            // 
            this.Msg_Content.AppID = null;
            this.Msg_Content.ButtonsAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.Msg_Content.CanSendFile = true;
            this.Msg_Content.CellBtnMargin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Msg_Content.ClientID = null;
            this.Msg_Content.EnableCapture = false;
            this.Msg_Content.HtmlText = "";
            this.Msg_Content.IsEntreReturn = false;
            this.Msg_Content.IsForceInvent = false;
            this.Msg_Content.IsShowTemplate = true;
            this.Msg_Content.IsSingleMaterial = true;
            this.Msg_Content.IsSmallAppMode = false;
            this.Msg_Content.IsTeamwork = false;
            this.Msg_Content.IsTemplateOnly = false;
            this.Msg_Content.Location = new System.Drawing.Point(6, 154);
            this.Msg_Content.Margin = new System.Windows.Forms.Padding(0);
            this.Msg_Content.Name = "Msg_Content";
            this.Msg_Content.Size = new System.Drawing.Size(333, 192);
            this.Msg_Content.TabIndex = 112;
            // 
            // Cmb_Time
            // 
            this.Cmb_Time.AllowEmptySearchKeyword = false;
            this.Cmb_Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Cmb_Time.CustomDropDownButton = null;
            this.Cmb_Time.CustomPopupWidth = false;
            this.Cmb_Time.DataSource = null;
            this.Cmb_Time.DisplayMember = null;
            this.Cmb_Time.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Time.FlatAppearance.BorderSize = 0;
            this.Cmb_Time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Time.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Time.HideSearch = false;
            this.Cmb_Time.IsExpanded = false;
            this.Cmb_Time.ItemHeight = 28;
            this.Cmb_Time.Location = new System.Drawing.Point(166, 107);
            this.Cmb_Time.MaxHeight = 200;
            this.Cmb_Time.Name = "Cmb_Time";
            this.Cmb_Time.PopupWidth = 0;
            this.Cmb_Time.SearchHint = "";
            this.Cmb_Time.SearchKeyword = "";
            this.Cmb_Time.SelectedIndex = 0;
            this.Cmb_Time.SelectedItem = null;
            this.Cmb_Time.Size = new System.Drawing.Size(65, 30);
            this.Cmb_Time.TabIndex = 111;
            this.Cmb_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Time.UseExternalSearch = false;
            this.Cmb_Time.UseVisualStyleBackColor = false;
            // 
            // Cmb_TimeType
            // 
            this.Cmb_TimeType.AllowEmptySearchKeyword = false;
            this.Cmb_TimeType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Cmb_TimeType.CustomDropDownButton = null;
            this.Cmb_TimeType.CustomPopupWidth = false;
            this.Cmb_TimeType.DataSource = null;
            this.Cmb_TimeType.DisplayMember = null;
            this.Cmb_TimeType.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_TimeType.FlatAppearance.BorderSize = 0;
            this.Cmb_TimeType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_TimeType.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_TimeType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_TimeType.HideSearch = false;
            this.Cmb_TimeType.IsExpanded = false;
            this.Cmb_TimeType.ItemHeight = 28;
            this.Cmb_TimeType.Location = new System.Drawing.Point(7, 107);
            this.Cmb_TimeType.MaxHeight = 200;
            this.Cmb_TimeType.Name = "Cmb_TimeType";
            this.Cmb_TimeType.PopupWidth = 0;
            this.Cmb_TimeType.SearchHint = "";
            this.Cmb_TimeType.SearchKeyword = "";
            this.Cmb_TimeType.SelectedIndex = 0;
            this.Cmb_TimeType.SelectedItem = null;
            this.Cmb_TimeType.Size = new System.Drawing.Size(143, 30);
            this.Cmb_TimeType.TabIndex = 110;
            this.Cmb_TimeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_TimeType.UseExternalSearch = false;
            this.Cmb_TimeType.UseVisualStyleBackColor = false;
            // 
            // dzLable39
            // 
            this.dzLable39.AutoSize = true;
            this.dzLable39.BorderColor = System.Drawing.Color.Empty;
            this.dzLable39.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.dzLable39.IsRight = false;
            this.dzLable39.Location = new System.Drawing.Point(5, 83);
            this.dzLable39.Name = "dzLable39";
            this.dzLable39.Size = new System.Drawing.Size(63, 17);
            this.dzLable39.TabIndex = 109;
            this.dzLable39.Text = "邀请时间 :";
            // 
            // Txb_Title
            // 
            this.Txb_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Txb_Title.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Title.DisplayName = null;
            this.Txb_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Title.FontColor = System.Drawing.Color.Black;
            this.Txb_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_Title.Hint = null;
            this.Txb_Title.Location = new System.Drawing.Point(7, 35);
            this.Txb_Title.MaxTextLength = 10;
            this.Txb_Title.Multiline = true;
            this.Txb_Title.Name = "Txb_Title";
            this.Txb_Title.Size = new System.Drawing.Size(330, 27);
            this.Txb_Title.TabIndex = 108;
            this.Txb_Title.TextS = "";
            // 
            // dzLable38
            // 
            this.dzLable38.AutoSize = true;
            this.dzLable38.BorderColor = System.Drawing.Color.Empty;
            this.dzLable38.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.dzLable38.IsRight = false;
            this.dzLable38.Location = new System.Drawing.Point(5, 12);
            this.dzLable38.Name = "dzLable38";
            this.dzLable38.Size = new System.Drawing.Size(63, 17);
            this.dzLable38.TabIndex = 107;
            this.dzLable38.Text = "邀请主题 :";
            // 
            // borderPanel2
            // 
            this.borderPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.borderPanel2.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel2.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel2.Controls.Add(this.dzLable41);
            this.borderPanel2.Controls.Add(this.DZLB);
            this.borderPanel2.Controls.Add(this.Btn_Add);
            this.borderPanel2.Controls.Add(this.DZS_OrderInvent);
            this.borderPanel2.Location = new System.Drawing.Point(18, 14);
            this.borderPanel2.Name = "borderPanel2";
            this.borderPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel2.Size = new System.Drawing.Size(170, 400);
            this.borderPanel2.TabIndex = 0;
            // 
            // dzLable41
            // 
            this.dzLable41.AutoSize = true;
            this.dzLable41.BorderColor = System.Drawing.Color.Empty;
            this.dzLable41.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.dzLable41.IsRight = false;
            this.dzLable41.Location = new System.Drawing.Point(5, 9);
            this.dzLable41.Name = "dzLable41";
            this.dzLable41.Size = new System.Drawing.Size(80, 17);
            this.dzLable41.TabIndex = 106;
            this.dzLable41.Text = "预约邀请模板";
            // 
            // DZLB
            // 
            this.DZLB.DataSource = ((System.Collections.Generic.List<object>)(resources.GetObject("DZLB.DataSource")));
            this.DZLB.DisplayMember = null;
            this.DZLB.ImgMember = null;
            this.DZLB.Location = new System.Drawing.Point(1, 49);
            this.DZLB.Name = "DZLB";
            this.DZLB.Size = new System.Drawing.Size(165, 330);
            this.DZLB.TabIndex = 2;
            // 
            // Btn_Add
            // 
            this.Btn_Add.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Add.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Add.BackgroundImage")));
            this.Btn_Add.FlatAppearance.BorderSize = 0;
            this.Btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Add.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Add.IsSelected = false;
            this.Btn_Add.Location = new System.Drawing.Point(144, 10);
            this.Btn_Add.MouseHoverBackground = null;
            this.Btn_Add.MousePressedBackground = null;
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(14, 14);
            this.Btn_Add.TabIndex = 1;
            this.Btn_Add.TabStop = false;
            this.Btn_Add.UseVisualStyleBackColor = false;
            // 
            // DZS_OrderInvent
            // 
            this.DZS_OrderInvent.BackColor = System.Drawing.Color.White;
            this.DZS_OrderInvent.BackgroundColor = System.Drawing.Color.Empty;
            this.DZS_OrderInvent.BorderColor = System.Drawing.Color.Black;
            this.DZS_OrderInvent.Content = null;
            this.DZS_OrderInvent.Location = new System.Drawing.Point(1, 34);
            this.DZS_OrderInvent.Margin = new System.Windows.Forms.Padding(0);
            this.DZS_OrderInvent.Name = "DZS_OrderInvent";
            this.DZS_OrderInvent.Size = new System.Drawing.Size(168, 365);
            this.DZS_OrderInvent.TabIndex = 0;
            // 
            // TabP_AppRules
            // 
            this.TabP_AppRules.BackColor = System.Drawing.Color.White;
            this.TabP_AppRules.Controls.Add(this.dzLable2);
            this.TabP_AppRules.Controls.Add(this.dzLable1);
            this.TabP_AppRules.Controls.Add(this.btn_DeselectApp);
            this.TabP_AppRules.Controls.Add(this.Btn_SelectApp);
            this.TabP_AppRules.Controls.Add(this.Lbx_WeiXinUnselected);
            this.TabP_AppRules.Controls.Add(this.Lbx_WeiXinSelected);
            this.TabP_AppRules.Location = new System.Drawing.Point(4, 22);
            this.TabP_AppRules.Margin = new System.Windows.Forms.Padding(4);
            this.TabP_AppRules.Name = "TabP_AppRules";
            this.TabP_AppRules.Padding = new System.Windows.Forms.Padding(4);
            this.TabP_AppRules.Size = new System.Drawing.Size(309, 264);
            this.TabP_AppRules.TabIndex = 1;
            this.TabP_AppRules.Text = "按公众号";
            this.TabP_AppRules.UseVisualStyleBackColor = true;
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.dzLable2.ForeColor = System.Drawing.Color.DimGray;
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(138, 161);
            this.dzLable2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(52, 16);
            this.dzLable2.TabIndex = 20;
            this.dzLable2.Text = "取消分配";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.dzLable1.ForeColor = System.Drawing.Color.DimGray;
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(138, 106);
            this.dzLable1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(52, 16);
            this.dzLable1.TabIndex = 19;
            this.dzLable1.Text = "添加分配";
            // 
            // btn_DeselectApp
            // 
            this.btn_DeselectApp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(100)))), ((int)(((byte)(104)))));
            this.btn_DeselectApp.FlatAppearance.BorderSize = 0;
            this.btn_DeselectApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_DeselectApp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_DeselectApp.ForeColor = System.Drawing.Color.White;
            this.btn_DeselectApp.IsSelected = false;
            this.btn_DeselectApp.Location = new System.Drawing.Point(142, 133);
            this.btn_DeselectApp.Margin = new System.Windows.Forms.Padding(4);
            this.btn_DeselectApp.MouseHoverBackground = null;
            this.btn_DeselectApp.MousePressedBackground = null;
            this.btn_DeselectApp.Name = "btn_DeselectApp";
            this.btn_DeselectApp.Size = new System.Drawing.Size(41, 26);
            this.btn_DeselectApp.TabIndex = 3;
            this.btn_DeselectApp.TabStop = false;
            this.btn_DeselectApp.Text = "<";
            this.btn_DeselectApp.UseVisualStyleBackColor = false;
            // 
            // Btn_SelectApp
            // 
            this.Btn_SelectApp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(207)))), ((int)(((byte)(106)))));
            this.Btn_SelectApp.FlatAppearance.BorderSize = 0;
            this.Btn_SelectApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SelectApp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_SelectApp.ForeColor = System.Drawing.Color.White;
            this.Btn_SelectApp.IsSelected = false;
            this.Btn_SelectApp.Location = new System.Drawing.Point(142, 79);
            this.Btn_SelectApp.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_SelectApp.MouseHoverBackground = null;
            this.Btn_SelectApp.MousePressedBackground = null;
            this.Btn_SelectApp.Name = "Btn_SelectApp";
            this.Btn_SelectApp.Size = new System.Drawing.Size(41, 26);
            this.Btn_SelectApp.TabIndex = 2;
            this.Btn_SelectApp.TabStop = false;
            this.Btn_SelectApp.Text = ">";
            this.Btn_SelectApp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Btn_SelectApp.UseVisualStyleBackColor = false;
            // 
            // Lbx_WeiXinUnselected
            // 
            this.Lbx_WeiXinUnselected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbx_WeiXinUnselected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Lbx_WeiXinUnselected.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Lbx_WeiXinUnselected.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Lbx_WeiXinUnselected.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbx_WeiXinUnselected.FormattingEnabled = true;
            this.Lbx_WeiXinUnselected.IntegralHeight = false;
            this.Lbx_WeiXinUnselected.ItemHeight = 20;
            this.Lbx_WeiXinUnselected.Location = new System.Drawing.Point(4, 4);
            this.Lbx_WeiXinUnselected.Margin = new System.Windows.Forms.Padding(0);
            this.Lbx_WeiXinUnselected.Name = "Lbx_WeiXinUnselected";
            this.Lbx_WeiXinUnselected.Size = new System.Drawing.Size(120, 256);
            this.Lbx_WeiXinUnselected.TabIndex = 1;
            // 
            // Lbx_WeiXinSelected
            // 
            this.Lbx_WeiXinSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbx_WeiXinSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Lbx_WeiXinSelected.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Lbx_WeiXinSelected.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Lbx_WeiXinSelected.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbx_WeiXinSelected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Lbx_WeiXinSelected.FormattingEnabled = true;
            this.Lbx_WeiXinSelected.IntegralHeight = false;
            this.Lbx_WeiXinSelected.ItemHeight = 20;
            this.Lbx_WeiXinSelected.Location = new System.Drawing.Point(185, 4);
            this.Lbx_WeiXinSelected.Margin = new System.Windows.Forms.Padding(0);
            this.Lbx_WeiXinSelected.Name = "Lbx_WeiXinSelected";
            this.Lbx_WeiXinSelected.Size = new System.Drawing.Size(120, 256);
            this.Lbx_WeiXinSelected.TabIndex = 0;
            // 
            // TabP_AddressRules
            // 
            this.TabP_AddressRules.Controls.Add(this.Tv_Cities);
            this.TabP_AddressRules.Location = new System.Drawing.Point(4, 22);
            this.TabP_AddressRules.Margin = new System.Windows.Forms.Padding(4);
            this.TabP_AddressRules.Name = "TabP_AddressRules";
            this.TabP_AddressRules.Padding = new System.Windows.Forms.Padding(4);
            this.TabP_AddressRules.Size = new System.Drawing.Size(317, 286);
            this.TabP_AddressRules.TabIndex = 0;
            this.TabP_AddressRules.Text = "按地理位置";
            this.TabP_AddressRules.UseVisualStyleBackColor = true;
            // 
            // Tv_Cities
            // 
            this.Tv_Cities.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Tv_Cities.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Tv_Cities.CheckBoxes = true;
            this.Tv_Cities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tv_Cities.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Tv_Cities.ItemHeight = 22;
            this.Tv_Cities.LineColor = System.Drawing.Color.Silver;
            this.Tv_Cities.Location = new System.Drawing.Point(4, 4);
            this.Tv_Cities.Margin = new System.Windows.Forms.Padding(0);
            this.Tv_Cities.Name = "Tv_Cities";
            this.Tv_Cities.Size = new System.Drawing.Size(309, 278);
            this.Tv_Cities.TabIndex = 0;
            this.Tv_Cities.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.Tv_Cities_AfterCheck);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.Uc_CloseSession);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(660, 445);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "关闭";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // Uc_CloseSession
            // 
            this.Uc_CloseSession.BackColor = System.Drawing.Color.White;
            this.Uc_CloseSession.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Uc_CloseSession.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Uc_CloseSession.Location = new System.Drawing.Point(0, 0);
            this.Uc_CloseSession.Margin = new System.Windows.Forms.Padding(5);
            this.Uc_CloseSession.Name = "Uc_CloseSession";
            this.Uc_CloseSession.Size = new System.Drawing.Size(660, 445);
            this.Uc_CloseSession.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.Uc_BackSession);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(660, 445);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "退回";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // Uc_BackSession
            // 
            this.Uc_BackSession.BackColor = System.Drawing.Color.White;
            this.Uc_BackSession.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Uc_BackSession.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Uc_BackSession.Location = new System.Drawing.Point(0, 0);
            this.Uc_BackSession.Margin = new System.Windows.Forms.Padding(5);
            this.Uc_BackSession.Name = "Uc_BackSession";
            this.Uc_BackSession.Size = new System.Drawing.Size(660, 445);
            this.Uc_BackSession.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.Uc_TransferSession);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(660, 445);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "转接";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // Uc_TransferSession
            // 
            this.Uc_TransferSession.BackColor = System.Drawing.Color.White;
            this.Uc_TransferSession.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Uc_TransferSession.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Uc_TransferSession.Location = new System.Drawing.Point(0, 0);
            this.Uc_TransferSession.Margin = new System.Windows.Forms.Padding(5);
            this.Uc_TransferSession.Name = "Uc_TransferSession";
            this.Uc_TransferSession.Size = new System.Drawing.Size(660, 445);
            this.Uc_TransferSession.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.Uc_SessionRemark);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(660, 445);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = "备注";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // Uc_SessionRemark
            // 
            this.Uc_SessionRemark.BackColor = System.Drawing.Color.White;
            this.Uc_SessionRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Uc_SessionRemark.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Uc_SessionRemark.Location = new System.Drawing.Point(0, 0);
            this.Uc_SessionRemark.Margin = new System.Windows.Forms.Padding(5);
            this.Uc_SessionRemark.Name = "Uc_SessionRemark";
            this.Uc_SessionRemark.Size = new System.Drawing.Size(660, 445);
            this.Uc_SessionRemark.TabIndex = 0;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.Uc_Shared);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(660, 445);
            this.tabPage7.TabIndex = 4;
            this.tabPage7.Text = "共享";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // Uc_Shared
            // 
            this.Uc_Shared.BackColor = System.Drawing.Color.White;
            this.Uc_Shared.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Uc_Shared.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Uc_Shared.Location = new System.Drawing.Point(0, 0);
            this.Uc_Shared.Margin = new System.Windows.Forms.Padding(5);
            this.Uc_Shared.Name = "Uc_Shared";
            this.Uc_Shared.Size = new System.Drawing.Size(660, 445);
            this.Uc_Shared.TabIndex = 0;
            // 
            // colorDialog1
            // 
            this.colorDialog1.AllowFullOpen = false;
            this.colorDialog1.Color = System.Drawing.Color.White;
            this.colorDialog1.SolidColorOnly = true;
            // 
            // contactInfoBindingSource
            // 
            this.contactInfoBindingSource.DataSource = typeof(MineTec.CommunicationBLL.Model.ContactInfo);
            // 
            // SettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 495);
            this.Controls.Add(this.Pan_Buttons);
            this.Controls.Add(this.Tab_Setting);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "SettingForm";
            this.Text = "HistoryFilterForm";
            this.Pan_Buttons.ResumeLayout(false);
            this.TabP_SessionTime.ResumeLayout(false);
            this.TabP_SessionTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_NoResponseTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_NoResponseCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_SessionExpier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_UserAway)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_ClientAway)).EndInit();
            this.Tab_Setting.ResumeLayout(false);
            this.TabP_SessionTagEx.ResumeLayout(false);
            this.TabP_SessionTagEx.PerformLayout();
            this.Pan_TagEditor.ResumeLayout(false);
            this.Pan_TagEditor.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.Pan_TagGroupEditor.ResumeLayout(false);
            this.Pan_TagGroupEditor.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.TabP_SessionCloseReason.ResumeLayout(false);
            this.TabP_AdvancedRules.ResumeLayout(false);
            this.TabP_AdvancedRules.PerformLayout();
            this.Pan_Custom.ResumeLayout(false);
            this.Pan_Custom.PerformLayout();
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.Pan1.ResumeLayout(false);
            this.Pan2.ResumeLayout(false);
            this.Pan_AdvRule.ResumeLayout(false);
            this.Pan_AdvRule.PerformLayout();
            this.TabP_SessionType.ResumeLayout(false);
            this.TabP_Other.ResumeLayout(false);
            this.TabP_OrderInvent.ResumeLayout(false);
            this.borderPanel3.ResumeLayout(false);
            this.borderPanel3.PerformLayout();
            this.borderPanel2.ResumeLayout(false);
            this.borderPanel2.PerformLayout();
            this.TabP_AppRules.ResumeLayout(false);
            this.TabP_AppRules.PerformLayout();
            this.TabP_AddressRules.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contactInfoBindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
