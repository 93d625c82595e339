using Minetec.BaseUI.BaseControl;
namespace MineTec.CommunicationModule.Controls
{
    partial class SessionTypeEditControl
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Pan_SessionTypeControls = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_TagColorText = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_TagColor = new System.Windows.Forms.Label();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_Score = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.dzLable30 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cbx_GotPhoneNumber = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.dzLable26 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_MaxSend = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.dzLable28 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_MinSend = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.dzLable29 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable25 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_MaxReceive = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.dzLable24 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_MinReceive = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.dzLable21 = new Minetec.BaseUI.BaseControl.DZLable();
            this.label6 = new System.Windows.Forms.Label();
            this.Btn_Delete = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Down = new Minetec.BaseUI.BaseControl.TextImageButton();
            this.Btn_Up = new Minetec.BaseUI.BaseControl.TextImageButton();
            this.Btn_Add = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lbx_Items = new System.Windows.Forms.ListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Txb_SessionTypeName = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Slb_Content = new MineTec.CommunicationModule.Controls.TextBoxStateLabel();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.Pan_SessionTypeControls.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_SessionTypeControls
            // 
            this.Pan_SessionTypeControls.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.Pan_SessionTypeControls.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_SessionTypeControls.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Pan_SessionTypeControls.Controls.Add(this.Lab_TagColorText);
            this.Pan_SessionTypeControls.Controls.Add(this.Lab_TagColor);
            this.Pan_SessionTypeControls.Controls.Add(this.dzLable3);
            this.Pan_SessionTypeControls.Controls.Add(this.Num_Score);
            this.Pan_SessionTypeControls.Controls.Add(this.dzLable30);
            this.Pan_SessionTypeControls.Controls.Add(this.Cbx_GotPhoneNumber);
            this.Pan_SessionTypeControls.Controls.Add(this.dzLable26);
            this.Pan_SessionTypeControls.Controls.Add(this.Num_MaxSend);
            this.Pan_SessionTypeControls.Controls.Add(this.dzLable28);
            this.Pan_SessionTypeControls.Controls.Add(this.Num_MinSend);
            this.Pan_SessionTypeControls.Controls.Add(this.dzLable29);
            this.Pan_SessionTypeControls.Controls.Add(this.dzLable25);
            this.Pan_SessionTypeControls.Controls.Add(this.Num_MaxReceive);
            this.Pan_SessionTypeControls.Controls.Add(this.dzLable24);
            this.Pan_SessionTypeControls.Controls.Add(this.Num_MinReceive);
            this.Pan_SessionTypeControls.Controls.Add(this.dzLable21);
            this.Pan_SessionTypeControls.Location = new System.Drawing.Point(221, 135);
            this.Pan_SessionTypeControls.Name = "Pan_SessionTypeControls";
            this.Pan_SessionTypeControls.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.Pan_SessionTypeControls.Size = new System.Drawing.Size(436, 249);
            this.Pan_SessionTypeControls.TabIndex = 42;
            // 
            // Lab_TagColorText
            // 
            this.Lab_TagColorText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_TagColorText.AutoSize = true;
            this.Lab_TagColorText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline);
            this.Lab_TagColorText.ForeColor = System.Drawing.Color.DimGray;
            this.Lab_TagColorText.IsRight = false;
            this.Lab_TagColorText.Location = new System.Drawing.Point(35, 158);
            this.Lab_TagColorText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lab_TagColorText.Name = "Lab_TagColorText";
            this.Lab_TagColorText.Size = new System.Drawing.Size(80, 17);
            this.Lab_TagColorText.TabIndex = 35;
            this.Lab_TagColorText.Text = "点击设置颜色";
            // 
            // Lab_TagColor
            // 
            this.Lab_TagColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_TagColor.BackColor = System.Drawing.Color.Black;
            this.Lab_TagColor.Location = new System.Drawing.Point(10, 155);
            this.Lab_TagColor.Name = "Lab_TagColor";
            this.Lab_TagColor.Size = new System.Drawing.Size(22, 22);
            this.Lab_TagColor.TabIndex = 34;
            // 
            // dzLable3
            // 
            this.dzLable3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dzLable3.AutoSize = true;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.dzLable3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(0, 232);
            this.dzLable3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(101, 16);
            this.dzLable3.TabIndex = 33;
            this.dzLable3.Text = "*选择-1时为不限制";
            // 
            // Num_Score
            // 
            this.Num_Score.BackColor = System.Drawing.Color.Transparent;
            this.Num_Score.Location = new System.Drawing.Point(104, 104);
            this.Num_Score.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Num_Score.MaxValue = 100;
            this.Num_Score.MinValue = -100;
            this.Num_Score.Name = "Num_Score";
            this.Num_Score.Size = new System.Drawing.Size(86, 26);
            this.Num_Score.TabIndex = 32;
            this.Num_Score.TabStop = false;
            this.Num_Score.Value = 0;
            // 
            // dzLable30
            // 
            this.dzLable30.AutoSize = true;
            this.dzLable30.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable30.IsRight = false;
            this.dzLable30.Location = new System.Drawing.Point(0, 113);
            this.dzLable30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable30.Name = "dzLable30";
            this.dzLable30.Size = new System.Drawing.Size(92, 17);
            this.dzLable30.TabIndex = 31;
            this.dzLable30.Text = "该类型对话得分";
            // 
            // Cbx_GotPhoneNumber
            // 
            this.Cbx_GotPhoneNumber.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Cbx_GotPhoneNumber.IsCheck = false;
            this.Cbx_GotPhoneNumber.Location = new System.Drawing.Point(4, 199);
            this.Cbx_GotPhoneNumber.Name = "Cbx_GotPhoneNumber";
            this.Cbx_GotPhoneNumber.PlainText = "是否留电话";
            this.Cbx_GotPhoneNumber.Size = new System.Drawing.Size(104, 20);
            this.Cbx_GotPhoneNumber.TabIndex = 30;
            this.Cbx_GotPhoneNumber.UseInheritProperties = false;
            // 
            // dzLable26
            // 
            this.dzLable26.AutoSize = true;
            this.dzLable26.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable26.IsRight = false;
            this.dzLable26.Location = new System.Drawing.Point(245, 66);
            this.dzLable26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable26.Name = "dzLable26";
            this.dzLable26.Size = new System.Drawing.Size(32, 17);
            this.dzLable26.TabIndex = 29;
            this.dzLable26.Text = "句话";
            // 
            // Num_MaxSend
            // 
            this.Num_MaxSend.BackColor = System.Drawing.Color.Transparent;
            this.Num_MaxSend.Location = new System.Drawing.Point(164, 57);
            this.Num_MaxSend.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Num_MaxSend.MaxValue = 100;
            this.Num_MaxSend.MinValue = -1;
            this.Num_MaxSend.Name = "Num_MaxSend";
            this.Num_MaxSend.Size = new System.Drawing.Size(77, 26);
            this.Num_MaxSend.TabIndex = 28;
            this.Num_MaxSend.TabStop = false;
            this.Num_MaxSend.Value = 0;
            // 
            // dzLable28
            // 
            this.dzLable28.AutoSize = true;
            this.dzLable28.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable28.IsRight = false;
            this.dzLable28.Location = new System.Drawing.Point(145, 66);
            this.dzLable28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable28.Name = "dzLable28";
            this.dzLable28.Size = new System.Drawing.Size(13, 17);
            this.dzLable28.TabIndex = 27;
            this.dzLable28.Text = "-";
            // 
            // Num_MinSend
            // 
            this.Num_MinSend.BackColor = System.Drawing.Color.Transparent;
            this.Num_MinSend.Location = new System.Drawing.Point(60, 57);
            this.Num_MinSend.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Num_MinSend.MaxValue = 100;
            this.Num_MinSend.MinValue = -1;
            this.Num_MinSend.Name = "Num_MinSend";
            this.Num_MinSend.Size = new System.Drawing.Size(77, 26);
            this.Num_MinSend.TabIndex = 26;
            this.Num_MinSend.TabStop = false;
            this.Num_MinSend.Value = 0;
            // 
            // dzLable29
            // 
            this.dzLable29.AutoSize = true;
            this.dzLable29.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable29.IsRight = false;
            this.dzLable29.Location = new System.Drawing.Point(0, 66);
            this.dzLable29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable29.Name = "dzLable29";
            this.dzLable29.Size = new System.Drawing.Size(56, 17);
            this.dzLable29.TabIndex = 25;
            this.dzLable29.Text = "客服说了";
            // 
            // dzLable25
            // 
            this.dzLable25.AutoSize = true;
            this.dzLable25.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable25.IsRight = false;
            this.dzLable25.Location = new System.Drawing.Point(245, 20);
            this.dzLable25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable25.Name = "dzLable25";
            this.dzLable25.Size = new System.Drawing.Size(32, 17);
            this.dzLable25.TabIndex = 24;
            this.dzLable25.Text = "句话";
            // 
            // Num_MaxReceive
            // 
            this.Num_MaxReceive.BackColor = System.Drawing.Color.Transparent;
            this.Num_MaxReceive.Location = new System.Drawing.Point(164, 11);
            this.Num_MaxReceive.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Num_MaxReceive.MaxValue = 100;
            this.Num_MaxReceive.MinValue = -1;
            this.Num_MaxReceive.Name = "Num_MaxReceive";
            this.Num_MaxReceive.Size = new System.Drawing.Size(77, 26);
            this.Num_MaxReceive.TabIndex = 23;
            this.Num_MaxReceive.TabStop = false;
            this.Num_MaxReceive.Value = 0;
            // 
            // dzLable24
            // 
            this.dzLable24.AutoSize = true;
            this.dzLable24.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable24.IsRight = false;
            this.dzLable24.Location = new System.Drawing.Point(145, 20);
            this.dzLable24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable24.Name = "dzLable24";
            this.dzLable24.Size = new System.Drawing.Size(13, 17);
            this.dzLable24.TabIndex = 22;
            this.dzLable24.Text = "-";
            // 
            // Num_MinReceive
            // 
            this.Num_MinReceive.BackColor = System.Drawing.Color.Transparent;
            this.Num_MinReceive.Location = new System.Drawing.Point(60, 11);
            this.Num_MinReceive.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Num_MinReceive.MaxValue = 100;
            this.Num_MinReceive.MinValue = -1;
            this.Num_MinReceive.Name = "Num_MinReceive";
            this.Num_MinReceive.Size = new System.Drawing.Size(77, 26);
            this.Num_MinReceive.TabIndex = 21;
            this.Num_MinReceive.TabStop = false;
            this.Num_MinReceive.Value = 0;
            // 
            // dzLable21
            // 
            this.dzLable21.AutoSize = true;
            this.dzLable21.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.dzLable21.IsRight = false;
            this.dzLable21.Location = new System.Drawing.Point(0, 20);
            this.dzLable21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dzLable21.Name = "dzLable21";
            this.dzLable21.Size = new System.Drawing.Size(56, 17);
            this.dzLable21.TabIndex = 20;
            this.dzLable21.Text = "访客说了";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.label6.Location = new System.Drawing.Point(220, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 19);
            this.label6.TabIndex = 41;
            this.label6.Text = "设置会话类型";
            // 
            // Btn_Delete
            // 
            this.Btn_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(100)))), ((int)(((byte)(104)))));
            this.Btn_Delete.FlatAppearance.BorderSize = 0;
            this.Btn_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Delete.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Delete.ForeColor = System.Drawing.Color.White;
            this.Btn_Delete.IsSelected = false;
            this.Btn_Delete.Location = new System.Drawing.Point(564, 5);
            this.Btn_Delete.MouseHoverBackground = null;
            this.Btn_Delete.MousePressedBackground = null;
            this.Btn_Delete.Name = "Btn_Delete";
            this.Btn_Delete.Size = new System.Drawing.Size(94, 23);
            this.Btn_Delete.TabIndex = 40;
            this.Btn_Delete.TabStop = false;
            this.Btn_Delete.Text = "删除标签";
            this.Btn_Delete.UseVisualStyleBackColor = false;
            // 
            // Btn_Down
            // 
            this.Btn_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Down.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_Down.FlatAppearance.BorderSize = 0;
            this.Btn_Down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Down.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Down.ForeColor = System.Drawing.Color.White;
            this.Btn_Down.Image = global::MineTec.CommunicationModule.Properties.Resources.down_arrow_large;
            this.Btn_Down.IsMouseHover = false;
            this.Btn_Down.IsMousePressed = false;
            this.Btn_Down.IsSelected = false;
            this.Btn_Down.Location = new System.Drawing.Point(103, 435);
            this.Btn_Down.MouseHoverBackgroundColor = null;
            this.Btn_Down.MousePressedBackgroundColor = null;
            this.Btn_Down.Name = "Btn_Down";
            this.Btn_Down.SelectedColor = System.Drawing.Color.Empty;
            this.Btn_Down.Size = new System.Drawing.Size(91, 30);
            this.Btn_Down.TabIndex = 37;
            this.Btn_Down.TabStop = false;
            this.Btn_Down.Text = "向下移动";
            this.Btn_Down.UseVisualStyleBackColor = false;
            // 
            // Btn_Up
            // 
            this.Btn_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Up.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_Up.FlatAppearance.BorderSize = 0;
            this.Btn_Up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Up.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Up.ForeColor = System.Drawing.Color.White;
            this.Btn_Up.Image = global::MineTec.CommunicationModule.Properties.Resources.up_arrow_large;
            this.Btn_Up.IsMouseHover = false;
            this.Btn_Up.IsMousePressed = false;
            this.Btn_Up.IsSelected = false;
            this.Btn_Up.Location = new System.Drawing.Point(10, 435);
            this.Btn_Up.MouseHoverBackgroundColor = null;
            this.Btn_Up.MousePressedBackgroundColor = null;
            this.Btn_Up.Name = "Btn_Up";
            this.Btn_Up.SelectedColor = System.Drawing.Color.Empty;
            this.Btn_Up.Size = new System.Drawing.Size(91, 30);
            this.Btn_Up.TabIndex = 36;
            this.Btn_Up.TabStop = false;
            this.Btn_Up.Text = "向上移动";
            this.Btn_Up.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_Up.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_Up.UseVisualStyleBackColor = false;
            // 
            // Btn_Add
            // 
            this.Btn_Add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_Add.FlatAppearance.BorderSize = 0;
            this.Btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Add.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Add.ForeColor = System.Drawing.Color.White;
            this.Btn_Add.IsSelected = false;
            this.Btn_Add.Location = new System.Drawing.Point(10, 5);
            this.Btn_Add.MouseHoverBackground = null;
            this.Btn_Add.MousePressedBackground = null;
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(88, 23);
            this.Btn_Add.TabIndex = 35;
            this.Btn_Add.TabStop = false;
            this.Btn_Add.Text = "添加理由";
            this.Btn_Add.UseVisualStyleBackColor = false;
            // 
            // Lbx_Items
            // 
            this.Lbx_Items.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbx_Items.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Lbx_Items.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Lbx_Items.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Lbx_Items.FormattingEnabled = true;
            this.Lbx_Items.IntegralHeight = false;
            this.Lbx_Items.ItemHeight = 30;
            this.Lbx_Items.Location = new System.Drawing.Point(10, 36);
            this.Lbx_Items.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Lbx_Items.Name = "Lbx_Items";
            this.Lbx_Items.Size = new System.Drawing.Size(184, 397);
            this.Lbx_Items.TabIndex = 34;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.panel3.Controls.Add(this.Txb_SessionTypeName);
            this.panel3.Location = new System.Drawing.Point(221, 36);
            this.panel3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(437, 32);
            this.panel3.TabIndex = 43;
            // 
            // Txb_SessionTypeName
            // 
            this.Txb_SessionTypeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txb_SessionTypeName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Txb_SessionTypeName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_SessionTypeName.DisplayName = null;
            this.Txb_SessionTypeName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Txb_SessionTypeName.FontColor = System.Drawing.Color.Black;
            this.Txb_SessionTypeName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_SessionTypeName.Hint = "填写分组名称";
            this.Txb_SessionTypeName.Location = new System.Drawing.Point(9, 7);
            this.Txb_SessionTypeName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Txb_SessionTypeName.MaxTextLength = 0;
            this.Txb_SessionTypeName.Name = "Txb_SessionTypeName";
            this.Txb_SessionTypeName.Size = new System.Drawing.Size(419, 18);
            this.Txb_SessionTypeName.TabIndex = 7;
            this.Txb_SessionTypeName.Text = "填写分组名称";
            this.Txb_SessionTypeName.TextS = "";
            this.Txb_SessionTypeName.WordWrap = false;
            // 
            // Slb_Content
            // 
            this.Slb_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Slb_Content.AutoSize = true;
            this.Slb_Content.LimitInput = true;
            this.Slb_Content.Location = new System.Drawing.Point(335, 276);
            this.Slb_Content.Name = "Slb_Content";
            this.Slb_Content.Size = new System.Drawing.Size(23, 12);
            this.Slb_Content.TabIndex = 38;
            this.Slb_Content.Text = "   ";
            // 
            // SessionTypeEditControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Pan_SessionTypeControls);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Btn_Delete);
            this.Controls.Add(this.Btn_Down);
            this.Controls.Add(this.Btn_Up);
            this.Controls.Add(this.Btn_Add);
            this.Controls.Add(this.Lbx_Items);
            this.Controls.Add(this.Slb_Content);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "SessionTypeEditControl";
            this.Size = new System.Drawing.Size(668, 471);
            this.Pan_SessionTypeControls.ResumeLayout(false);
            this.Pan_SessionTypeControls.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private BorderPanel Pan_SessionTypeControls;
        private DZNumericPicker Num_Score;
        private DZLable dzLable30;
        private DZCheckbox Cbx_GotPhoneNumber;
        private DZLable dzLable26;
        private DZNumericPicker Num_MaxSend;
        private DZLable dzLable28;
        private DZNumericPicker Num_MinSend;
        private DZLable dzLable29;
        private DZLable dzLable25;
        private DZNumericPicker Num_MaxReceive;
        private DZLable dzLable24;
        private DZNumericPicker Num_MinReceive;
        private DZLable dzLable21;
        private System.Windows.Forms.Label label6;
        private DZButton Btn_Delete;
        private TextImageButton Btn_Down;
        private TextImageButton Btn_Up;
        private DZButton Btn_Add;
        private System.Windows.Forms.ListBox Lbx_Items;
        private CommunicationModule.Controls.TextBoxStateLabel Slb_Content;
        private System.Windows.Forms.Panel panel3;
        private DZTextBox Txb_SessionTypeName;
        private DZLable dzLable3;
        private DZLable Lab_TagColorText;
        private System.Windows.Forms.Label Lab_TagColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
