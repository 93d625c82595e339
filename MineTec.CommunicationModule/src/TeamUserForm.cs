/*
 * Shows the collaborating users of a conversation as cards and lets the current user edit that
 * list, leave it, or clear it. The constructor wires the buttons and then calls init. init loads
 * the client record, decides which buttons are shown, and fills Fpan with one UserCard per ID. The
 * userIDs and userNames strings are rebuilt or filtered by the add and remove handlers. OK posts
 * them to SetClientTeamUser only if the IDs changed; Quit and Break post to the same endpoint with
 * fixed values.
 */
using Minetec.BaseUI;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.ClientModel;
using WeldeRio.Utility;
using WeldeRio.Utility.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
	public class TeamUserForm : DZFormNew
	{
		private Conversation _conversation;

		private WeiXinClientInFo clientInfo;

		/// <summary>
		/// Comma-joined team IDs. The list can start with a comma when it began empty: "" plus a
		/// selection "u1" gives ",u1".
		/// </summary>
		private string userIDs = string.Empty;

		/// <summary>
		/// Comma-joined names taken from the cards, with a trailing comma while editing, e.g.
		/// "A,B,".
		/// </summary>
		private string userNames = string.Empty;

		private IContainer components;

		private BorderPanel Pan_Main;

		private DZLable Lab_Owner;

		private FlowLayoutPanel Fpan;

		private DZButton Btn_Add;

		private DZButton Btn_Cancel;

		private DZButton Btn_OK;

		private DZButton Btn_Quit;

		private DZButton Btn_Break;

		private FlowLayoutPanel flowLayoutPanel1;

		private DZScroller dzScroller1;

		public TeamUserForm(Conversation conversation)
		{
			_conversation = conversation;
			InitializeComponent();
			Btn_OK.Click += Btn_OK_Click;
			Btn_Cancel.Click += Btn_Cancel_Click;
			Btn_Add.Click += Btn_Add_Click;
			Btn_Break.Click += Btn_Break_Click;
			Btn_Quit.Click += Btn_Quit_Click;
			// The scroller is given Fpan before init runs, so the cards that init adds appear
			// inside the scrolled area.
			dzScroller1.Content = Fpan;
			init();
		}

		private void Btn_Quit_Click(object sender, EventArgs e)
		{
			if (DZMessageBox.Show("是否确定要退出协作组?", "退出协作", MessageBoxButtons.YesNo, false) == DialogResult.Yes)
			{
				quitTeamwork(isBreak: false);
				base.Close();
			}
		}

		private void Btn_Break_Click(object sender, EventArgs e)
		{
			if (DZMessageBox.Show("是否确定要解散协作组?", "退出协作", MessageBoxButtons.YesNo, false) == DialogResult.Yes)
			{
				quitTeamwork(isBreak: true);
				base.Close();
			}
		}

		/// <summary>
		/// With isBreak the team ID and name are sent as empty strings; otherwise the current
		/// user's own ID and name are sent. A failed request only shows its message, and both
		/// callers close the form regardless.
		/// </summary>
		private void quitTeamwork(bool isBreak)
		{
			WeiXinInfoManager instance = WeiXinInfoManager.CreateInstance();
			instance.GetClientWeiXinInfo(_conversation.ClientID, _conversation.AppID, SyncStatus: false);
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("OpenID", _conversation.ClientID);
			dictionary.Add("UserID", ShellBllGlobal.User.UserID);
			dictionary.Add("UserName", ShellBllGlobal.User.UserName);
			if (isBreak)
			{
				dictionary.Add("TeamUserID", string.Empty);
				dictionary.Add("TeamUserName", string.Empty);
			}
			else
			{
				dictionary.Add("TeamUserID", ShellBllGlobal.User.UserID);
				dictionary.Add("TeamUserName", ShellBllGlobal.User.UserName);
			}
			RequestResultParam requestResultParam = WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientTeamUser", dictionary, _conversation.AppID);
			if (requestResultParam.ResultCodeRefer != RequestResultCodeRefer.Ok)
			{
				DZMessageBox.Show(requestResultParam.Result, "", MessageBoxButtons.OK, false);
			}
		}

		private void Btn_Cancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void Btn_OK_Click(object sender, EventArgs e)
		{
			// Strips at most one comma from each end, so "A,B," becomes "A,B" before it is sent.
			if (userNames.EndsWith(","))
			{
				userNames = userNames.Substring(0, userNames.Length - 1);
			}
			if (userNames.StartsWith(","))
			{
				userNames = userNames.Substring(1, userNames.Length - 1);
			}
			WeiXinInfoManager instance = WeiXinInfoManager.CreateInstance();
			instance.GetClientWeiXinInfo(_conversation.ClientID, _conversation.AppID, SyncStatus: false);
			// This is a plain string comparison, so the same members in another order, or with an
			// extra comma, still count as a change and are posted.
			if (_conversation.UserIDList != userIDs)
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary.Add("OpenID", _conversation.ClientID);
				dictionary.Add("UserID", ShellBllGlobal.User.UserID);
				dictionary.Add("UserName", ShellBllGlobal.User.UserName);
				dictionary.Add("TeamUserID", userIDs);
				dictionary.Add("TeamUserName", userNames);
				RequestResultParam requestResultParam = WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientTeamUser", dictionary, _conversation.AppID);
				if (requestResultParam.ResultCodeRefer != RequestResultCodeRefer.Ok)
				{
					DZMessageBox.Show(requestResultParam.Result, "", MessageBoxButtons.OK, false);
				}
			}
			base.Close();
		}

		private void init()
		{
			clientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_conversation.ClientID, _conversation.AppID, SyncStatus: false);
			Lab_Owner.Text = string.Format("协作列表");
			Btn_Quit.Visible = false;
			Btn_Break.Visible = false;
			Btn_OK.Visible = false;
			// Uses the same three-way test as isTeamworkOwner. CanRemove is assigned through the
			// type, so every UserCard shares it. Btn_Add is never hidden here, so for other users
			// it keeps its designer visibility.
			if (clientInfo.LastUserID == ShellBllGlobal.User.UserID || _conversation.UserID == ShellBllGlobal.User.UserID || ShellBllGlobal.IsAdmin())
			{
				Btn_Break.Visible = true;
				Btn_OK.Visible = true;
				Btn_Add.Visible = true;
				UserCard.CanRemove = true;
			}
			// While the conversation is Waitting, the members come from the client record;
			// otherwise they come from the conversation itself.
			string teamUserIDs = (_conversation.ConversationState == ConversationState.Waitting) ? clientInfo.TeamUserIDList : _conversation.UserIDList;
			if (Array.IndexOf(teamUserIDs.Split(','), ShellBllGlobal.User.UserID) >= 0)
			{
				Btn_Quit.Visible = true;
			}
			Fpan.Controls.Clear();
			foreach (string userID in teamUserIDs.Split(','))
			{
				if (!string.IsNullOrEmpty(userID))
				{
					addUserCard(userID);
				}
			}
			// Adding Btn_Add again after Clear puts it after the cards, so the add tile always
			// comes last.
			Fpan.Controls.Add(Btn_Add);
			// Pins the minimum height to the wrapped height at the 340-pixel maximum width, so the
			// scroller sees the full content height.
			Fpan.MinimumSize = new Size(0, Fpan.GetPreferredSize(new Size(Fpan.MaximumSize.Width, 0)).Height);
			userIDs = teamUserIDs;
			foreach (Control control in Fpan.Controls)
			{
				if (control is UserCard)
				{
					UserCard userCard = control as UserCard;
					userNames = userNames + userCard.UserName + ",";
				}
			}
		}

		private bool isTeamworkOwner()
		{
			return clientInfo.LastUserID == ShellBllGlobal.User.UserID || ShellBllGlobal.IsAdmin() || _conversation.UserID == ShellBllGlobal.User.UserID;
		}

		/// <summary>
		/// An ID that is not in AllUserList gets no card. It can still stay in userIDs while
		/// userNames lacks a matching name.
		/// </summary>
		private void addUserCard(string userID)
		{
			UserInFo userInFo = ShellBllGlobal.AllUserList.Find((UserInFo n) => n.UserID == userID);
			if (userInFo != null)
			{
				UserCard userCard = new UserCard(userInFo.UserID, userInFo.UserName, userInFo.HeadImgUrl);
				userCard.Margin = new Padding(0, 5, 5, 0);
				if (isTeamworkOwner())
				{
					// Only owners get the remove handler, so for other users the remove button
					// does nothing.
					userCard.Btn_Remove.Click += Btn_Remove_Click;
				}
				Fpan.Controls.Add(userCard);
			}
		}

		private void Btn_Add_Click(object sender, EventArgs e)
		{
			UserSelectForm userSelectForm = new UserSelectForm(true, false, userIDs, -1, false);
			userSelectForm.IsMutiSelect = true;
			if (userSelectForm.ShowDialog(this) == DialogResult.OK)
			{
				foreach (string userID in userSelectForm.UserIDs.Split(','))
				{
					addUserCard(userID);
				}
				// Fpan already contains Btn_Add, so adding it again moves it to the end, after the
				// newly added cards.
				Fpan.Controls.Add(Btn_Add);
				Fpan.MinimumSize = new Size(0, Fpan.GetPreferredSize(new Size(Fpan.MaximumSize.Width, 0)).Height);
				// The new IDs are appended, while the names are rebuilt from every card below.
				userIDs = userIDs + "," + userSelectForm.UserIDs;
				userNames = string.Empty;
				foreach (Control control in Fpan.Controls)
				{
					if (control is UserCard)
					{
						UserCard userCard = control as UserCard;
						userNames = userNames + userCard.UserName + ",";
					}
				}
			}
			userSelectForm.Dispose();
		}

		private void Btn_Remove_Click(object sender, EventArgs e)
		{
			// The sender is the remove button inside a card, so its parent is the card to drop.
			UserCard userCard = (sender as Control).Parent as UserCard;
			Fpan.Controls.Remove(userCard);
			// Filters out every entry equal to the card's ID. For names, every user with the same
			// name is also filtered out.
			userIDs = string.Join(",", Array.FindAll(userIDs.Split(','), (string id) => id != userCard.UserID));
			userNames = string.Join(",", Array.FindAll(userNames.Split(','), (string name) => name != userCard.UserName));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up the fixed 360x390 layout: the bottom button row and the auto-sizing Fpan, capped
		/// at 340 wide, which the constructor then hands to dzScroller1.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(TeamUserForm));
			Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
			dzScroller1 = new Minetec.BaseUI.BaseControl.DZScroller();
			Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
			flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			Btn_Break = new Minetec.BaseUI.BaseControl.DZButton();
			Btn_Quit = new Minetec.BaseUI.BaseControl.DZButton();
			Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
			Fpan = new System.Windows.Forms.FlowLayoutPanel();
			Btn_Add = new Minetec.BaseUI.BaseControl.DZButton();
			Lab_Owner = new Minetec.BaseUI.BaseControl.DZLable();
			Pan_Main.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			Fpan.SuspendLayout();
			this.SuspendLayout();
			Btn_Close.FlatAppearance.BorderSize = 0;
			Btn_Close.Location = new System.Drawing.Point(335, 4);
			Btn_Close.Size = new System.Drawing.Size(22, 22);
			Btn_Min.FlatAppearance.BorderSize = 0;
			Btn_Min.Location = new System.Drawing.Point(232, 4);
			Btn_Max.FlatAppearance.BorderSize = 0;
			Btn_Max.Location = new System.Drawing.Point(270, 4);
			Lab_Title.Size = new System.Drawing.Size(56, 17);
			Lab_Title.Text = "协作成员";
			Pan_Main.BackColor = System.Drawing.Color.White;
			Pan_Main.BackgroundColor = System.Drawing.Color.Empty;
			Pan_Main.BorderColor = System.Drawing.Color.Black;
			Pan_Main.BorderThicknessString = "1, 1, 1, 1";
			Pan_Main.Controls.Add(dzScroller1);
			Pan_Main.Controls.Add(Btn_Cancel);
			Pan_Main.Controls.Add(flowLayoutPanel1);
			Pan_Main.Controls.Add(Btn_OK);
			Pan_Main.Controls.Add(Fpan);
			Pan_Main.Controls.Add(Lab_Owner);
			Pan_Main.Location = new System.Drawing.Point(0, 28);
			Pan_Main.Name = "Pan_Main";
			Pan_Main.Padding = new System.Windows.Forms.Padding(1);
			Pan_Main.Size = new System.Drawing.Size(360, 362);
			Pan_Main.TabIndex = 5;
			dzScroller1.BackColor = System.Drawing.Color.Transparent;
			dzScroller1.BackgroundColor = System.Drawing.Color.Empty;
			dzScroller1.BorderColor = System.Drawing.Color.Black;
			dzScroller1.Content = null;
			dzScroller1.Location = new System.Drawing.Point(13, 36);
			dzScroller1.Margin = new System.Windows.Forms.Padding(0);
			dzScroller1.Name = "dzScroller1";
			dzScroller1.Size = new System.Drawing.Size(340, 279);
			dzScroller1.TabIndex = 1;
			Btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(0, 168, 255);
			Btn_Cancel.FlatAppearance.BorderSize = 0;
			Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9f);
			Btn_Cancel.ForeColor = System.Drawing.Color.White;
			Btn_Cancel.IsSelected = false;
			Btn_Cancel.Location = new System.Drawing.Point(278, 325);
			Btn_Cancel.MouseHoverBackground = null;
			Btn_Cancel.MousePressedBackground = null;
			Btn_Cancel.Name = "Btn_Cancel";
			Btn_Cancel.Size = new System.Drawing.Size(70, 25);
			Btn_Cancel.TabIndex = 39;
			Btn_Cancel.TabStop = false;
			Btn_Cancel.Text = "取消";
			Btn_Cancel.UseVisualStyleBackColor = false;
			flowLayoutPanel1.Controls.Add(Btn_Break);
			flowLayoutPanel1.Controls.Add(Btn_Quit);
			flowLayoutPanel1.Location = new System.Drawing.Point(12, 322);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new System.Drawing.Size(155, 36);
			flowLayoutPanel1.TabIndex = 42;
			Btn_Break.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			Btn_Break.BackColor = System.Drawing.Color.FromArgb(251, 87, 87);
			Btn_Break.FlatAppearance.BorderSize = 0;
			Btn_Break.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Btn_Break.Font = new System.Drawing.Font("微软雅黑", 9f);
			Btn_Break.ForeColor = System.Drawing.Color.White;
			Btn_Break.IsSelected = false;
			Btn_Break.Location = new System.Drawing.Point(3, 3);
			Btn_Break.MouseHoverBackground = null;
			Btn_Break.MousePressedBackground = null;
			Btn_Break.Name = "Btn_Break";
			Btn_Break.Size = new System.Drawing.Size(70, 25);
			Btn_Break.TabIndex = 41;
			Btn_Break.TabStop = false;
			Btn_Break.Text = "解散";
			Btn_Break.UseVisualStyleBackColor = false;
			Btn_Quit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			Btn_Quit.BackColor = System.Drawing.Color.FromArgb(251, 87, 87);
			Btn_Quit.FlatAppearance.BorderSize = 0;
			Btn_Quit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Btn_Quit.Font = new System.Drawing.Font("微软雅黑", 9f);
			Btn_Quit.ForeColor = System.Drawing.Color.White;
			Btn_Quit.IsSelected = false;
			Btn_Quit.Location = new System.Drawing.Point(79, 3);
			Btn_Quit.MouseHoverBackground = null;
			Btn_Quit.MousePressedBackground = null;
			Btn_Quit.Name = "Btn_Quit";
			Btn_Quit.Size = new System.Drawing.Size(70, 25);
			Btn_Quit.TabIndex = 40;
			Btn_Quit.TabStop = false;
			Btn_Quit.Text = "退出";
			Btn_Quit.UseVisualStyleBackColor = false;
			Btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			Btn_OK.BackColor = System.Drawing.Color.FromArgb(0, 168, 255);
			Btn_OK.FlatAppearance.BorderSize = 0;
			Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9f);
			Btn_OK.ForeColor = System.Drawing.Color.White;
			Btn_OK.IsSelected = false;
			Btn_OK.Location = new System.Drawing.Point(201, 325);
			Btn_OK.MouseHoverBackground = null;
			Btn_OK.MousePressedBackground = null;
			Btn_OK.Name = "Btn_OK";
			Btn_OK.Size = new System.Drawing.Size(70, 25);
			Btn_OK.TabIndex = 38;
			Btn_OK.TabStop = false;
			Btn_OK.Text = "确定";
			Btn_OK.UseVisualStyleBackColor = false;
			Fpan.AutoSize = true;
			Fpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			Fpan.Controls.Add(Btn_Add);
			Fpan.Location = new System.Drawing.Point(0, 36);
			Fpan.MaximumSize = new System.Drawing.Size(340, 10000);
			Fpan.Name = "Fpan";
			Fpan.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
			Fpan.Size = new System.Drawing.Size(70, 70);
			Fpan.TabIndex = 1;
			((System.Windows.Forms.Control)Btn_Add).BackColor = System.Drawing.Color.Transparent;
			Btn_Add.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("Btn_Add.BackgroundImage");
			Btn_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			Btn_Add.FlatAppearance.BorderSize = 0;
			Btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Btn_Add.Font = new System.Drawing.Font("微软雅黑", 9f);
			Btn_Add.IsSelected = false;
			Btn_Add.Location = new System.Drawing.Point(5, 10);
			Btn_Add.Margin = new System.Windows.Forms.Padding(0, 5, 5, 0);
			Btn_Add.MouseHoverBackground = null;
			Btn_Add.MousePressedBackground = null;
			Btn_Add.Name = "Btn_Add";
			Btn_Add.Size = new System.Drawing.Size(60, 60);
			Btn_Add.TabIndex = 0;
			Btn_Add.TabStop = false;
			Btn_Add.UseVisualStyleBackColor = false;
			Lab_Owner.AutoSize = true;
			Lab_Owner.BorderColor = System.Drawing.Color.Empty;
			Lab_Owner.Font = new System.Drawing.Font("微软雅黑", 9f);
			Lab_Owner.IsRight = false;
			Lab_Owner.Location = new System.Drawing.Point(16, 11);
			Lab_Owner.Name = "Lab_Owner";
			Lab_Owner.Size = new System.Drawing.Size(60, 17);
			Lab_Owner.TabIndex = 0;
			Lab_Owner.Text = "dzLable1";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(62, 62, 64);
			this.ClientSize = new System.Drawing.Size(360, 390);
			this.Controls.Add(Pan_Main);
			base.DZStyle = DZFormStyle.OnlyClose;
			base.DZTitle = "协作成员";
			this.Name = "TeamUserForm";
			this.Opacity = 1.0;
			this.ShowInTaskbar = false;
			this.Text = "协作成员";
			this.Controls.SetChildIndex(Btn_Min, 0);
			this.Controls.SetChildIndex(Btn_Max, 0);
			this.Controls.SetChildIndex(Btn_Close, 0);
			this.Controls.SetChildIndex(Lab_Title, 0);
			this.Controls.SetChildIndex(Pan_Main, 0);
			Pan_Main.ResumeLayout(false);
			Pan_Main.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			Fpan.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
