/*
 * Edits the preset reasons of one SessionTitleTypeOption (close, send back, transfer, remark,
 * share) on a tab of SettingForm, in the way SessionTypeEditControl edits session types.
 * Initialize lists the titles by OrderIndex. Selecting a row loads its title and content into the
 * editors; an edit writes them back and marks the row Changed. Add, delete and the move buttons
 * change the list; moves renumber OrderIndex. GetChangedItems gives the changed rows and the
 * deleted ones: a new row has an empty ID, and a deleted row that the server knows carries
 * TickTime -1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationModule.Controls
{
    public class SessionTitleEditControl : UserControl
    {
        /// <summary>
        /// Wraps one title for the list box. Changed marks rows that GetChangedItems must return.
        /// </summary>
        protected class ListBoxItem
        {
            public ListBoxItem(SessionTitleInFo sessionTitle)
            {
                this.Item = sessionTitle;
            }

            public SessionTitleInFo Item { get; set; }

            /// <summary>
            /// Text is bound as DisplayMember, so the list shows the live Title of the wrapped
            /// object.
            /// </summary>
            public string Text
            {
                get { return Item.Title; }
            }

            public bool Changed { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// dataSource stays null until Initialize runs. Add and GetChangedItems check for that.
        /// </summary>
        private System.ComponentModel.BindingList<ListBoxItem> dataSource;

        /// <summary>
        /// Holds only deleted rows that already had an ID. Rows that were never saved are simply
        /// dropped.
        /// </summary>
        private List<ListBoxItem> removedList = new List<ListBoxItem>();

        private SessionTitleTypeOption _titleType;

        /// <summary>
        /// 选中行载入编辑框时为真，编辑框的变化不写回
        /// </summary>
        private bool _initializing = false;

        private ListBox Lbx_Items;
        private TextBox Txb_Title;
        private TextBox Txb_Content;
        private Button Btn_Add;
        private Button Btn_Delete;
        private Button Btn_Up;
        private Button Btn_Down;

        public SessionTitleEditControl()
        {
            InitializeComponent();
            // Text changes in the editors write straight back into the selected row.
            Lbx_Items.SelectedIndexChanged += Lbx_Items_SelectedIndexChanged;
            Txb_Title.TextChanged += Txb_Title_TextChanged;
            Txb_Content.TextChanged += Txb_Content_TextChanged;
            Btn_Add.Click += Btn_Add_Click;
            Btn_Delete.Click += Btn_Delete_Click;
            Btn_Up.Click += Btn_Up_Click;
            Btn_Down.Click += Btn_Down_Click;
        }

        private void InitializeComponent()
        {
            this.Lbx_Items = new ListBox();
            this.Txb_Title = new TextBox();
            this.Txb_Content = new TextBox();
            this.Btn_Add = creatButton("添加", new Point(10, 405));
            this.Btn_Delete = creatButton("删除", new Point(70, 405));
            this.Btn_Up = creatButton("上移", new Point(130, 405));
            this.Btn_Down = creatButton("下移", new Point(190, 405));
            Label lab_Title = new Label { Text = "标题", AutoSize = true, Location = new Point(270, 10), ForeColor = ColorTranslator.FromHtml("#323232") };
            Label lab_Content = new Label { Text = "内容", AutoSize = true, Location = new Point(270, 70), ForeColor = ColorTranslator.FromHtml("#323232") };

            this.Lbx_Items.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.Lbx_Items.BorderStyle = BorderStyle.FixedSingle;
            this.Lbx_Items.IntegralHeight = false;
            this.Lbx_Items.ItemHeight = 30;
            this.Lbx_Items.Location = new Point(10, 10);
            this.Lbx_Items.Size = new Size(250, 385);

            this.Txb_Title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Txb_Title.Location = new Point(270, 32);
            this.Txb_Title.MaxLength = 50;
            this.Txb_Title.Size = new Size(380, 23);

            this.Txb_Content.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Txb_Content.Location = new Point(270, 92);
            this.Txb_Content.MaxLength = 200;
            this.Txb_Content.Multiline = true;
            this.Txb_Content.Size = new Size(380, 303);

            // set before the anchored children join, so that their distances are taken from this size
            this.Size = new Size(660, 445);
            this.Controls.Add(this.Lbx_Items);
            this.Controls.Add(lab_Title);
            this.Controls.Add(this.Txb_Title);
            this.Controls.Add(lab_Content);
            this.Controls.Add(this.Txb_Content);
            this.Controls.Add(this.Btn_Add);
            this.Controls.Add(this.Btn_Delete);
            this.Controls.Add(this.Btn_Up);
            this.Controls.Add(this.Btn_Down);
        }

        /// <summary>
        /// The buttons are anchored to the bottom left, so they stay under the list when the
        /// control is resized.
        /// </summary>
        private static Button creatButton(string text, Point location)
        {
            Button button = new Button();
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#388DEF");
            button.ForeColor = ColorTranslator.FromHtml("#388DEF");
            button.Location = location;
            button.Size = new Size(55, 28);
            button.Text = text;
            return button;
        }

        /// <summary>
        /// 载入某一类的标题，按OrderIndex排序
        /// </summary>
        public void Initialize(List<SessionTitleInFo> sessionTitleList, SessionTitleTypeOption titleType)
        {
            // Initialize resets everything, including removedList and the Changed flags, so each
            // call starts a fresh editing session.
            _titleType = titleType;
            removedList.Clear();
            // The input is copied before sorting so the caller's list keeps its own order.
            List<SessionTitleInFo> list = new List<SessionTitleInFo>(sessionTitleList);
            list.Sort((x, y) => x.OrderIndex.CompareTo(y.OrderIndex));
            dataSource = new System.ComponentModel.BindingList<ListBoxItem>();
            foreach (SessionTitleInFo item in list)
            {
                dataSource.Add(new ListBoxItem(item));
            }
            Lbx_Items.DataSource = dataSource;
            Lbx_Items.DisplayMember = "Text";
            // The handler is called directly so the editors and buttons match the current
            // selection, including an empty list where nothing is selected.
            Lbx_Items_SelectedIndexChanged(Lbx_Items, EventArgs.Empty);
        }

        /// <summary>
        /// 改过的、新加的和删除的标题；标题为空的行不算
        /// </summary>
        public List<SessionTitleInFo> GetChangedItems()
        {
            List<SessionTitleInFo> titleList = new List<SessionTitleInFo>();
            if (dataSource == null)
                return titleList;
            foreach (ListBoxItem item in dataSource)
            {
                // Changed rows whose title is empty or only spaces are left out. For example, a
                // row added and never titled is not returned.
                if (item.Changed && !string.IsNullOrEmpty(item.Item.Title) && item.Item.Title.Trim() != string.Empty)
                {
                    titleList.Add(item.Item);
                }
            }
            // Deleted rows are returned regardless, carrying TickTime -1 as set at deletion.
            foreach (ListBoxItem item in removedList)
            {
                titleList.Add(item.Item);
            }
            return titleList;
        }

        private void Lbx_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag keeps the TextChanged handlers from treating this load as an edit. Without
            // it, merely selecting a row would mark it Changed.
            _initializing = true;
            ListBoxItem item = Lbx_Items.SelectedItem as ListBoxItem;
            // With no selection, the editors and Delete are disabled, so editing always has a
            // target row.
            Txb_Title.Enabled = Txb_Content.Enabled = Btn_Delete.Enabled = item != null;
            Txb_Title.Text = item == null ? string.Empty : item.Item.Title;
            Txb_Content.Text = item == null ? string.Empty : item.Item.Content;
            // Up is off on the first row and Down is off on the last.
            Btn_Up.Enabled = item != null && Lbx_Items.SelectedIndex > 0;
            Btn_Down.Enabled = item != null && Lbx_Items.SelectedIndex < Lbx_Items.Items.Count - 1;
            _initializing = false;
        }

        private void SaveCurrentItem()
        {
            if (_initializing)
                return;
            ListBoxItem item = Lbx_Items.SelectedItem as ListBoxItem;
            if (item == null)
                return;
            // Both fields are written on every edit, even when only one box changed.
            item.Item.Title = Txb_Title.Text;
            item.Item.Content = Txb_Content.Text;
            item.Changed = true;
        }

        private void Txb_Title_TextChanged(object sender, EventArgs e)
        {
            SaveCurrentItem();
            if (!_initializing && dataSource != null)
            {
                // ResetItem makes the list redraw the row with its new title while typing.
                dataSource.ResetItem(Lbx_Items.SelectedIndex);
                // Mono's list box doesn't repaint the row that ResetItem refreshes
                Lbx_Items.Invalidate();
            }
        }

        private void Txb_Content_TextChanged(object sender, EventArgs e)
        {
            SaveCurrentItem();
        }

        private void Btn_Add_Click(object sender, EventArgs e)
        {
            if (dataSource == null)
                return;
            SessionTitleInFo title = new SessionTitleInFo();
            title.TitleType = _titleType;
            // One past the last row's OrderIndex (rows are kept in order), so stored indexes that
            // start at 1 get no duplicate.
            title.OrderIndex = dataSource.Count == 0 ? 0 : dataSource[dataSource.Count - 1].Item.OrderIndex + 1;
            ListBoxItem item = new ListBoxItem(title);
            item.Changed = true;
            dataSource.Add(item);
            // Selecting the new row loads its empty title into the editors. Focus then lets the
            // user type it at once.
            Lbx_Items.SelectedIndex = dataSource.Count - 1;
            Txb_Title.Focus();
        }

        private void Btn_Delete_Click(object sender, EventArgs e)
        {
            ListBoxItem item = Lbx_Items.SelectedItem as ListBoxItem;
            if (item == null)
                return;
            // The removal is recorded only when the row has an ID. A row that was never saved just
            // disappears.
            dataSource.Remove(item);
            if (!string.IsNullOrEmpty(item.Item.ID))
            {
                item.Item.TickTime = -1;
                item.Changed = true;
                removedList.Add(item);
            }
            // The remaining rows are renumbered from 0. For example, deleting the middle of three
            // rows moves the last one from 2 to 1 and marks it Changed.
            ResetDisplayIndex();
        }

        private void Btn_Up_Click(object sender, EventArgs e)
        {
            move(-1);
        }

        private void Btn_Down_Click(object sender, EventArgs e)
        {
            move(1);
        }

        private void move(int step)
        {
            ListBoxItem item = Lbx_Items.SelectedItem as ListBoxItem;
            if (item == null)
                return;
            // The move is rejected past either end, as a guard alongside the disabled buttons.
            int index = Lbx_Items.SelectedIndex + step;
            if (index < 0 || index > dataSource.Count - 1)
                return;
            // Remove and Insert shift the selection, so SelectedIndex is set afterwards. That also
            // reloads the editors for the moved row.
            dataSource.Remove(item);
            dataSource.Insert(index, item);
            Lbx_Items.SelectedIndex = index;
            ResetDisplayIndex();
        }

        /// <summary>
        /// OrderIndex跟随行的位置，位置变了的行记为改过
        /// </summary>
        private void ResetDisplayIndex()
        {
            // Positions are counted from 0, and only rows whose index differs are marked. For
            // example, stored indexes 1, 2, 3 all become 0, 1, 2 and all are marked Changed.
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
    }
}
