/*
 * Shows one past chat session as a fixed-width card: the time span, a label for how the session
 * started, the remark, and the tags drawn as coloured labels in a flow panel. The constructor
 * stores the session model, wires the child-control events and calls init, which renders every
 * field from Model. The remark and tag links open a dialog and, on OK, save the edited session
 * through HistoryManager. They then re-read it from storage into Model and rerun init, so the card
 * always reflects the stored copy rather than the dialog's object. Clicks on the remark text or
 * the tag area are passed on as clicks on the card itself.
 */
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.SessionModel;
using MineTec.WeiXinModel.MessageModel;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace MineTec.CommunicationModule.ClientManage
{
    /// <summary>
    /// 交谈卡片
    /// </summary>
    public partial class ConversationCard : UserControl
    {
        #region======================================属性
        /// <summary>
        /// 已经选中
        /// </summary>
        public bool IsFocused
        {
            get
            {
                // Selection is inferred from the current background colour, so the getter reports
                // true only after the setter has applied this exact colour.
                return BackColor == ColorTranslator.FromHtml("#e9eafd");
            }
            set
            {
                if (value)
                {
                    BackColor = ColorTranslator.FromHtml("#e9eafd");
                }
                else
                {
                    BackColor = Color.White;
                }
            }
        }
        /// <summary>
        /// 会话数据
        /// </summary>
        public WeiXinHistorySessionInFo Model { get; private set; }
        #endregion

        #region=====================================构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="model"></param>
        public ConversationCard(WeiXinHistorySessionInFo model)
        {
            // Model is set first because init reads it, and init must run after
            // InitializeComponent because it writes to the designer-created controls.
            this.Model = model;
            InitializeComponent();
            Btn_Remark.Click += Btn_Remark_Click;
            Btn_Tag.Click += Btn_Tag_Click;
            FPan_Tags.Click += FPan_Tags_Click;
            Lab_Remark.Click += Lab_Remark_Click;
            // Subscribed before init runs, so setting the remark text during init already applies
            // the matching text colour.
            Lab_Remark.TextChanged += Lab_Remark_TextChanged;
            init();
        }
        #endregion

        #region======================================方法
        /// <summary>
        /// 初始化
        /// </summary>
        private void init()
        {
            // The end time is formatted without its date, so a session ending on a later day shows
            // only the end hour and minute.
            Lab_Time.Text = Model.StartTime.ToString("yyyy.MM.dd HH:mm") + " - " + Model.EndTime.ToString("HH:mm");
            Lab_Type.Text = this.getConversationType();
            Lab_Remark.Text = string.IsNullOrEmpty(Model.SessionRemark) ? "请添加会话备注" : Model.SessionRemark;
            // Tags are rebuilt before setHeight, and both depend only on whether SessionTagID is
            // empty.
            this.initTags();
            Btn_Remark.Text = string.IsNullOrEmpty(Model.SessionRemark) ? "添加" : "修改";
            Btn_Tag.Text = string.IsNullOrEmpty(Model.SessionTagID) ? "添加" : "修改";
            setHeight();
            // The tag placeholder is visible only when there are no tags, since the tag panel
            // would otherwise sit over it.
            Lab_Tag.Visible = string.IsNullOrEmpty(Model.SessionTagID);
        }

        #region===================================================备注内容更改事件
        private void Lab_Remark_TextChanged(object sender, EventArgs e)
        {
            // Only this exact text gets the grey colour; any other text, including the designer's
            // initial remark text, is shown in dark grey.
            if (Lab_Remark.Text == "请填写备注")
            {
                Lab_Remark.ForeColor = ColorTranslator.FromHtml("#999");
            }
            else
            {
                Lab_Remark.ForeColor = ColorTranslator.FromHtml("#333");
            }

        }
        #endregion

        /// <summary>
        /// 调整高度
        /// </summary>
        private void setHeight()
        {
            if (string.IsNullOrEmpty(Model.SessionTagID))
            {
                // 75 px fits the time, type and remark rows; 100 px also leaves room for the tag
                // row.
                Height = 75;
            }
            else
            {
                Height = 100;
            }

        }

        #region====================================================添加/修改备注--按钮事件
        /// <summary>
        /// 添加/修改备注按钮点击事件
        /// </summary>
        private void Btn_Remark_Click(object sender, EventArgs e)
        {
            HistoryRemarkForm frm = new HistoryRemarkForm(this.Model);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // The dialog's edited session is saved first, and the stored copy is read back
                // afterwards, so Model holds what was actually persisted.
                HistoryManager.UpdateWeiXinSessionByID(frm.HisSession);
                // The key values are read from the old Model before the assignment replaces it.
                this.Model = HistoryManager.GetWeiXinSessionByID(Model.AppID, Model.SessionID, Model.ClientID, false);
                init();
            }
        }
        #endregion

        #region======================================添加/修改标签--按钮事件
        /// <summary>
        /// 添加/修改标签点击事件
        /// </summary>
        private void Btn_Tag_Click(object sender, EventArgs e)
        {
            HistoryTagForm frm = new HistoryTagForm(this.Model);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                HistoryManager.UpdateWeiXinSessionByID(frm.HisSession);
                this.Model = HistoryManager.GetWeiXinSessionByID(Model.AppID, Model.SessionID, Model.ClientID, false);
                init();
            }
        }
        #endregion

        #region=====================================事件
        private void FPan_Tags_Click(object sender, EventArgs e)
        {
            // Raises the card's own Click, so a parent listening on the card also reacts when the
            // click lands on this child.
            this.InvokeOnClick(this, e);
        }
        private void Lab_Remark_Click(object sender, EventArgs e)
        {
            this.InvokeOnClick(this, e);
        }
        #endregion

        #region======================================加载已有的标签
        /// <summary>
        /// 加载已有的标签
        /// </summary>
        private void initTags()
        {
            this.updateTag(this.Model.SessionTagID);
        }

        /// <summary>
        /// 更新标签显示
        /// </summary>
        /// <param name="tagIDs">标签ID字符串</param>
        private void updateTag(string tagIDs)
        {
            foreach (var item in this.FPan_Tags.Controls)
            {
                ((Control)item).Dispose();
            }
            // Clearing after disposal leaves the panel empty even for an empty tag string, which
            // removes the old tags.
            this.FPan_Tags.Controls.Clear();
            this.FPan_Tags.Padding = new Padding(6, 4, 2, 0);
            if (string.IsNullOrEmpty(tagIDs))
            {
                return;
            }
            var list = ConversationSettingManager.GetSessionTagList();
            // Sorts the tag list ascending by OrderIndex so tags show in configured order; for
            // example, indexes 3, 1, 2 become 1, 2, 3.
            list.Sort((x, y) => x.OrderIndex == y.OrderIndex ? 0 : x.OrderIndex > y.OrderIndex ? 1 : -1);
            int i = 0;
            foreach (var item in list)
            {
                // A tag is shown when its ID is one of the comma-separated entries in tagIDs.
                if (tagIDs.Split(',').Contains(item.ID))
                {
                    DZSuperLable label = new DZSuperLable()
                    {
                        AutoSize = true,
                        BackColor = Color.White,
                        IsOnlyDisplay = true,
                        ForeColor = ColorTranslator.FromHtml("#666"),
                        TagColor = ColorTranslator.FromHtml(item.TagColor),
                        TagWidth = 16,
                        Margin = new Padding(2, 2, 2, 2),
                        Padding = new Padding(5, 4, 2, 5),
                        Font = new Font("微软雅黑", 9F, FontStyle.Regular),
                        Text = item.Title,
                        IsShowTag = true,       //显示标签显示色块
                        IsShowBorder = true,    //显示标签边框
                    };

                    this.FPan_Tags.Controls.Add(label);
                    i++;
                }
            }
        }


        #endregion


        /// <summary>
        /// 获得会话来源
        /// </summary>
        private string getConversationType()
        {
            string source = string.Empty;
            // SessionSource is cast to the enum; a value not listed here falls to default and the
            // type label shows an empty string.
            switch ((SessionSourceOption)this.Model.SessionSource)
            {
                case SessionSourceOption.Unknown:
                    {
                        source = "未知会话";
                        break;
                    }
                case SessionSourceOption.ClientOpenSession:
                    {
                        source = "访客发起";
                        break;
                    }
                case SessionSourceOption.UserOpenSession:
                    {
                        source = "客服发起";
                        break;
                    }
                case SessionSourceOption.SystemOpenSession:
                    {
                        source = "系统发起";
                        break;
                    }
                case SessionSourceOption.AutoInviteGuestSession:
                    {
                        source = "自动邀约";
                        break;
                    }
                case SessionSourceOption.CoerceInviteGuestSession:
                    {
                        source = "强制邀请";
                        break;
                    }
                case SessionSourceOption.MassInviteGuestSession:
                    {
                        source = "群发邀请";
                        break;
                    }
                default:
                    break;
            }
            return source;
        }
        #endregion
     }
}
