/*
 * Drives a home dashboard page that turns events from shared singletons into counts shown in
 * labels and DZDataRow tables. The events cover conversations, user state, timers, flow and
 * statistics. Statistics arrive in Manager_UserDataChanged, which caches today's records in fields
 * and passes them to SetUI unless the yesterday view is active. The Today and Yesterday buttons
 * flip IsYesterday and feed SetUI either those cached records or a freshly fetched yesterday set.
 * SetUI builds cell templates on the calling thread, then creates each table row on its first call
 * and updates it on later calls. All control writes are handed to Task.RunOnControlThread or
 * BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel;
using MineTec.HomeInfoBLL.Manage;
using MineTec.HomeInfoBLL.Model;
using MineTec.HomeInfoModule.Properties;
using MineTec.ShellBLL;
using WeldeRio.Utility;

namespace MineTec.HomeInfoModule
{
	public partial class HomeForm : DockerForm
	{
		HomeInfoManager manager = HomeInfoManager.CreateInstance();
		/// <summary>
		/// Resource images used only as templates: SetUI wraps each one in new Bitmap, so every
		/// cell receives its own copy.
		/// </summary>
		Image imgRange = Resources.Range;
		Image imgMyRange = Resources.MyRange;
		Image imgDefaultHeader = Resources.DeafultUserHeader;

		/// <summary>
		/// IDs of other users whose group state is between 0 and 2. The online label always shows
		/// Count + 1, so two IDs here display "3".
		/// </summary>
		List<string> OnlineUserList = new List<string>();
		/// <summary>
		/// Rows hosted in Pan_Total for the heading, the all figures, the mine figures and the
		/// percentages. Each stays null until the first SetUI call; after that SetUI calls Update
		/// on it instead of adding another control.
		/// </summary>
		DZDataRow _drTitle = null;
		DZDataRow _drTotal = null;
		DZDataRow _drMine = null;
		DZDataRow _drPercent = null;
		/// <summary>
		/// Ranking header and the current user's rank row in Pan_Range. Switching views never
		/// removes them; only _drRangeList is cleared.
		/// </summary>
		DZDataRow _drRangeTitle = null;
		DZDataRow _drMyRange = null;
		/// <summary>
		/// Top-three rows in creation order; the row at index i sits at Top 40 + i*53.
		/// </summary>
		List<DZDataRow> _drRangeList = new List<DZDataRow>();
		ToolTip _tooltip = new ToolTip();
		private int _waitCount;
		/// <summary>
		/// Latest today figures from the manager. The Today button rebuilds the tables from these
		/// without asking the manager again.
		/// </summary>
		UserDataModel MyDataModel = null;
		UserDataModel TotalDataModel = null;
		List<UserDataModel> Top3DataModelList = null;
		/// <summary>
		/// True while yesterday's figures are shown. Today updates still arrive and are cached, but
		/// they are not drawn.
		/// </summary>
		bool IsYesterday = false;

		public HomeForm()
		{
			// Must come first, because the subscriptions and styling below dereference the
			// controls it creates.
			InitializeComponent();
			// Subscribed in the constructor, before Load, so data can reach the handlers before
			// the form has shown.
			this.manager.UserDataChanged += Manager_UserDataChanged;
			ConversationCenter.Instance.ConversationAdded += new EventHandler<ConversationEventArg>(Instance_ConversationChanged);
			ConversationCenter.Instance.ConversationRemoved += new EventHandler<ConversationEventArg>(Instance_ConversationChanged);
			ConversationCenter.Instance.ConversationStateChanged += new EventHandler<ConversationEventArg>(Instance_ConversationChanged);
			ConversationCenter.Instance.LeaveMessageContactAdded += new EventHandler<ConversationEventArg>(Instance_ConversationChanged);
			ConversationCenter.Instance.LeaveMessageContactRemoved += new EventHandler<ConversationEventArg>(Instance_ConversationChanged);
			UserManager.Instance.UserStateChanged += new EventHandler<UserStateChangedArg>(Instance_UserStateChanged);
			ShellBllGlobal.TimeInfoUpdateEvent += new EventHandler(ShellBllGlobal_TimeInfoUpdateEvent);

			ShellBllGlobal.FlowChanged += new EventHandler<FlowChangedEventArgs>(ShellBllGlobal_FlowChanged);

			Btn_Today.Click += new EventHandler(Btn_Today_Click);
			Btn_Yesterday.Click += new EventHandler(Btn_Yesterday_Click);

			Lab_OrderCount.Click += new EventHandler(Lab_OrderCount_Click);
			Lab_OrderText.Click += new EventHandler(Lab_OrderCount_Click);

			Btn_WeChatManage.Click += new EventHandler(Btn_WeChatManage_Click);
			Btn_Tongji.Click += new EventHandler(Btn_Tongji_Click);
			Btn_CompanyManage.Click += new EventHandler(Btn_CompanyManage_Click);

			// The same explanatory tooltip goes on both the number and its caption, so hovering
			// either one shows it.
			_tooltip.SetToolTip(Lab_TotalSessionText, string.Format("总接入量表示今日到目前为止，鱼塘总共接入的会话量(包括已接待或未接待所有的会话量)", ShellBllGlobal.LimitSessionCount));
			_tooltip.SetToolTip(Lab_TotalSession, string.Format("总接入量表示今日到目前为止，鱼塘总共接入的会话量(包括已接待或未接待所有的会话量)", ShellBllGlobal.LimitSessionCount));

			this.Load += HomeForm_Load;

			// These colours and thicknesses replace the black, four-sided borders the designer
			// assigned to the same panels.
			this.BackColor = ColorTranslator.FromHtml("#f7f7f7");
			Pan_Border.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
			Pan_Border.BorderThickness = new BorderPanel.Thickness(1, 0, 0, 0);

			Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
			Pan.BorderThickness = new BorderPanel.Thickness(1, 0, 0, 0);

			Pan_Title.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
			Pan_Title.BorderThickness = new BorderPanel.Thickness(1, 0, 0, 1);

			Pan_Total.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
			Pan_Total.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);

			Pan_Range.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
			Pan_Range.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);

			Pan_Mydata.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
			Pan_Mydata.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);

			Pan_MyRange.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
			Pan_MyRange.BorderThickness = new BorderPanel.Thickness(1, 0, 0, 0);

			Lab_Range.ForeColor = ColorTranslator.FromHtml("#16b0fd");
			Lab_TodayData.ForeColor = ColorTranslator.FromHtml("#16b0fd");

			Pan1.BorderColor = ColorTranslator.FromHtml("#0090ff");
			Pan1.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);

			Pan2.BorderColor = ColorTranslator.FromHtml("#0090ff");
			Pan2.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);

			Lab_OrderCount.ForeColor = ColorTranslator.FromHtml("#fb5757");

			this.Lab_CName.Text = ShellBllGlobal.CompanyInfo.CompanyName;
			// With no logo address, or one rejected by CheckUtil.CheckUrl, the logo is hidden and
			// the company name moves left into its place. Otherwise the picture box loads the
			// address itself.
			if (string.IsNullOrEmpty(ShellBllGlobal.CompanyInfo.LogUrl)
				|| !CheckUtil.CheckUrl(ShellBllGlobal.CompanyInfo.LogUrl))
			{
				this.Lab_CName.Left = Pic_CLogo.Left;
				Pic_CLogo.Visible = false;
			}
			else
			{
				this.Pic_CLogo.ImageLocation = ShellBllGlobal.CompanyInfo.LogUrl;
			}

			// Today starts as the selected button, painted with the blue fill that marks
			// selection. This matches IsYesterday starting false.
			Btn_Today.BackColor = Btn_Yesterday.FlatAppearance.BorderColor;
			Btn_Today.ForeColor = Color.White;

			// Pan_Btns is an auto-sizing right-to-left flow panel, so buttons hidden here take no
			// space and the rest close up.
			Btn_CompanyManage.Visible = ShellBllGlobal.IsAdmin();
			Btn_Tongji.Visible = AuthMange.HasRSAuth();
			Btn_WeChatManage.Visible = AuthMange.HasWXAuth();
		}

		/// <summary>
		/// Refreshes only the total-session number whenever the flow changes.
		/// </summary>
		void ShellBllGlobal_FlowChanged(object sender, FlowChangedEventArgs e)
		{
			Task.RunOnControlThread(this, () =>
			{
				Lab_TotalSession.Text = ShellBllGlobal.TotalSessionCount.ToString();
			});
		}

		void HomeForm_Load(object sender, EventArgs e)
		{
			// the first poll's figures came before the page had a handle, and the handlers' updates of them were dropped
			Lab_TotalSession.Text = ShellBllGlobal.TotalSessionCount.ToString();
			// Uses the same Count + 1 rule as Instance_UserStateChanged.
			Lab_OnlineCount.Text = (OnlineUserList.Count + 1).ToString();
			if (MyDataModel != null)
			{
				Lab_MissCount.Text = MyDataModel.MissedCount.ToString();
				// A response time of 12 shows as 12" and a value of 0 or less shows "-", the same
				// rule Manager_UserDataChanged applies.
				Lab_RespondTime.Text = MyDataModel.RespandTime > 0 ? string.Format("{0}\"", MyDataModel.RespandTime) : "-";
			}
			// The handler never reads its event argument, so passing null is enough to fill the
			// conversation labels once.
			Instance_ConversationChanged(this, null);
			// For an administrator whose WeiXin MP list is empty, the WeiXin management site is
			// opened when the page loads.
			if (ShellBllGlobal.IsAdmin() && WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList().Count == 0)
			{
				System.Diagnostics.Process.Start(ShellBllGlobal.GetWebManagerSite(ServiceTypeOption.WXW, AppNameOption.WeiXinWeb));
			}
		}

		/// <summary>
		/// Each of the three site buttons follows one pattern. A null or empty address shows a
		/// message box and stops; otherwise Process.Start opens the address.
		/// </summary>
		private void Btn_CompanyManage_Click(object sender, EventArgs e)
		{
			string site = ShellBllGlobal.GetWebManagerSite(ServiceTypeOption.CW, AppNameOption.CompanyWeb);
			if (string.IsNullOrEmpty(site))
			{
				DZMessageBox.Show("无法找到[公司后台管理]站点的地址。");
				return;
			}
			System.Diagnostics.Process.Start(site);
		}

		/// <summary>
		/// Same pattern as the company button, using the report-site address.
		/// </summary>
		void Btn_Tongji_Click(object sender, EventArgs e)
		{
			string site = ShellBllGlobal.GetWebManagerSite(ServiceTypeOption.RW, AppNameOption.ReportWeb);
			if (string.IsNullOrEmpty(site))
			{
				DZMessageBox.Show("无法找到[报表管理]站点的地址。");
				return;
			}
			System.Diagnostics.Process.Start(site);
		}

		/// <summary>
		/// Same pattern, using the WeiXin-site address.
		/// </summary>
		private void Btn_WeChatManage_Click(object sender, EventArgs e)
		{
			string site = ShellBllGlobal.GetWebManagerSite(ServiceTypeOption.WXW, AppNameOption.WeiXinWeb);
			if (string.IsNullOrEmpty(site))
			{
				DZMessageBox.Show("无法找到[微信后台管理]站点的地址。");
				return;
			}
			System.Diagnostics.Process.Start(site);
		}

		private void Lab_OrderCount_Click(object sender, EventArgs e)
		{
		}

		private void Btn_Task_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Switches to yesterday's figures. Clicking it again while already in that view changes
		/// nothing beyond hiding the total-session labels.
		/// </summary>
		void Btn_Yesterday_Click(object sender, EventArgs e)
		{
			// Runs before the early return, so the total-session pair stays hidden on repeated
			// clicks.
			Lab_TotalSession.Visible = Lab_TotalSessionText.Visible = false;
			if (this.IsYesterday == true)
			{
				return;
			}
			Btn_Yesterday.BackColor = Btn_Yesterday.FlatAppearance.BorderColor;
			Btn_Yesterday.ForeColor = Color.White;
			Btn_Today.ForeColor = ColorTranslator.FromHtml("#666");
			Btn_Today.BackColor = Color.Transparent;
			this.IsYesterday = true;
			// Fetched again on every switch to yesterday; nothing keeps it between switches.
			UserDataChangeEventargs yesterdayData = this.manager.GetYesterdayData();
			// Removing the rank rows and emptying the list makes SetUI's reuse check fail for
			// every index. SetUI then builds fresh rows from the new data instead of updating the
			// old ones.
			foreach (DZDataRow dr in this._drRangeList)
			{
				Pan_Range.Controls.Remove(dr);
			}
			this._drRangeList.Clear();

			SetUI(yesterdayData);
		}

		/// <summary>
		/// Mirror of the yesterday handler. It shows the total-session labels and rebuilds from
		/// cached today data.
		/// </summary>
		void Btn_Today_Click(object sender, EventArgs e)
		{
			Lab_TotalSession.Visible = Lab_TotalSessionText.Visible = true;
			if (this.IsYesterday == false)
			{
				return;
			}
			Btn_Today.BackColor = Btn_Today.FlatAppearance.BorderColor;
			Btn_Today.ForeColor = Color.White;
			Btn_Yesterday.ForeColor = ColorTranslator.FromHtml("#666");
			Btn_Yesterday.BackColor = Color.Transparent;
			this.IsYesterday = false;

			// Any model that has not arrived yet is replaced by a new empty one. SetUI therefore
			// gets non-null records and, at worst, a zero-length top list.
			UserDataChangeEventargs todayData = new UserDataChangeEventargs
			{
				MyRecord = MyDataModel ?? new UserDataModel(),
				TotalRecord = TotalDataModel ?? new UserDataModel(),
				Top3List = Top3DataModelList ?? new List<UserDataModel>()
			};
			foreach (DZDataRow dr in this._drRangeList)
			{
				Pan_Range.Controls.Remove(dr);
			}
			this._drRangeList.Clear();

			SetUI(todayData);
		}


		/// <summary>
		/// Draws the statistics tables and ranking rows from one data set. Passing the same event
		/// twice gives the same display, because every row is either created once or updated in
		/// place.
		/// </summary>
		void SetUI(UserDataChangeEventargs e)
		{
			List<CellTemplate> celllistTitle = new List<CellTemplate>();
			CellTemplate celltemTile11 = new CellTemplate
			{
				Text = "  ",
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#fff"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemTile12 = new CellTemplate
			{
				Text = "总会话数",
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#fff"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemTile13 = new CellTemplate
			{
				Text = "独立访客数",
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#fff"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemTile14 = new CellTemplate
			{
				Text = "有效会话数",
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#fff"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemTile15 = new CellTemplate
			{
				Text = "首次访问数",
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#fff"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1

			};
			CellTemplate celltemTile16 = new CellTemplate
			{
				Text = "留电话",
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#fff"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1

			};
			CellTemplate celltemTile17 = new CellTemplate
			{
				Text = "留电话率",
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#fff"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1

			};
			// The add order sets the column order: 15 goes before 14. The all, mine and percent
			// lists add 6 before 4 in the same way, so each value sits under its heading.
			celllistTitle.Add(celltemTile11);
			celllistTitle.Add(celltemTile12);
			celllistTitle.Add(celltemTile13);
			celllistTitle.Add(celltemTile15);
			celllistTitle.Add(celltemTile14);
			celllistTitle.Add(celltemTile16);
			celllistTitle.Add(celltemTile17);

			List<CellTemplate> celllistAll = new List<CellTemplate>();
			CellTemplate celltemAll1 = new CellTemplate
			{
				Text = "全部",
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#666"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemAll2 = new CellTemplate
			{
				Text = e.TotalRecord.SessionCount.ToString(),
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemAll3 = new CellTemplate
			{
				Text = e.TotalRecord.ContactCount.ToString(),
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemAll4 = new CellTemplate
			{
				Text = e.TotalRecord.ValidCount.ToString(),
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1 
			};
			CellTemplate celltemAll6 = new CellTemplate
			{
				Text = e.TotalRecord.FirstCount.ToString(),
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemAll5 = new CellTemplate
			{
				Text = e.TotalRecord.PhoneCount.ToString(),
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemAll7;

			// The phone rate is PhoneCount*100/SessionCount, computed in decimal and rounded to
			// two places. For example, 7 phones over 30 sessions gives 23.33%. When there are zero
			// sessions the cell shows "-" instead of dividing.
			if (e.TotalRecord.SessionCount == 0)
			{
				celltemAll7 = new CellTemplate
				{
					Text = "-",
					Font = new Font("微软雅黑", 12f),
					ForeColor = ColorTranslator.FromHtml("#16b0fd"),
					Img = null,
					IsYuanImg = false,
					RelWidth = 1
				};
			}
			else
			{
				celltemAll7 = new CellTemplate
				{
					Text = System.Math.Round((decimal)e.TotalRecord.PhoneCount * 100 / e.TotalRecord.SessionCount, 2) + "%",
					Font = new Font("微软雅黑", 12f),
					ForeColor = ColorTranslator.FromHtml("#16b0fd"),
					Img = null,
					IsYuanImg = false,
					RelWidth = 1
				};
			}


			// Values go in the same slots as the heading list built above.
			celllistAll.Add(celltemAll1);
			celllistAll.Add(celltemAll2);
			celllistAll.Add(celltemAll3);
			celllistAll.Add(celltemAll6);
			celllistAll.Add(celltemAll4);
			celllistAll.Add(celltemAll5);
			celllistAll.Add(celltemAll7);

			List<CellTemplate> celllistMine = new List<CellTemplate>();
			CellTemplate celltemMine1 = new CellTemplate
			{
				Text = "我的",
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#666"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1

			};
			CellTemplate celltemMine2 = new CellTemplate
			{
				Text = e.MyRecord.SessionCount.ToString(),
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemMine3 = new CellTemplate
			{
				Text = e.MyRecord.ContactCount.ToString(),
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemMine4 = new CellTemplate
			{
				Text = e.MyRecord.ValidCount.ToString(),
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemMine6 = new CellTemplate
			{
				Text = e.MyRecord.FirstCount.ToString(),
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemMine5 = new CellTemplate
			{
				Text = e.MyRecord.PhoneCount.ToString(),
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemMine7;
			// Same rate rule as the all row, applied to the user's own record.
			if (e.MyRecord.SessionCount == 0)
			{
				celltemMine7 = new CellTemplate
				{
					Text = "-",
					Font = new Font("微软雅黑", 12f),
					ForeColor = ColorTranslator.FromHtml("#16b0fd"),
					Img = null,
					IsYuanImg = false,
					RelWidth = 1
				};
			}
			else
			{
				celltemMine7 = new CellTemplate
				{
					Text = System.Math.Round((decimal)e.MyRecord.PhoneCount * 100 / e.MyRecord.SessionCount, 2) + "%",
					Font = new Font("微软雅黑", 12f),
					ForeColor = ColorTranslator.FromHtml("#16b0fd"),
					Img = null,
					IsYuanImg = false,
					RelWidth = 1
				};
			}
			celllistMine.Add(celltemMine1);
			celllistMine.Add(celltemMine2);
			celllistMine.Add(celltemMine3);
			celllistMine.Add(celltemMine6);
			celllistMine.Add(celltemMine4);
			celllistMine.Add(celltemMine5);
			celllistMine.Add(celltemMine7);

			List<CellTemplate> celllistPercent = new List<CellTemplate>();
			CellTemplate celltemPerc1 = new CellTemplate
			{
				Text = "比例",
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#666"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1

			};
			// Each percentage cell shows the user's share of the matching total, for example 12 of
			// 48 sessions gives 25%. A zero total gives "-". The decimal cast keeps integer
			// division from truncating the result to whole numbers.
			CellTemplate celltemPerc2 = new CellTemplate
			{
				Text = e.TotalRecord.SessionCount != 0 ? System.Math.Round((decimal)e.MyRecord.SessionCount * 100 / e.TotalRecord.SessionCount, 2) + "%" : "-",
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemPerc3 = new CellTemplate
			{
				Text = e.TotalRecord.ContactCount != 0 ? System.Math.Round((decimal)e.MyRecord.ContactCount * 100 / e.TotalRecord.ContactCount, 2) + "%" : "-",
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemPerc4 = new CellTemplate
			{
				Text = e.TotalRecord.ValidCount != 0 ? System.Math.Round((decimal)e.MyRecord.ValidCount * 100 / e.TotalRecord.ValidCount, 2) + "%" : "-",
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemPerc6 = new CellTemplate
			{
				Text = e.TotalRecord.FirstCount != 0 ? System.Math.Round((decimal)e.MyRecord.FirstCount * 100 / e.TotalRecord.FirstCount, 2) + "%" : "-",
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			CellTemplate celltemPerc5 = new CellTemplate
			{
				Text = e.TotalRecord.PhoneCount != 0 ? System.Math.Round((decimal)e.MyRecord.PhoneCount * 100 / e.TotalRecord.PhoneCount, 2) + "%" : "-",
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			// The rate column has no share to show, so this cell is always "-".
			CellTemplate celltemPerc7 = new CellTemplate
			{
				Text = "-",
				Font = new Font("微软雅黑", 12f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				Img = null,
				IsYuanImg = false,
				RelWidth = 1
			};
			celllistPercent.Add(celltemPerc1);
			celllistPercent.Add(celltemPerc2);
			celllistPercent.Add(celltemPerc3);
			celllistPercent.Add(celltemPerc6);
			celllistPercent.Add(celltemPerc4);
			celllistPercent.Add(celltemPerc5);
			celllistPercent.Add(celltemPerc7);

			// Rows stack down Pan_Total. Each is 38 high, with Top left at 0 for the heading and
			// set to 39, 91 and 143 for the others. Width is the panel width minus 2 and Left is
			// 1, which keeps them inside the 1-pixel border.
			Task.RunOnControlThread(this, () =>
			{
				if (_drTitle == null)
				{
					_drTitle = new DZDataRow(celllistTitle);
					_drTitle.Width = Pan_Total.Width - 2;
					_drTitle.Left = 1;
					_drTitle.Height = 38;
					_drTitle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
					_drTitle.BackColor = ColorTranslator.FromHtml("#16b0fd");
					Pan_Total.Controls.Add(_drTitle);
				}
				else
				{
					_drTitle.Update(celllistTitle);
				}

				if (_drTotal == null)
				{
					_drTotal = new DZDataRow(celllistAll);
					_drTotal.Width = Pan_Total.Width - 2;
					_drTotal.Left = 1;
					_drTotal.Height = 38;
					_drTotal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
					_drTotal.Top = 39;
					Pan_Total.Controls.Add(_drTotal);
				}
				else
				{
					_drTotal.Update(celllistAll);
				}


				if (_drMine == null)
				{
					_drMine = new DZDataRow(celllistMine);
					_drMine.Width = Pan_Total.Width - 2;
					_drMine.Left = 1;
					_drMine.Height = 38;
					_drMine.Anchor = AnchorStyles.Left | AnchorStyles.Right;
					_drMine.Top = 91;
					Pan_Total.Controls.Add(_drMine);
				}
				else
				{
					_drMine.Update(celllistMine);
				}

				if (_drPercent == null)
				{
					_drPercent = new DZDataRow(celllistPercent);
					_drPercent.Width = Pan_Total.Width - 2;
					_drPercent.Left = 1;
					_drPercent.Height = 38;
					_drPercent.Anchor = AnchorStyles.Left | AnchorStyles.Right;
					_drPercent.Top = 143;
					Pan_Total.Controls.Add(_drPercent);
				}
				else
				{
					_drPercent.Update(celllistPercent);
				}
			});

			// The header cells are built only while _drRangeTitle is null. The field is assigned
			// before the positioning is queued, so a second SetUI call cannot queue another
			// header.
			if (_drRangeTitle == null)
			{
				List<CellTemplate> celllistRangeTitle = new List<CellTemplate>();
				CellTemplate cellTemRangeTitle1 = new CellTemplate
				{
					Img = null,
					Font = new Font("微软雅黑", 10.5f),
					ForeColor = ColorTranslator.FromHtml("#999"),
					IsYuanImg = false,
					RelWidth = 1,
					Text = "排名"
				};
				CellTemplate cellTemRangeTitle2 = new CellTemplate
				{
					Img = null,
					Font = new Font("微软雅黑", 10.5f),
					ForeColor = ColorTranslator.FromHtml("#999"),
					IsYuanImg = false,
					RelWidth = 1,
					Text = "客服"
				};
				CellTemplate cellTemRangeTitle3 = new CellTemplate
				{
					Img = null,
					Font = new Font("微软雅黑", 10.5f),
					ForeColor = ColorTranslator.FromHtml("#999"),
					IsYuanImg = false,
					RelWidth = 1,
					Text = "会话数"
				};
				CellTemplate cellTemRangeTitle4 = new CellTemplate
				{
					Img = null,
					Font = new Font("微软雅黑", 10.5f),
					ForeColor = ColorTranslator.FromHtml("#999"),
					IsYuanImg = false,
					RelWidth = 1,
					Text = "有效会话数"
				};
				CellTemplate cellTemRangeTitle5 = new CellTemplate
				{
					Img = null,
					Font = new Font("微软雅黑", 10.5f),
					ForeColor = ColorTranslator.FromHtml("#999"),
					IsYuanImg = false,
					RelWidth = 1,
					Text = "留电话数"
				};
				CellTemplate cellTemRangeTitle6 = new CellTemplate
				{
					Img = null,
					Font = new Font("微软雅黑", 10.5f),
					ForeColor = ColorTranslator.FromHtml("#999"),
					IsYuanImg = false,
					RelWidth = 1,
					Text = "错失会话数"
				};
				celllistRangeTitle.Add(cellTemRangeTitle1);
				celllistRangeTitle.Add(cellTemRangeTitle2);
				celllistRangeTitle.Add(cellTemRangeTitle3);
				celllistRangeTitle.Add(cellTemRangeTitle4);
				celllistRangeTitle.Add(cellTemRangeTitle5);
				celllistRangeTitle.Add(cellTemRangeTitle6);

				this._drRangeTitle = new DZDataRow(celllistRangeTitle);

				Task.RunOnControlThread(this, () =>
				{
					_drRangeTitle.Width = Pan_Range.Width - 2;
					_drRangeTitle.Left = 1;
					_drRangeTitle.Height = 40;
					_drRangeTitle.Top = 1;
					_drRangeTitle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
					Pan_Range.Controls.Add(this._drRangeTitle);
				});
			}

			// One row for each entry in Top3List, with rank i + 1 printed over the rank image.
			for (var i = 0; i < e.Top3List.Count; i++)
			{
				List<CellTemplate> celltemList = new List<CellTemplate>();
				CellTemplate cellTemRange1 = new CellTemplate
				{
					Img = new Bitmap(this.imgRange),
					Font = new Font("微软雅黑", 12f, FontStyle.Bold),
					ForeColor = ColorTranslator.FromHtml("#f14646"),
					IsYuanImg = false,
					RelWidth = 1,
					Text = (i + 1).ToString(),
					ImgWidth = 46,
					IsTextOnImg = true
				};
				Bitmap userImg = null;
				// Falls back to a copy of the default header image when the returned path is not
				// an existing file.
				string userImgPath = ShellBllGlobal.LoadUserPhoto(e.Top3List[i].UserID);
				if (!File.Exists(userImgPath))
				{
					userImg = new Bitmap(this.imgDefaultHeader);
				}
				else
				{
					userImg = ConvertUtil.FilePathToBitmap(userImgPath);
				}
				CellTemplate cellTemRange2 = new CellTemplate
				{
					Img = userImg,
					Font = new Font("微软雅黑", 10.5f),
					ForeColor = ColorTranslator.FromHtml("#999"),
					IsYuanImg = true,
					RelWidth = 1,
					Text = e.Top3List[i].UserName,
					IsLeft = true,
					ImgWidth = 40
				};
				CellTemplate cellTemRange3 = new CellTemplate
				{
					Img = null,
					Font = new Font("微软雅黑", 10.5f),
					ForeColor = ColorTranslator.FromHtml("#999"),
					IsYuanImg = false,
					RelWidth = 1,
					Text = e.Top3List[i].SessionCount.ToString(),
				};
				CellTemplate cellTemRange4 = new CellTemplate
				{
					Img = null,
					Font = new Font("微软雅黑", 10.5f),
					ForeColor = ColorTranslator.FromHtml("#999"),
					IsYuanImg = false,
					RelWidth = 1,
					Text = e.Top3List[i].ValidCount.ToString(),
				};
				CellTemplate cellTemRange5 = new CellTemplate
				{
					Img = null,
					Font = new Font("微软雅黑", 10.5f),
					ForeColor = ColorTranslator.FromHtml("#999"),
					IsYuanImg = false,
					RelWidth = 1,
					Text = e.Top3List[i].PhoneCount.ToString(),
				};
				CellTemplate cellTemRange6 = new CellTemplate
				{
					Img = null,
					Font = new Font("微软雅黑", 10.5f),
					ForeColor = ColorTranslator.FromHtml("#999"),
					IsYuanImg = false,
					RelWidth = 1,
					Text = e.Top3List[i].MissedCount.ToString(),
				};
				celltemList.Add(cellTemRange1);
				celltemList.Add(cellTemRange2);
				celltemList.Add(cellTemRange3);
				celltemList.Add(cellTemRange4);
				celltemList.Add(cellTemRange5);
				celltemList.Add(cellTemRange6);

				// Index i already has a row, so it is updated. Otherwise a new row is created and
				// appended to _drRangeList.
				if (this._drRangeList.Count >= i + 1)
				{
					// The index is passed as BeginInvoke's argument because the for loop's
					// variable is shared by every closure. Reading i inside the lambda could see a
					// later value.
					this.BeginInvoke(new ParameterizedThreadStart(obj =>
					{
						if (obj is int)
						{
							int index = (int)obj;
							this._drRangeList[index].Update(celltemList);
						}
					}), i);
				}
				else
				{
					this.BeginInvoke(new ParameterizedThreadStart(obj =>
					{
						if (obj is int)
						{
							int index = (int)obj;
							DZDataRow dr = new DZDataRow(celltemList);
							dr.Width = Pan_Range.Width - 2;
							dr.Left = 1;
							// The header takes rows 0–40, so index 0 lands at 40, index 1 at 93
							// and index 2 at 146, each 53 high.
							dr.Top = 40 + index * 53;
							dr.Height = 53;
							dr.Anchor = AnchorStyles.Left | AnchorStyles.Right;
							this._drRangeList.Add(dr);
							Pan_Range.Controls.Add(dr);
						}
					}), i);
				}
			}

			//my range data
			List<CellTemplate> cellListMine = new List<CellTemplate>();
			// Ranks above 9 are drawn at 10.5 pt and ranks from 0 to 9 at 9 pt.
			CellTemplate cellTemp1 = new CellTemplate
			{
				Img = new Bitmap(this.imgRange),
				Font = e.MyRecord.Range > 9 ? new Font("微软雅黑", 10.5f) : new Font("微软雅黑", 9f),
				ForeColor = ColorTranslator.FromHtml("#f14646"),
				IsYuanImg = false,
				RelWidth = 1,
				Text = e.MyRecord.Range.ToString(),
				ImgWidth = 46,
				IsTextOnImg = true
			};
			Bitmap userImg1 = null;
			// Same photo fallback as the top-three rows, but the file is loaded straight through
			// the Bitmap constructor.
			string userImgPath1 = ShellBllGlobal.LoadUserPhoto(e.MyRecord.UserID);
			if (!File.Exists(userImgPath1))
			{
				userImg1 = new Bitmap(this.imgDefaultHeader);
			}
			else
			{
				userImg1 = new Bitmap(userImgPath1);
			}
			CellTemplate celltemp2 = new CellTemplate
			{
				Img = userImg1,
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				IsYuanImg = true,
				RelWidth = 1,
				Text = e.MyRecord.UserName,
				IsLeft = true,
				ImgWidth = 40
			};
			CellTemplate celltemp3 = new CellTemplate
			{
				Img = null,
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				IsYuanImg = false,
				RelWidth = 1,
				Text = e.MyRecord.SessionCount.ToString()
			};

			CellTemplate celltemp4 = new CellTemplate
			{
				Img = null,
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				IsYuanImg = false,
				RelWidth = 1,
				Text = e.MyRecord.ValidCount.ToString()
			};
			CellTemplate celltemp5 = new CellTemplate
			{
				Img = null,
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				IsYuanImg = false,
				RelWidth = 1,
				Text = e.MyRecord.PhoneCount.ToString()
			};
			CellTemplate celltemp6 = new CellTemplate
			{
				Img = null,
				Font = new Font("微软雅黑", 10.5f),
				ForeColor = ColorTranslator.FromHtml("#16b0fd"),
				IsYuanImg = false,
				RelWidth = 1,
				Text = e.MyRecord.MissedCount.ToString()
			};
			cellListMine.Add(cellTemp1);
			cellListMine.Add(celltemp2);
			cellListMine.Add(celltemp3);
			cellListMine.Add(celltemp4);
			cellListMine.Add(celltemp5);
			cellListMine.Add(celltemp6);

			// Placed at Top 228, below Pan_MyRange, whose 2-pixel line sits at 215, and below the
			// "我的排名" label. It is created once and updated afterwards.
			Task.RunOnControlThread(this, () =>
			{
				if (_drMyRange == null)
				{
					_drMyRange = new DZDataRow(cellListMine);
					_drMyRange.Width = Pan_Range.Width - 2;
					_drMyRange.Left = 1;
					_drMyRange.Height = 53;
					_drMyRange.Anchor = AnchorStyles.Left | AnchorStyles.Right;
					_drMyRange.Top = 228;
					Pan_Range.Controls.Add(_drMyRange);
				}
				else
				{
					_drMyRange.Update(cellListMine);
				}
			});
		}

		/// <summary>
		/// Maintains OnlineUserList from group states. A state from 0 to 2 adds the ID, and any
		/// other state removes it. The Contains checks keep each ID at most once, and removing an
		/// absent ID does nothing.
		/// </summary>
		void Instance_UserStateChanged(object sender, UserStateChangedArg e)
		{
			foreach (ContactGroupInfo user in e.GroupList)
			{
				if (user.GroupState >= 0 && user.GroupState < 3)
				{
					if (!OnlineUserList.Contains(user.ID))
					{
						OnlineUserList.Add(user.ID);
					}
				}
				else
				{
					if (OnlineUserList.Contains(user.ID))
					{
						OnlineUserList.Remove(user.ID);
					}
				}
			}


			Task.RunOnControlThread(this, () =>
			{
				Lab_OnlineCount.Text = (OnlineUserList.Count + 1).ToString();
			});
		}

		/// <summary>
		/// Recounts from the full conversation list on every conversation or leave-message event,
		/// so the labels never depend on which change arrived. The counts are taken before queuing
		/// the label update.
		/// </summary>
		void Instance_ConversationChanged(object sender, ConversationEventArg e)
		{
			int allonline = ConversationCenter.Instance.Conversations.FindAll(n => n.ConversationState == ConversationState.Online).Count;
			// The all-doing count includes conversations in the Others state as well as Doing.
			int alldoing = ConversationCenter.Instance.Conversations.FindAll(n => n.ConversationState == ConversationState.Doing || n.ConversationState == ConversationState.Others).Count;
			int waiting = ConversationCenter.Instance.Conversations.FindAll(n => n.ConversationState == ConversationState.Waitting).Count;
			// Only the online-mine count is narrowed to conversations whose UserID matches the
			// current user.
			int myonline = ConversationCenter.Instance.Conversations.FindAll(n => n.ConversationState == ConversationState.Online && n.UserID == ShellBllGlobal.User.UserID).Count;
			int mydoing = ConversationCenter.Instance.Conversations.FindAll(n => n.ConversationState == ConversationState.Doing).Count;
			// A null leave-message list is treated as empty, so both leave counts become 0.
			List<Conversation> leaveContacts = ConversationCenter.Instance.LeaveMessageContacts ?? new List<Conversation>();
			int leave = leaveContacts.Count;
			int leaveMine = leaveContacts.FindAll(n => n.UserID == ShellBllGlobal.User.UserID).Count;

			Task.RunOnControlThread(this, () =>
			{
				Lab_DoingAll.Text = alldoing.ToString();
				Lab_DoingMine.Text = mydoing.ToString();
				Lab_OnlineAll.Text = allonline.ToString();
				Lab_OnlineMine.Text = myonline.ToString();
				Lab_Waitting.Text = waiting.ToString();
				Lab_WaitingCount.Text = waiting.ToString();
				Lab_LeaveMessageAll.Text = leave.ToString();
				Lab_LeaveMessageMine.Text = leaveMine.ToString();

				// The total is online + doing + waiting: 3 online, 2 doing and 1 waiting shows 6
				// in the brackets. The mine total adds only online-mine and doing-mine.
				Lab_All.Text = string.Format("总访问量（{0}）", (allonline + alldoing + waiting).ToString());
				Lab_Mine.Text = string.Format("我的访问量（{0}）", (myonline + mydoing).ToString());
			});
		}

		/// <summary>
		/// Formats the login and idle durations the same way. With hours present it shows "2h5'",
		/// with minutes only "5'", and under a minute it shows the fixed text. Hours is the
		/// TimeSpan component from 0 to 23, so whole days are not part of the text.
		/// </summary>
		void ShellBllGlobal_TimeInfoUpdateEvent(object sender, EventArgs e)
		{
			Task.RunOnControlThread(this, () =>
			{
				if (ShellBllGlobal.OnlineTimeSpan.Hours > 0)
				{
					this.Lab_LoginTime.Text = ShellBllGlobal.OnlineTimeSpan.Hours + "h" + ShellBllGlobal.OnlineTimeSpan.Minutes + @"'";
				}
				else if (ShellBllGlobal.OnlineTimeSpan.Minutes > 0)
				{
					this.Lab_LoginTime.Text = ShellBllGlobal.OnlineTimeSpan.Minutes + @"'";
				}
				else
				{
					this.Lab_LoginTime.Text = "小于1分钟";
				}

				if (ShellBllGlobal.FreeTimeSpan.Hours > 0)
				{
					this.Lab_FreeTime.Text = ShellBllGlobal.FreeTimeSpan.Hours + "h" + ShellBllGlobal.FreeTimeSpan.Minutes + @"'";
				}
				else if (ShellBllGlobal.FreeTimeSpan.Minutes > 0)
				{
					this.Lab_FreeTime.Text = ShellBllGlobal.FreeTimeSpan.Minutes + @"'";
				}
				else
				{
					this.Lab_FreeTime.Text = "小于1分钟";
				}
			});
		}

		/// <summary>
		/// The miss-count and response labels update even in yesterday view. The three models are
		/// cached before the IsYesterday check, so a later Today click can redraw the newest
		/// figures.
		/// </summary>
		void Manager_UserDataChanged(object sender, UserDataChangeEventargs e)
		{
			Task.RunOnControlThread(this, () =>
			{
				Lab_MissCount.Text = e.MyRecord.MissedCount.ToString();
				Lab_RespondTime.Text = e.MyRecord.RespandTime > 0 ? string.Format("{0}\"", e.MyRecord.RespandTime) : "-";
			});
			this.MyDataModel = e.MyRecord;
			this.TotalDataModel = e.TotalRecord;
			this.Top3DataModelList = e.Top3List;
			if (IsYesterday == false)
			{
				SetUI(e);
			}
		}
	}
}
