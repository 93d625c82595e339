/*
 * Edits an in-memory list of SessionTypeConfig records shown in an owner-drawn list box.
 * Initialize must run first: it builds the bound dataSource, ordered by OrderIndex. Selecting a
 * row copies that record into the editors while _initializing is set. Any later editor change
 * writes every field back through SaveCurrentItem and marks the row Changed. The add, delete and
 * move buttons change dataSource, and moves renumber OrderIndex through ResetDisplayIndex.
 * GetChangedItems then gathers the changed rows and the deleted rows so a caller can save them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationModule.Controls
{
    public partial class SessionTypeEditControl : UserControl
    {
        /// <summary>
        /// Pairs a config with the text the list box shows; ToString returns Text, which
        /// Lbx_Items_DrawItem draws for each row.
        /// </summary>
        protected class ListBoxItem
        {
            public ListBoxItem(string text, SessionTypeConfig sessionTypeConfig)
            {
                this.Text = text;
                this.Item = sessionTypeConfig;
            }
            public string Text { get; set; }

            public MineTec.CompanyModel.SessionModel.SessionTypeConfig Item { get; set; }

            /// <summary>
            /// Set by SaveCurrentItem, ResetDisplayIndex and Btn_Delete_Click and read by
            /// GetChangedItems; nothing in this class sets it back to false.
            /// </summary>
            public bool Changed { get; set; }
            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Stays null until Initialize runs; every button handler and GetChangedItems work on this
        /// list rather than on Lbx_Items.Items.
        /// </summary>
        private System.ComponentModel.BindingList<ListBoxItem> dataSource;

        /// <summary>
        /// True while Lbx_Items_SelectedIndexChanged loads the editors, so the ValueChanged events
        /// those assignments raise do not reach SaveCurrentItem. Without it, setting Num_MinReceive
        /// first would copy the old maximums, title and colour into the newly selected config and
        /// mark it Changed.
        /// </summary>
        private bool _initializing = false;

        /// <summary>
        /// Holds deleted rows whose TickTime was not 0; they leave dataSource but GetChangedItems
        /// still returns them.
        /// </summary>
        List<ListBoxItem> removedList = new List<ListBoxItem>();

        public SessionTypeEditControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it sets properties and attaches handlers on
            // the controls that call creates.
            InitializeControls();
        }

        private void InitializeControls()
        {
            Pan_SessionTypeControls.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 0, 0, 0);

            Btn_Up.MouseHoverBackgroundColor = System.Drawing.ColorTranslator.FromHtml("#287DDF");
            Btn_Down.MouseHoverBackgroundColor = System.Drawing.ColorTranslator.FromHtml("#287DDF");
            Btn_Up.MousePressedBackgroundColor = System.Drawing.ColorTranslator.FromHtml("#085DBF");
            Btn_Down.MousePressedBackgroundColor = System.Drawing.ColorTranslator.FromHtml("#085DBF");
            Lbx_Items.DrawItem += Lbx_Items_DrawItem;
            Lbx_Items.SelectedIndexChanged += Lbx_Items_SelectedIndexChanged;
            Btn_Add.Click += new EventHandler(Btn_Add_Click);
            Btn_Delete.Click += new EventHandler(Btn_Delete_Click);
            Btn_Up.Click += new EventHandler(Btn_Up_Click);
            Btn_Down.Click += new EventHandler(Btn_Down_Click);
            Txb_SessionTypeName.TextChanged += new EventHandler(Txb_SessionTypeName_TextChanged);

            Num_MinReceive.ValueChanged += new EventHandler(Num_MinReceive_ValueChanged);
            Num_MaxReceive.ValueChanged += new EventHandler(Num_MaxReceive_ValueChanged);
            Num_MinSend.ValueChanged += new EventHandler(Num_MinSend_ValueChanged);
            Num_MaxSend.ValueChanged += new EventHandler(Num_MaxSend_ValueChanged);
            Num_Score.ValueChanged += new EventHandler(Num_Score_ValueChanged);
            Cbx_GotPhoneNumber.CheckedChanged += new EventHandler(Cbx_GotPhoneNumber_CheckedChanged);
            Lab_TagColor.Click += new EventHandler(Lab_TagColor_Click);
            // Both the colour swatch and the text next to it open the same dialog.
            Lab_TagColorText.Click += new EventHandler(Lab_TagColor_Click);
        }

        private void Lab_TagColor_Click(object sender, EventArgs e)
        {
            // Only OK applies the colour; cancelling leaves the swatch and the config unchanged.
            if (this.colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.Lab_TagColor.BackColor = colorDialog1.Color;
                SaveCurrentItem();
            }
        }

        private void Cbx_GotPhoneNumber_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveCurrentItem();
        }

        private void Num_Score_ValueChanged(object sender, EventArgs e)
        {
            SaveCurrentItem();
        }

        private void Num_MaxSend_ValueChanged(object sender, EventArgs e)
        {
            this.SaveCurrentItem();
        }

        private void Num_MinSend_ValueChanged(object sender, EventArgs e)
        {
            SaveCurrentItem();
        }

        private void Num_MaxReceive_ValueChanged(object sender, EventArgs e)
        {
            SaveCurrentItem();
        }

        private void Num_MinReceive_ValueChanged(object sender, EventArgs e)
        {
            SaveCurrentItem();
        }

        private void Lbx_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared again on both the early return and the normal exit.
            _initializing = true;
            // Runs when nothing is selected, for example after the last row is deleted; the
            // editors keep their previous values.
            if (Lbx_Items.SelectedItem == null)
            {
                Btn_Up.Enabled = false;
                Btn_Down.Enabled = false;
                Btn_Add.Enabled = true;
                Btn_Delete.Enabled = false;
                _initializing = false;
                return;
            }
            ListBoxItem item = Lbx_Items.SelectedItem as ListBoxItem;

            Num_MinReceive.Value = item.Item.MinReceiveMessageCount;
            Num_MaxReceive.Value = item.Item.MaxReceiveMessageCount;
            Num_MinSend.Value = item.Item.MinSendMessageCount;
            Num_MaxSend.Value = item.Item.MaxSendMessageCount;
            Num_Score.Value = item.Item.Quotient;
            Cbx_GotPhoneNumber.IsCheck = item.Item.IsPhone;

            Txb_SessionTypeName.TextS = item.Item.Title;
            try
            {
                // An empty ColorValue is written back to the config as "Black", not just shown. An
                // unparsable value only shows black, and the config keeps it until the next
                // SaveCurrentItem.
                if (string.IsNullOrEmpty(item.Item.ColorValue))
                {
                    item.Item.ColorValue = "Black";
                }
                Lab_TagColor.BackColor = System.Drawing.ColorTranslator.FromHtml(item.Item.ColorValue);
            }
            catch
            {
                Lab_TagColor.BackColor = System.Drawing.Color.Black;
            }

            // Up is disabled on the first row and Down on the last, so a single row disables both.
            Btn_Up.Enabled = true;
            Btn_Down.Enabled = true;
            Btn_Add.Enabled = true;
            Btn_Delete.Enabled = true;
            if (Lbx_Items.SelectedIndex == 0)
                Btn_Up.Enabled = false;
            if (Lbx_Items.SelectedIndex == Lbx_Items.Items.Count - 1)
                Btn_Down.Enabled = false;
            _initializing = false;
        }

        /// <summary>
        /// Copies every editor into the selected config, whichever one changed, so a single edit
        /// rewrites all fields. The colour is stored as the string ColorTranslator.ToHtml gives.
        /// </summary>
        private void SaveCurrentItem()
        {
            if (_initializing)
            {
                return;
            }

            ListBoxItem item = Lbx_Items.SelectedItem as ListBoxItem;
            if (item == null)
                return;
            item.Text = Txb_SessionTypeName.TextS;
            item.Item.Title = Txb_SessionTypeName.TextS;
            item.Item.MinReceiveMessageCount = Num_MinReceive.Value;
            item.Item.MaxReceiveMessageCount = Num_MaxReceive.Value;
            item.Item.MinSendMessageCount = Num_MinSend.Value;
            item.Item.MaxSendMessageCount = Num_MaxSend.Value;
            item.Item.Quotient = Num_Score.Value;
            item.Item.IsPhone = Cbx_GotPhoneNumber.IsCheck;
            item.Item.ColorValue = System.Drawing.ColorTranslator.ToHtml(Lab_TagColor.BackColor);
            // Caps TickTime at 1, so 5 becomes 1, while 0 and -1 pass through unchanged.
            if (item.Item.TickTime > 1)
                item.Item.TickTime = 1;
            item.Changed = true;
        }

        private void Txb_SessionTypeName_TextChanged(object sender, EventArgs e)
        {
            SaveCurrentItem();
            // Refreshes the renamed row only (resetting all bindings leaves Mono's list box with no row selected) and
            // repaints the list, so the row shows its new Text at once.
            dataSource.ResetItem(Lbx_Items.SelectedIndex);
            Lbx_Items.Invalidate();
        }

        private void Btn_Down_Click(object sender, EventArgs e)
        {
            ListBoxItem item = Lbx_Items.SelectedItem as ListBoxItem;
            if (item == null)
                return;
            // Target is one below, clamped to the last index. With three rows and row 1 selected,
            // the target is 2: after Remove leaves two rows, Insert at 2 appends the item.
            int index = Lbx_Items.SelectedIndex + 1;
            if (index > dataSource.Count - 1)
                index = dataSource.Count - 1;

            dataSource.Remove(item);
            dataSource.Insert(index, item);

            // Set again because removing the selected item moves the selection; this reloads the
            // editors for the moved item.
            Lbx_Items.SelectedIndex = index;
            ResetDisplayIndex();
        }

        private void Btn_Up_Click(object sender, EventArgs e)
        {
            ListBoxItem item = Lbx_Items.SelectedItem as ListBoxItem;
            if (item == null)
                return;
            // Target is one above, clamped to 0, so the first row stays in place.
            int index = Lbx_Items.SelectedIndex - 1;
            if (index < 0)
                index = 0;
            dataSource.Remove(item);
            dataSource.Insert(index, item);

            Lbx_Items.SelectedIndex = index;

            ResetDisplayIndex();
        }

        private void Btn_Delete_Click(object sender, EventArgs e)
        {
            if (Lbx_Items.SelectedItem == null)
                return;
            ListBoxItem item = Lbx_Items.SelectedItem as ListBoxItem;
            // A TickTime of 0, which Btn_Add_Click gives new configs, means the config is dropped
            // with no record. Otherwise it is marked with TickTime -1 and the title "DELETED" and
            // is kept in removedList.
            if (item.Item.TickTime == 0)
            {
                dataSource.Remove(item);
            }
            else
            {
                dataSource.Remove(item);
                item.Item.TickTime = -1;
                item.Item.Title = "DELETED";
                item.Changed = true;
                removedList.Add(item);
            }
        }

        /// <summary>
        /// Sets OrderIndex to each row's position and flags only the rows whose value moved.
        /// Swapping rows 1 and 2 of three marks just those two as Changed.
        /// </summary>
        private void ResetDisplayIndex()
        {
            int index = 0;
            foreach (ListBoxItem o in dataSource)
            {
                if (o.Item.OrderIndex != index)
                {
                    o.Item.OrderIndex = index;
                    o.Changed = true;
                }
                index++;
            }
        }

        private void Btn_Add_Click(object sender, EventArgs e)
        {
            SessionTypeConfig config = new SessionTypeConfig();
            // One past the largest OrderIndex, so the new row sorts last whether the stored
            // indexes start at 0 or at 1.
            List<int> indexes = new List<int>();
            foreach (ListBoxItem o in dataSource)
                indexes.Add(o.Item.OrderIndex);
            config.OrderIndex = GetBiggestValue(indexes) + 1;
            config.TickTime = 0;

            // The row starts with empty text and is not Changed. Selecting it loads its values
            // into the editors, and focus goes to the name box for typing.
            dataSource.Add(new ListBoxItem(string.Empty, config));
            Lbx_Items.SelectedIndex = dataSource.Count - 1;
            Txb_SessionTypeName.Focus();
        }

        private void Lbx_Items_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there are no rows to draw.
            if (e.Index == -1)
                return;
            System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 10);
            string item = Lbx_Items.Items[e.Index].ToString();
            System.Drawing.Graphics g = e.Graphics;
            System.Drawing.SizeF sizeF = g.MeasureString(item, font);

            // Centres the text vertically; a 30-pixel row with 20-pixel text gives an offset of 5.
            int textOffset = (e.Bounds.Height - (int)sizeF.Height) / 2;

            var color = (e.State & DrawItemState.Selected) == DrawItemState.Selected ?
                            System.Drawing.Color.White : System.Drawing.ColorTranslator.FromHtml("#666");

            var config = ((ListBoxItem)Lbx_Items.Items[e.Index]).Item;
            System.Drawing.Color blockColor = System.Drawing.Color.Black;
            try
            {
                if (!string.IsNullOrEmpty(config.ColorValue))
                {
                    blockColor = System.Drawing.ColorTranslator.FromHtml(config.ColorValue);
                }
            }
            catch
            {
                blockColor = System.Drawing.Color.Black;
            }
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                using (var selBrush = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml("#388DEF")))
                    g.FillRectangle(selBrush, e.Bounds);
            }
            else
                using (var backBrush = new System.Drawing.SolidBrush(Lbx_Items.BackColor))
                    g.FillRectangle(backBrush, e.Bounds);
            // The 8x12 swatch sits at x = 10, centred in the row, and the text starts at 15 + 8 =
            // 23.
            var block = CreateColorBlock(blockColor);
            g.DrawImage(block, 10, (e.Bounds.Height - block.Height) / 2 + e.Bounds.Y);

            using (var textBrush = new System.Drawing.SolidBrush(color))
                g.DrawString(item, font, textBrush, 15 + block.Width, e.Bounds.Y + textOffset);
            block.Dispose();
            font.Dispose();
        }

        private System.Drawing.Image CreateColorBlock(System.Drawing.Color color)
        {
            return CreateRectangle(color, new System.Drawing.Size(8, 12));
        }

        /// <summary>
        /// Returns a new bitmap filled with one colour; only the Graphics used to paint it is
        /// disposed here.
        /// </summary>
        private System.Drawing.Image CreateRectangle(System.Drawing.Color color, System.Drawing.Size size)
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(size.Width, size.Height);
            using (var g = System.Drawing.Graphics.FromImage(bitmap))
            {
                using (var brush = new System.Drawing.SolidBrush(color))
                    g.FillRectangle(brush, 0, 0, size.Width, size.Height);
                g.Save();
            }
             
            return bitmap;
        }
        /// <summary>
        /// Starts from 0, so it returns 0 for an empty list or for one with only negative values.
        /// </summary>
        private int GetBiggestValue(IList<int> list)
        {
            int biget = 0;
            foreach (int value in list)
            {
                if (value > biget)
                    biget = value;
            }
            return biget;
        }

        /// <summary>
        /// The SortedList puts rows in ascending OrderIndex order. A duplicate index is moved past
        /// the largest key so far, which changes the config itself without marking it Changed:
        /// indexes 0, 2, 2 become 0, 2, 3. removedList is not cleared here.
        /// </summary>
        public void Initialize(List<SessionTypeConfig> sessionTypeList)
        {
            dataSource = new System.ComponentModel.BindingList<ListBoxItem>();
            SortedList<int, ListBoxItem> list = new SortedList<int, ListBoxItem>();
            foreach (SessionTypeConfig config in sessionTypeList)
            {
                if (list.ContainsKey(config.OrderIndex))
                {
                    config.OrderIndex = GetBiggestValue(list.Keys) + 1;
                }
                list.Add(config.OrderIndex, new ListBoxItem(config.Title, config));
            }
            foreach (ListBoxItem item in list.Values)
            {
                dataSource.Add(item);
            }

            Lbx_Items.DataSource = dataSource;

            // Makes the list show each row's Text property.
            Lbx_Items.DisplayMember = "Text";
        }

        /// <summary>
        /// Returns an empty list before Initialize. Changed rows whose title is blank or whitespace
        /// are left out, while every deleted row is included, carrying TickTime -1 and the title
        /// "DELETED".
        /// </summary>
        public List<SessionTypeConfig> GetChangedItems()
        {
            List<SessionTypeConfig> configList = new List<SessionTypeConfig>();

            if (this.dataSource == null)
                return configList;
            foreach (ListBoxItem item in dataSource)
            {
                if (item.Changed && item.Item.Title.Trim() != string.Empty)
                {
                    // The same TickTime cap as SaveCurrentItem, applied again to the rows
                    // returned.
                    if (item.Item.TickTime > 1)
                        item.Item.TickTime = 1;
                    configList.Add(item.Item);
                }
            }

            foreach (ListBoxItem item in removedList)
            {
                configList.Add(item.Item);
            }

            return configList;
        }
    }
}
