using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;


namespace MineTec.CommunicationModule.MultiInvent
{
    public class DataLine : UserControl
    {
        List<DZLable> _dataLables = new List<DZLable>();

        public DataLine(int[] lineStartPos, string[] datas, int width)
        {
            InitializeComponent();
            this.BackColor = Color.White;
            this.Width = width;
            for (int i = 0; i < lineStartPos.Length; i++)
            {
                DZLable dl = new DZLable();
                dl.Font = new Font("微软雅黑", 9f);
                dl.Left = lineStartPos[i];
                dl.Top = 3;
                dl.AutoSize = false;
                dl.AutoEllipsis = true;
                dl.TextAlign = ContentAlignment.TopLeft;
                dl.Height = 17;
                dl.ForeColor = ColorTranslator.FromHtml("#333");
                _dataLables.Add(dl);
                if (i < lineStartPos.Length - 1)
                {
                    dl.Width = lineStartPos[i + 1] - lineStartPos[i];
                }
                else
                {
                    dl.Width = this.Width - lineStartPos[i];
                }
                if (datas != null)
                {
                    dl.Text = datas[i];
                }
                this.Controls.Add(dl);
            }
        }

        public void SetData(int pos,string text, Color color)
        {
            _dataLables[pos].Text = text;
            _dataLables[pos].ForeColor = color;
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DataLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DataLine";
            this.Size = new System.Drawing.Size(310, 45);
            this.ResumeLayout(false);

        }

        #endregion


        #endregion
    }
}
