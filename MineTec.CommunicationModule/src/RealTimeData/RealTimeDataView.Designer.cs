namespace MineTec.CommunicationModule.RealTimeData
{
    partial class RealTimeDataView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RealTimeDataView));
            this.Pan_Btns = new System.Windows.Forms.Panel();
            this.Btn_User = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Channel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_App = new Minetec.BaseUI.BaseControl.DZButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.borderPanel2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Web_Trend = new System.Windows.Forms.WebBrowser();
            this.DGV_Data = new System.Windows.Forms.DataGridView();
            this.borderPanel3 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Searcher = new MineTec.BaseUI.BaseControl.SearchBox();
            this.Btn_Export = new Minetec.BaseUI.BaseControl.DZButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Btn_Gird = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Trend = new Minetec.BaseUI.BaseControl.DZButton();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanelEx();
            this.Pic_Help = new System.Windows.Forms.PictureBox();
            this.Lab_Title = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Summary = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.realTimeDataCard5 = new RealTimeDataCard();
            this.realTimeDataCard4 = new RealTimeDataCard();
            this.realTimeDataCard3 = new RealTimeDataCard();
            this.realTimeDataCard2 = new RealTimeDataCard();
            this.realTimeDataCard1 = new RealTimeDataCard();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Btn_Manual = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Auto3 = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Auto2 = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Auto1 = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Btns.SuspendLayout();
            this.borderPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Data)).BeginInit();
            this.borderPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Help)).BeginInit();
            this.Pan_Summary.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Btns
            // 
            this.Pan_Btns.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Btns.Controls.Add(this.Btn_User);
            this.Pan_Btns.Controls.Add(this.Btn_Channel);
            this.Pan_Btns.Controls.Add(this.Btn_App);
            this.Pan_Btns.Location = new System.Drawing.Point(4, 7);
            this.Pan_Btns.Name = "Pan_Btns";
            this.Pan_Btns.Size = new System.Drawing.Size(242, 25);
            this.Pan_Btns.TabIndex = 33;
            // 
            // Btn_User
            // 
            this.Btn_User.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Btn_User.FlatAppearance.BorderSize = 0;
            this.Btn_User.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_User.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_User.IsSelected = false;
            this.Btn_User.Location = new System.Drawing.Point(162, 0);
            this.Btn_User.MouseHoverBackground = null;
            this.Btn_User.MousePressedBackground = null;
            this.Btn_User.Name = "Btn_User";
            this.Btn_User.Size = new System.Drawing.Size(80, 25);
            this.Btn_User.TabIndex = 2;
            this.Btn_User.TabStop = false;
            this.Btn_User.Text = "客服统计";
            this.Btn_User.UseVisualStyleBackColor = false;
            // 
            // Btn_Channel
            // 
            this.Btn_Channel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Btn_Channel.FlatAppearance.BorderSize = 0;
            this.Btn_Channel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Channel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Channel.IsSelected = false;
            this.Btn_Channel.Location = new System.Drawing.Point(81, 0);
            this.Btn_Channel.MouseHoverBackground = null;
            this.Btn_Channel.MousePressedBackground = null;
            this.Btn_Channel.Name = "Btn_Channel";
            this.Btn_Channel.Size = new System.Drawing.Size(80, 25);
            this.Btn_Channel.TabIndex = 1;
            this.Btn_Channel.TabStop = false;
            this.Btn_Channel.Text = "渠道统计";
            this.Btn_Channel.UseVisualStyleBackColor = false;
            // 
            // Btn_App
            // 
            this.Btn_App.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Btn_App.FlatAppearance.BorderSize = 0;
            this.Btn_App.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_App.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_App.IsSelected = false;
            this.Btn_App.Location = new System.Drawing.Point(0, 0);
            this.Btn_App.MouseHoverBackground = null;
            this.Btn_App.MousePressedBackground = null;
            this.Btn_App.Name = "Btn_App";
            this.Btn_App.Size = new System.Drawing.Size(80, 25);
            this.Btn_App.TabIndex = 0;
            this.Btn_App.TabStop = false;
            this.Btn_App.Text = "公众号统计";
            this.Btn_App.UseVisualStyleBackColor = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xls";
            this.saveFileDialog1.Filter = "Excel文档|*.xls";
            // 
            // borderPanel2
            // 
            this.borderPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanel2.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel2.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel2.Controls.Add(this.Web_Trend);
            this.borderPanel2.Controls.Add(this.DGV_Data);
            this.borderPanel2.Controls.Add(this.borderPanel3);
            this.borderPanel2.Location = new System.Drawing.Point(0, 172);
            this.borderPanel2.Name = "borderPanel2";
            this.borderPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel2.Size = new System.Drawing.Size(772, 378);
            this.borderPanel2.TabIndex = 35;
            // 
            // Web_Trend
            // 
            this.Web_Trend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Web_Trend.Location = new System.Drawing.Point(1, 43);
            this.Web_Trend.MinimumSize = new System.Drawing.Size(20, 20);
            this.Web_Trend.Name = "Web_Trend";
            this.Web_Trend.Size = new System.Drawing.Size(770, 334);
            this.Web_Trend.TabIndex = 3;
            // 
            // DGV_Data
            // 
            this.DGV_Data.AllowUserToAddRows = false;
            this.DGV_Data.AllowUserToDeleteRows = false;
            this.DGV_Data.AllowUserToResizeRows = false;
            this.DGV_Data.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_Data.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_Data.BackgroundColor = System.Drawing.Color.White;
            this.DGV_Data.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGV_Data.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_Data.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_Data.ColumnHeadersHeight = 40;
            this.DGV_Data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_Data.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_Data.Location = new System.Drawing.Point(1, 43);
            this.DGV_Data.Name = "DGV_Data";
            this.DGV_Data.ReadOnly = true;
            this.DGV_Data.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.DGV_Data.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.DGV_Data.RowTemplate.Height = 39;
            this.DGV_Data.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_Data.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Data.Size = new System.Drawing.Size(770, 334);
            this.DGV_Data.TabIndex = 2;
            // 
            // borderPanel3
            // 
            this.borderPanel3.BackColor = System.Drawing.Color.White;
            this.borderPanel3.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel3.BorderThicknessString = "0, 0, 0, 1";
            this.borderPanel3.Controls.Add(this.Searcher);
            this.borderPanel3.Controls.Add(this.Btn_Export);
            this.borderPanel3.Controls.Add(this.panel1);
            this.borderPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.borderPanel3.Location = new System.Drawing.Point(1, 1);
            this.borderPanel3.Name = "borderPanel3";
            this.borderPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.borderPanel3.Size = new System.Drawing.Size(770, 42);
            this.borderPanel3.TabIndex = 1;
            // 
            // Searcher
            // 
            this.Searcher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Searcher.AutoSearch = false;
            this.Searcher.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Searcher.Hint = "";
            this.Searcher.Keyword = "";
            this.Searcher.Location = new System.Drawing.Point(542, 7);
            this.Searcher.Name = "Searcher";
            this.Searcher.Size = new System.Drawing.Size(219, 28);
            this.Searcher.TabIndex = 36;
            // 
            // Btn_Export
            // 
            this.Btn_Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Export.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Export.FlatAppearance.BorderSize = 0;
            this.Btn_Export.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Export.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Export.ForeColor = System.Drawing.Color.White;
            this.Btn_Export.IsSelected = false;
            this.Btn_Export.Location = new System.Drawing.Point(480, 7);
            this.Btn_Export.MouseHoverBackground = null;
            this.Btn_Export.MousePressedBackground = null;
            this.Btn_Export.Name = "Btn_Export";
            this.Btn_Export.Size = new System.Drawing.Size(53, 28);
            this.Btn_Export.TabIndex = 35;
            this.Btn_Export.TabStop = false;
            this.Btn_Export.Text = "导出";
            this.Btn_Export.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.panel1.Controls.Add(this.Btn_Gird);
            this.panel1.Controls.Add(this.Btn_Trend);
            this.panel1.Location = new System.Drawing.Point(7, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(121, 25);
            this.panel1.TabIndex = 34;
            // 
            // Btn_Gird
            // 
            this.Btn_Gird.BackColor = System.Drawing.Color.White;
            this.Btn_Gird.FlatAppearance.BorderSize = 0;
            this.Btn_Gird.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Gird.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Gird.IsSelected = false;
            this.Btn_Gird.Location = new System.Drawing.Point(61, 0);
            this.Btn_Gird.MouseHoverBackground = null;
            this.Btn_Gird.MousePressedBackground = null;
            this.Btn_Gird.Name = "Btn_Gird";
            this.Btn_Gird.Size = new System.Drawing.Size(60, 25);
            this.Btn_Gird.TabIndex = 1;
            this.Btn_Gird.TabStop = false;
            this.Btn_Gird.Text = "列表图";
            this.Btn_Gird.UseVisualStyleBackColor = false;
            // 
            // Btn_Trend
            // 
            this.Btn_Trend.BackColor = System.Drawing.Color.White;
            this.Btn_Trend.FlatAppearance.BorderSize = 0;
            this.Btn_Trend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Trend.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Trend.IsSelected = false;
            this.Btn_Trend.Location = new System.Drawing.Point(0, 0);
            this.Btn_Trend.MouseHoverBackground = null;
            this.Btn_Trend.MousePressedBackground = null;
            this.Btn_Trend.Name = "Btn_Trend";
            this.Btn_Trend.Size = new System.Drawing.Size(60, 25);
            this.Btn_Trend.TabIndex = 0;
            this.Btn_Trend.TabStop = false;
            this.Btn_Trend.Text = "走势图";
            this.Btn_Trend.UseVisualStyleBackColor = false;
            // 
            // borderPanel1
            // 
            this.borderPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanel1.BackColor = System.Drawing.Color.White;
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Pic_Help);
            this.borderPanel1.Controls.Add(this.Lab_Title);
            this.borderPanel1.Controls.Add(this.Pan_Summary);
            this.borderPanel1.Location = new System.Drawing.Point(0, 39);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(772, 118);
            this.borderPanel1.TabIndex = 34;
            // 
            // Pic_Help
            // 
            this.Pic_Help.Image = global::MineTec.CommunicationModule.Properties.Resources.help;
            this.Pic_Help.Location = new System.Drawing.Point(138, 12);
            this.Pic_Help.Name = "Pic_Help";
            this.Pic_Help.Size = new System.Drawing.Size(14, 14);
            this.Pic_Help.TabIndex = 5;
            this.Pic_Help.TabStop = false;
            // 
            // Lab_Title
            // 
            this.Lab_Title.AutoSize = true;
            this.Lab_Title.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Title.IsRight = false;
            this.Lab_Title.Location = new System.Drawing.Point(16, 11);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(104, 17);
            this.Lab_Title.TabIndex = 1;
            this.Lab_Title.Text = "所有客服重要数据";
            // 
            // Pan_Summary
            // 
            this.Pan_Summary.BackColor = System.Drawing.Color.White;
            this.Pan_Summary.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Summary.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Summary.BorderThicknessString = "0, 1, 0, 0";
            this.Pan_Summary.Controls.Add(this.realTimeDataCard5);
            this.Pan_Summary.Controls.Add(this.realTimeDataCard4);
            this.Pan_Summary.Controls.Add(this.realTimeDataCard3);
            this.Pan_Summary.Controls.Add(this.realTimeDataCard2);
            this.Pan_Summary.Controls.Add(this.realTimeDataCard1);
            this.Pan_Summary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pan_Summary.Location = new System.Drawing.Point(1, 38);
            this.Pan_Summary.Name = "Pan_Summary";
            this.Pan_Summary.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.Pan_Summary.Size = new System.Drawing.Size(770, 79);
            this.Pan_Summary.TabIndex = 0;
            // 
            // realTimeDataCard5
            // 
            this.realTimeDataCard5.BackColor = System.Drawing.Color.White;
            this.realTimeDataCard5.Location = new System.Drawing.Point(618, 17);
            this.realTimeDataCard5.Name = "realTimeDataCard5";
            this.realTimeDataCard5.Size = new System.Drawing.Size(154, 44);
            this.realTimeDataCard5.TabIndex = 4;
            // 
            // realTimeDataCard4
            // 
            this.realTimeDataCard4.BackColor = System.Drawing.Color.White;
            this.realTimeDataCard4.Location = new System.Drawing.Point(462, 17);
            this.realTimeDataCard4.Name = "realTimeDataCard4";
            this.realTimeDataCard4.Size = new System.Drawing.Size(154, 44);
            this.realTimeDataCard4.TabIndex = 3;
            // 
            // realTimeDataCard3
            // 
            this.realTimeDataCard3.BackColor = System.Drawing.Color.White;
            this.realTimeDataCard3.Location = new System.Drawing.Point(308, 17);
            this.realTimeDataCard3.Name = "realTimeDataCard3";
            this.realTimeDataCard3.Size = new System.Drawing.Size(154, 44);
            this.realTimeDataCard3.TabIndex = 2;
            // 
            // realTimeDataCard2
            // 
            this.realTimeDataCard2.BackColor = System.Drawing.Color.White;
            this.realTimeDataCard2.Location = new System.Drawing.Point(154, 17);
            this.realTimeDataCard2.Name = "realTimeDataCard2";
            this.realTimeDataCard2.Size = new System.Drawing.Size(154, 44);
            this.realTimeDataCard2.TabIndex = 1;
            // 
            // realTimeDataCard1
            // 
            this.realTimeDataCard1.BackColor = System.Drawing.Color.White;
            this.realTimeDataCard1.Location = new System.Drawing.Point(-1, 17);
            this.realTimeDataCard1.Name = "realTimeDataCard1";
            this.realTimeDataCard1.Size = new System.Drawing.Size(154, 44);
            this.realTimeDataCard1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.panel2.Controls.Add(this.Btn_Manual);
            this.panel2.Controls.Add(this.Btn_Auto3);
            this.panel2.Controls.Add(this.Btn_Auto2);
            this.panel2.Controls.Add(this.Btn_Auto1);
            this.panel2.Location = new System.Drawing.Point(504, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(260, 25);
            this.panel2.TabIndex = 36;
            // 
            // Btn_Manual
            // 
            this.Btn_Manual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Btn_Manual.FlatAppearance.BorderSize = 0;
            this.Btn_Manual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Manual.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Manual.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Manual.Image")));
            this.Btn_Manual.IsSelected = false;
            this.Btn_Manual.Location = new System.Drawing.Point(177, 0);
            this.Btn_Manual.MouseHoverBackground = null;
            this.Btn_Manual.MousePressedBackground = null;
            this.Btn_Manual.Name = "Btn_Manual";
            this.Btn_Manual.Size = new System.Drawing.Size(89, 25);
            this.Btn_Manual.TabIndex = 3;
            this.Btn_Manual.TabStop = false;
            this.Btn_Manual.Text = "手动刷新";
            this.Btn_Manual.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_Manual.UseVisualStyleBackColor = false;
            // 
            // Btn_Auto3
            // 
            this.Btn_Auto3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Btn_Auto3.FlatAppearance.BorderSize = 0;
            this.Btn_Auto3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Auto3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Auto3.IsSelected = false;
            this.Btn_Auto3.Location = new System.Drawing.Point(116, 0);
            this.Btn_Auto3.MouseHoverBackground = null;
            this.Btn_Auto3.MousePressedBackground = null;
            this.Btn_Auto3.Name = "Btn_Auto3";
            this.Btn_Auto3.Size = new System.Drawing.Size(60, 25);
            this.Btn_Auto3.TabIndex = 2;
            this.Btn_Auto3.TabStop = false;
            this.Btn_Auto3.Text = "30s刷新";
            this.Btn_Auto3.UseVisualStyleBackColor = false;
            // 
            // Btn_Auto2
            // 
            this.Btn_Auto2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Btn_Auto2.FlatAppearance.BorderSize = 0;
            this.Btn_Auto2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Auto2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Auto2.IsSelected = false;
            this.Btn_Auto2.Location = new System.Drawing.Point(55, 0);
            this.Btn_Auto2.MouseHoverBackground = null;
            this.Btn_Auto2.MousePressedBackground = null;
            this.Btn_Auto2.Name = "Btn_Auto2";
            this.Btn_Auto2.Size = new System.Drawing.Size(60, 25);
            this.Btn_Auto2.TabIndex = 1;
            this.Btn_Auto2.TabStop = false;
            this.Btn_Auto2.Text = "10s刷新";
            this.Btn_Auto2.UseVisualStyleBackColor = false;
            // 
            // Btn_Auto1
            // 
            this.Btn_Auto1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Btn_Auto1.FlatAppearance.BorderSize = 0;
            this.Btn_Auto1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Auto1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Auto1.IsSelected = false;
            this.Btn_Auto1.Location = new System.Drawing.Point(0, 0);
            this.Btn_Auto1.MouseHoverBackground = null;
            this.Btn_Auto1.MousePressedBackground = null;
            this.Btn_Auto1.Name = "Btn_Auto1";
            this.Btn_Auto1.Size = new System.Drawing.Size(54, 25);
            this.Btn_Auto1.TabIndex = 0;
            this.Btn_Auto1.TabStop = false;
            this.Btn_Auto1.Text = "2s刷新";
            this.Btn_Auto1.UseVisualStyleBackColor = false;
            // 
            // RealTimeDataView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.borderPanel2);
            this.Controls.Add(this.borderPanel1);
            this.Controls.Add(this.Pan_Btns);
            this.Name = "RealTimeDataView";
            this.Size = new System.Drawing.Size(772, 550);
            this.Pan_Btns.ResumeLayout(false);
            this.borderPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Data)).EndInit();
            this.borderPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Help)).EndInit();
            this.Pan_Summary.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel Pan_Btns;
        private Minetec.BaseUI.BaseControl.DZButton Btn_User;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Channel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_App;
        private Minetec.BaseUI.BaseControl.BorderPanelEx borderPanel1;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Summary;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel2;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel3;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Title;
        private System.Windows.Forms.Panel panel1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Gird;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Trend;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Export;
        private MineTec.BaseUI.BaseControl.SearchBox Searcher;
        private System.Windows.Forms.DataGridView DGV_Data;
        private System.Windows.Forms.WebBrowser Web_Trend;
        private RealTimeDataCard realTimeDataCard1;
        private RealTimeDataCard realTimeDataCard2;
        private RealTimeDataCard realTimeDataCard3;
        private RealTimeDataCard realTimeDataCard4;
        private RealTimeDataCard realTimeDataCard5;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.PictureBox Pic_Help;
        private System.Windows.Forms.Panel panel2;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Auto3;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Auto2;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Auto1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Manual;
    }
}
