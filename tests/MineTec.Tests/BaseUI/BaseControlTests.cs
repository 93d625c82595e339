/*
 * Tests the BaseUI controls through their public members, and uses reflection for steps that have
 * no public way in. A combo box's private _overlay field and a row's protected OnMouseClick are
 * reached by reflection, so a row click can be simulated without real mouse input. Tests that need
 * a shown control host it in a Form that the using statement disposes; the others work on a bare
 * instance. Each test builds its own controls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.CheckableCmb;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseForm;
using MineTec.BaseUI.BaseControl;
using Xunit;

namespace MineTec.Tests.BaseUI
{
    public class BaseControlTests
    {
        /// <summary>
        /// Data item with one property. Title serves as DisplayMember, and in the checkable combo
        /// also as GroupMember, so rows show and group by it.
        /// </summary>
        private class Tag
        {
            public string Title { get; set; }
        }

        /// <summary>
        /// DZForm subclass that exposes Btn_Close, which code outside the form cannot reach, so a
        /// test can set the button's DialogResult and click it.
        /// </summary>
        private class ClosingForm : DZForm
        {
            public Button CloseButtonOfTitle { get { return Btn_Close; } }
        }

        /// <summary>
        /// Looks up _overlay on the runtime type, so the field must be declared on that exact
        /// class: GetType().GetField does not return private fields of base classes. If the field
        /// is renamed, GetField returns null and GetValue throws a NullReferenceException.
        /// </summary>
        private static ComboBoxOverlay OverlayOf(object combo)
        {
            return (ComboBoxOverlay)combo.GetType().GetField("_overlay", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(combo);
        }

        /// <summary>
        /// Calls the protected OnMouseClick with a single left click at (x, 5) inside the row.
        /// Callers pick x: 60 for the plain combo, 10 for the checkable one.
        /// </summary>
        private static void ClickRow(ComboBoxItemContainer row, int x)
        {
            typeof(ComboBoxItemContainer).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(row, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0) });
        }

        /// <summary>
        /// Expanding the overlay and clicking row "b" should select item 1, raise
        /// SelectedItemChanged with that item, set Text from DisplayMember and hide the overlay.
        /// </summary>
        [Fact]
        public void ComboBoxEx_ChoosingARow_SelectsItAndRaisesSelectedItemChanged()
        {
            using (Form host = new Form())
            {
                ComboBoxEx cmb = new ComboBoxEx();
                host.Controls.Add(cmb);
                host.Show();
                cmb.DataSource = new List<Tag> { new Tag { Title = "a" }, new Tag { Title = "b" } };
                cmb.DisplayMember = "Title";
                object raised = null;
                // The handler keeps the last e.Item, so Assert.Same checks that the event carried
                // the very instance stored in Items[1], not just an equal one.
                cmb.SelectedItemChanged += (s, e) => raised = e.Item;

                cmb.ExpandOverlay();
                Assert.True(cmb.IsExpanded);
                ComboBoxOverlay overlay = OverlayOf(cmb);
                // FindContainerControl("b") finds the row whose display text is "b".
                ClickRow(overlay.FindContainerControl("b"), 60);

                Assert.Same(cmb.Items[1], raised);
                Assert.Same(cmb.Items[1], cmb.SelectedItem);
                Assert.Equal(1, cmb.SelectedIndex);
                Assert.Equal("b", cmb.Text);
                Assert.False(overlay.Visible);
            }
        }

        /// <summary>
        /// Setting Text or SelectedItem to match an item selects it without raising
        /// SelectedItemChanged. Only the SelectedIndex assignment raises it, so raised goes from 0
        /// to 1 there. An item added to Items after binding can also be selected.
        /// </summary>
        [Fact]
        public void ComboBoxEx_SelectionByTextOrEqualItem_FollowsTheRules()
        {
            ComboBoxEx cmb = new ComboBoxEx();
            // Plain strings as DataSource, so each item is its own display text and no
            // DisplayMember is needed.
            cmb.DataSource = new[] { "今日", "昨日" };
            int raised = 0;
            cmb.SelectedItemChanged += (s, e) => raised++;

            // "昨日" matches item 1, so SelectedIndex becomes 1 while raised stays 0.
            cmb.Text = "昨日";
            Assert.Equal(1, cmb.SelectedIndex);
            Assert.Equal(0, raised);

            cmb.SelectedItem = "昨日";
            Assert.Equal(0, raised);
            // Moving from index 1 to 0 is the single change expected to raise the event.
            cmb.SelectedIndex = 0;
            Assert.Equal("今日", cmb.SelectedItem);
            Assert.Equal(1, raised);

            // The item added to a bound combo becomes index 2, after the two DataSource items.
            cmb.Items.Add("本周");
            cmb.SelectedItem = "本周";
            Assert.Equal(2, cmb.SelectedIndex);
        }

        /// <summary>
        /// SetDisplayText puts text in the box without raising Search. Clicking Btn_Search then
        /// raises Search once, with that text as Keyword.
        /// </summary>
        [Fact]
        public void SearchBox_Button_RaisesSearchWithKeyword_AndSetDisplayTextDoesNot()
        {
            using (Form host = new Form())
            {
                SearchBox box = new SearchBox();
                box.AutoSearch = true;
                box.Hint = "搜索";
                host.Controls.Add(box);
                host.Show();
                List<string> keywords = new List<string>();
                box.Search += (s, e) => keywords.Add(e.Keyword);

                // With only a Hint set, Keyword is empty, so the hint is never taken as a search
                // term.
                Assert.Equal("", box.Keyword);
                box.SetDisplayText("张三");
                Assert.Empty(keywords);
                ((Button)box.Controls["Btn_Search"]).PerformClick();

                Assert.Equal(new[] { "张三" }, keywords);
            }
        }

        /// <summary>
        /// Text shows the hint while the box is empty, and TextS gives the real content. With
        /// MaxTextLength 5, seven characters are cut to the first five. Clearing TextS brings the
        /// hint back in Text.
        /// </summary>
        [Fact]
        public void DZTextBox_HintIsNotText_AndMaxTextLengthCuts()
        {
            DZTextBox txb = new DZTextBox();
            txb.Hint = "输入访客位置";
            Assert.Equal("输入访客位置", txb.Text);
            Assert.Equal("", txb.TextS);

            txb.MaxTextLength = 5;
            txb.TextS = "一二三四五六七";
            Assert.Equal("一二三四五", txb.TextS);

            txb.TextS = "";
            Assert.Equal("", txb.TextS);
            Assert.Equal("输入访客位置", txb.Text);
        }

        /// <summary>
        /// Closing a modal DZForm with its title close button should end ShowDialog with that
        /// button's DialogResult.
        /// </summary>
        [Fact]
        public void DZForm_CloseButton_ClosesTheDialogWithItsDialogResult()
        {
            using (ClosingForm form = new ClosingForm())
            {
                form.DZStyle = DZFormStyle.OnlyClose;
                form.CloseButtonOfTitle.DialogResult = DialogResult.Abort;
                // The click waits for Shown because ShowDialog blocks until the dialog closes, so
                // no later statement could click it.
                form.Shown += (s, e) => form.CloseButtonOfTitle.PerformClick();

                Assert.Equal(DialogResult.Abort, form.ShowDialog());
                Assert.False(form.Visible);
            }
        }

        /// <summary>
        /// When nothing is checked, Text shows HintText. Checked items come back in data order, not
        /// in the order they were set. Text joins their display members with commas. Clicking the
        /// MuteItemStr row leaves only that item checked, and null clears the checks.
        /// </summary>
        [Fact]
        public void CheckableComboBoxEx_ReportsCheckedItems_AndMuteItemClearsTheOthers()
        {
            CheckableComboBoxEx cmb = new CheckableComboBoxEx();
            cmb.DisplayMember = "Title";
            cmb.GroupMember = "Title";
            cmb.HintText = "标签";
            Tag none = new Tag { Title = "无标签" }, a = new Tag { Title = "a" }, b = new Tag { Title = "b" };
            cmb.DataSource = new List<Tag> { none, a, b };
            cmb.MuteItemStr = "无标签";
            int changes = 0;
            cmb.CheckedItemsChanged += (s, e) => changes++;

            Assert.Equal("标签", cmb.Text);
            // Set as b, a, but expected back as a, b, the DataSource order.
            cmb.CheckedItems = new object[] { b, a };
            Assert.Equal(new object[] { a, b }, cmb.CheckedItems);
            Assert.Equal("a,b", cmb.Text);

            // The row is found by its item, none, which is the MuteItemStr entry, and clicked at x
            // = 10.
            ClickRow(OverlayOf(cmb).FindContainerControl((object)none), 10);
            Assert.Equal(new object[] { none }, cmb.CheckedItems);
            // This only checks that CheckedItemsChanged fired, not how many times.
            Assert.True(changes > 0);

            // A null assignment is accepted, and CheckedItems then reads back as an empty
            // collection, not null.
            cmb.CheckedItems = null;
            Assert.Empty(cmb.CheckedItems);
            Assert.Equal("标签", cmb.Text);
        }
    }
}
