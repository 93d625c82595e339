/*
 * Keeps the panel two pixels taller than its tallest visible child, or at zero height when no
 * visible child has any height. It does this by hooking every added child's size and visibility
 * events and recomputing the height whenever one fires.
 */
using System;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    /// <summary>
    ///  该类可以根据子组件自动调整大小
    /// </summary>
    public class AutoSizePanel : Panel
    {
        public AutoSizePanel()
        {
            this.ControlAdded += new ControlEventHandler(AutoSizePanel_ControlAdded);
            this.ControlRemoved += new ControlEventHandler(AutoSizePanel_ControlRemoved);
        }

        /// <summary>
        /// Unhooking here stops a removed control from resizing this panel later.
        /// </summary>
        void AutoSizePanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            e.Control.SizeChanged -= Control_SizeChanged;
            e.Control.VisibleChanged -= Control_VisibleChanged;
        }

        void Control_VisibleChanged(object sender, EventArgs e)
        {
            // Example: visible children 20 and 30 high and a hidden one 50 high give 30, so the
            // panel becomes 32.
            int height = this.getMaxHeight();
            if (height > 0)
                this.Height = height + 2;
            else
                this.Height = 0;
        }

        void AutoSizePanel_ControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.SizeChanged += Control_SizeChanged;
            e.Control.VisibleChanged += Control_VisibleChanged;
        }

        void Control_SizeChanged(object sender, EventArgs e)
        {
            int height = this.getMaxHeight();
            if (height > 0)
                this.Height = height + 2;
            else
                this.Height = 0;
        }
        private int getMaxHeight()
        {
            int maxHeight = 0;
            foreach (Control control in this.Controls)
            {
                // Hidden children are skipped, and a panel with no children returns 0.
                if (control.Height > maxHeight && control.Visible)
                {
                    maxHeight = control.Height;
                }
            }
            return maxHeight;
        }
    }
}
