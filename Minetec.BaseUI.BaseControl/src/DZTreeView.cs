/*
 * Owner-draws a three-level tree and floats a small strip of action buttons over the row under the
 * pointer. Mouse moves repaint the old and new hovered rows directly. Painting a row as Hot moves
 * the shared button panel onto it and stores that node in the panel's Tag, which the button
 * handlers later read to raise ControlButtonClicked. Locking hides the editing buttons and blocks
 * dragging, AutoHeight fits the control's height to its visible rows, and an application-wide
 * message filter passes mouse-wheel messages over the tree on to its parent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Minetec.BaseUI.BaseControl
{
    public class DZTreeView : TreeView, IMessageFilter
    {
        public bool AutoHeight { get; set; }
        /// <summary>
        /// Node last drawn as hovered; a row is repainted only when the node under the pointer
        /// differs from this one.
        /// </summary>
        private TreeNode currentNode;

        /// <summary>
        /// Shared strip holding the send, edit, delete and add buttons in that order. MovePanel
        /// addresses them by index 0 to 3, so the order of Controls.Add in BuildControlPanel must
        /// stay as it is.
        /// </summary>
        private FlowLayoutPanel controlPanel;

        private bool _isLock;

        /// <summary>
        /// When true, items cannot be dragged and the hover panel offers only the send button, and
        /// only on level-2 rows.
        /// </summary>
        public bool IsLocked
        {
            get { return _isLock; }
            set { _isLock = value; }
        }
        Color blackTextColor = Color.FromArgb(20, 20, 20);
        Color itemTextColor = Color.FromArgb(102, 102, 102);
        Color blueTextColor = ColorTranslator.FromHtml("#1CA3FD");

        Brush selectedBrush = new SolidBrush(Color.FromArgb(234, 234, 234));
        Brush hoverBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
        Brush normalBrush = new SolidBrush(Color.FromArgb(247, 247, 247));

        [DllImport("user32.dll", EntryPoint = "WindowFromPoint")]
        private static extern IntPtr WindowFromPoint(Point pt);
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        /// <summary>
        /// Runs for messages from the whole application loop, because the constructor registers it
        /// with Application. For a wheel message, LParam holds the screen point, x in the low 16
        /// bits and y in the high 16 bits. If that point is over this tree, the message is resent
        /// to the parent and true swallows it, so the tree never scrolls itself. Any exception,
        /// such as when there is no parent yet, is swallowed and the message passes on.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            if (msg.Msg == 0x20a)//table mouse wheel
            {
                try
                {
                    if (WindowFromPoint(new Point(unchecked((short)(msg.LParam.ToInt32() & 0xffff)), msg.LParam.ToInt32() >> 16)) == this.Handle)
                    {
                        SendMessage(this.Parent.Handle, msg.Msg, msg.WParam, msg.LParam);
                        return true;
                    }
                }
                catch
                { }
            }
            return false;
        }

        public DZTreeView()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            FullRowSelect = true;
            ItemHeight = 26;
            HotTracking = true;
            ShowLines = true;
            AutoHeight = false;
            IsLocked = false;
            this.BuildControlPanel();
            AfterExpand += new TreeViewEventHandler(DZTreeView_AfterExpand);
            AfterCollapse += new TreeViewEventHandler(DZTreeView_AfterCollapse);
            // Removing before adding keeps this instance from being in the filter list twice.
            Application.RemoveMessageFilter(this);
            Application.AddMessageFilter(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.RemoveMessageFilter(this);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Skipping the base call while locked means ItemDrag is never raised, so no drag can
        /// start.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            if (!IsLocked)
            {
                base.OnItemDrag(e);
            }
        }

        void DZTreeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (AutoHeight)
            {
                Height = GetContentHeight();
            }
        }

        void DZTreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (AutoHeight)
            {
                Height = GetContentHeight();
            }
        }

        /// <summary>
        /// Finds the last visible row by taking the last top-level node and stepping into its last
        /// child while the node is expanded and has children. That row's bottom edge is the height:
        /// three visible rows of 26 pixels starting at the top give 78. An empty tree gives 0.
        /// </summary>
        private int GetContentHeight()
        {
            if (Nodes.Count == 0)
            {
                return 0;
            }
            TreeNode node = Nodes[Nodes.Count - 1];
            while (node.IsExpanded && node.Nodes.Count > 0)
            {
                node = node.Nodes[node.Nodes.Count - 1];
            }
            return node.Bounds.Bottom;
        }

        private void RefreshControlHeight()
        {
            if (AutoHeight)
            {
                Height = GetContentHeight();
            }
        }

        /// <summary>
        /// Paints one row: background by level and state, then the expand icon, then the text.
        /// OnMouseMove and OnMouseLeave also call it directly, with a full-width row rectangle and
        /// an explicit Hot or Default state.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = false;

            Color bkgdColor = Color.Empty;

            //draw top level bkgd
            if (e.Node.Level == 0 && !e.Node.IsExpanded)
            {
                // Collapsed top-level rows get a darker band; expanded top-level rows fall through
                // to the lighter row colour.
                bkgdColor = ColorTranslator.FromHtml("#EBEBEB");
                using (SolidBrush bkgdBrush = new SolidBrush(bkgdColor))
                using (Pen linePen = new Pen(ColorTranslator.FromHtml("#E2E2E2")))
                {
                    e.Graphics.FillRectangle(bkgdBrush, e.Bounds);
                    e.Graphics.DrawLine(linePen, 0, e.Bounds.Top, e.Bounds.Width, e.Bounds.Top);
                    e.Graphics.DrawLine(linePen, 0, e.Bounds.Bottom - 1, e.Bounds.Width, e.Bounds.Bottom - 1);
                }
            }
            else
            {
                // Only rows below the top level turn white when hovered or selected.
                if ((e.State == TreeNodeStates.Hot || e.Node.IsSelected) && e.Node.Level != 0)
                {
                    bkgdColor = Color.White;
                    using (SolidBrush bkgdBrush = new SolidBrush(bkgdColor))
                    {
                        e.Graphics.FillRectangle(bkgdBrush, e.Bounds);
                    }
                }
                else
                {
                    bkgdColor = ColorTranslator.FromHtml("#F7F7F7");
                    using (SolidBrush bkgdBrush = new SolidBrush(bkgdColor))
                    {
                        e.Graphics.FillRectangle(bkgdBrush, e.Bounds);
                    }
                }
            }

            // The panel goes at the row's right edge, 3 pixels below its top, and takes the row's
            // background colour.
            if (e.State == TreeNodeStates.Hot)
            {
                int x = e.Bounds.X + e.Bounds.Width;
                int y = e.Bounds.Y + 3;

                MovePanel(x, y, e.Node, bkgdColor);
            }

            // The icon sits 28 pixels left of the label and 8 below its top. Expanded icons move 3
            // down and collapsed ones 3 right. Collapsed nodes without children get no icon.
            Point iconLocation = new Point(e.Node.Bounds.X - 28, e.Node.Bounds.Y + 8);
            if (e.Node.IsExpanded)
            {
                iconLocation.Y += 3;
            }
            else
            {
                iconLocation.X += 3;
            }

            //draw expanded icon
            if (e.Node.IsExpanded)
            {
                if (e.Node.Level == 0)
                {
                    e.Graphics.DrawImage(Properties.Resources.tree_node_expanded_blue, iconLocation);
                }
                else
                {
                    e.Graphics.DrawImage(Properties.Resources.tree_node_expanded_black, iconLocation);
                }
            }
            else if (!e.Node.IsExpanded && e.Node.Nodes.Count > 0)
            {
                if (e.Node.Level == 0)
                {
                    e.Graphics.DrawImage(Properties.Resources.tree_node_collapsed_blue, iconLocation);
                }
                else
                {
                    e.Graphics.DrawImage(Properties.Resources.tree_node_collapsed_black, iconLocation);
                }
            }

            //draw text
            using (Font font = new Font(new FontFamily("微软雅黑"), 10f, FontStyle.Regular))
            {
                // Level-2 rows draw a blue type tag, then the node text 30 pixels right of the
                // label start. Other levels draw only the text, 12 pixels left of the label start.
                using (Brush textBrush = new SolidBrush(
                    e.Node.Level == 0 ? blueTextColor : e.Node.Level == 1 ? blackTextColor : itemTextColor
                    ))
                {
                    //item
                    if (e.Node.Level == 2)
                    {
                        using (Brush typeBrush = new SolidBrush(blueTextColor))
                        {
                            e.Graphics.DrawString(GetItemTypeString(), font, typeBrush,
                                e.Node.Bounds.Left - 22, e.Node.Bounds.Top + 3);
                        }

                        e.Graphics.DrawString(e.Node.Text, font, textBrush, e.Node.Bounds.Left + 30,
                            e.Node.Bounds.Top + 3);
                    }
                    else
                    {
                        e.Graphics.DrawString(e.Node.Text, font, textBrush, e.Node.Bounds.Left - 12,
                            e.Node.Bounds.Top + 3);
                    }
                }
            }
            base.OnDrawNode(e);
        }

        private string GetItemTypeString()
        {
            return "【文本】";
        }

        /// <summary>
        /// The text area is taken as running from 12 pixels left of the label to 17 pixels short of
        /// its right edge. A double click outside it, such as on the icon, toggles expansion.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            TreeNode node = GetNodeAt(e.Location);
            if (node == null)
            {
                return;
            }
            Rectangle rect = new Rectangle(node.Bounds.Left - 12, node.Bounds.Y, node.Bounds.Width - 5, node.Bounds.Height);
            if (node != null && !rect.Contains(e.Location))
            {
                if (!node.IsExpanded)
                {
                    node.Expand();
                }
                else
                {
                    node.Collapse();
                }
            }
        }

        /// <summary>
        /// The AfterExpand handler runs inside the base call, so any AutoHeight resize happens
        /// before this full repaint redraws the rows below.
        /// </summary>
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            e.Node.TreeView.Refresh();
        }

        /// <summary>
        /// Clicking empty space below the last row sets SelectedNode to null.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            TreeNode node = GetNodeAt(e.Location);
            this.SelectedNode = node;
        }

        /// <summary>
        /// When the hovered node changes, the new one is drawn Hot, which also moves the panel, and
        /// the old one is redrawn Default. Drawing goes straight to a Graphics from CreateGraphics
        /// instead of waiting for a paint.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            TreeNode node = GetNodeAt(e.Location);

            using (Graphics g = CreateGraphics())
            {
                if (currentNode != node)
                {
                    if (node != null)
                    {
                        OnDrawNode(new DrawTreeNodeEventArgs(g, node, new Rectangle(0, node.Bounds.Y, this.Width, node.Bounds.Height), TreeNodeStates.Hot));
                    }

                    if (currentNode != null)
                    {
                        OnDrawNode(new DrawTreeNodeEventArgs(g, currentNode, new Rectangle(0, currentNode.Bounds.Y, this.Width, currentNode.Bounds.Height), TreeNodeStates.Default));
                    }
                }
            }

            currentNode = node;
        }

        /// <summary>
        /// The panel stays visible with its Tag. Moving from the row onto a panel button leaves the
        /// tree, and the button still acts on that row's node.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (currentNode != null)
            {
                using (Graphics g = CreateGraphics())
                {
                    OnDrawNode(new DrawTreeNodeEventArgs(g, currentNode, new Rectangle(0, currentNode.Bounds.Y, this.Width, currentNode.Bounds.Height), TreeNodeStates.Default));
                }
            }
        }

        /// <summary>
        /// Built once and hidden until the first hover. Its width here is replaced on every
        /// MovePanel call.
        /// </summary>
        private void BuildControlPanel()
        {
            controlPanel = new FlowLayoutPanel();
            this.controlPanel.Height = 18;
            this.controlPanel.Width = 90;
            this.controlPanel.FlowDirection = FlowDirection.LeftToRight;
            this.controlPanel.Visible = false;
            this.controlPanel.BackColor = ColorTranslator.FromHtml("#F7F7F7");
            this.controlPanel.WrapContents = false;
            Button send = new Button();
            send.BackgroundImage = Properties.Resources.button_send;
            send.Width = 30;
            send.Height = 15;
            send.Click += new EventHandler(SendButton_Click);
            SetButtonCommonStyles(send);
            this.controlPanel.Controls.Add(send);

            Button edit = new Button();
            edit.BackgroundImage = Properties.Resources.button_edit;
            edit.Width = 15;
            edit.Height = 15;
            SetButtonCommonStyles(edit);
            edit.Click += new EventHandler(EditButton_Click);
            this.controlPanel.Controls.Add(edit);

            Button delete = new Button();
            delete.BackgroundImage = Properties.Resources.button_delete;
            delete.Width = 15;
            delete.Height = 15;
            SetButtonCommonStyles(delete);
            delete.Click += new EventHandler(DeleteButton_Click);
            this.controlPanel.Controls.Add(delete);

            Button add = new Button();
            add.BackgroundImage = Properties.Resources.button_add;
            add.Width = 15;
            add.Height = 15;
            SetButtonCommonStyles(add);
            add.Click += new EventHandler(AddButton_Click);
            this.controlPanel.Controls.Add(add);

            this.Controls.Add(controlPanel);
        }

        private void SetButtonCommonStyles(Button button)
        {
            button.Text = string.Empty;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderColor = Color.White;
            button.FlatAppearance.BorderSize = 0;
            button.BackColor = Color.White;
        }

        /// <summary>
        /// Level 0 shows add only (width 18), level 1 shows edit, delete and add (60), and level 2
        /// shows send, edit and delete (75). When locked, only send on level-2 rows remains (45),
        /// and other levels get width 0. The strip is right-aligned 10 pixels from x: x = 300 at
        /// level 1 gives left 230.
        /// </summary>
        private void MovePanel(int x, int y, TreeNode node, Color backColor)
        {
            if (!controlPanel.Visible)
            {
                controlPanel.Visible = true;
            }

            controlPanel.Tag = node;
            controlPanel.BackColor = backColor;

            if (node.Level == 0)
            {
                controlPanel.Controls[0].Visible = false;
                controlPanel.Controls[1].Visible = false;
                controlPanel.Controls[2].Visible = false;
                controlPanel.Controls[3].Visible = true;
                controlPanel.Width = 18;
            }
            else if (node.Level == 1)
            {
                controlPanel.Controls[0].Visible = false;
                controlPanel.Controls[1].Visible = true;
                controlPanel.Controls[2].Visible = true;
                controlPanel.Controls[3].Visible = true;
                controlPanel.Width = 60;
            }
            else if (node.Level == 2)
            {
                controlPanel.Controls[0].Visible = true;
                controlPanel.Controls[1].Visible = true;
                controlPanel.Controls[2].Visible = true;
                controlPanel.Controls[3].Visible = false;
                controlPanel.Width = 75;
            }

            if (IsLocked)
            {
                controlPanel.Controls[0].Visible = false;
                controlPanel.Controls[1].Visible = false;
                controlPanel.Controls[2].Visible = false;
                controlPanel.Controls[3].Visible = false;
                if (node.Level == 2)
                {
                    controlPanel.Controls[0].Visible = true;
                    controlPanel.Width = 45;
                }
                else
                {
                    controlPanel.Controls[0].Visible = false;
                    controlPanel.Width = 0;
                }
            }

            controlPanel.Location = new Point(x - controlPanel.Width - 10, y);
        }

        void SendButton_Click(object sender, EventArgs e)
        {
            RaiseClickedEvent(ControlButtons.Send);
        }

        void EditButton_Click(object sender, EventArgs e)
        {
            RaiseClickedEvent(ControlButtons.Edit);
        }

        /// <summary>
        /// Resizing after the event lets AutoHeight reflect nodes the handlers removed or added.
        /// </summary>
        void DeleteButton_Click(object sender, EventArgs e)
        {
            RaiseClickedEvent(ControlButtons.Delete);
            RefreshControlHeight();
        }

        void AddButton_Click(object sender, EventArgs e)
        {
            RaiseClickedEvent(ControlButtons.Add);
            RefreshControlHeight();
        }

        /// <summary>
        /// Does nothing until the panel has been placed on a node. Each handler is called through
        /// DynamicInvoke, which wraps a thrown exception in TargetInvocationException; the handlers
        /// after it are not called.
        /// </summary>
        private void RaiseClickedEvent(ControlButtons button)
        {
            TreeNode node = controlPanel.Tag as TreeNode;
            if (node == null)
            {
                return;
            }

            if (ControlButtonClicked != null)
            {
                ControlButtonClickedEventArgs arg = new ControlButtonClickedEventArgs(button, node);
                foreach (Delegate handler in ControlButtonClicked.GetInvocationList())
                {
                    handler.DynamicInvoke(this, arg);
                }
            }
        }

        public event EventHandler<ControlButtonClickedEventArgs> ControlButtonClicked;

        /// <summary>
        /// These values do not match the panel's button indices, which run send, edit, delete, add.
        /// </summary>
        public enum ControlButtons
        {
            Add = 0,
            Delete,
            Edit,
            Send
        }

        public class ControlButtonClickedEventArgs : EventArgs
        {
            public ControlButtonClickedEventArgs(ControlButtons button, TreeNode node)
            {
                this.Button = button;
                this.Node = node;
            }
            public ControlButtons Button { get; set; }
            public TreeNode Node { get; set; }
        }
    }
}
