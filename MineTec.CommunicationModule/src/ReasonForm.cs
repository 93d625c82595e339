/*
 * Asks for a reason when a chat session is sent back (flag 1) or closed (flag 2). The constructor
 * sets the title and wires the events. On Load, preset reasons of the matching type or of type All
 * are fetched, ordered by OrderIndex and bound to the combo, and the first one prefills the text
 * box. Picking a preset copies its Content into the text box. OK accepts only non-blank trimmed
 * text, stores it in Reason and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using MineTec.CompanyModel.SessionModel;
using Minetec.BaseUI.BaseControl.Cmb;
using System.Collections;
using MineTec.CommunicationBLL.Manage;
using Minetec.BaseUI.BaseControl;

namespace MineTec.CommunicationModule
{
    public partial class ReasonForm : DZFormNew
    {
        #region 属性

        /// <summary>
        /// 选择理由
        /// </summary>
        public string Reason { get; private set; }

        #endregion

        #region 私有字段

        /// <summary>
        /// Chooses the preset type in the Load handler: 1 for Back, 2 for Close; any other value
        /// keeps the designed title and gives an empty preset list.
        /// </summary>
        private int _flag = 0;

        #endregion

        #region 构造函数

        public ReasonForm(int flag)
        {
            InitializeComponent();

            this._flag = flag;

            if (flag == 1)
            {
                this.Lab_Title.Text = string.Format("{0}-理由", "退回会话");
            }
            if (flag == 2)
            {
                this.Lab_Title.Text = string.Format("{0}-理由", "关闭会话");
            }
            this.LabReasonCount.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00a8ff");

            this.LabReasonCount.SetAssociateTextBox(this.Txb_Reason, 100, "理由");

            this.Txb_Reason.Hint = "请输入理由";

            this.Cmb_Reason.CustomPopupWidth = true;

            // CustomPopupWidth is switched on just above, and this gives the drop-down the combo's
            // own width, which is 340 from the designer size.
            this.Cmb_Reason.PopupWidth = (uint)this.Cmb_Reason.Width;

            // Binding waits for Load, by which time _flag has already been stored.
            this.Load += new EventHandler(ReasonForm_Load);

            this.Btn_OK.Click += new EventHandler(Btn_OK_Click);

            this.Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);
        }

        #endregion

        #region View Event

        /// <summary>
        /// 切换理由事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_Reason_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            // When a preset is chosen, its Content replaces whatever was typed in the text box.
            if (this.Cmb_Reason.SelectedItem != null)
            {
                SessionTitleInFo item = this.Cmb_Reason.SelectedItem as SessionTitleInFo;

                if (item.Content == "请选择理由")
                {
                    this.Txb_Reason.Text = string.Empty;
                    return;
                }

                this.Txb_Reason.Text = item.Content;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Ends the dialog with Cancel and leaves Reason unset.
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // TextS is trimmed before the check, so whitespace-only input counts as empty, and the
            // dialog then stays open.
            if (string.IsNullOrEmpty(this.Txb_Reason.TextS.Trim()))
            {
                DZMessageBox.Show("请您输入有效的理由", "提示", MessageBoxButtons.OK, false);
                return;
            }

            // Reason is set only on this path, so it stays null when the dialog ends any other
            // way.
            this.Reason = this.Txb_Reason.TextS.Trim();

            this.DialogResult = DialogResult.OK;

            this.Close();
        }


        #endregion

        #region 功能函数

        /// <summary>
        /// 获取队列中的最大值
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private int GetBiggestValue(IList<int> list)
        {
            // Starts at 0, so an empty list or one holding only negative values yields 0; for
            // example, keys {3, 5} give 5.
            int res = 0;

            foreach (int v in list)
            {
                if (v > res)
                {
                    res = v;
                }
            }

            return res;
        }

        /// <summary>
        /// 获取排序后的队列
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private List<SessionTitleInFo> GetSortedSessionTitleList(SessionTitleTypeOption type)
        {
            SortedList<int, SessionTitleInFo> tmpList = new SortedList<int, SessionTitleInFo>();

            // Presets of type All appear in both the Back list and the Close list.
            ConversationSettingManager.GetSessionTitle().FindAll(x => (x.TitleType == type || x.TitleType == SessionTitleTypeOption.Share)).ForEach(x =>
            {
                // A duplicate OrderIndex moves past the current largest key and is written back
                // onto the item. For indexes 1, 1, 2, the second 1 becomes 2, and the later 2 then
                // collides and becomes 3.
                if (tmpList.ContainsKey(x.OrderIndex))
                {
                    x.OrderIndex = GetBiggestValue(tmpList.Keys) + 1;
                }

                tmpList.Add(x.OrderIndex, x);
            });

            // SortedList keeps its keys ascending, so Values come out in OrderIndex order.
            return new List<SessionTitleInFo>(tmpList.Values);
        }

        #endregion

        #region 内部事件
        /// <summary>
        /// 绑定标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReasonForm_Load(object sender, EventArgs e)
        {
            System.Collections.Generic.List<SessionTitleInFo> list = new System.Collections.Generic.List<SessionTitleInFo>();

            if (_flag == 1)
            {
                list = GetSortedSessionTitleList(SessionTitleTypeOption.BackSession);
            }
            if (_flag == 2)
            {
                list = GetSortedSessionTitleList(SessionTitleTypeOption.CloseSession);
            }

            // The placeholder is added only when no preset matched, so list[0] below always
            // exists. When presets exist, the first preset is selected and prefills the text box
            // instead.
            if (list.Count == 0)
            {
                if (!list.Exists(n => n.Title == "请选择理由"))
                {
                    list.Insert(0,new SessionTitleInFo()
                    {
                        Title = "请选择理由",
                        Content = string.Empty,
                    });
                }
            }

            this.Cmb_Reason.DisplayMember = "Title";

            this.Cmb_Reason.DataSource = list;

            this.Cmb_Reason.SelectedIndex = 0;

            // The text is filled here directly because the change handler is not attached yet; for
            // the placeholder this is its empty Content.
            this.Txb_Reason.Text = list[0].Content;

            // The handler is attached only after the initial selection and prefill, so setting
            // SelectedIndex above never runs it.
            this.Cmb_Reason.SelectedItemChanged += new EventHandler<ComboBoxItemClickedEventArgs>(Cmb_Reason_SelectedItemChanged);
        }
        #endregion
    }
}
