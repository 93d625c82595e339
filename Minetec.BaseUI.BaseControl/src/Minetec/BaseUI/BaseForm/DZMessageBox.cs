/*
 * Shows a modal, centred dialog with a title, a message and one or two buttons, restyled with
 * fixed colours on top of the DZForm base. Each static Show overload builds the form, sets its
 * position and returns what ShowDialog returns. The constructor stores the button mode, and both
 * click handlers read it to choose the DialogResult they set before closing. Only
 * MessageBoxButtons.YesNo yields Yes or No; every other mode yields OK or Cancel, and only OK
 * hides the second button.
 */
using System;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseForm
{
    public partial class DZMessageBox : DZForm
    {
        /// <summary>
        /// Both click handlers read this, and it is set before any button exists, so it is always
        /// in place before a click.
        /// </summary>
        private MessageBoxButtons _btnType;

        public DZMessageBox(string content,string title, MessageBoxButtons btnType = MessageBoxButtons.OK)
        {
            _btnType = btnType;

            InitializeComponent();

            this.BackColor = System.Drawing.ColorTranslator.FromHtml("#eeeeee");

            // These values replace the colour and border that InitializeComponent gave the panel,
            // so they must come after that call.
            this.Pan.BorderColor = System.Drawing.ColorTranslator.FromHtml("#e2e2e2");
            this.Pan.BorderThickness = new BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            this.Pan.BackColor = System.Drawing.ColorTranslator.FromHtml("#f7f7f7");
            this.Lab_Title.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333");
            this.Lab_Content.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333");


            if (_btnType == MessageBoxButtons.OK)
            {
                // In OK mode the OK button moves onto Cancel's spot, for example from x 189 to x
                // 270, so the single button sits at the right.
                Btn_OK.Left = Btn_Cancel.Left;
                Btn_OK.Top = Btn_Cancel.Top;
                Btn_Cancel.Visible = false;
            }

            this.Lab_Content.Text = content;
            this.Lab_Title.Text = title;



            Btn_OK.Click += new EventHandler(Btn_OK_Click);
            Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);
        }

        void Btn_Cancel_Click(object sender, EventArgs e)
        {
            if (_btnType == MessageBoxButtons.YesNo)
            {
                DialogResult = DialogResult.No;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        void Btn_OK_Click(object sender, EventArgs e)
        {
            if (_btnType == MessageBoxButtons.YesNo)
            {
                DialogResult = DialogResult.Yes;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
            Close();
        }


        /// <summary>
        /// TopMost is set before ShowDialog, which blocks until a handler or the form itself closes
        /// the dialog.
        /// </summary>
        public static DialogResult Show(string content, string title = "", MessageBoxButtons btnType = MessageBoxButtons.OK, bool isTopMost = false)
        {
            DZMessageBox form = new DZMessageBox(content, title, btnType);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.TopMost = isTopMost;
            DialogResult result = form.ShowDialog();
            form.Dispose();
            return result;
        }

        public static DialogResult Show(IWin32Window owner, string content, string title = "", MessageBoxButtons btnType = MessageBoxButtons.OK)
        {
            DZMessageBox form = new DZMessageBox(content, title, btnType);
            form.StartPosition = FormStartPosition.CenterScreen;
            DialogResult result = form.ShowDialog(owner);
            form.Dispose();
            return result;
        }
    }
}
