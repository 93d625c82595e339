/*
 * A dialog that registers a name and remark for a permanent or temporary QR code the system does
 * not know yet. On confirm it posts the record to the WeChat service for the given account, caches
 * it and closes with OK; Cancel closes without saving.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.QrcodeModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 登记二维码窗体：聊天记录中的二维码在系统中查不到时，为它登记名称和备注
    /// </summary>
    public class QRCodeCreatForm : DZFormNew
    {
        /// <summary>
        /// The public account the record is posted for, and the first half of the cache key.
        /// </summary>
        private string _appID;

        private string _id;

        /// <summary>
        /// Chooses the label wording and whether the record is saved as QR_LIMIT_SCENE or QR_SCENE.
        /// </summary>
        private bool _isPerpetual;

        private IContainer components = null;
        private BorderPanel borderPanel1;
        private DZLable Lab_Code;
        private DZLable dzLable1;
        private DZTextBox Txb_Name;
        private DZLable dzLable2;
        private DZTextBox Txb_Remark;
        private DZButton Btn_Confirm;
        private DZButton Btn_Cancel;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="appID">公共号ID</param>
        /// <param name="qrCodeID">二维码ID</param>
        /// <param name="isPerpetual">是否永久二维码</param>
        public QRCodeCreatForm(string appID, string qrCodeID, bool isPerpetual)
        {
            _appID = appID;
            _id = qrCodeID;
            _isPerpetual = isPerpetual;
            InitializeComponent();
            this.Lab_Title.Text = "登记二维码";
            // For example, a temporary code 123 shows 该临时二维码尚未登记 ： 123.
            this.Lab_Code.Text = "该" + (isPerpetual ? "永久" : "临时") + "二维码尚未登记 ： " + qrCodeID;
            this.Btn_Cancel.Click += Btn_Cancel_Click;
            this.Btn_Confirm.Click += Btn_OK_Click;
        }

        /// <summary>
        /// 保存登记的二维码
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // A name that is only whitespace counts as empty, and the stored name and remark are
            // trimmed as well.
            if (string.IsNullOrEmpty(this.Txb_Name.TextS.Trim()))
            {
                DZMessageBox.Show("名称不能为空", "", MessageBoxButtons.OK, false);
                return;
            }
            QrcodeInFo info = new QrcodeInFo();
            info.SceneID = _id;
            info.Title = this.Txb_Name.TextS.Trim();
            info.Comment = this.Txb_Remark.TextS.Trim();
            info.QrcodeType = _isPerpetual ? QrcodeTypeOption.QR_LIMIT_SCENE : QrcodeTypeOption.QR_SCENE;
            info.CreateUserID = ShellBllGlobal.User.UserID;
            info.CreateTime = DateTime.Now;
            // The record is JSON-encoded and posted for _appID; any result other than Ok shows the
            // service's message and keeps the dialog open.
            RequestResultParam result = WeiXinServiceProxy.Instance.Post("/API/QrcodeDataAPI/Add", info.ToEncode(CodingTypeOption.Json), _appID);
            if (result.ResultCodeRefer != RequestResultCodeRefer.Ok)
            {
                DZMessageBox.Show("登记二维码失败 " + result.Msg, "提示", MessageBoxButtons.OK, false);
                return;
            }
            // The record is cached under appID|sceneID, so account wx1 and code 100 give the key
            // wx1|100.
            CacheContainerManage.InitCache<QrcodeInFo>(_appID + "|" + _id, info);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The base dispose runs whether or not a component container exists.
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
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_Code = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_Name = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_Remark = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Btn_Confirm = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(422, 4);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(324, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(362, 4);
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.White;
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.Black;
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Btn_Cancel);
            this.borderPanel1.Controls.Add(this.Btn_Confirm);
            this.borderPanel1.Controls.Add(this.Txb_Remark);
            this.borderPanel1.Controls.Add(this.dzLable2);
            this.borderPanel1.Controls.Add(this.Txb_Name);
            this.borderPanel1.Controls.Add(this.dzLable1);
            this.borderPanel1.Controls.Add(this.Lab_Code);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.borderPanel1.Location = new System.Drawing.Point(0, 31);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(452, 220);
            this.borderPanel1.TabIndex = 5;
            // 
            // Lab_Code
            // 
            this.Lab_Code.AutoSize = true;
            this.Lab_Code.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Code.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Code.IsRight = false;
            this.Lab_Code.Location = new System.Drawing.Point(12, 14);
            this.Lab_Code.Name = "Lab_Code";
            this.Lab_Code.TabIndex = 0;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(12, 46);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Text = "二维码名称 :";
            // 
            // Txb_Name
            // 
            this.Txb_Name.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Txb_Name.FontColor = System.Drawing.Color.Black;
            this.Txb_Name.ForeColor = System.Drawing.Color.Black;
            this.Txb_Name.Location = new System.Drawing.Point(12, 68);
            this.Txb_Name.MaxTextLength = 20;
            this.Txb_Name.Name = "Txb_Name";
            this.Txb_Name.Size = new System.Drawing.Size(428, 29);
            this.Txb_Name.TabIndex = 1;
            this.Txb_Name.TextS = "";
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(12, 106);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Text = "备注 :";
            // 
            // Txb_Remark
            // 
            this.Txb_Remark.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Txb_Remark.FontColor = System.Drawing.Color.Black;
            this.Txb_Remark.ForeColor = System.Drawing.Color.Black;
            this.Txb_Remark.Location = new System.Drawing.Point(12, 128);
            this.Txb_Remark.MaxTextLength = 100;
            this.Txb_Remark.Name = "Txb_Remark";
            this.Txb_Remark.Size = new System.Drawing.Size(428, 29);
            this.Txb_Remark.TabIndex = 2;
            this.Txb_Remark.TextS = "";
            // 
            // Btn_Confirm
            // 
            this.Btn_Confirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Confirm.FlatAppearance.BorderSize = 0;
            this.Btn_Confirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Confirm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Confirm.ForeColor = System.Drawing.Color.White;
            this.Btn_Confirm.Location = new System.Drawing.Point(266, 176);
            this.Btn_Confirm.Name = "Btn_Confirm";
            this.Btn_Confirm.Size = new System.Drawing.Size(80, 30);
            this.Btn_Confirm.TabIndex = 3;
            this.Btn_Confirm.TabStop = false;
            this.Btn_Confirm.Text = "确认";
            this.Btn_Confirm.UseVisualStyleBackColor = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.Location = new System.Drawing.Point(360, 176);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 30);
            this.Btn_Cancel.TabIndex = 4;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // QRCodeCreatForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(452, 251);
            this.Controls.Add(this.borderPanel1);
            this.Name = "QRCodeCreatForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "登记二维码";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.borderPanel1, 0);
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
