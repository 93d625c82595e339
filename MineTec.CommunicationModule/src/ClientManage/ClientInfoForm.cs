/*
 * Dialog with two tabs, visitor details and past conversations, each filled by a view docked to
 * fill its page. Update stores the client and app IDs, and data is loaded only for the selected
 * tab, again on every Update and on every tab change.
 */
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Properties;
using MineTec.ShellBLL;
using System;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.ClientManage
{
    public partial class ClientInfoForm : DZFormNew
    {
        private string _clientID;
        private string _appID;

        private TabPage TP_ClientInfo = new TabPage();
        /// <summary>
        /// The pages and their views exist for the form's whole life; the constructor adds them to
        /// Tab_Main once.
        /// </summary>
        private ClientViewBig _clientInfoView = new ClientViewBig();

        private TabPage TP_HisConversations = new TabPage();
        private ConversationsViewBig _conversationsView = new ConversationsViewBig();

        public ClientInfoForm()
        {
            InitializeComponent();

            TP_ClientInfo.Tag = Resources.访客资料;
            TP_HisConversations.Tag = Resources.历史记录;

            TP_ClientInfo.Text = "访客信息";
            TP_HisConversations.Text = "历史记录";

            this.Tab_Main.TabPages.Add(TP_ClientInfo);
            this.Tab_Main.TabPages.Add(TP_HisConversations);

            TP_ClientInfo.Controls.Add(_clientInfoView);
            _clientInfoView.Dock = DockStyle.Fill;

            TP_HisConversations.Controls.Add(_conversationsView);
            _conversationsView.Dock = DockStyle.Fill;

            // Every tab switch reloads the newly selected page using the IDs from the last Update.
            this.Tab_Main.SelectPageChanged += Tab_Main_SelectPageChanged;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                return base.CreateParams;
            }
        }

        private void Tab_Main_SelectPageChanged(object sender, EventArgs e)
        {
            setPageData();
        }

        public void Update(string clientID, string appid)
        {
            _clientID = clientID;
            _appID = appid;

            // The designer leaves no tab selected, so the first Update opens the details tab,
            // giving setPageData a page to fill.
            if (Tab_Main.SelectedTab == null)
            {
                Tab_Main.SelectedTab = TP_ClientInfo;
            }

            setPageData();
        }

        private void setPageData()
        {
            if (this.Tab_Main.SelectedTab == this.TP_ClientInfo)
            {
                // Details are fetched on a background task, with this form and a loading text
                // passed to DoAsyncTask; the view is then updated on its own UI thread.
                Task.DoAsyncTask(() =>
                {
                    var clientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(_clientID, _appID, false);
                    Task.RunOnControlThread(_clientInfoView, () =>
                    {
                        _clientInfoView.Update(clientInfo, _appID);
                    });
                }, this, "   加载中，请稍候...");
            }
            if (this.Tab_Main.SelectedTab == this.TP_HisConversations)
            {
                // The history view receives only the IDs and is called directly on the current
                // thread.
                _conversationsView.Update(_clientID, _appID);
            }
        }
    }
}
