/*
 * A row of DZSelectButtons, one per DataSource item, of which at most one is chosen. A click
 * chooses a button or, when it is already chosen, clears it; the chosen button is drawn blue on
 * white and the others take the box's colours.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl.Cmb;

namespace Minetec.BaseUI.BaseControl.SelectBox
{
    /// <summary>
    /// The loops in this class cast every child control to DZSelectButton, so the buttons built
    /// from DataSource must stay the box's only children.
    /// </summary>
    public class SelectBox : UserControl
    {
        private object _dataSource;

        /// <summary>
        /// DisplayMember is read only while DataSource builds the buttons, so set it first;
        /// changing it later does not retitle existing buttons.
        /// </summary>
        public string DisplayMember { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                // Old buttons go first. A null or non-enumerable value leaves the box empty, and a
                // string is enumerable, so "abc" would give three buttons: a, b and c.
                Controls.Clear();
                if (value is IEnumerable)
                {
                    foreach (object o in (IEnumerable)value)
                    {
                        DZSelectButton b = new DZSelectButton();
                        b.Tag = o;
                        b.Text = ComboBoxEx.Operations.GetText(o, DisplayMember);
                        b.Click += Button_Click;
                        Controls.Add(b);
                    }
                }
                // The new buttons get their colours here and their sizes from the layout pass.
                PaintButtons();
                PerformLayout();
            }
        }

        /// <summary>
        /// The buttons share the width equally and fill the height.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (Controls.Count == 0)
                return;
            // For example, a width of 100 with 3 buttons gives w = 33, left edges 0, 33 and 66,
            // and a last width of 100 - 66 = 34. The remainder of the division always goes to the
            // last button.
            int w = Width / Controls.Count;
            for (int i = 0; i < Controls.Count; i++)
                Controls[i].SetBounds(i * w, 0, i == Controls.Count - 1 ? Width - i * w : w, Height);
        }

        /// <summary>
        /// Returns the Tag of each selected button, in button order. Clicks leave at most one
        /// selected, and the list is empty when none is.
        /// </summary>
        public List<object> GetSelectedDataItems()
        {
            List<object> items = new List<object>();
            foreach (DZSelectButton b in Controls)
            {
                if (b.IsSelected)
                    items.Add(b.Tag);
            }
            return items;
        }

        /// <summary>
        /// Matching is by button text. Every button with equal text is selected, and text that no
        /// button has clears the selection.
        /// </summary>
        public void SelectText(string text)
        {
            foreach (DZSelectButton b in Controls)
                b.IsSelected = b.Text == text;
            PaintButtons();
        }

        public void ClearSelect()
        {
            foreach (DZSelectButton b in Controls)
                b.IsSelected = false;
            PaintButtons();
        }

        private void Button_Click(object sender, EventArgs e)
        {
            DZSelectButton clicked = (DZSelectButton)sender;
            // The new state is read before the loop clears all buttons. Read afterwards it would
            // always be true, and a second click could never clear the choice.
            bool select = !clicked.IsSelected;
            foreach (DZSelectButton b in Controls)
                b.IsSelected = false;
            clicked.IsSelected = select;
            PaintButtons();
        }

        /// <summary>
        /// Call this after any change to IsSelected, because nothing else in this class recolours
        /// the buttons.
        /// </summary>
        private void PaintButtons()
        {
            foreach (DZSelectButton b in Controls)
            {
                b.BackColor = b.IsSelected ? Color.White : BackColor;
                b.ForeColor = b.IsSelected ? ColorTranslator.FromHtml("#00A8FF") : ColorTranslator.FromHtml("#666666");
            }
        }

        /// <summary>
        /// Unselected buttons copy the box background, so they must be repainted when it changes.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            PaintButtons();
        }
    }
}
