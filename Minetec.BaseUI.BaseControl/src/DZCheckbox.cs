/*
 * A checkbox built from an image box for the tick, a label for its text and an optional extra
 * image. Clicks on the control, the tick or the label go through IsCheck. IsCheck picks the square
 * or circle tick image and raises CheckedChanged only when the value really changes. While
 * IsDisable is set, IsCheck ignores every assignment, from the user or from code.
 * DisableUserUnCheck lets clicks check the box but never uncheck it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    ///<summary>
    ///自定义的选框控件,image图片为(Vista.Icon)
    ///</summary>
    public partial class DZCheckbox : UserControl
    {
        /// <summary>
        /// isCheck is kept while disabled and decides which tick is drawn when IsDisable is
        /// cleared.
        /// </summary>
        private bool isDisable = false;      // 是否为disable状态，不可选择
        private bool isCheck = false;        // 是否被选中
        /// <summary>
        /// 是否禁用
        /// </summary>
        public bool IsDisable
        {
            get { return isDisable; }
            set
            {
                // Clearing it redraws the tick from the current isCheck.
                isDisable = value;
                if (isDisable)
                {
                    Pic_Check.Image = Properties.Resources.DisableCheck;
                }
                else
                {
                    Pic_Check.Image = isCheck
                        ? (IsCircle ? Properties.Resources.Checked_Circle : Properties.Resources.Checked)
                        : (IsCircle ? Properties.Resources.UnCheck_Circle : Properties.Resources.UnCheck);
                }
            }
        }
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsCheck
        {
            get { return isCheck; }
            set
            {
                // While disabled the assignment is dropped entirely, so neither the value nor the
                // event changes.
                if (isDisable) return;

                // Compared after the image is set, so assigning the same value redraws the tick
                // but raises no event.
                var orgValue = isCheck;
                isCheck = value;
                if (isCheck)
                {
                    // IsCircle is read only here, so changing it later has no effect until IsCheck
                    // is set again.
                    if (IsCircle)
                    {
                        Pic_Check.Image = Properties.Resources.Checked_Circle;
                    }
                    else
                    {
                        Pic_Check.Image = Properties.Resources.Checked;
                    }                  
                }
                else
                {
                    if (IsCircle)
                    {
                        Pic_Check.Image = Properties.Resources.UnCheck_Circle;
                    }
                    else
                    {
                        Pic_Check.Image = Properties.Resources.UnCheck;
                    }
                }

                if (orgValue != value)
                    RaiseCheckedChanged();
            }
        }

        /// <summary>
        /// Gate for FontColor: while false, FontColor assignments are ignored and the label keeps
        /// its constructor colour.
        /// </summary>
        public bool UseInheritProperties { get; set; }

        #region 事件  
       
        /// <summary>
        /// 选中状态改变引发
        /// </summary>
        public event EventHandler CheckedChanged;

        #endregion

        #region 重载父类属性方法

      
        /// <summary>
        /// Text and PlainText both read and write the label's text.
        /// </summary>
        public override string Text
        {
            get
            {
                return Lab_Check.Text;
            }

            set
            {
                Lab_Check.Text = value;
            }
        }

        /// <summary>
        /// Sets the font on both the control and the label, since the label is what shows the text.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }

            set
            {
                base.Font = value;
                Lab_Check.Font = value;
            }
        }
        #endregion

        #region 设计时属性
        [System.ComponentModel.Browsable(true)]
        public string PlainText
        {
            get { return Lab_Check.Text; }
            set { Lab_Check.Text = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public Color FontColor 
        {
            get { return Lab_Check.ForeColor; }
            set
            {
                if (UseInheritProperties)
                    Lab_Check.ForeColor = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public bool DisableUserUnCheck { get; set; }

        /// <summary>
        /// A null assignment is ignored, so the image cannot be cleared this way. A shown image
        /// moves the label three pixels past the image's right edge: left 20 plus width 13 plus 3
        /// gives 36.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Image CustomImg
        {
            get { return Pic_Image.Image; }
            set {

                if (value != null)
                {
                    Pic_Image.Image = value;
                    Pic_Image.Visible = true;
                    Lab_Check.Left = Pic_Image.Left + Pic_Image.Width + 3;
                }
            }
        }
        private bool _isCircle;
        [System.ComponentModel.Browsable(true)]
        public bool IsCircle
        {
            get { return _isCircle; }
            set { _isCircle = value; }
        }
        #endregion
        
        public  DZCheckbox()
        {
            
            InitializeComponent();
            // Starts on the square unchecked image, matching isCheck false.
            Pic_Check.Image = Properties.Resources.UnCheck;
     
            Click += DZCheckbox_Click;
            Pic_Check.Click += DZCheckbox_Click;
            Lab_Check.Click += DZCheckbox_Click;
            
            // The label starts in the #999 colour. FontColor can change it only when
            // UseInheritProperties is set.
            Lab_Check.ForeColor = ColorTranslator.FromHtml("#999");
        }

        /// <summary>
        /// Centres tick and label vertically on every resize, using integer division. For example,
        /// height 20 and a 17-pixel label give a top of 1.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Lab_Check.Top = (Height - Lab_Check.Height)/2;
            Pic_Check.Top = (Height - Pic_Check.Height)/2;
        }
        /// <summary>
        /// Calls each subscriber in turn through DynamicInvoke, with this control as sender and
        /// fresh empty arguments.
        /// </summary>
        private void RaiseCheckedChanged()
        {
            if (CheckedChanged != null)
            {
                foreach (var handler in CheckedChanged.GetInvocationList())
                {
                    handler.DynamicInvoke(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Shared by the control, the tick image and the label. With DisableUserUnCheck set, a
        /// click can only check the box; otherwise it flips the state. Both paths go through
        /// IsCheck, so clicks on a disabled box change nothing.
        /// </summary>
        private void DZCheckbox_Click(object sender, EventArgs e)
        {
            if (DisableUserUnCheck)
            {
                if (!IsCheck)
                {
                    IsCheck = true;
                }
   
            }
            else
            {
                IsCheck = !IsCheck;
            }
        }
    }
}
