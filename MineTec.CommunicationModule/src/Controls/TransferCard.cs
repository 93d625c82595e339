/*
 * Renders one row for choosing a colleague: a checkbox, name, department, duty, an extra info
 * label and an online-device icon. Clicking the row or any of its labels flips the checkbox. The
 * checkbox's CheckedChanged handler recolors the labels and raises SelectedChanged, so owners read
 * the choice through IsSelected and UserID. Hover tinting is wired on the card and on every child.
 * SetState must be called to show the device icon, because the constructor narrows the card and
 * hides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    public partial class TransferCard : UserControl
    {
        /// <summary>
        /// Reads and writes the checkbox directly, so selection has no separate field and always
        /// matches the box.
        /// </summary>
        public bool IsSelected
        {
            get { return Chb.IsCheck; }
            set { Chb.IsCheck = value; }
        }

        public string UserName { get; private set; }
        public string Dep { get; private set; }
        public string Duty { get; private set; }
        public string UserID { get; private set; }

        /// <summary>
        /// Raised after every checkbox change with null event arguments, so handlers must read the
        /// sender's IsSelected, not the arguments.
        /// </summary>
        public event EventHandler SelectedChanged;
        public TransferCard(string userID, string name, string dep,string duty, string addInfo)
        {
            UserName = name;
            Dep = dep;
            this.Duty = duty;

            InitializeComponent();

            // Narrower than the designer's 370 pixels. This clips Pic_State, placed at x 347,
            // until SetState widens the card.
            this.Width = 330;
            this.BackColor = ColorTranslator.FromHtml("#f7f7f7");

            // Children are hooked too because moving the pointer onto a label raises MouseLeave on
            // the card itself. Without them the tint would drop while the pointer is still over
            // the row.
            MouseHover += TransferCard_MouseHover;
            Chb.MouseHover += TransferCard_MouseHover;
            Lab_UserName.MouseHover += TransferCard_MouseHover;
            Lab_Dep.MouseHover += TransferCard_MouseHover;
            Lab_Duty.MouseHover += TransferCard_MouseHover;
            Lab_Count.MouseHover += TransferCard_MouseHover;
            MouseLeave += TransferCard_MouseLeave;
            Chb.MouseLeave += TransferCard_MouseLeave;
            Lab_UserName.MouseLeave += TransferCard_MouseLeave;
            Lab_Dep.MouseLeave += TransferCard_MouseLeave;
            Lab_Duty.MouseLeave += TransferCard_MouseLeave;
            Lab_Count.MouseLeave += TransferCard_MouseLeave;

            Lab_Count.ForeColor = ColorTranslator.FromHtml("#333333");
            Lab_Dep.ForeColor = ColorTranslator.FromHtml("#333333");
            Lab_UserName.ForeColor = ColorTranslator.FromHtml("#333333");

            UserID = userID;
            Lab_UserName.Text = name;
            Lab_Dep.Text = dep;
            Lab_Duty.Text = duty;
            Lab_Count.Text = addInfo;
            // Despite its name, the handler is attached to CheckedChanged, so recoloring and
            // SelectedChanged follow the checkbox's own change notification.
            Chb.CheckedChanged += Chb_Click;
            // Pic_State is not hooked, so clicking the icon leaves the selection unchanged.
            Click += CardClick;
            Lab_Count.Click += CardClick;
            Lab_Dep.Click += CardClick;
            Lab_Duty.Click += CardClick;
            Lab_UserName.Click += CardClick;
        }

        /// <summary>
        /// Any value other than apple, android or weixin, including null, falls through to the PC
        /// icon.
        /// </summary>
        public void SetState(string deviceType)
        {
            switch (deviceType)
            {
                case "apple":
                    Pic_State.Image = Properties.Resources.appleOnline;
                    break;
                case "android":
                    Pic_State.Image = Properties.Resources.androidOnline;
                    break;
                case "weixin":
                    Pic_State.Image = Properties.Resources.weixinOnline;
                    break;
                default:
                    Pic_State.Image = Properties.Resources.pconline;
                    break;
            }
            // The icon spans x 347 to 363, past the 330-pixel width set by the constructor, so the
            // card must be widened to 370 to show it.
            this.Width = 370;
        }

        private void CardClick(object sender, EventArgs e)
        {
            // Flips the box, giving the whole row the same toggle behaviour as the checkbox
            // itself.
            if(Chb.IsCheck)
            {
                Chb.IsCheck = false;
            }
            else
            {
                Chb.IsCheck = true;
            }
        }

        private void Chb_Click(object sender, EventArgs e)
        {
            // Only name, department and the count label switch between #00a8ff and #333333.
            // Lab_Duty keeps its designer color in both branches.
            if (Chb.IsCheck)
            {
                Lab_Count.ForeColor = ColorTranslator.FromHtml("#00a8ff");
                Lab_Dep.ForeColor = ColorTranslator.FromHtml("#00a8ff");
                Lab_UserName.ForeColor = ColorTranslator.FromHtml("#00a8ff");
                IsSelected = true;
            }
            else
            {
                Lab_Count.ForeColor = ColorTranslator.FromHtml("#333333");
                Lab_Dep.ForeColor = ColorTranslator.FromHtml("#333333");
                Lab_UserName.ForeColor = ColorTranslator.FromHtml("#333333");
                IsSelected = false;
            }
            if(SelectedChanged != null)
            {
                SelectedChanged(this, null);
            }
        }

        private void TransferCard_MouseLeave(object sender, EventArgs e)
        {
            // Hover and leave reset the background whatever the selection, since selection here is
            // shown by text color alone.
            this.BackColor = ColorTranslator.FromHtml("#f7f7f7");
        }

        private void TransferCard_MouseHover(object sender, EventArgs e)
        {
            this.BackColor = ColorTranslator.FromHtml("#ebebeb");
        }
    }
}
