/*
 * Shows a dialog where a message template is filled in through an HTML page inside a WebBrowser.
 * On load the form opens a local HTML file. When it finishes loading, the template's fields and an
 * editable version of its format go to the page's setTemplate script. OK reads the page's
 * getTemplate result and converts it to a TemplateMessageParam, then closes with DialogResult.OK;
 * Cancel just closes.
 */
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationModule
{
    public class TemplateFillForm : DZFormNew
    {
        private TemplateMessageInFo _model;
        /// <summary>
        /// Set after the first DocumentCompleted, so setTemplate runs only once and later
        /// completions keep what the user typed.
        /// </summary>
        private bool isHtmlInit;
        private System.ComponentModel.IContainer components;
        private BorderPanel Pan_Main;
        private DZButton Btn_Cancel;
        private DZButton Btn_OK;
        private WebBrowser Web_Template;

        /// <summary>
        /// Assigned only in Btn_OK_Click; stays null when the dialog is cancelled.
        /// </summary>
        public TemplateMessageParam TemplateMsg { get; set; }

        public TemplateFillForm(TemplateMessageInFo model)
        {
            _model = model;
            InitializeComponent();

            this.Load += TemplateFillForm_Load;
            Btn_OK.Click += Btn_OK_Click;
            Btn_Cancel.Click += Btn_Cancel_Click;
            Web_Template.DocumentCompleted += Web_Template_DocumentCompleted;
        }

        private void TemplateFillForm_Load(object sender, EventArgs e)
        {
            // The HTML page must sit in a Template folder under the application's base directory.
            string path = AppDomain.CurrentDomain.BaseDirectory + "Template\\TemplateMessage.html";
            Web_Template.Navigate(path);
        }

        private void Web_Template_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (!isHtmlInit)
            {
                // Order must match setTemplate's parameters; newlines in the example become <br>
                // and the date is formatted as year, month, day.
                object[] scriptArgs = new object[] { _model.ID, _model.Title, _model.PrimaryIndustry, ConvertHtml(), 
                    _model.Example.Replace("\n", "<br>"), _model.Format, _model.CreateTime.ToString("yyyy年MM月dd日") };
                Web_Template.Document.InvokeScript("setTemplate", scriptArgs);
            }
            isHtmlInit = true;
        }

        private string ConvertHtml()
        {
            string html = string.Empty;
            if (_model != null)
            {
                html = _model.Format;
                // Lazy match per placeholder, e.g. "{{first.DATA}}" becomes an input with id
                // 'first.DATA' plus a link with id 'first.DATA.x'.
                Regex rg = new Regex(@"\{{(.+?)}}");
                foreach (Match item in rg.Matches(html))
                {
                    // The remark placeholder gets a contenteditable div instead of a single-line
                    // input.
                    if (item.Value == "{{remark.DATA}}")
                    {
                        string str = "remark.DATA";
                        str = "\"" + str + "\"";
                        html = html.Replace("{{remark.DATA}}", "<div type='text' contenteditable='true'  class='no_cont' id='remark.DATA'></div><a class='no_remark' href='#remark.DATA.x' onclick='initColorPicker(" + str + ")' id='remark.DATA.x' >颜色选择</a>");
                    }
                    else
                    {
                        string val = item.Value;
                        val = val.Replace("{{", "");
                        val = val.Replace("}}", "");
                        string str = "\"" + val + "\"";
                        // Replace swaps every occurrence at once, so a repeated placeholder is
                        // handled on its first match and later matches change nothing.
                        html = html.Replace(item.Value, "<input type='text' id='" + val + "' ></input> <a href='#" + val + ".x' onclick='initColorPicker(" + str + ")' id='" + val + ".x'>颜色选择</a>");
                    }
                }
                // Done after substitution so the inserted markup is not affected.
                html = html.Replace("\n", "<br>");
            }
            return html;
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            string html = Web_Template.Document.InvokeScript("getTemplate").ToString();
            if (string.IsNullOrEmpty(html))
            {
                DZMessageBox.Show("请填写有效的模板内容", "", MessageBoxButtons.OK, false);
                return;
            }
            // Strips the first and last character of the script's result before conversion.
            html = html.Remove(0, 1);
            html = html.Remove(html.Length - 1, 1);
            TemplateMsg = new TemplateMessageParam();
            TemplateMsg = html.ToEntity<TemplateMessageParam>();
            DialogResult = DialogResult.OK;
            this.Close();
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
        /// Base-form buttons and title label are brought in front of Pan_Main by the SetChildIndex
        /// calls.
        /// </summary>
        private void InitializeComponent()
        {
            this.Pan_Main = new BorderPanel();
            this.Web_Template = new WebBrowser();
            this.Btn_Cancel = new DZButton();
            this.Btn_OK = new DZButton();
            this.Pan_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new Point(771, 4);
            this.Btn_Close.Size = new Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new Point(672, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new Point(710, 4);
            // 
            // Pan_Main
            // 
            this.Pan_Main.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Pan_Main.BackColor = Color.FromArgb(247, 247, 247);
            this.Pan_Main.BackgroundColor = Color.Empty;
            this.Pan_Main.BorderColor = Color.Black;
            this.Pan_Main.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Main.Controls.Add(this.Web_Template);
            this.Pan_Main.Controls.Add(this.Btn_Cancel);
            this.Pan_Main.Controls.Add(this.Btn_OK);
            this.Pan_Main.Location = new Point(0, 28);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Padding = new Padding(1);
            this.Pan_Main.Size = new Size(800, 484);
            this.Pan_Main.TabIndex = 5;
            // 
            // Web_Template
            // 
            this.Web_Template.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Web_Template.IsWebBrowserContextMenuEnabled = false;
            this.Web_Template.Location = new Point(1, 0);
            this.Web_Template.MinimumSize = new Size(20, 20);
            this.Web_Template.Name = "Web_Template";
            this.Web_Template.Size = new Size(798, 429);
            this.Web_Template.TabIndex = 17;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_Cancel.BackColor = Color.FromArgb(0, 168, 255);
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = FlatStyle.Flat;
            this.Btn_Cancel.Font = new Font("微软雅黑", 9F);
            this.Btn_Cancel.ForeColor = Color.White;
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new Point(714, 447);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new Size(70, 25);
            this.Btn_Cancel.TabIndex = 16;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_OK.BackColor = Color.FromArgb(0, 168, 255);
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = FlatStyle.Flat;
            this.Btn_OK.Font = new Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new Point(633, 447);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new Size(70, 25);
            this.Btn_OK.TabIndex = 15;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "下一步";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // TemplateFillForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(62, 62, 64);
            this.ClientSize = new Size(800, 512);
            this.Controls.Add(this.Pan_Main);
            this.DZStyle = DZFormStyle.OnlyClose;
            this.Name = "TemplateFillForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "TemplateFillForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Pan_Main, 0);
            this.Pan_Main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
