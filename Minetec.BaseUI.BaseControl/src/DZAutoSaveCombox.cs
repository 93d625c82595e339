/*
 * A label that shows the chosen text and swaps to a drop-down list when the mouse enters it. It
 * returns to the label once a choice is committed, the mouse leaves the list, or a left click
 * lands on another window. SetValue fills the list and sets the starting text. A committed choice
 * updates the label and SelectValue, then raises AutoSaved. While the list is showing, the control
 * registers itself as an application-wide message filter to catch left clicks on any window.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    /// <summary>
    /// 点击自动保存的下拉框
    /// </summary>
    public partial class DZAutoSaveCombox : UserControl,IMessageFilter
    {
        /// <summary>
        /// Left-button-down message number, which PreFilterMessage compares against every message
        /// it sees.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;

        [DllImport("user32.dll", EntryPoint = "GetClassName", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        /// <summary>
        /// 选择框值
        /// </summary>
        private string selectValue;

        /// <summary>
        /// Set by the selection handler from the list's SelectedValue; SetValue does not write it,
        /// so it stays null until the user commits a choice.
        /// </summary>
        public string SelectValue
        {
            get { return selectValue; }
            set { selectValue = value; }
        }


        /// <summary>
        /// 是否显示边框
        /// </summary>
        private bool isShowBorder;

        /// <summary>
        /// On paints the border light grey; off makes it transparent, so the panel keeps its
        /// one-pixel border thickness but it cannot be seen.
        /// </summary>
        public bool IsShowBorder
        {
            get { return isShowBorder; }
            set
            {
                isShowBorder = value;
                if (isShowBorder)
                {
                    Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
                }
                else
                {
                    Pan.BorderColor = Color.Transparent;
                }
            }
        }


        /// <summary>
        /// Raised with the list's own sender and arguments after a user choice is committed.
        /// </summary>
        public EventHandler AutoSaved;

        public DZAutoSaveCombox()
        {
            InitializeComponent();
            // Starts with a transparent border, replacing the designer's black; IsShowBorder can
            // change it later.
            Pan.BorderColor = Color.Transparent;
            Load+=DZAutoSaveCombox_Load;
            Cmb.SelectionChangeCommitted += Cmb_SelectionChangeCommitted;
            Pan.BorderThickness = new BorderPanel.Thickness(1,1, 1, 1);
        }

        /// <summary>
        /// Fires only for choices the user commits. It copies the item's text to the label and its
        /// value to SelectValue, hides the list, then notifies AutoSaved.
        /// </summary>
        void Cmb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Lab.Text = Cmb.GetItemText(Cmb.SelectedItem);
            this.SelectValue = Cmb.SelectedValue.ToString();
            Cmb.Visible = false;
            Lab.Visible = true;
            if (AutoSaved != null)
            {
                AutoSaved(sender, e);
            }
        }

        /// <summary>
        /// Handlers are wired on Load, so the list starts hidden and hover swapping begins once the
        /// control is shown.
        /// </summary>
        void DZAutoSaveCombox_Load(object sender, EventArgs e)
        {
            Cmb.Visible = false;
            Lab.MouseEnter += Lab_MouseEnter;
            Lab.MouseLeave += Lab_MouseLeave;
            Cmb.MouseEnter+=Cmb_MouseEnter;
            Cmb.MouseLeave += Cmb_MouseLeave;
        }

        void Cmb_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the list ends editing without raising AutoSaved. The filter is dropped
            // because the label is back.
            Cmb.Visible = false;
            Lab.Visible = true;
            System.Windows.Forms.Application.RemoveMessageFilter(this);
        }

        void Cmb_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Binds the list to source with the given display and value members. A null or empty
        /// disValue shows a prompt in both places and leaves the selection as binding set it.
        /// Otherwise value is selected and disValue is shown in label and list.
        /// </summary>
        public void SetValue(object source, string value, string disValue, string disMember, string valueMember)
        {
            Cmb.DataSource = source;
            Cmb.DisplayMember = disMember;
            Cmb.ValueMember = valueMember;
            if (string.IsNullOrEmpty(disValue))
            {
                Lab.Text = "请选择:";
                Cmb.Text = "请选择";
            }
            else
            {
                Cmb.SelectedValue = value;
                Lab.Text = disValue;
                Cmb.Text = disValue;
            }
        }


        void Lab_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removing before adding keeps the filter registered only once, even after repeated
        /// hovers.
        /// </summary>
        void Lab_MouseEnter(object sender, EventArgs e)
        {
            Cmb.Visible = true;
            Lab.Visible = false;
            System.Windows.Forms.Application.RemoveMessageFilter(this);
            System.Windows.Forms.Application.AddMessageFilter(this);//因为拖拽窗体问题，注册windows消息拦截
        }

      



        /// <summary>
        /// Sees each message posted to the application's thread before it is dispatched. A left
        /// button down on any window other than the open list hides the list without committing
        /// anything. Exceptions are discarded, and returning false always lets the message reach
        /// its target.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            if (msg.Msg == WM_LBUTTONDOWN)
            {
                try
                {
                    //点击其他地方隐藏               
                    if (msg.HWnd != Cmb.Handle && Cmb.Visible)
                    {
                        Cmb.Visible = false;
                        Lab.Visible = true;                       
                    }
                }
                catch
                {

                }
            }
            return false;
        }

       
    }
}
