/*
 * An empty confirmation form: the constructor runs InitializeComponent, which only creates the
 * components container, sets font-based scaling and the caption, and adds no controls.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Minetec.BaseUI;


namespace MineTec.CommunicationModule.MassInvent
{
    public class SendConfirmForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;

        public SendConfirmForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components is null only if InitializeComponent never ran; otherwise the
                // container it created is released here before the base form disposes itself.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "SendConfirmWindow";
        }
        #endregion
    }
}
