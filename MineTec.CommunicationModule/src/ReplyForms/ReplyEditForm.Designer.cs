namespace MineTec.CommunicationModule.ReplyForms
{
    partial class ReplyEditForm
    {
        private System.ComponentModel.IContainer components=null;

        protected override void Dispose(bool disposing)
        {
            if(disposing&&(components!=null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(ReplyEditForm));
            this.Pan_Border=new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Pan_Right=new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Scroll_Reply=new Minetec.BaseUI.BaseControl.DZScroller();
            this.panel2=new System.Windows.Forms.Panel();
            this.dzLable1=new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable3=new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable2=new Minetec.BaseUI.BaseControl.DZLable();
            this.Chb_All=new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Pan_Right_Bottom=new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_OK=new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Right_Head=new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_MoveGroup=new System.Windows.Forms.LinkLabel();
            this.Btn_New=new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Edit=new System.Windows.Forms.LinkLabel();
            this.Btn_Del=new System.Windows.Forms.LinkLabel();
            this.Pan_Left=new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Scroll_Group=new Minetec.BaseUI.BaseControl.DZScroller();
            this.panel1=new System.Windows.Forms.Panel();
            this.Lab_Type=new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Left_Bottom=new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Export=new System.Windows.Forms.LinkLabel();
            this.Btn_Input=new System.Windows.Forms.LinkLabel();
            this.Pan_Left_Head=new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_EditGroup=new System.Windows.Forms.LinkLabel();
            this.Btn_DelGroup=new System.Windows.Forms.LinkLabel();
            this.Btn_NewGroup=new System.Windows.Forms.LinkLabel();
            this.Btn_DownLoadTemplate=new System.Windows.Forms.LinkLabel();
            this.Pan_Border.SuspendLayout();
            this.Pan_Right.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Pan_Right_Bottom.SuspendLayout();
            this.Pan_Right_Head.SuspendLayout();
            this.Pan_Left.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Pan_Left_Bottom.SuspendLayout();
            this.Pan_Left_Head.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize=0;
            this.Btn_Close.Location=new System.Drawing.Point(612,0);
            this.Btn_Close.Size=new System.Drawing.Size(28,28);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize=0;
            this.Btn_Min.Location=new System.Drawing.Point(1092,4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize=0;
            this.Btn_Max.Location=new System.Drawing.Point(1130,4);
            // 
            // Pan_Border
            // 
            this.Pan_Border.BackColor=System.Drawing.Color.White;
            this.Pan_Border.BackgroundColor=System.Drawing.Color.Empty;
            this.Pan_Border.BorderColor=System.Drawing.Color.Black;
            this.Pan_Border.BorderThicknessString="1, 1, 1, 1";
            this.Pan_Border.Controls.Add(this.Pan_Right);
            this.Pan_Border.Controls.Add(this.Pan_Left);
            this.Pan_Border.Location=new System.Drawing.Point(0,30);
            this.Pan_Border.Name="Pan_Border";
            this.Pan_Border.Padding=new System.Windows.Forms.Padding(1);
            this.Pan_Border.Size=new System.Drawing.Size(640,460);
            this.Pan_Border.TabIndex=5;
            // 
            // Pan_Right
            // 
            this.Pan_Right.BackgroundColor=System.Drawing.Color.Empty;
            this.Pan_Right.BorderColor=System.Drawing.Color.Black;
            this.Pan_Right.BorderThicknessString="1, 1, 1, 1";
            this.Pan_Right.Controls.Add(this.Scroll_Reply);
            this.Pan_Right.Controls.Add(this.panel2);
            this.Pan_Right.Controls.Add(this.Pan_Right_Bottom);
            this.Pan_Right.Controls.Add(this.Pan_Right_Head);
            this.Pan_Right.Location=new System.Drawing.Point(200,0);
            this.Pan_Right.Name="Pan_Right";
            this.Pan_Right.Padding=new System.Windows.Forms.Padding(1);
            this.Pan_Right.Size=new System.Drawing.Size(439,459);
            this.Pan_Right.TabIndex=1;
            // 
            // Scroll_Reply
            // 
            this.Scroll_Reply.BackColor=System.Drawing.Color.Transparent;
            this.Scroll_Reply.BackgroundColor=System.Drawing.Color.Empty;
            this.Scroll_Reply.BorderColor=System.Drawing.Color.Black;
            this.Scroll_Reply.Content=null;
            this.Scroll_Reply.Location=new System.Drawing.Point(0,60);
            this.Scroll_Reply.Margin=new System.Windows.Forms.Padding(0);
            this.Scroll_Reply.Name="Scroll_Reply";
            this.Scroll_Reply.Size=new System.Drawing.Size(440,360);
            this.Scroll_Reply.TabIndex=4;
            // 
            // panel2
            // 
            this.panel2.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(247)))),((int)(((byte)(247)))),((int)(((byte)(247)))));
            this.panel2.Controls.Add(this.dzLable1);
            this.panel2.Controls.Add(this.dzLable3);
            this.panel2.Controls.Add(this.dzLable2);
            this.panel2.Controls.Add(this.Chb_All);
            this.panel2.Location=new System.Drawing.Point(1,30);
            this.panel2.Name="panel2";
            this.panel2.Size=new System.Drawing.Size(440,30);
            this.panel2.TabIndex=3;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize=true;
            this.dzLable1.BorderColor=System.Drawing.Color.Empty;
            this.dzLable1.Font=new System.Drawing.Font("微软雅黑",9F);
            this.dzLable1.IsRight=false;
            this.dzLable1.Location=new System.Drawing.Point(192,7);
            this.dzLable1.Name="dzLable1";
            this.dzLable1.Size=new System.Drawing.Size(32,17);
            this.dzLable1.TabIndex=3;
            this.dzLable1.Text="内容";
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize=true;
            this.dzLable3.BorderColor=System.Drawing.Color.Empty;
            this.dzLable3.Font=new System.Drawing.Font("微软雅黑",9F);
            this.dzLable3.IsRight=false;
            this.dzLable3.Location=new System.Drawing.Point(85,7);
            this.dzLable3.Name="dzLable3";
            this.dzLable3.Size=new System.Drawing.Size(32,17);
            this.dzLable3.TabIndex=2;
            this.dzLable3.Text="标题";
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize=true;
            this.dzLable2.BorderColor=System.Drawing.Color.Empty;
            this.dzLable2.Font=new System.Drawing.Font("微软雅黑",9F);
            this.dzLable2.IsRight=false;
            this.dzLable2.Location=new System.Drawing.Point(35,7);
            this.dzLable2.Name="dzLable2";
            this.dzLable2.Size=new System.Drawing.Size(44,17);
            this.dzLable2.TabIndex=1;
            this.dzLable2.Text="快捷码";
            // 
            // Chb_All
            // 
            this.Chb_All.CustomImg=null;
            this.Chb_All.DisableUserUnCheck=false;
            this.Chb_All.FontColor=System.Drawing.Color.FromArgb(((int)(((byte)(153)))),((int)(((byte)(153)))),((int)(((byte)(153)))));
            this.Chb_All.IsCheck=false;
            this.Chb_All.IsCircle=false;
            this.Chb_All.IsDisable=false;
            this.Chb_All.Location=new System.Drawing.Point(8,5);
            this.Chb_All.Name="Chb_All";
            this.Chb_All.PlainText="";
            this.Chb_All.Size=new System.Drawing.Size(20,20);
            this.Chb_All.TabIndex=0;
            this.Chb_All.UseInheritProperties=false;
            // 
            // Pan_Right_Bottom
            // 
            this.Pan_Right_Bottom.BackColor=System.Drawing.Color.WhiteSmoke;
            this.Pan_Right_Bottom.BackgroundColor=System.Drawing.Color.Empty;
            this.Pan_Right_Bottom.BorderColor=System.Drawing.Color.Black;
            this.Pan_Right_Bottom.BorderThicknessString="1, 1, 1, 1";
            this.Pan_Right_Bottom.Controls.Add(this.Btn_OK);
            this.Pan_Right_Bottom.Location=new System.Drawing.Point(1,420);
            this.Pan_Right_Bottom.Name="Pan_Right_Bottom";
            this.Pan_Right_Bottom.Padding=new System.Windows.Forms.Padding(1);
            this.Pan_Right_Bottom.Size=new System.Drawing.Size(440,40);
            this.Pan_Right_Bottom.TabIndex=2;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_OK.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(0)))),((int)(((byte)(168)))),((int)(((byte)(255)))));
            this.Btn_OK.FlatAppearance.BorderSize=0;
            this.Btn_OK.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font=new System.Drawing.Font("微软雅黑",9F);
            this.Btn_OK.ForeColor=System.Drawing.Color.White;
            this.Btn_OK.IsSelected=false;
            this.Btn_OK.Location=new System.Drawing.Point(352,8);
            this.Btn_OK.MouseHoverBackground=null;
            this.Btn_OK.MousePressedBackground=null;
            this.Btn_OK.Name="Btn_OK";
            this.Btn_OK.Size=new System.Drawing.Size(76,25);
            this.Btn_OK.TabIndex=82;
            this.Btn_OK.TabStop=false;
            this.Btn_OK.Text="确认";
            this.Btn_OK.UseVisualStyleBackColor=false;
            // 
            // Pan_Right_Head
            // 
            this.Pan_Right_Head.BackgroundColor=System.Drawing.Color.Empty;
            this.Pan_Right_Head.BorderColor=System.Drawing.Color.Black;
            this.Pan_Right_Head.BorderThicknessString="1, 1, 1, 1";
            this.Pan_Right_Head.Controls.Add(this.Btn_MoveGroup);
            this.Pan_Right_Head.Controls.Add(this.Btn_New);
            this.Pan_Right_Head.Controls.Add(this.Btn_Edit);
            this.Pan_Right_Head.Controls.Add(this.Btn_Del);
            this.Pan_Right_Head.Location=new System.Drawing.Point(1,0);
            this.Pan_Right_Head.Name="Pan_Right_Head";
            this.Pan_Right_Head.Padding=new System.Windows.Forms.Padding(1);
            this.Pan_Right_Head.Size=new System.Drawing.Size(440,30);
            this.Pan_Right_Head.TabIndex=1;
            // 
            // Btn_MoveGroup
            // 
            this.Btn_MoveGroup.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_MoveGroup.AutoSize=true;
            this.Btn_MoveGroup.Font=new System.Drawing.Font("微软雅黑",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
            this.Btn_MoveGroup.LinkColor=System.Drawing.Color.FromArgb(((int)(((byte)(0)))),((int)(((byte)(168)))),((int)(((byte)(255)))));
            this.Btn_MoveGroup.Location=new System.Drawing.Point(366,7);
            this.Btn_MoveGroup.Name="Btn_MoveGroup";
            this.Btn_MoveGroup.Size=new System.Drawing.Size(56,17);
            this.Btn_MoveGroup.TabIndex=84;
            this.Btn_MoveGroup.TabStop=true;
            this.Btn_MoveGroup.Text="移动分组";
            // 
            // Btn_New
            // 
            this.Btn_New.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_New.BackColor=System.Drawing.Color.Transparent;
            this.Btn_New.BackgroundImage=((System.Drawing.Image)(resources.GetObject("Btn_New.BackgroundImage")));
            this.Btn_New.FlatAppearance.BorderSize=0;
            this.Btn_New.FlatAppearance.MouseOverBackColor=System.Drawing.Color.White;
            this.Btn_New.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
            this.Btn_New.Font=new System.Drawing.Font("微软雅黑",9F);
            this.Btn_New.ForeColor=System.Drawing.Color.White;
            this.Btn_New.IsSelected=false;
            this.Btn_New.Location=new System.Drawing.Point(12,5);
            this.Btn_New.MouseHoverBackground=null;
            this.Btn_New.MousePressedBackground=null;
            this.Btn_New.Name="Btn_New";
            this.Btn_New.Size=new System.Drawing.Size(59,20);
            this.Btn_New.TabIndex=83;
            this.Btn_New.TabStop=false;
            this.Btn_New.UseVisualStyleBackColor=false;
            // 
            // Btn_Edit
            // 
            this.Btn_Edit.AutoSize=true;
            this.Btn_Edit.Font=new System.Drawing.Font("微软雅黑",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
            this.Btn_Edit.LinkColor=System.Drawing.Color.FromArgb(((int)(((byte)(0)))),((int)(((byte)(168)))),((int)(((byte)(255)))));
            this.Btn_Edit.Location=new System.Drawing.Point(328,7);
            this.Btn_Edit.Name="Btn_Edit";
            this.Btn_Edit.Size=new System.Drawing.Size(32,17);
            this.Btn_Edit.TabIndex=5;
            this.Btn_Edit.TabStop=true;
            this.Btn_Edit.Text="修改";
            this.Btn_Edit.Visible=false;
            // 
            // Btn_Del
            // 
            this.Btn_Del.AutoSize=true;
            this.Btn_Del.Font=new System.Drawing.Font("微软雅黑",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
            this.Btn_Del.LinkColor=System.Drawing.Color.FromArgb(((int)(((byte)(0)))),((int)(((byte)(168)))),((int)(((byte)(255)))));
            this.Btn_Del.Location=new System.Drawing.Point(328,7);
            this.Btn_Del.Name="Btn_Del";
            this.Btn_Del.Size=new System.Drawing.Size(32,17);
            this.Btn_Del.TabIndex=5;
            this.Btn_Del.TabStop=true;
            this.Btn_Del.Text="删除";
            // 
            // Pan_Left
            // 
            this.Pan_Left.BackgroundColor=System.Drawing.Color.Empty;
            this.Pan_Left.BorderColor=System.Drawing.Color.Black;
            this.Pan_Left.BorderThicknessString="1, 1, 1, 1";
            this.Pan_Left.Controls.Add(this.Scroll_Group);
            this.Pan_Left.Controls.Add(this.panel1);
            this.Pan_Left.Controls.Add(this.Pan_Left_Bottom);
            this.Pan_Left.Controls.Add(this.Pan_Left_Head);
            this.Pan_Left.Location=new System.Drawing.Point(1,0);
            this.Pan_Left.Name="Pan_Left";
            this.Pan_Left.Padding=new System.Windows.Forms.Padding(1);
            this.Pan_Left.Size=new System.Drawing.Size(199,459);
            this.Pan_Left.TabIndex=0;
            // 
            // Scroll_Group
            // 
            this.Scroll_Group.BackColor=System.Drawing.Color.Transparent;
            this.Scroll_Group.BackgroundColor=System.Drawing.Color.Empty;
            this.Scroll_Group.BorderColor=System.Drawing.Color.Black;
            this.Scroll_Group.Content=null;
            this.Scroll_Group.Location=new System.Drawing.Point(0,60);
            this.Scroll_Group.Margin=new System.Windows.Forms.Padding(0);
            this.Scroll_Group.Name="Scroll_Group";
            this.Scroll_Group.Size=new System.Drawing.Size(200,360);
            this.Scroll_Group.TabIndex=3;
            // 
            // panel1
            // 
            this.panel1.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(247)))),((int)(((byte)(247)))),((int)(((byte)(247)))));
            this.panel1.Controls.Add(this.Lab_Type);
            this.panel1.Location=new System.Drawing.Point(0,30);
            this.panel1.Name="panel1";
            this.panel1.Size=new System.Drawing.Size(199,30);
            this.panel1.TabIndex=2;
            // 
            // Lab_Type
            // 
            this.Lab_Type.AutoSize=true;
            this.Lab_Type.BorderColor=System.Drawing.Color.Empty;
            this.Lab_Type.Font=new System.Drawing.Font("微软雅黑",9F);
            this.Lab_Type.IsRight=false;
            this.Lab_Type.Location=new System.Drawing.Point(13,7);
            this.Lab_Type.Name="Lab_Type";
            this.Lab_Type.Size=new System.Drawing.Size(56,17);
            this.Lab_Type.TabIndex=0;
            this.Lab_Type.Text="常用回复";
            // 
            // Pan_Left_Bottom
            // 
            this.Pan_Left_Bottom.BackColor=System.Drawing.Color.WhiteSmoke;
            this.Pan_Left_Bottom.BackgroundColor=System.Drawing.Color.Empty;
            this.Pan_Left_Bottom.BorderColor=System.Drawing.Color.Black;
            this.Pan_Left_Bottom.BorderThicknessString="1, 1, 1, 1";
            this.Pan_Left_Bottom.Controls.Add(this.Btn_DownLoadTemplate);
            this.Pan_Left_Bottom.Controls.Add(this.Btn_Export);
            this.Pan_Left_Bottom.Controls.Add(this.Btn_Input);
            this.Pan_Left_Bottom.Location=new System.Drawing.Point(0,420);
            this.Pan_Left_Bottom.Name="Pan_Left_Bottom";
            this.Pan_Left_Bottom.Padding=new System.Windows.Forms.Padding(1);
            this.Pan_Left_Bottom.Size=new System.Drawing.Size(200,40);
            this.Pan_Left_Bottom.TabIndex=1;
            // 
            // Btn_Export
            // 
            this.Btn_Export.AutoSize=true;
            this.Btn_Export.Font=new System.Drawing.Font("微软雅黑",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
            this.Btn_Export.LinkColor=System.Drawing.Color.FromArgb(((int)(((byte)(0)))),((int)(((byte)(168)))),((int)(((byte)(255)))));
            this.Btn_Export.Location=new System.Drawing.Point(125,12);
            this.Btn_Export.Name="Btn_Export";
            this.Btn_Export.Size=new System.Drawing.Size(32,17);
            this.Btn_Export.TabIndex=1;
            this.Btn_Export.TabStop=true;
            this.Btn_Export.Text="导出";
            // 
            // Btn_Input
            // 
            this.Btn_Input.AutoSize=true;
            this.Btn_Input.Font=new System.Drawing.Font("微软雅黑",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
            this.Btn_Input.LinkColor=System.Drawing.Color.FromArgb(((int)(((byte)(0)))),((int)(((byte)(168)))),((int)(((byte)(255)))));
            this.Btn_Input.Location=new System.Drawing.Point(160,12);
            this.Btn_Input.Name="Btn_Input";
            this.Btn_Input.Size=new System.Drawing.Size(32,17);
            this.Btn_Input.TabIndex=0;
            this.Btn_Input.TabStop=true;
            this.Btn_Input.Text="导入";
            // 
            // Pan_Left_Head
            // 
            this.Pan_Left_Head.BackgroundColor=System.Drawing.Color.Empty;
            this.Pan_Left_Head.BorderColor=System.Drawing.Color.Black;
            this.Pan_Left_Head.BorderThicknessString="1, 1, 1, 1";
            this.Pan_Left_Head.Controls.Add(this.Btn_EditGroup);
            this.Pan_Left_Head.Controls.Add(this.Btn_DelGroup);
            this.Pan_Left_Head.Controls.Add(this.Btn_NewGroup);
            this.Pan_Left_Head.Location=new System.Drawing.Point(0,0);
            this.Pan_Left_Head.Name="Pan_Left_Head";
            this.Pan_Left_Head.Padding=new System.Windows.Forms.Padding(1);
            this.Pan_Left_Head.Size=new System.Drawing.Size(199,30);
            this.Pan_Left_Head.TabIndex=0;
            // 
            // Btn_EditGroup
            // 
            this.Btn_EditGroup.AutoSize=true;
            this.Btn_EditGroup.Font=new System.Drawing.Font("微软雅黑",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
            this.Btn_EditGroup.LinkColor=System.Drawing.Color.FromArgb(((int)(((byte)(0)))),((int)(((byte)(168)))),((int)(((byte)(255)))));
            this.Btn_EditGroup.Location=new System.Drawing.Point(132,7);
            this.Btn_EditGroup.Name="Btn_EditGroup";
            this.Btn_EditGroup.Size=new System.Drawing.Size(64,17);
            this.Btn_EditGroup.TabIndex=4;
            this.Btn_EditGroup.TabStop=true;
            this.Btn_EditGroup.Text="修改(分组)";
            // 
            // Btn_DelGroup
            // 
            this.Btn_DelGroup.AutoSize=true;
            this.Btn_DelGroup.Font=new System.Drawing.Font("微软雅黑",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
            this.Btn_DelGroup.LinkColor=System.Drawing.Color.FromArgb(((int)(((byte)(0)))),((int)(((byte)(168)))),((int)(((byte)(255)))));
            this.Btn_DelGroup.Location=new System.Drawing.Point(97,7);
            this.Btn_DelGroup.Name="Btn_DelGroup";
            this.Btn_DelGroup.Size=new System.Drawing.Size(32,17);
            this.Btn_DelGroup.TabIndex=3;
            this.Btn_DelGroup.TabStop=true;
            this.Btn_DelGroup.Text="删除";
            // 
            // Btn_NewGroup
            // 
            this.Btn_NewGroup.AutoSize=true;
            this.Btn_NewGroup.Font=new System.Drawing.Font("微软雅黑",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
            this.Btn_NewGroup.LinkColor=System.Drawing.Color.FromArgb(((int)(((byte)(0)))),((int)(((byte)(168)))),((int)(((byte)(255)))));
            this.Btn_NewGroup.Location=new System.Drawing.Point(59,7);
            this.Btn_NewGroup.Name="Btn_NewGroup";
            this.Btn_NewGroup.Size=new System.Drawing.Size(32,17);
            this.Btn_NewGroup.TabIndex=2;
            this.Btn_NewGroup.TabStop=true;
            this.Btn_NewGroup.Text="新建";
            // 
            // Btn_DownLoadTemplate
            // 
            this.Btn_DownLoadTemplate.AutoSize=true;
            this.Btn_DownLoadTemplate.Font=new System.Drawing.Font("微软雅黑",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
            this.Btn_DownLoadTemplate.LinkColor=System.Drawing.Color.FromArgb(((int)(((byte)(0)))),((int)(((byte)(168)))),((int)(((byte)(255)))));
            this.Btn_DownLoadTemplate.Location=new System.Drawing.Point(6,12);
            this.Btn_DownLoadTemplate.Name="Btn_DownLoadTemplate";
            this.Btn_DownLoadTemplate.Size=new System.Drawing.Size(56,17);
            this.Btn_DownLoadTemplate.TabIndex=2;
            this.Btn_DownLoadTemplate.TabStop=true;
            this.Btn_DownLoadTemplate.Text="下载模板";
            // 
            // ReplyEditForm
            // 
            this.AutoScaleDimensions=new System.Drawing.SizeF(6F,12F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(57)))),((int)(((byte)(141)))),((int)(((byte)(238)))));
            this.ClientSize=new System.Drawing.Size(640,490);
            this.Controls.Add(this.Pan_Border);
            this.DZStyle=Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.Name="ReplyEditForm";
            this.Opacity=1D;
            this.ShowInTaskbar=false;
            this.Text="ReplyEditForm";
            this.Controls.SetChildIndex(this.Btn_Min,0);
            this.Controls.SetChildIndex(this.Btn_Max,0);
            this.Controls.SetChildIndex(this.Btn_Close,0);
            this.Controls.SetChildIndex(this.Lab_Title,0);
            this.Controls.SetChildIndex(this.Pan_Border,0);
            this.Pan_Border.ResumeLayout(false);
            this.Pan_Right.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.Pan_Right_Bottom.ResumeLayout(false);
            this.Pan_Right_Head.ResumeLayout(false);
            this.Pan_Right_Head.PerformLayout();
            this.Pan_Left.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Pan_Left_Bottom.ResumeLayout(false);
            this.Pan_Left_Bottom.PerformLayout();
            this.Pan_Left_Head.ResumeLayout(false);
            this.Pan_Left_Head.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Border;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Left;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Right;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Left_Head;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Right_Head;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Left_Bottom;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Right_Bottom;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Type;
        private Minetec.BaseUI.BaseControl.DZScroller Scroll_Group;
        private Minetec.BaseUI.BaseControl.DZScroller Scroll_Reply;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_All;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private System.Windows.Forms.LinkLabel Btn_Input;
        private System.Windows.Forms.LinkLabel Btn_Export;
        private System.Windows.Forms.LinkLabel Btn_NewGroup;
        private System.Windows.Forms.LinkLabel Btn_DelGroup;
        private System.Windows.Forms.LinkLabel Btn_EditGroup;
        private System.Windows.Forms.LinkLabel Btn_Del;
        private System.Windows.Forms.LinkLabel Btn_Edit;
        private Minetec.BaseUI.BaseControl.DZButton Btn_New;
        private System.Windows.Forms.LinkLabel Btn_MoveGroup;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private System.Windows.Forms.LinkLabel Btn_DownLoadTemplate;
    }
}
