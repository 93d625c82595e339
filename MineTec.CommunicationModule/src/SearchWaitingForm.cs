/*
 * Shows a small wait box with a status label and one cancel button, and its only behaviour is
 * closing itself when that button is clicked.
 */
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using System;
using System.Windows.Forms;
using Minetec.BaseUI;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 查询等待框
    /// </summary>
    public partial class SearchWaitingForm : DZForm
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public SearchWaitingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing is the whole reaction to cancel, and nothing here stops the running search.
            this.Close();
        }
    }
}
