/*
 * A tag-list picker: objects passed to AddItems become MutiPickItem tags in a flow panel. The
 * caller reads back their models, or chosen properties joined by commas, through reflection.
 * SetBind must run first, because the property names it stores are given to each new tag and read
 * by the result methods. Adding or closing a tag reruns setHeight, so the control grows in rows of
 * three; both buttons raise Edit_Clicked, and closing a tag raises ItemChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.MassInvent
{
    public partial class MutiPickGroup : UserControl
    {
        /// <summary>
        /// Property names read by reflection on each model; they are set only through SetBind.
        /// </summary>
        string _displayProp;
        string _colorProp;
        string _IDProp;
        bool _isShowTag;
        public MutiPickGroup()
        {
            InitializeComponent();
            this.BackColor = System.Drawing.Color.LightGreen;
            Btn_Empty.Click += Btn_Edit_Click;
            Btn_Edit.Click += Btn_Edit_Click;
            setHeight();
        }

        private void Btn_Edit_Click(object sender, EventArgs e)
        {
            // Listeners get null event arguments, and the sender is the group itself, whichever
            // button was clicked.
            this.Edit_Clicked?.Invoke(this, null);
        }

        /// <summary>
        /// Stores names only; tags already shown keep the text and colour they were built with, so
        /// call this before AddItems.
        /// </summary>
        public void SetBind(string IDProp,string displayProp,bool isShowTag,string colorProp = "")
        {
            _IDProp = IDProp;
            _displayProp = displayProp;
            _colorProp = colorProp;
            _isShowTag = isShowTag;
        }

        public string EmptyText
        {
            set
            {
                Btn_Empty.Text = value;
                Lab_Title.Text = value;
            }
            get
            {
                return Btn_Empty.Text;
            }
        }

        public int EmptyTextWidth
        {
            set
            {
                Btn_Empty.Width = value;
            }
            get
            {
                return Btn_Empty.Width;
            }
        }

        public void SetEmptyText(string text)
        {
            this.Btn_Empty.Text = text;
            Lab_Title.Text = text;
        }

        public event EventHandler Edit_Clicked;

        public void AddItems(List<object> list,bool isClear = true)
        {
            Pan_Content.SuspendLayout();
            if (isClear)
                clearContent();
            foreach (var item in list)
            {
                var pickItem = new MutiPickItem(item, _displayProp,_colorProp);
                pickItem.IsShowTag = _isShowTag;
                // The group, not the tag, handles removal; the tag's own click handler does
                // nothing.
                pickItem.Btn_Close.Click += Btn_Close_Click;
                pickItem.Margin = new Padding(3, 1, 1, 1);
                Pan_Content.Controls.Add(pickItem);
                setHeight();
            }
            setHeight();
            Pan_Content.ResumeLayout();
        } 

        public void ClearItems()
        {
            // Unlike closing a tag, this raises no ItemChanged.
            clearContent();
            setHeight();
        }

        private void clearContent()
        {
            var removed = new List<Control>();
            foreach (Control c in Pan_Content.Controls)
                removed.Add(c);
            Pan_Content.Controls.Clear();
            foreach (var c in removed)
                c.Dispose();
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Control control = sender as Control;
            // The sender is Btn_Close, whose parent is the tag's border panel, whose parent is the
            // MutiPickItem itself, so this relies on that nesting.
            Control tag = control.Parent.Parent;
            this.Pan_Content.Controls.Remove(tag);
            this.BeginInvoke(new Action(tag.Dispose));
            setHeight();
            ItemChanged?.Invoke(this, null);
        }

        public event EventHandler ItemChanged;

        /// <summary>
        /// 动态设置高度
        /// </summary>
        private void setHeight()
        {
            int count = Pan_Content.Controls.Count;
            // Rows are the tag count divided by three, rounded up: 7 tags give 2 plus 1, so 3 rows
            // and a height of 34 + 3 * 26 = 112.
            int rows = count / 3;
            if (count % 3 > 0)
                rows += 1;
            this.Height = 34 + rows * 26;
            Pan_Border.Visible = this.Height > 31;
            this.Btn_Empty.Visible = this.Height <= 31;
            if (Btn_Empty.Visible)
                this.Height = 31;
        }


        public string GetStrResult()
        {
            string id = string.Empty;
            foreach (var item in Pan_Content.Controls)
            {
                var pickItem = item as MutiPickItem;
                // Every child is taken to be a MutiPickItem, and the property is looked up by name
                // on each model's runtime type.
                Type type = pickItem.Model.GetType();
                if (!string.IsNullOrEmpty(_IDProp))
                {
                    string itemID = type.GetProperty(_IDProp).GetValue(pickItem.Model, null).ToString();
                    // Example: ids 5 and 8 build "5,8," and the trailing comma is cut below to
                    // give "5,8"; with no tags or no bound property the result is empty.
                    id += itemID + ",";
                }

            }
            if (!string.IsNullOrEmpty(id))
            {
                return id.Substring(0, id.Length - 1);
            }
            return string.Empty;
        }

        public string GetDisplayResult()
        {
            string names = string.Empty;
            foreach (var item in Pan_Content.Controls)
            {
                var pickItem = item as MutiPickItem;
                Type type = pickItem.Model.GetType();
                if (!string.IsNullOrEmpty(_displayProp))
                {
                    string itemName = type.GetProperty(_displayProp).GetValue(pickItem.Model, null)?.ToString();
                    names += itemName + ",";
                }

            }
            if (!string.IsNullOrEmpty(names))
            {
                return names.Substring(0, names.Length - 1);
            }
            return string.Empty;
        }

        public List<object> GetResult()
        {
            List<object> list = new List<object>();
            foreach (var item in Pan_Content.Controls)
            {
                var pickItem = item as MutiPickItem;
                // Models come back in the flow panel's child order, which is the order they were
                // added.
                list.Add(pickItem.Model);
            }
            return list;
        }
    }
}
