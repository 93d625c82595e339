/*
 * Fills one row of labels with an account's four counts and titles; UpdateData rewrites the counts
 * and title on every call, while setOffSet shifts only the count columns.
 */
using System.Windows.Forms;

namespace MineTec.CommunicationModule.RealTimeData
{
    public partial class RealTimeDataItem : UserControl
    {
        /// <summary>
        /// Set only by UpdateData.
        /// </summary>
        public string ID { get; private set; }


        public string PID { get; set; }

        public RealTimeDataItem()
        {
            InitializeComponent();
        }


        public void UpdateData(string id, int dayData, int dayNewData, int currentData, int currentNewData, string title = "", string extraTitle = "")
        {
            ID = id;
            Lab_CurrentData.Text = currentData.ToString();
            Lab_CurrentNewData.Text = currentNewData.ToString();
            Lab_DayData.Text = dayData.ToString();
            Lab_DayNewData.Text = dayNewData.ToString();
            Lab_Title.Text = title;
            // An empty extraTitle leaves any earlier subtitle and the raised title position
            // unchanged.
            if (!string.IsNullOrEmpty(extraTitle))
            {
                // Moves the title up from 12 so the subtitle at 21 fits beneath it.
                Lab_Title.Top = 4;
                Lab_ExtraTitle.Visible = true;
                Lab_ExtraTitle.Text = extraTitle;
            }

        }

        public void UpdateTitle(string title)
        {
            Lab_Title.Text = title;
        }

        /// <summary>
        /// Offsets add to the current Left, so calls accumulate: two calls with 10 move each column
        /// 20 pixels.
        /// </summary>
        public void setOffSet(int offset)//使项目有偏移量，防止出现因公众号名称过长导致的挡住其它信息的情况
        {
            Lab_DayData.Left += offset;
            Lab_DayNewData.Left += offset;
            Lab_CurrentData.Left += offset;
            Lab_CurrentNewData.Left += offset;
        }
    }
}
