namespace MineTec.CommunicationModule.Controls
{
	partial class TemplateMessageCard
	{
		private global::System.ComponentModel.IContainer components = null;

		private global::Minetec.BaseUI.BaseControl.BorderPanel Pan_Main;
		private global::Minetec.BaseUI.BaseControl.BorderPanel Pan_Title;
		private global::Minetec.BaseUI.BaseControl.DZLable Lab_Title;
		private global::Minetec.BaseUI.BaseControl.DZLable Lab_Date;
		private global::Minetec.BaseUI.BaseControl.DZScroller Scroll;
		private global::Minetec.BaseUI.BaseControl.DZButton Btn_View;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.Pan_Main = new global::Minetec.BaseUI.BaseControl.BorderPanel();
			this.Scroll = new global::Minetec.BaseUI.BaseControl.DZScroller();
			this.Pan_Title = new global::Minetec.BaseUI.BaseControl.BorderPanel();
			this.Lab_Date = new global::Minetec.BaseUI.BaseControl.DZLable();
			this.Lab_Title = new global::Minetec.BaseUI.BaseControl.DZLable();
			this.Btn_View = new global::Minetec.BaseUI.BaseControl.DZButton();
			this.Pan_Main.SuspendLayout();
			this.Pan_Title.SuspendLayout();
			base.SuspendLayout();
			this.Pan_Main.BackgroundColor = global::System.Drawing.Color.White;
			this.Pan_Main.BorderColor = global::System.Drawing.Color.FromArgb(225, 225, 225);
			this.Pan_Main.BorderThicknessString = "1, 1, 1, 1";
			this.Pan_Main.Controls.Add(this.Scroll);
			this.Pan_Main.Controls.Add(this.Pan_Title);
			this.Pan_Main.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.Pan_Main.Location = new global::System.Drawing.Point(0, 0);
			this.Pan_Main.Name = "Pan_Main";
			this.Pan_Main.Padding = new global::System.Windows.Forms.Padding(1);
			this.Pan_Main.Size = new global::System.Drawing.Size(250, 160);
			this.Pan_Main.TabIndex = 0;
			this.Scroll.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right);
			this.Scroll.BackColor = global::System.Drawing.Color.Transparent;
			this.Scroll.BackgroundColor = global::System.Drawing.Color.Empty;
			this.Scroll.BorderColor = global::System.Drawing.Color.Black;
			this.Scroll.Content = null;
			this.Scroll.Location = new global::System.Drawing.Point(10, 47);
			this.Scroll.Margin = new global::System.Windows.Forms.Padding(0);
			this.Scroll.Name = "Scroll";
			this.Scroll.Size = new global::System.Drawing.Size(230, 107);
			this.Scroll.TabIndex = 1;
			this.Pan_Title.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right);
			this.Pan_Title.BackColor = global::System.Drawing.Color.White;
			this.Pan_Title.BackgroundColor = global::System.Drawing.Color.Empty;
			this.Pan_Title.BorderColor = global::System.Drawing.Color.FromArgb(225, 225, 225);
			this.Pan_Title.BorderThicknessString = "0, 0, 0, 1";
			this.Pan_Title.Controls.Add(this.Btn_View);
			this.Pan_Title.Controls.Add(this.Lab_Date);
			this.Pan_Title.Controls.Add(this.Lab_Title);
			this.Pan_Title.Location = new global::System.Drawing.Point(10, 4);
			this.Pan_Title.Name = "Pan_Title";
			this.Pan_Title.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 1);
			this.Pan_Title.Size = new global::System.Drawing.Size(230, 40);
			this.Pan_Title.TabIndex = 0;
			this.Lab_Date.AutoEllipsis = true;
			this.Lab_Date.AutoSize = true;
			this.Lab_Date.BorderColor = global::System.Drawing.Color.Empty;
			this.Lab_Date.Font = new global::System.Drawing.Font("微软雅黑", 7.5f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
			this.Lab_Date.IsRight = false;
			this.Lab_Date.Location = new global::System.Drawing.Point(4, 21);
			this.Lab_Date.MaximumSize = new global::System.Drawing.Size(230, 40);
			this.Lab_Date.Name = "Lab_Date";
			this.Lab_Date.Size = new global::System.Drawing.Size(0, 16);
			this.Lab_Date.TabIndex = 1;
			this.Lab_Title.AutoEllipsis = true;
			this.Lab_Title.AutoSize = true;
			this.Lab_Title.BorderColor = global::System.Drawing.Color.Empty;
			this.Lab_Title.Font = new global::System.Drawing.Font("微软雅黑", 10.5f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
			this.Lab_Title.IsRight = false;
			this.Lab_Title.Location = new global::System.Drawing.Point(1, 1);
			this.Lab_Title.MaximumSize = new global::System.Drawing.Size(230, 40);
			this.Lab_Title.Name = "Lab_Title";
			this.Lab_Title.Size = new global::System.Drawing.Size(0, 20);
			this.Lab_Title.TabIndex = 0;
			this.Btn_View.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
			this.Btn_View.BackColor = global::System.Drawing.Color.FromArgb(0, 168, 255);
			this.Btn_View.FlatAppearance.BorderSize = 0;
			this.Btn_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.Btn_View.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.Btn_View.ForeColor = global::System.Drawing.Color.White;
			this.Btn_View.IsSelected = false;
			this.Btn_View.Location = new global::System.Drawing.Point(188, 9);
			this.Btn_View.MouseHoverBackground = null;
			this.Btn_View.MousePressedBackground = null;
			this.Btn_View.Name = "Btn_View";
			this.Btn_View.Size = new global::System.Drawing.Size(41, 23);
			this.Btn_View.TabIndex = 2;
			this.Btn_View.TabStop = false;
			this.Btn_View.Text = "预览";
			this.Btn_View.UseVisualStyleBackColor = false;
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
			base.Controls.Add(this.Pan_Main);
			base.Name = "TemplateMessageCard";
			base.Size = new global::System.Drawing.Size(250, 160);
			this.Pan_Main.ResumeLayout(false);
			this.Pan_Title.ResumeLayout(false);
			this.Pan_Title.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
