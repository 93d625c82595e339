/*
 * Shows a borderless, topmost pop-up of six check boxes that filter other users by state and
 * device, and stores the choice as a six-flag string in the user settings. The constructor loads
 * the stored flags before it wires the CheckedChanged handlers, and each handler toggles one slot
 * of stateArrsy. When the pop-up loses focus, any set slot raises OnStateChagne, clears the slots,
 * hides the form and writes the flags back. If no slot is set, it only hides.
 */
using System;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule
{
    public partial class OtherUserStateFilter : Form
    {


        #region 字段及属性



        /// <summary>
        /// 显示PC端
        /// </summary>
        public bool ShowPCState
        {
            // Reads straight from the check box, so it reflects edits as soon as they are made,
            // before they are saved.
            get { return Chb_PC.IsCheck; }
        }

        /// <summary>
        /// 显示移动端
        /// </summary>
        public bool ShowOtherState
        {
            get { return Chb_Other.IsCheck; }
        }

        /// <summary>
        /// 显示在线
        /// </summary>
        public bool ShowOnline
        {
            get { return Chb_Online.IsCheck; }
        }
        /// <summary>
        /// 显示离开
        /// </summary>
        public bool ShowAway
        {
            get { return Chb_Away.IsCheck; }
        }
        /// <summary>
        /// 显示忙碌
        /// </summary>
        public bool ShowBusy
        {
            get { return Chb_Busy.IsCheck; }
        }
        /// <summary>
        /// 显示离线
        /// </summary>
        public bool ShowOffline
        {
            get { return Chb_Offline.IsCheck; }
        }
        /// <summary>
        /// 状态筛选设置改变事件
        /// </summary>
        public event EventHandler OnStateChagne;
        /// <summary>
        /// 记录各项设置是否发生变化
        /// </summary>
        public bool[] stateArrsy = new bool[6];
        #endregion

        public OtherUserStateFilter()
        {
            InitializeComponent();
            // Must run before the handlers below are attached, so setting IsCheck from the stored
            // flags does not mark any slot as changed.
            loadSetting();
            Chb_Online.CheckedChanged += new EventHandler(Chb_Online_CheckedChanged);
            Chb_Away.CheckedChanged += new EventHandler(Chb_Away_CheckedChanged);
            Chb_Busy.CheckedChanged += new EventHandler(Chb_Busy_CheckedChanged);
            Chb_Offline.CheckedChanged += new EventHandler(Chb_Offline_CheckedChanged);
            Chb_PC.CheckedChanged += new EventHandler(Chb_PC_CheckedChanged);
            Chb_Other.CheckedChanged += new EventHandler(Chb_Other_CheckedChanged);
            this.Deactivate += new EventHandler(OtherUserStateFilter_Deactivate);
            this.TopMost = true;
        }

        /// <summary>
        /// 根据配置信息，加载状态
        /// </summary>
        private void loadSetting()
        {
            // The stored string holds the flags in the order online, away, busy, offline, PC,
            // mobile, with "1" meaning shown. Any other value reads as unchecked, and fewer than
            // six entries throw IndexOutOfRangeException.
            string[] stateArry = ShellBllGlobal.GetUserSetting().OtherUserStateFilterStr.Split(',');
            Chb_Online.IsCheck = stateArry[0] == "1";
            Chb_Away.IsCheck = stateArry[1] == "1";
            Chb_Busy.IsCheck = stateArry[2] == "1";
            Chb_Offline.IsCheck = stateArry[3] == "1";
            Chb_PC.IsCheck = stateArry[4] == "1";
            Chb_Other.IsCheck = stateArry[5] == "1";
        }

        /// <summary>
        /// 保存状态
        /// </summary>
        private void saveSetting()
        {
            string[] stateArry = new string[6];
            stateArry[0] = Chb_Online.IsCheck ? "1" : "0";
            stateArry[1] = Chb_Away.IsCheck ? "1" : "0";
            stateArry[2] = Chb_Busy.IsCheck ? "1" : "0";
            stateArry[3] = Chb_Offline.IsCheck ? "1" : "0";
            stateArry[4] = Chb_PC.IsCheck ? "1" : "0";
            stateArry[5] = Chb_Other.IsCheck ? "1" : "0";
            ShellBLL.Model.UserSetting model = ShellBllGlobal.GetUserSetting();
            string str = string.Empty;
            // Joins the six flags with commas and no trailing comma. For example, online, busy and
            // PC checked gives "1,0,1,0,1,0", the same layout loadSetting splits.
            for (int i = 0; i < stateArry.Length; i++)
            {
                if (i < 5)
                {
                    str += stateArry[i] + ",";
                }
                else { str += stateArry[i]; }

            }
            model.OtherUserStateFilterStr = str;
            ShellBllGlobal.SaveUserSetting( model, false);
        }

        void OtherUserStateFilter_Deactivate(object sender, EventArgs e)
        {
            // A slot is true only after an odd number of toggles. Checking and then unchecking a
            // box leaves it false, and the pop-up just hides without raising the event or saving.
            foreach (bool oneState in stateArrsy)
            {
                if (oneState)//配置中的某个状态改变
                {
                    if (OnStateChagne != null)
                    {
                        // Raised before saveSetting runs, so handlers should read the Show
                        // properties rather than the stored setting string, which still holds the
                        // old flags at this point.
                        OnStateChagne(this, null);
                    }
                    resetStateArrsy();
                    this.Hide();
                    saveSetting();
                    return;
                }
            }
            this.Hide();
        }
        private void resetStateArrsy()
        {
            // Replaces the array instead of clearing it, so a reference to stateArrsy taken
            // earlier keeps the old flags.
            stateArrsy = new bool[6];
        }

        private void Chb_Other_CheckedChanged(object sender, EventArgs e)
        {
            // Flips rather than sets, so the slot records whether the box differs from its state
            // at the last commit.
            stateArrsy[5] = !stateArrsy[5];
        }

        private void Chb_PC_CheckedChanged(object sender, EventArgs e)
        {
            stateArrsy[4] = !stateArrsy[4];
        }

        private void Chb_Offline_CheckedChanged(object sender, EventArgs e)
        {
            stateArrsy[3] = !stateArrsy[3];
        }

        private void Chb_Busy_CheckedChanged(object sender, EventArgs e)
        {
            stateArrsy[2] = !stateArrsy[2];
        }

        private void Chb_Away_CheckedChanged(object sender, EventArgs e)
        {
            stateArrsy[1] = !stateArrsy[1];
        }

        private void Chb_Online_CheckedChanged(object sender, EventArgs e)
        {
            stateArrsy[0] = !stateArrsy[0];
        }

    }
}
