/*
 * A flat, borderless button that remembers its own colours. The last BackColor and ForeColor set
 * through its properties are kept, so hover, press and disabled colours can be painted and later
 * undone. Enabled is shadowed: turning it off paints white on light grey and sets the window's
 * disabled style bit directly, leaving the base Enabled alone. Hover and press backgrounds are
 * optional and apply only while enabled. Every click is also passed to
 * DZControlManager.SaveOperation.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    /// <summary>
    /// 自定义扁平按钮
    /// </summary>
    public class DZButton : Button
    {
        #region 特定界面可用，自定义按钮可用按钮
        /// <summary>
        /// Index of the window style word for GetWindowLong and SetWindowLong.
        /// </summary>
        public const int GWL_STYLE = -16;
        public const int WS_DISABLED = 0x8000000; // disable style

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int wndproc);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Edits the style word of the control's window, which reading Handle creates if needed.
        /// Enabling masks WS_DISABLED out. Disabling adds the bit arithmetically, which matches OR
        /// only while the bit is clear, so callers must pass a real change; Enabled only calls this
        /// when the value differs.
        /// </summary>
        public static void SetControlEnabled(Control c, bool enabled)
        {
            try
            {
                if (enabled)
                    SetWindowLong(c.Handle, GWL_STYLE, ~WS_DISABLED & GetWindowLong(c.Handle, GWL_STYLE));
                else
                    SetWindowLong(c.Handle, GWL_STYLE, WS_DISABLED + GetWindowLong(c.Handle, GWL_STYLE));
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                // Without user32 (Mono) the control's own Enabled does the disabling.
                c.Enabled = enabled;
            }
        }

        private bool isSelected;

        /// <summary>
        /// 按钮选中
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            // Also toggles the Selectable style, so the button can take focus only while selected.
            set { isSelected = value;
                SetStyle(ControlStyles.Selectable, isSelected);
            }
        }

        /// <summary>
        /// Colours set through the shadowing properties; null until assigned, and used to restore
        /// after hover, press or disable.
        /// </summary>
        private Color? _foreColor = null;
        private Color? _backColor = null;
        public Color? MouseHoverBackground { get; set; }
        public Color? MousePressedBackground { get; set; }
        /// <summary>
        /// Shadows BackColor so the chosen colour is remembered. Setting it through a Control or
        /// Button reference goes to the base property and is not remembered.
        /// </summary>
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                _backColor = value;
                base.BackColor = value;
            }
        }

        public new Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                _foreColor = value;
                base.ForeColor = value;
            }
        }

        private bool _enabled = true;

        /// <summary>
        /// The getter reports only _enabled, and the base Enabled is never changed here. Assigning
        /// the current value does nothing.
        /// </summary>
        public new bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;

                    // Restores only colours that were set through the properties. The
                    // constructor's PowderBlue counts, because it goes through BackColor.
                    if (_enabled)
                    {
                        // 恢复按钮样式
                        if (_backColor != null)
                            base.BackColor = _backColor.Value;
                        if (_foreColor != null)
                            base.ForeColor = _foreColor.Value;
                    }
                    else
                    {
                        // 失效按钮样式
                        base.ForeColor = Color.White;
                        base.BackColor = Color.LightGray;
                    }
                    // enabled/disabled
                    SetControlEnabled(this, _enabled);
                }
            }
        }


        /// <summary>
        /// The hover colour replaces the background only while enabled and when a hover colour is
        /// set.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (MouseHoverBackground != null && _enabled)
                base.BackColor = MouseHoverBackground.Value;
        }

        /// <summary>
        /// Returns to the remembered background when the pointer leaves.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (MouseHoverBackground != null && _enabled)
                base.BackColor = _backColor.Value;
        }

        /// <summary>
        /// The press colour applies only while enabled and when one is set.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (MousePressedBackground != null && _enabled)
                base.BackColor = MousePressedBackground.Value;
        }

        /// <summary>
        /// After a press the pointer is still over the button, so the hover colour comes back if
        /// one is set; otherwise the remembered background does.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            if (MousePressedBackground != null && _enabled)
                if (MouseHoverBackground != null)
                    base.BackColor = MouseHoverBackground.Value;
                else
                    base.BackColor = _backColor.Value;
        }

        /// <summary>
        /// SaveOperation runs after the base Click handlers have run.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (!_enabled)
                return;
            base.OnClick(e);
            DZControlManager.SaveOperation(this);
        }

        #endregion

        /// <summary>
        /// The BackColor assignment goes through the shadowing property, so _backColor starts as
        /// PowderBlue. TabStop off keeps the button out of the tab order.
        /// </summary>
        public DZButton()
        {
            this.Font = new Font("微软雅黑", 9);
            this.FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.PowderBlue;
            this.TabStop = false;
        }
    }
}
