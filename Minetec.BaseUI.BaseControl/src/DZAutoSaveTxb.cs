/*
 * A label showing saved text that becomes a text box on a left click, and saves back on Enter or
 * on a left click on any other window. Hovering the label, panel or control paints a blue border;
 * leaving restores the border chosen by IsShowBorder. When editing starts, the control registers
 * itself as an application message filter so it can see clicks outside the box. AutoSave hides the
 * box, stores changed text in Text and raises AutoSaved. Right clicks go to MouseRightClicked
 * instead of starting an edit.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    /// <summary>
    /// 点击自动保存的文本框
    /// </summary>
    public partial class DZAutoSaveTxb : UserControl,IMessageFilter
    {
        /// <summary>
        /// Left-button-down message number that PreFilterMessage watches for.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;

        [DllImport("user32.dll", EntryPoint = "GetClassName", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        /// <summary>
        /// 文本框的内容
        /// </summary>
        private string text;

        /// <summary>
        /// Hides the control's own Text. It stores the saved value and mirrors it into the label,
        /// but setting it from code never raises AutoSaved.
        /// </summary>
        public new string Text {
            get { return text; }
            set { text = value;Lab.Text = text; }
        }

        private Font displayFont;
        /// <summary>
        /// Applies one font to both label and text box, so swapping between them does not change
        /// how the text looks.
        /// </summary>
        public Font DisPlayFont
        {
            get
            {
                return displayFont;
            }

            set
            {
                displayFont = value;
                Lab.Font = displayFont;
                this.Txb.Font = displayFont;
            }
        }

        private Color displayForeColor;

        /// <summary>
        /// Applies one colour to both label and text box. AutoSave later turns the label black
        /// after a real change.
        /// </summary>
        public Color DisplayForeColor
        {
            get { return displayForeColor; }
            set
            {
                displayForeColor = value;
                this.Lab.ForeColor = displayForeColor;
                this.Txb.ForeColor = displayForeColor;
            }
        }

        /// <summary>
        /// Passes straight through to the text box, which the designer makes multiline.
        /// </summary>
        public bool Multiline
        {
            get { return Txb.Multiline; }
            set { Txb.Multiline = value; }
        }

        /// <summary>
        /// 是否顶部对齐
        /// </summary>
        private bool isTopAlign;

        /// <summary>
        /// Only turning it on changes the label; setting false leaves the current alignment as it
        /// was.
        /// </summary>
        public bool IsTopAlign
        {
            get { return isTopAlign; }
            set
            {
                isTopAlign = value;
                if (isTopAlign)
                {
                    Lab.TextAlign = ContentAlignment.TopLeft;
                }
            }
        }


        /// <summary>
        /// Passes through to the text box, so it limits what the user types while editing.
        /// </summary>
        public int MaxLength { get { return Txb.MaxLength; } set { Txb.MaxLength = value; } }

        /// <summary>
        /// 是否显示边框
        /// </summary>
        private bool isShowBorder;

        /// <summary>
        /// On paints a light grey border; off makes it transparent. Lab_MouseLeave reads the same
        /// field to restore the border after hover.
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
                    Pan.BorderColor =Color.Transparent;
                }
            }
        }


        /// <summary>
        /// Raised for right clicks on the label, panel or control.
        /// </summary>
        public event EventHandler<MouseEventArgs> MouseRightClicked;
        public event EventHandler AutoSaved;


        public DZAutoSaveTxb()
        {
            InitializeComponent();
            // Starts with a transparent border, replacing the designer's black.
            Pan.BorderColor = Color.Transparent;
            Load+=DZAutoSaveTxb_Load;
            Pan.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
        }

        /// <summary>
        /// Runs on Load because FindForm returns null until the control has a parent form. Hover
        /// and click handlers go on the label, the panel and the control itself, so every spot on
        /// its surface responds.
        /// </summary>
        void DZAutoSaveTxb_Load(object sender, EventArgs e)
        {
            Txb.Visible = false;
            Txb.KeyDown += Txb_KeyDown;
            Form f = this.FindForm();
            if (f != null)
            {
                f.Deactivate += ParentForm_Deactivate;
            }

            Lab.MouseHover += Lab_MouseEnter;
            MouseHover += Lab_MouseEnter;
            Pan.MouseHover += Lab_MouseEnter;
            Lab.MouseLeave += Lab_MouseLeave;
            MouseLeave += Lab_MouseLeave;
            Lab.MouseClick += Lab_MouseClick;
            MouseClick += Lab_MouseClick;
            Pan.MouseClick += Lab_MouseClick;
        }

        /// <summary>
        /// Replaces the blue hover border with the resting one chosen by isShowBorder.
        /// </summary>
        void Lab_MouseLeave(object sender, EventArgs e)
        {
            if (isShowBorder)
            {
                Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            }
            else
            {
                Pan.BorderColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Hover paints the border blue whatever IsShowBorder says.
        /// </summary>
        void Lab_MouseEnter(object sender, EventArgs e)
        {
            Pan.BorderColor = ColorTranslator.FromHtml("#00a8ff");
        }
        

        private void ParentForm_Deactivate(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Enter saves through AutoSave, which also switches back to the label.
        /// </summary>
        private void Txb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                AutoSave();
                this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
        }

        /// <summary>
        /// A left click starts editing. The box is made two pixels narrower than the control (213
        /// wide gives 211), filled with the saved Text and focused. Removing the filter before
        /// adding it keeps one registration across repeated clicks. Right-click handlers are called
        /// one by one with the original sender, which may be the label, the panel or this control.
        /// </summary>
        void Lab_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int w = this.Width;
                Txb.Visible = true;
                Txb.Width = w - 2;
                Lab.Visible = false;
                Txb.Text = this.Text;
                Txb.Focus();
                System.Windows.Forms.Application.RemoveMessageFilter(this);
                System.Windows.Forms.Application.AddMessageFilter(this);//因为拖拽窗体问题，注册windows消息拦截
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (MouseRightClicked != null)
                {                   
                    foreach (Delegate d in MouseRightClicked.GetInvocationList())
                    {                      
                        d.DynamicInvoke(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Always switches back to the label. It compares against the trimmed box text but stores
        /// the untrimmed text. For example, saved "ab" with typed "ab " counts as unchanged and
        /// returns early, while typed " ab c" is saved as typed. The filter is always removed; only
        /// a change turns the label black and raises AutoSaved with null arguments.
        /// </summary>
        private void AutoSave()
        {
            Lab.Visible = true;
            Txb.Visible = false;
            System.Windows.Forms.Application.RemoveMessageFilter(this);
            if ((this.Text ?? string.Empty) == Txb.Text.Trim())
            {
                return;
            }
            this.Text = Txb.Text;
            Lab.ForeColor=Color.Black;
            System.Windows.Forms.Application.RemoveMessageFilter(this);
            if (AutoSaved != null)
            {
                AutoSaved(this, null);
            }
        }


        /// <summary>
        /// While the box is open, a left button down on any other window saves through AutoSave.
        /// Clicks inside the box pass through untouched. Exceptions are discarded, and false always
        /// lets the message reach its target.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            if (msg.Msg == WM_LBUTTONDOWN)
            {
                try
                {
                    //点击其他地方保存                   
                    if (msg.HWnd != Txb.Handle && Txb.Visible)
                    {
                        AutoSave();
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
