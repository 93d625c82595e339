using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;

namespace MineTec.HomeInfoModule
{
	public partial class HomeForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeForm));
			this.Pan_Border = new Minetec.BaseUI.BaseControl.BorderPanel();
			this.Pan_Btns = new System.Windows.Forms.FlowLayoutPanel();
			this.Btn_CompanyManage = new Minetec.BaseUI.BaseControl.DZTextImageButton();
			this.Btn_Tongji = new Minetec.BaseUI.BaseControl.DZTextImageButton();
			this.Btn_WeChatManage = new Minetec.BaseUI.BaseControl.DZTextImageButton();
			this.Pic_CLogo = new Minetec.BaseUI.BaseControl.DZPictureBox();
			this.Lab_CName = new Minetec.BaseUI.BaseControl.DZLable();
			this.Pan = new Minetec.BaseUI.BaseControl.BorderPanel();
			this.dzPictureBox3 = new Minetec.BaseUI.BaseControl.DZPictureBox();
			this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
			this.Pan_Mydata = new Minetec.BaseUI.BaseControl.BorderPanel();
			this.Lab_LeaveMessageMine = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzLable15 = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_LeaveMessageAll = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzLable16 = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_Waitting = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzLable12 = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_DoingMine = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_OnlineMine = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzLable13 = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzLable14 = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_DoingAll = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_OnlineAll = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzLable9 = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzLable7 = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_Mine = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_All = new Minetec.BaseUI.BaseControl.DZLable();
			this.Pan_Title = new Minetec.BaseUI.BaseControl.BorderPanel();
			this.Lab_TotalSession = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_TotalSessionText = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_OrderCount = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_OrderText = new Minetec.BaseUI.BaseControl.DZLable();
			this.Pan1 = new Minetec.BaseUI.BaseControl.BorderPanel();
			this.Btn_Today = new Minetec.BaseUI.BaseControl.DZButton();
			this.Pan2 = new Minetec.BaseUI.BaseControl.BorderPanel();
			this.Btn_Yesterday = new Minetec.BaseUI.BaseControl.DZButton();
			this.Lab_WaitingText = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_OnlineCount = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_WaitingCount = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzLable8 = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_MissCount = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_FreeTime = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzLable10 = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzLable6 = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_RespondTime = new Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_LoginTime = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzPictureBox2 = new Minetec.BaseUI.BaseControl.DZPictureBox();
			this.Lab_Range = new Minetec.BaseUI.BaseControl.DZLable();
			this.dzPictureBox1 = new Minetec.BaseUI.BaseControl.DZPictureBox();
			this.Lab_TodayData = new Minetec.BaseUI.BaseControl.DZLable();
			this.Pan_Range = new Minetec.BaseUI.BaseControl.BorderPanel();
			this.Lab_MyRange = new Minetec.BaseUI.BaseControl.DZLable();
			this.Pan_MyRange = new Minetec.BaseUI.BaseControl.BorderPanel();
			this.Pan_Total = new Minetec.BaseUI.BaseControl.BorderPanel();
			this.Pan_Border.SuspendLayout();
			this.Pan_Btns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic_CLogo)).BeginInit();
			this.Pan.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dzPictureBox3)).BeginInit();
			this.Pan_Mydata.SuspendLayout();
			this.Pan_Title.SuspendLayout();
			this.Pan1.SuspendLayout();
			this.Pan2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dzPictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dzPictureBox1)).BeginInit();
			this.Pan_Range.SuspendLayout();
			this.SuspendLayout();
			// 
			// Pan_Border
			// 
			this.Pan_Border.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Pan_Border.BackgroundColor = System.Drawing.Color.Empty;
			this.Pan_Border.BorderColor = System.Drawing.Color.Black;
			this.Pan_Border.BorderThicknessString = "1, 1, 1, 1";
			this.Pan_Border.Controls.Add(this.Pan_Btns);
			this.Pan_Border.Controls.Add(this.Pic_CLogo);
			this.Pan_Border.Controls.Add(this.Lab_CName);
			this.Pan_Border.Controls.Add(this.Pan);
			this.Pan_Border.Location = new System.Drawing.Point(0, 0);
			this.Pan_Border.Name = "Pan_Border";
			this.Pan_Border.Padding = new System.Windows.Forms.Padding(1);
			this.Pan_Border.Size = new System.Drawing.Size(900, 660);
			this.Pan_Border.TabIndex = 0;
			// 
			// Pan_Btns
			// 
			this.Pan_Btns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Pan_Btns.AutoSize = true;
			this.Pan_Btns.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Pan_Btns.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
			this.Pan_Btns.Controls.Add(this.Btn_CompanyManage);
			this.Pan_Btns.Controls.Add(this.Btn_Tongji);
			this.Pan_Btns.Controls.Add(this.Btn_WeChatManage);
			this.Pan_Btns.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.Pan_Btns.Location = new System.Drawing.Point(623, 1);
			this.Pan_Btns.Name = "Pan_Btns";
			this.Pan_Btns.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.Pan_Btns.Size = new System.Drawing.Size(250, 57);
			this.Pan_Btns.TabIndex = 27;
			// 
			// Btn_CompanyManage
			// 
			this.Btn_CompanyManage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.Btn_CompanyManage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(250)))));
			this.Btn_CompanyManage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(250)))));
			this.Btn_CompanyManage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Btn_CompanyManage.ForeColor = System.Drawing.Color.White;
			this.Btn_CompanyManage.Image = ((System.Drawing.Image)(resources.GetObject("Btn_CompanyManage.Image")));
			this.Btn_CompanyManage.IsMouseHover = false;
			this.Btn_CompanyManage.IsMousePressed = false;
			this.Btn_CompanyManage.IsTopDown = true;
			this.Btn_CompanyManage.Location = new System.Drawing.Point(167, 0);
			this.Btn_CompanyManage.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.Btn_CompanyManage.Name = "Btn_CompanyManage";
			this.Btn_CompanyManage.Size = new System.Drawing.Size(82, 57);
			this.Btn_CompanyManage.TabIndex = 26;
			this.Btn_CompanyManage.Text = "公司管理平台";
			this.Btn_CompanyManage.UseVisualStyleBackColor = false;
			// 
			// Btn_Tongji
			// 
			this.Btn_Tongji.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.Btn_Tongji.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(250)))));
			this.Btn_Tongji.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(250)))));
			this.Btn_Tongji.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Btn_Tongji.ForeColor = System.Drawing.Color.White;
			this.Btn_Tongji.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Tongji.Image")));
			this.Btn_Tongji.IsMouseHover = false;
			this.Btn_Tongji.IsMousePressed = false;
			this.Btn_Tongji.IsTopDown = true;
			this.Btn_Tongji.Location = new System.Drawing.Point(84, 0);
			this.Btn_Tongji.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.Btn_Tongji.Name = "Btn_Tongji";
			this.Btn_Tongji.Size = new System.Drawing.Size(82, 57);
			this.Btn_Tongji.TabIndex = 25;
			this.Btn_Tongji.Text = "统计分析平台";
			this.Btn_Tongji.UseVisualStyleBackColor = false;
			// 
			// Btn_WeChatManage
			// 
			this.Btn_WeChatManage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.Btn_WeChatManage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(250)))));
			this.Btn_WeChatManage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(250)))));
			this.Btn_WeChatManage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Btn_WeChatManage.ForeColor = System.Drawing.Color.White;
			this.Btn_WeChatManage.Image = ((System.Drawing.Image)(resources.GetObject("Btn_WeChatManage.Image")));
			this.Btn_WeChatManage.IsMouseHover = false;
			this.Btn_WeChatManage.IsMousePressed = false;
			this.Btn_WeChatManage.IsTopDown = true;
			this.Btn_WeChatManage.Location = new System.Drawing.Point(1, 0);
			this.Btn_WeChatManage.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.Btn_WeChatManage.Name = "Btn_WeChatManage";
			this.Btn_WeChatManage.Size = new System.Drawing.Size(82, 57);
			this.Btn_WeChatManage.TabIndex = 22;
			this.Btn_WeChatManage.Text = "微信营销平台";
			this.Btn_WeChatManage.UseVisualStyleBackColor = false;
			// 
			// Pic_CLogo
			// 
			this.Pic_CLogo.DisplayWidth = 0;
			this.Pic_CLogo.IsRadio = false;
			this.Pic_CLogo.IsYuan = false;
			this.Pic_CLogo.Location = new System.Drawing.Point(27, 22);
			this.Pic_CLogo.Name = "Pic_CLogo";
			this.Pic_CLogo.Size = new System.Drawing.Size(30, 30);
			this.Pic_CLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.Pic_CLogo.TabIndex = 26;
			this.Pic_CLogo.TabStop = false;
			// 
			// Lab_CName
			// 
			this.Lab_CName.AutoSize = true;
			this.Lab_CName.BorderColor = System.Drawing.Color.Empty;
			this.Lab_CName.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_CName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.Lab_CName.IsRight = false;
			this.Lab_CName.Location = new System.Drawing.Point(60, 24);
			this.Lab_CName.Name = "Lab_CName";
			this.Lab_CName.Size = new System.Drawing.Size(93, 25);
			this.Lab_CName.TabIndex = 25;
			this.Lab_CName.Text = "dzLable1";
			// 
			// Pan
			// 
			this.Pan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Pan.BackgroundColor = System.Drawing.Color.Empty;
			this.Pan.BorderColor = System.Drawing.Color.Black;
			this.Pan.BorderThicknessString = "1, 1, 1, 1";
			this.Pan.Controls.Add(this.dzPictureBox3);
			this.Pan.Controls.Add(this.dzLable1);
			this.Pan.Controls.Add(this.Pan_Mydata);
			this.Pan.Controls.Add(this.Pan_Title);
			this.Pan.Controls.Add(this.dzPictureBox2);
			this.Pan.Controls.Add(this.Lab_Range);
			this.Pan.Controls.Add(this.dzPictureBox1);
			this.Pan.Controls.Add(this.Lab_TodayData);
			this.Pan.Controls.Add(this.Pan_Range);
			this.Pan.Controls.Add(this.Pan_Total);
			this.Pan.Location = new System.Drawing.Point(27, 58);
			this.Pan.Name = "Pan";
			this.Pan.Padding = new System.Windows.Forms.Padding(1);
			this.Pan.Size = new System.Drawing.Size(846, 601);
			this.Pan.TabIndex = 24;
			// 
			// dzPictureBox3
			// 
			this.dzPictureBox3.DisplayWidth = 0;
			this.dzPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("dzPictureBox3.Image")));
			this.dzPictureBox3.IsRadio = false;
			this.dzPictureBox3.IsYuan = false;
			this.dzPictureBox3.Location = new System.Drawing.Point(4, 287);
			this.dzPictureBox3.Name = "dzPictureBox3";
			this.dzPictureBox3.Size = new System.Drawing.Size(20, 20);
			this.dzPictureBox3.TabIndex = 23;
			this.dzPictureBox3.TabStop = false;
			// 
			// dzLable1
			// 
			this.dzLable1.AutoSize = true;
			this.dzLable1.BorderColor = System.Drawing.Color.Empty;
			this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.dzLable1.IsRight = false;
			this.dzLable1.Location = new System.Drawing.Point(26, 287);
			this.dzLable1.Name = "dzLable1";
			this.dzLable1.Size = new System.Drawing.Size(65, 20);
			this.dzLable1.TabIndex = 22;
			this.dzLable1.Text = "实时数据";
			// 
			// Pan_Mydata
			// 
			this.Pan_Mydata.BackgroundColor = System.Drawing.Color.Empty;
			this.Pan_Mydata.BorderColor = System.Drawing.Color.Black;
			this.Pan_Mydata.BorderThicknessString = "1, 1, 1, 1";
			this.Pan_Mydata.Controls.Add(this.Lab_LeaveMessageMine);
			this.Pan_Mydata.Controls.Add(this.dzLable15);
			this.Pan_Mydata.Controls.Add(this.Lab_LeaveMessageAll);
			this.Pan_Mydata.Controls.Add(this.dzLable16);
			this.Pan_Mydata.Controls.Add(this.Lab_Waitting);
			this.Pan_Mydata.Controls.Add(this.dzLable12);
			this.Pan_Mydata.Controls.Add(this.Lab_DoingMine);
			this.Pan_Mydata.Controls.Add(this.Lab_OnlineMine);
			this.Pan_Mydata.Controls.Add(this.dzLable13);
			this.Pan_Mydata.Controls.Add(this.dzLable14);
			this.Pan_Mydata.Controls.Add(this.Lab_DoingAll);
			this.Pan_Mydata.Controls.Add(this.Lab_OnlineAll);
			this.Pan_Mydata.Controls.Add(this.dzLable9);
			this.Pan_Mydata.Controls.Add(this.dzLable7);
			this.Pan_Mydata.Controls.Add(this.Lab_Mine);
			this.Pan_Mydata.Controls.Add(this.Lab_All);
			this.Pan_Mydata.Location = new System.Drawing.Point(0, 311);
			this.Pan_Mydata.Name = "Pan_Mydata";
			this.Pan_Mydata.Padding = new System.Windows.Forms.Padding(1);
			this.Pan_Mydata.Size = new System.Drawing.Size(212, 290);
			this.Pan_Mydata.TabIndex = 21;
			// 
			// Lab_LeaveMessageMine
			// 
			this.Lab_LeaveMessageMine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_LeaveMessageMine.AutoSize = true;
			this.Lab_LeaveMessageMine.BorderColor = System.Drawing.Color.Empty;
			this.Lab_LeaveMessageMine.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_LeaveMessageMine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_LeaveMessageMine.IsRight = false;
			this.Lab_LeaveMessageMine.Location = new System.Drawing.Point(107, 258);
			this.Lab_LeaveMessageMine.Name = "Lab_LeaveMessageMine";
			this.Lab_LeaveMessageMine.Size = new System.Drawing.Size(19, 21);
			this.Lab_LeaveMessageMine.TabIndex = 35;
			this.Lab_LeaveMessageMine.Text = "0";
			this.Lab_LeaveMessageMine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dzLable15
			// 
			this.dzLable15.AutoSize = true;
			this.dzLable15.BorderColor = System.Drawing.Color.Empty;
			this.dzLable15.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.dzLable15.IsRight = false;
			this.dzLable15.Location = new System.Drawing.Point(27, 258);
			this.dzLable15.Name = "dzLable15";
			this.dzLable15.Size = new System.Drawing.Size(79, 20);
			this.dzLable15.TabIndex = 34;
			this.dzLable15.Text = "留言访客：";
			// 
			// Lab_LeaveMessageAll
			// 
			this.Lab_LeaveMessageAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_LeaveMessageAll.AutoSize = true;
			this.Lab_LeaveMessageAll.BorderColor = System.Drawing.Color.Empty;
			this.Lab_LeaveMessageAll.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_LeaveMessageAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_LeaveMessageAll.IsRight = false;
			this.Lab_LeaveMessageAll.Location = new System.Drawing.Point(107, 119);
			this.Lab_LeaveMessageAll.Name = "Lab_LeaveMessageAll";
			this.Lab_LeaveMessageAll.Size = new System.Drawing.Size(19, 21);
			this.Lab_LeaveMessageAll.TabIndex = 33;
			this.Lab_LeaveMessageAll.Text = "0";
			this.Lab_LeaveMessageAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dzLable16
			// 
			this.dzLable16.AutoSize = true;
			this.dzLable16.BorderColor = System.Drawing.Color.Empty;
			this.dzLable16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.dzLable16.IsRight = false;
			this.dzLable16.Location = new System.Drawing.Point(27, 119);
			this.dzLable16.Name = "dzLable16";
			this.dzLable16.Size = new System.Drawing.Size(79, 20);
			this.dzLable16.TabIndex = 32;
			this.dzLable16.Text = "留言访客：";
			// 
			// Lab_Waitting
			// 
			this.Lab_Waitting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_Waitting.AutoSize = true;
			this.Lab_Waitting.BorderColor = System.Drawing.Color.Empty;
			this.Lab_Waitting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_Waitting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_Waitting.IsRight = false;
			this.Lab_Waitting.Location = new System.Drawing.Point(107, 70);
			this.Lab_Waitting.Name = "Lab_Waitting";
			this.Lab_Waitting.Size = new System.Drawing.Size(19, 21);
			this.Lab_Waitting.TabIndex = 31;
			this.Lab_Waitting.Text = "0";
			this.Lab_Waitting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dzLable12
			// 
			this.dzLable12.AutoSize = true;
			this.dzLable12.BorderColor = System.Drawing.Color.Empty;
			this.dzLable12.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.dzLable12.IsRight = false;
			this.dzLable12.Location = new System.Drawing.Point(27, 70);
			this.dzLable12.Name = "dzLable12";
			this.dzLable12.Size = new System.Drawing.Size(79, 20);
			this.dzLable12.TabIndex = 30;
			this.dzLable12.Text = "等待接待：";
			// 
			// Lab_DoingMine
			// 
			this.Lab_DoingMine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_DoingMine.AutoSize = true;
			this.Lab_DoingMine.BorderColor = System.Drawing.Color.Empty;
			this.Lab_DoingMine.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_DoingMine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_DoingMine.IsRight = false;
			this.Lab_DoingMine.Location = new System.Drawing.Point(107, 226);
			this.Lab_DoingMine.Name = "Lab_DoingMine";
			this.Lab_DoingMine.Size = new System.Drawing.Size(19, 21);
			this.Lab_DoingMine.TabIndex = 29;
			this.Lab_DoingMine.Text = "0";
			this.Lab_DoingMine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Lab_OnlineMine
			// 
			this.Lab_OnlineMine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_OnlineMine.AutoSize = true;
			this.Lab_OnlineMine.BorderColor = System.Drawing.Color.Empty;
			this.Lab_OnlineMine.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_OnlineMine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_OnlineMine.IsRight = false;
			this.Lab_OnlineMine.Location = new System.Drawing.Point(107, 194);
			this.Lab_OnlineMine.Name = "Lab_OnlineMine";
			this.Lab_OnlineMine.Size = new System.Drawing.Size(19, 21);
			this.Lab_OnlineMine.TabIndex = 28;
			this.Lab_OnlineMine.Text = "0";
			this.Lab_OnlineMine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dzLable13
			// 
			this.dzLable13.AutoSize = true;
			this.dzLable13.BorderColor = System.Drawing.Color.Empty;
			this.dzLable13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.dzLable13.IsRight = false;
			this.dzLable13.Location = new System.Drawing.Point(27, 226);
			this.dzLable13.Name = "dzLable13";
			this.dzLable13.Size = new System.Drawing.Size(79, 20);
			this.dzLable13.TabIndex = 27;
			this.dzLable13.Text = "正在接待：";
			// 
			// dzLable14
			// 
			this.dzLable14.AutoSize = true;
			this.dzLable14.BorderColor = System.Drawing.Color.Empty;
			this.dzLable14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.dzLable14.IsRight = false;
			this.dzLable14.Location = new System.Drawing.Point(27, 195);
			this.dzLable14.Name = "dzLable14";
			this.dzLable14.Size = new System.Drawing.Size(79, 20);
			this.dzLable14.TabIndex = 26;
			this.dzLable14.Text = "在线访客：";
			// 
			// Lab_DoingAll
			// 
			this.Lab_DoingAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_DoingAll.AutoSize = true;
			this.Lab_DoingAll.BorderColor = System.Drawing.Color.Empty;
			this.Lab_DoingAll.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_DoingAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_DoingAll.IsRight = false;
			this.Lab_DoingAll.Location = new System.Drawing.Point(107, 95);
			this.Lab_DoingAll.Name = "Lab_DoingAll";
			this.Lab_DoingAll.Size = new System.Drawing.Size(19, 21);
			this.Lab_DoingAll.TabIndex = 25;
			this.Lab_DoingAll.Text = "0";
			this.Lab_DoingAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Lab_OnlineAll
			// 
			this.Lab_OnlineAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_OnlineAll.AutoSize = true;
			this.Lab_OnlineAll.BorderColor = System.Drawing.Color.Empty;
			this.Lab_OnlineAll.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_OnlineAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_OnlineAll.IsRight = false;
			this.Lab_OnlineAll.Location = new System.Drawing.Point(107, 45);
			this.Lab_OnlineAll.Name = "Lab_OnlineAll";
			this.Lab_OnlineAll.Size = new System.Drawing.Size(19, 21);
			this.Lab_OnlineAll.TabIndex = 24;
			this.Lab_OnlineAll.Text = "0";
			this.Lab_OnlineAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dzLable9
			// 
			this.dzLable9.AutoSize = true;
			this.dzLable9.BorderColor = System.Drawing.Color.Empty;
			this.dzLable9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.dzLable9.IsRight = false;
			this.dzLable9.Location = new System.Drawing.Point(27, 95);
			this.dzLable9.Name = "dzLable9";
			this.dzLable9.Size = new System.Drawing.Size(79, 20);
			this.dzLable9.TabIndex = 3;
			this.dzLable9.Text = "正在接待：";
			// 
			// dzLable7
			// 
			this.dzLable7.AutoSize = true;
			this.dzLable7.BorderColor = System.Drawing.Color.Empty;
			this.dzLable7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.dzLable7.IsRight = false;
			this.dzLable7.Location = new System.Drawing.Point(27, 46);
			this.dzLable7.Name = "dzLable7";
			this.dzLable7.Size = new System.Drawing.Size(79, 20);
			this.dzLable7.TabIndex = 2;
			this.dzLable7.Text = "在线访客：";
			// 
			// Lab_Mine
			// 
			this.Lab_Mine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
			this.Lab_Mine.BorderColor = System.Drawing.Color.Empty;
			this.Lab_Mine.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_Mine.ForeColor = System.Drawing.Color.White;
			this.Lab_Mine.IsRight = false;
			this.Lab_Mine.Location = new System.Drawing.Point(1, 146);
			this.Lab_Mine.Name = "Lab_Mine";
			this.Lab_Mine.Size = new System.Drawing.Size(210, 40);
			this.Lab_Mine.TabIndex = 1;
			this.Lab_Mine.Text = "我的访问量";
			this.Lab_Mine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Lab_All
			// 
			this.Lab_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
			this.Lab_All.BorderColor = System.Drawing.Color.Empty;
			this.Lab_All.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_All.ForeColor = System.Drawing.Color.White;
			this.Lab_All.IsRight = false;
			this.Lab_All.Location = new System.Drawing.Point(1, 1);
			this.Lab_All.Name = "Lab_All";
			this.Lab_All.Size = new System.Drawing.Size(210, 40);
			this.Lab_All.TabIndex = 0;
			this.Lab_All.Text = "总访问量";
			this.Lab_All.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Pan_Title
			// 
			this.Pan_Title.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Pan_Title.BackgroundColor = System.Drawing.Color.Empty;
			this.Pan_Title.BorderColor = System.Drawing.Color.Black;
			this.Pan_Title.BorderThicknessString = "1, 1, 1, 1";
			this.Pan_Title.Controls.Add(this.Lab_TotalSession);
			this.Pan_Title.Controls.Add(this.Lab_TotalSessionText);
			this.Pan_Title.Controls.Add(this.Lab_OrderCount);
			this.Pan_Title.Controls.Add(this.Lab_OrderText);
			this.Pan_Title.Controls.Add(this.Pan1);
			this.Pan_Title.Controls.Add(this.Pan2);
			this.Pan_Title.Controls.Add(this.Lab_WaitingText);
			this.Pan_Title.Controls.Add(this.Lab_OnlineCount);
			this.Pan_Title.Controls.Add(this.Lab_WaitingCount);
			this.Pan_Title.Controls.Add(this.dzLable8);
			this.Pan_Title.Controls.Add(this.dzLable2);
			this.Pan_Title.Controls.Add(this.Lab_MissCount);
			this.Pan_Title.Controls.Add(this.Lab_FreeTime);
			this.Pan_Title.Controls.Add(this.dzLable10);
			this.Pan_Title.Controls.Add(this.dzLable6);
			this.Pan_Title.Controls.Add(this.Lab_RespondTime);
			this.Pan_Title.Controls.Add(this.Lab_LoginTime);
			this.Pan_Title.Controls.Add(this.dzLable4);
			this.Pan_Title.Location = new System.Drawing.Point(0, 0);
			this.Pan_Title.Name = "Pan_Title";
			this.Pan_Title.Padding = new System.Windows.Forms.Padding(1);
			this.Pan_Title.Size = new System.Drawing.Size(846, 44);
			this.Pan_Title.TabIndex = 20;
			// 
			// Lab_TotalSession
			// 
			this.Lab_TotalSession.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_TotalSession.AutoSize = true;
			this.Lab_TotalSession.BorderColor = System.Drawing.Color.Empty;
			this.Lab_TotalSession.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Lab_TotalSession.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_TotalSession.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(136)))), ((int)(((byte)(238)))));
			this.Lab_TotalSession.IsRight = false;
			this.Lab_TotalSession.Location = new System.Drawing.Point(215, 2);
			this.Lab_TotalSession.Name = "Lab_TotalSession";
			this.Lab_TotalSession.Size = new System.Drawing.Size(19, 21);
			this.Lab_TotalSession.TabIndex = 25;
			this.Lab_TotalSession.Text = "0";
			this.Lab_TotalSession.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Lab_TotalSessionText
			// 
			this.Lab_TotalSessionText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_TotalSessionText.AutoSize = true;
			this.Lab_TotalSessionText.BorderColor = System.Drawing.Color.Empty;
			this.Lab_TotalSessionText.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Lab_TotalSessionText.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_TotalSessionText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.Lab_TotalSessionText.IsRight = false;
			this.Lab_TotalSessionText.Location = new System.Drawing.Point(215, 25);
			this.Lab_TotalSessionText.Name = "Lab_TotalSessionText";
			this.Lab_TotalSessionText.Size = new System.Drawing.Size(48, 16);
			this.Lab_TotalSessionText.TabIndex = 24;
			this.Lab_TotalSessionText.Text = "总接入量";
			// 
			// Lab_OrderCount
			// 
			this.Lab_OrderCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_OrderCount.AutoSize = true;
			this.Lab_OrderCount.BorderColor = System.Drawing.Color.Empty;
			this.Lab_OrderCount.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Lab_OrderCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_OrderCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_OrderCount.IsRight = false;
			this.Lab_OrderCount.Location = new System.Drawing.Point(215, 2);
			this.Lab_OrderCount.Name = "Lab_OrderCount";
			this.Lab_OrderCount.Size = new System.Drawing.Size(19, 21);
			this.Lab_OrderCount.TabIndex = 23;
			this.Lab_OrderCount.Text = "0";
			this.Lab_OrderCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Lab_OrderCount.Visible = false;
			// 
			// Lab_OrderText
			// 
			this.Lab_OrderText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_OrderText.AutoSize = true;
			this.Lab_OrderText.BorderColor = System.Drawing.Color.Empty;
			this.Lab_OrderText.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Lab_OrderText.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_OrderText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.Lab_OrderText.IsRight = false;
			this.Lab_OrderText.Location = new System.Drawing.Point(215, 25);
			this.Lab_OrderText.Name = "Lab_OrderText";
			this.Lab_OrderText.Size = new System.Drawing.Size(48, 16);
			this.Lab_OrderText.TabIndex = 22;
			this.Lab_OrderText.Text = "预约访客";
			this.Lab_OrderText.Visible = false;
			// 
			// Pan1
			// 
			this.Pan1.BackgroundColor = System.Drawing.Color.Empty;
			this.Pan1.BorderColor = System.Drawing.Color.Black;
			this.Pan1.BorderThicknessString = "1, 1, 1, 1";
			this.Pan1.Controls.Add(this.Btn_Today);
			this.Pan1.Location = new System.Drawing.Point(3, 10);
			this.Pan1.Name = "Pan1";
			this.Pan1.Padding = new System.Windows.Forms.Padding(1);
			this.Pan1.Size = new System.Drawing.Size(72, 27);
			this.Pan1.TabIndex = 18;
			// 
			// Btn_Today
			// 
			this.Btn_Today.BackColor = System.Drawing.Color.Transparent;
			this.Btn_Today.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
			this.Btn_Today.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
			this.Btn_Today.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btn_Today.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.Btn_Today.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.Btn_Today.IsSelected = false;
			this.Btn_Today.Location = new System.Drawing.Point(1, 1);
			this.Btn_Today.MouseHoverBackground = null;
			this.Btn_Today.MousePressedBackground = null;
			this.Btn_Today.Name = "Btn_Today";
			this.Btn_Today.Size = new System.Drawing.Size(70, 25);
			this.Btn_Today.TabIndex = 8;
			this.Btn_Today.TabStop = false;
			this.Btn_Today.Text = "今天";
			this.Btn_Today.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Btn_Today.UseVisualStyleBackColor = false;
			// 
			// Pan2
			// 
			this.Pan2.BackgroundColor = System.Drawing.Color.Empty;
			this.Pan2.BorderColor = System.Drawing.Color.Black;
			this.Pan2.BorderThicknessString = "1, 1, 1, 1";
			this.Pan2.Controls.Add(this.Btn_Yesterday);
			this.Pan2.Location = new System.Drawing.Point(73, 10);
			this.Pan2.Name = "Pan2";
			this.Pan2.Padding = new System.Windows.Forms.Padding(1);
			this.Pan2.Size = new System.Drawing.Size(72, 27);
			this.Pan2.TabIndex = 19;
			// 
			// Btn_Yesterday
			// 
			this.Btn_Yesterday.BackColor = System.Drawing.Color.Transparent;
			this.Btn_Yesterday.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
			this.Btn_Yesterday.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
			this.Btn_Yesterday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btn_Yesterday.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.Btn_Yesterday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.Btn_Yesterday.IsSelected = false;
			this.Btn_Yesterday.Location = new System.Drawing.Point(1, 1);
			this.Btn_Yesterday.MouseHoverBackground = null;
			this.Btn_Yesterday.MousePressedBackground = null;
			this.Btn_Yesterday.Name = "Btn_Yesterday";
			this.Btn_Yesterday.Size = new System.Drawing.Size(70, 25);
			this.Btn_Yesterday.TabIndex = 8;
			this.Btn_Yesterday.TabStop = false;
			this.Btn_Yesterday.Text = "昨天";
			this.Btn_Yesterday.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Btn_Yesterday.UseVisualStyleBackColor = false;
			// 
			// Lab_WaitingText
			// 
			this.Lab_WaitingText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_WaitingText.AutoSize = true;
			this.Lab_WaitingText.BorderColor = System.Drawing.Color.Empty;
			this.Lab_WaitingText.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_WaitingText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.Lab_WaitingText.IsRight = false;
			this.Lab_WaitingText.Location = new System.Drawing.Point(303, 25);
			this.Lab_WaitingText.Name = "Lab_WaitingText";
			this.Lab_WaitingText.Size = new System.Drawing.Size(48, 16);
			this.Lab_WaitingText.TabIndex = 4;
			this.Lab_WaitingText.Text = "排队人数";
			// 
			// Lab_OnlineCount
			// 
			this.Lab_OnlineCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_OnlineCount.AutoSize = true;
			this.Lab_OnlineCount.BorderColor = System.Drawing.Color.Empty;
			this.Lab_OnlineCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_OnlineCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_OnlineCount.IsRight = false;
			this.Lab_OnlineCount.Location = new System.Drawing.Point(784, 3);
			this.Lab_OnlineCount.Name = "Lab_OnlineCount";
			this.Lab_OnlineCount.Size = new System.Drawing.Size(19, 21);
			this.Lab_OnlineCount.TabIndex = 15;
			this.Lab_OnlineCount.Text = "1";
			this.Lab_OnlineCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Lab_WaitingCount
			// 
			this.Lab_WaitingCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_WaitingCount.AutoSize = true;
			this.Lab_WaitingCount.BorderColor = System.Drawing.Color.Empty;
			this.Lab_WaitingCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_WaitingCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_WaitingCount.IsRight = false;
			this.Lab_WaitingCount.Location = new System.Drawing.Point(303, 2);
			this.Lab_WaitingCount.Name = "Lab_WaitingCount";
			this.Lab_WaitingCount.Size = new System.Drawing.Size(19, 21);
			this.Lab_WaitingCount.TabIndex = 5;
			this.Lab_WaitingCount.Text = "0";
			this.Lab_WaitingCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dzLable8
			// 
			this.dzLable8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dzLable8.AutoSize = true;
			this.dzLable8.BorderColor = System.Drawing.Color.Empty;
			this.dzLable8.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.dzLable8.IsRight = false;
			this.dzLable8.Location = new System.Drawing.Point(784, 25);
			this.dzLable8.Name = "dzLable8";
			this.dzLable8.Size = new System.Drawing.Size(58, 16);
			this.dzLable8.TabIndex = 14;
			this.dzLable8.Text = "在线客服数";
			// 
			// dzLable2
			// 
			this.dzLable2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dzLable2.AutoSize = true;
			this.dzLable2.BorderColor = System.Drawing.Color.Empty;
			this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.dzLable2.IsRight = false;
			this.dzLable2.Location = new System.Drawing.Point(396, 25);
			this.dzLable2.Name = "dzLable2";
			this.dzLable2.Size = new System.Drawing.Size(48, 16);
			this.dzLable2.TabIndex = 6;
			this.dzLable2.Text = "在线时间";
			// 
			// Lab_MissCount
			// 
			this.Lab_MissCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_MissCount.AutoSize = true;
			this.Lab_MissCount.BorderColor = System.Drawing.Color.Empty;
			this.Lab_MissCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_MissCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_MissCount.IsRight = false;
			this.Lab_MissCount.Location = new System.Drawing.Point(688, 2);
			this.Lab_MissCount.Name = "Lab_MissCount";
			this.Lab_MissCount.Size = new System.Drawing.Size(19, 21);
			this.Lab_MissCount.TabIndex = 13;
			this.Lab_MissCount.Text = "0";
			this.Lab_MissCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Lab_FreeTime
			// 
			this.Lab_FreeTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_FreeTime.AutoSize = true;
			this.Lab_FreeTime.BorderColor = System.Drawing.Color.Empty;
			this.Lab_FreeTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_FreeTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_FreeTime.IsRight = false;
			this.Lab_FreeTime.Location = new System.Drawing.Point(396, 2);
			this.Lab_FreeTime.Name = "Lab_FreeTime";
			this.Lab_FreeTime.Size = new System.Drawing.Size(19, 21);
			this.Lab_FreeTime.TabIndex = 7;
			this.Lab_FreeTime.Text = "0";
			this.Lab_FreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dzLable10
			// 
			this.dzLable10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dzLable10.AutoSize = true;
			this.dzLable10.BorderColor = System.Drawing.Color.Empty;
			this.dzLable10.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.dzLable10.IsRight = false;
			this.dzLable10.Location = new System.Drawing.Point(688, 25);
			this.dzLable10.Name = "dzLable10";
			this.dzLable10.Size = new System.Drawing.Size(58, 16);
			this.dzLable10.TabIndex = 12;
			this.dzLable10.Text = "错失会话数";
			// 
			// dzLable6
			// 
			this.dzLable6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dzLable6.AutoSize = true;
			this.dzLable6.BorderColor = System.Drawing.Color.Empty;
			this.dzLable6.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.dzLable6.IsRight = false;
			this.dzLable6.Location = new System.Drawing.Point(488, 25);
			this.dzLable6.Name = "dzLable6";
			this.dzLable6.Size = new System.Drawing.Size(48, 16);
			this.dzLable6.TabIndex = 8;
			this.dzLable6.Text = "登录时长";
			// 
			// Lab_RespondTime
			// 
			this.Lab_RespondTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_RespondTime.AutoSize = true;
			this.Lab_RespondTime.BorderColor = System.Drawing.Color.Empty;
			this.Lab_RespondTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_RespondTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_RespondTime.IsRight = false;
			this.Lab_RespondTime.Location = new System.Drawing.Point(577, 3);
			this.Lab_RespondTime.Name = "Lab_RespondTime";
			this.Lab_RespondTime.Size = new System.Drawing.Size(19, 21);
			this.Lab_RespondTime.TabIndex = 11;
			this.Lab_RespondTime.Text = "0";
			this.Lab_RespondTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Lab_LoginTime
			// 
			this.Lab_LoginTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lab_LoginTime.AutoSize = true;
			this.Lab_LoginTime.BorderColor = System.Drawing.Color.Empty;
			this.Lab_LoginTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_LoginTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
			this.Lab_LoginTime.IsRight = false;
			this.Lab_LoginTime.Location = new System.Drawing.Point(488, 2);
			this.Lab_LoginTime.Name = "Lab_LoginTime";
			this.Lab_LoginTime.Size = new System.Drawing.Size(19, 21);
			this.Lab_LoginTime.TabIndex = 9;
			this.Lab_LoginTime.Text = "0";
			this.Lab_LoginTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dzLable4
			// 
			this.dzLable4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dzLable4.AutoSize = true;
			this.dzLable4.BorderColor = System.Drawing.Color.Empty;
			this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dzLable4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.dzLable4.IsRight = false;
			this.dzLable4.Location = new System.Drawing.Point(577, 25);
			this.dzLable4.Name = "dzLable4";
			this.dzLable4.Size = new System.Drawing.Size(68, 16);
			this.dzLable4.TabIndex = 10;
			this.dzLable4.Text = "平均响应时间";
			// 
			// dzPictureBox2
			// 
			this.dzPictureBox2.DisplayWidth = 0;
			this.dzPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("dzPictureBox2.Image")));
			this.dzPictureBox2.IsRadio = false;
			this.dzPictureBox2.IsYuan = false;
			this.dzPictureBox2.Location = new System.Drawing.Point(234, 287);
			this.dzPictureBox2.Name = "dzPictureBox2";
			this.dzPictureBox2.Size = new System.Drawing.Size(20, 20);
			this.dzPictureBox2.TabIndex = 7;
			this.dzPictureBox2.TabStop = false;
			// 
			// Lab_Range
			// 
			this.Lab_Range.AutoSize = true;
			this.Lab_Range.BorderColor = System.Drawing.Color.Empty;
			this.Lab_Range.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_Range.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.Lab_Range.IsRight = false;
			this.Lab_Range.Location = new System.Drawing.Point(256, 287);
			this.Lab_Range.Name = "Lab_Range";
			this.Lab_Range.Size = new System.Drawing.Size(65, 20);
			this.Lab_Range.TabIndex = 6;
			this.Lab_Range.Text = "客服排名";
			// 
			// dzPictureBox1
			// 
			this.dzPictureBox1.DisplayWidth = 0;
			this.dzPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("dzPictureBox1.Image")));
			this.dzPictureBox1.IsRadio = false;
			this.dzPictureBox1.IsYuan = false;
			this.dzPictureBox1.Location = new System.Drawing.Point(4, 55);
			this.dzPictureBox1.Name = "dzPictureBox1";
			this.dzPictureBox1.Size = new System.Drawing.Size(20, 20);
			this.dzPictureBox1.TabIndex = 5;
			this.dzPictureBox1.TabStop = false;
			// 
			// Lab_TodayData
			// 
			this.Lab_TodayData.AutoSize = true;
			this.Lab_TodayData.BorderColor = System.Drawing.Color.Empty;
			this.Lab_TodayData.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_TodayData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.Lab_TodayData.IsRight = false;
			this.Lab_TodayData.Location = new System.Drawing.Point(26, 55);
			this.Lab_TodayData.Name = "Lab_TodayData";
			this.Lab_TodayData.Size = new System.Drawing.Size(65, 20);
			this.Lab_TodayData.TabIndex = 4;
			this.Lab_TodayData.Text = "综合数据";
			// 
			// Pan_Range
			// 
			this.Pan_Range.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Pan_Range.BackgroundColor = System.Drawing.Color.Empty;
			this.Pan_Range.BorderColor = System.Drawing.Color.Black;
			this.Pan_Range.BorderThicknessString = "1, 1, 1, 1";
			this.Pan_Range.Controls.Add(this.Lab_MyRange);
			this.Pan_Range.Controls.Add(this.Pan_MyRange);
			this.Pan_Range.Location = new System.Drawing.Point(234, 311);
			this.Pan_Range.Name = "Pan_Range";
			this.Pan_Range.Padding = new System.Windows.Forms.Padding(1);
			this.Pan_Range.Size = new System.Drawing.Size(611, 290);
			this.Pan_Range.TabIndex = 1;
			// 
			// Lab_MyRange
			// 
			this.Lab_MyRange.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lab_MyRange.AutoSize = true;
			this.Lab_MyRange.BorderColor = System.Drawing.Color.Empty;
			this.Lab_MyRange.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lab_MyRange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.Lab_MyRange.IsRight = false;
			this.Lab_MyRange.Location = new System.Drawing.Point(278, 204);
			this.Lab_MyRange.Name = "Lab_MyRange";
			this.Lab_MyRange.Size = new System.Drawing.Size(65, 20);
			this.Lab_MyRange.TabIndex = 1;
			this.Lab_MyRange.Text = "我的排名";
			// 
			// Pan_MyRange
			// 
			this.Pan_MyRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Pan_MyRange.BackgroundColor = System.Drawing.Color.Empty;
			this.Pan_MyRange.BorderColor = System.Drawing.Color.Black;
			this.Pan_MyRange.BorderThicknessString = "1, 1, 1, 1";
			this.Pan_MyRange.Location = new System.Drawing.Point(1, 215);
			this.Pan_MyRange.Name = "Pan_MyRange";
			this.Pan_MyRange.Padding = new System.Windows.Forms.Padding(1);
			this.Pan_MyRange.Size = new System.Drawing.Size(609, 2);
			this.Pan_MyRange.TabIndex = 0;
			// 
			// Pan_Total
			// 
			this.Pan_Total.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Pan_Total.BackgroundColor = System.Drawing.Color.Empty;
			this.Pan_Total.BorderColor = System.Drawing.Color.Black;
			this.Pan_Total.BorderThicknessString = "1, 1, 1, 1";
			this.Pan_Total.Location = new System.Drawing.Point(1, 78);
			this.Pan_Total.Name = "Pan_Total";
			this.Pan_Total.Padding = new System.Windows.Forms.Padding(1);
			this.Pan_Total.Size = new System.Drawing.Size(844, 198);
			this.Pan_Total.TabIndex = 0;
			// 
			// HomeForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(900, 660);
			this.Controls.Add(this.Pan_Border);
			this.Name = "HomeForm";
			this.ShowInTaskbar = false;
			this.Text = "HomeForm";
			this.Pan_Border.ResumeLayout(false);
			this.Pan_Border.PerformLayout();
			this.Pan_Btns.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Pic_CLogo)).EndInit();
			this.Pan.ResumeLayout(false);
			this.Pan.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dzPictureBox3)).EndInit();
			this.Pan_Mydata.ResumeLayout(false);
			this.Pan_Mydata.PerformLayout();
			this.Pan_Title.ResumeLayout(false);
			this.Pan_Title.PerformLayout();
			this.Pan1.ResumeLayout(false);
			this.Pan2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dzPictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dzPictureBox1)).EndInit();
			this.Pan_Range.ResumeLayout(false);
			this.Pan_Range.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private BorderPanel Pan_Border;
		private Minetec.BaseUI.BaseControl.DZTextImageButton Btn_CompanyManage;
		private Minetec.BaseUI.BaseControl.DZTextImageButton Btn_Tongji;
		private DZTextImageButton Btn_WeChatManage;
		private Minetec.BaseUI.BaseControl.DZPictureBox Pic_CLogo;
		private Minetec.BaseUI.BaseControl.DZLable Lab_CName;
		private BorderPanel Pan;
		private Minetec.BaseUI.BaseControl.BorderPanel Pan_Title;
		private Minetec.BaseUI.BaseControl.DZLable Lab_OrderCount;
		private Minetec.BaseUI.BaseControl.DZLable Lab_OrderText;
		private Minetec.BaseUI.BaseControl.BorderPanel Pan1;
		private Minetec.BaseUI.BaseControl.DZButton Btn_Today;
		private Minetec.BaseUI.BaseControl.BorderPanel Pan2;
		private Minetec.BaseUI.BaseControl.DZButton Btn_Yesterday;
		private Minetec.BaseUI.BaseControl.DZLable Lab_WaitingText;
		private Minetec.BaseUI.BaseControl.DZLable Lab_OnlineCount;
		private Minetec.BaseUI.BaseControl.DZLable Lab_WaitingCount;
		private Minetec.BaseUI.BaseControl.DZLable dzLable8;
		private Minetec.BaseUI.BaseControl.DZLable dzLable2;
		private Minetec.BaseUI.BaseControl.DZLable Lab_MissCount;
		private Minetec.BaseUI.BaseControl.DZLable Lab_FreeTime;
		private Minetec.BaseUI.BaseControl.DZLable dzLable10;
		private Minetec.BaseUI.BaseControl.DZLable dzLable6;
		private Minetec.BaseUI.BaseControl.DZLable Lab_RespondTime;
		private Minetec.BaseUI.BaseControl.DZLable Lab_LoginTime;
		private Minetec.BaseUI.BaseControl.DZLable dzLable4;
		private Minetec.BaseUI.BaseControl.DZPictureBox dzPictureBox2;
		private Minetec.BaseUI.BaseControl.DZLable Lab_Range;
		private Minetec.BaseUI.BaseControl.DZPictureBox dzPictureBox1;
		private Minetec.BaseUI.BaseControl.DZLable Lab_TodayData;
		private Minetec.BaseUI.BaseControl.BorderPanel Pan_Range;
		private Minetec.BaseUI.BaseControl.DZLable Lab_MyRange;
		private Minetec.BaseUI.BaseControl.BorderPanel Pan_MyRange;
		private Minetec.BaseUI.BaseControl.BorderPanel Pan_Total;
		private Minetec.BaseUI.BaseControl.BorderPanel Pan_Mydata;
		private Minetec.BaseUI.BaseControl.DZPictureBox dzPictureBox3;
		private Minetec.BaseUI.BaseControl.DZLable dzLable1;
		private Minetec.BaseUI.BaseControl.DZLable Lab_All;
		private Minetec.BaseUI.BaseControl.DZLable Lab_Mine;
		private Minetec.BaseUI.BaseControl.DZLable dzLable7;
		private Minetec.BaseUI.BaseControl.DZLable dzLable9;
		private Minetec.BaseUI.BaseControl.DZLable Lab_OnlineAll;
		private Minetec.BaseUI.BaseControl.DZLable Lab_DoingAll;
		private Minetec.BaseUI.BaseControl.DZLable Lab_DoingMine;
		private Minetec.BaseUI.BaseControl.DZLable Lab_OnlineMine;
		private Minetec.BaseUI.BaseControl.DZLable dzLable13;
		private Minetec.BaseUI.BaseControl.DZLable dzLable14;
		private Minetec.BaseUI.BaseControl.DZLable Lab_LeaveMessageAll;
		private Minetec.BaseUI.BaseControl.DZLable dzLable16;
		private Minetec.BaseUI.BaseControl.DZLable Lab_Waitting;
		private Minetec.BaseUI.BaseControl.DZLable dzLable12;
		private Minetec.BaseUI.BaseControl.DZLable Lab_LeaveMessageMine;
		private Minetec.BaseUI.BaseControl.DZLable dzLable15;
		private FlowLayoutPanel Pan_Btns;
		private DZLable Lab_TotalSession;
		private DZLable Lab_TotalSessionText;
    }
}
