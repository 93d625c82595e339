/*
 * Lets the user pick a template message for an app and returns it through TemplateMsg with
 * DialogResult.OK. If the constructor gets no app ID, a combo box of server apps is filled and its
 * selection sets _appid. On Load, loadTemplate fetches that app's templates in the background and
 * builds a card list, and clicking a card fills the detail pane with one row per line of the
 * template's Format. A result comes either from Btn_OK, which packs the current model, link text
 * and each TemplateItem's Result into a TemplateMessageParam, or from the TemplateSelectView's
 * SelectOver event. Btn_New and Btn_Select decide which of the two panels is in front.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MineTec.ShellBLL;
using Minetec.BaseUI.BaseForm;
using System.Drawing;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.ParamModel;
using MineTec.CommunicationBLL.Manage;
using System.Text.RegularExpressions;

namespace MineTec.CommunicationModule
{
    public partial class TemplateSelectForm : DZFormNew
    {
        /// <summary>
        /// App whose templates are shown; empty until chosen in Cmb_App when none was passed, and
        /// loadTemplate does nothing while it is empty.
        /// </summary>
        private string _appid;

        /// <summary>
        /// 当前模板
        /// </summary>
        private MineTec.WeiXinModel.MessageModel.TemplateMessageModel.TemplateMessageInFo _model = null;

        /// <summary>
        /// 当前选中模板卡片
        /// </summary>
        private TemplateCard _selectedCard = null;

        /// <summary>
        /// 模板消息选择界面
        /// </summary>
        private TemplateSelectView _selectView = null;

        public string AppID
        {
            get { return _appid; }
        }
        public MineTec.WeiXinModel.MessageModel.TemplateMessageModel.TemplateMessageParam TemplateMsg { get; set; }

        //初始化
        public TemplateSelectForm(string appID)
        {
            // Set before the check at the end of the constructor, which decides whether the app
            // chooser is needed.
            this._appid = appID;
            InitializeComponent();
            Pan1.BorderColor = ColorTranslator.FromHtml("#0090ff");
            Pan1.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            Pan2.BorderColor = ColorTranslator.FromHtml("#0090ff");
            Pan2.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            this.Load += TemplateSelectForm_Load;
            this.Btn_OK.Click += Btn_OK_Click;
            this.Btn_Cancel.Click += Btn_Cancel_Click;

            // The detail rows live inside DZScroller; the size cap keeps the auto-sizing panel at
            // the scroller's width and at most 1000 pixels tall.
            DZScroller.Content = this.Fpan_Detail;
            Fpan_Detail.Top = 0;
            Fpan_Detail.Left = 0;
            Fpan_Detail.MaximumSize = new Size(DZScroller.Width, 1000);

            Scroller.Content = this.Fpan_List;
            Btn_New.Click += Btn_New_Click;
            Btn_Select.Click += Btn_Select_Click;

            // The chooser is set up only when the caller gave no app ID.
            if (string.IsNullOrEmpty(_appid))
            {
                initAppSelect();
            }
        }

        /// <summary>
        /// 初始化应用选择框
        /// </summary>
        private void initAppSelect()
        {
            Cmb_App.Visible = true;
            List<WeiXinMPConfigInFo> apps =
                WeiXinInfoManager.CreateInstance().GetAllServerApp(true);
            Cmb_App.DataSource = apps;
            Cmb_App.DisplayMember = "Name";
            // The handler is attached before SelectedIndex is set, so if setting the index raises
            // the event, the first app's templates load.
            Cmb_App.SelectedItemChanged += Cmb_App_SelectedItemChanged;
            Cmb_App.SelectedIndex = 0;
        }

        private void Cmb_App_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            // The cast holds because DataSource is a list of WeiXinMPConfigInFo; the card list and
            // any open select view are then refreshed for the new app.
            _appid = (e.Item as WeiXinMPConfigInFo).AppID;
            loadTemplate();
            if (_selectView != null)
            {
                _selectView.UpdateView(this._appid);
            }
        }

        private void Btn_Select_Click(object sender, EventArgs e)
        {
            // The active tab button takes its border color as background with white text, and the
            // other goes back to grey on transparent; Btn_New_Click mirrors this.
            Btn_Select.BackColor = Btn_Select.FlatAppearance.BorderColor;
            Btn_Select.ForeColor = Color.White;
            Btn_New.ForeColor = ColorTranslator.FromHtml("#666");
            Btn_New.BackColor = Color.Transparent;
            #region 发送模板消息
            // The view is created once, placed below the header strip and reused on later clicks.
            if (null == _selectView)
            {
                _selectView = new MineTec.CommunicationModule.Controls.TemplateSelectView(_appid);
                this.Controls.Add(_selectView);
                this._selectView.Top = 68;
                _selectView.Left = 0;
                _selectView.SelectOver += _selectView_OK_Click;
            }
            _selectView.BringToFront();
            #endregion
        }

        /// <summary>
        /// 选择模板消息
        /// </summary>
        private void _selectView_OK_Click(object sender, EventArgs e)
        {
            // The form closes with OK only when the view's selected card has a model.
            this.TemplateMsg = this._selectView.SelectedCard.Model;
            if (null != TemplateMsg)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }


        private void Btn_New_Click(object sender, EventArgs e)
        {
            Btn_New.BackColor = Btn_New.FlatAppearance.BorderColor;
            Btn_New.ForeColor = Color.White;
            Btn_Select.ForeColor = ColorTranslator.FromHtml("#666");
            Btn_Select.BackColor = Color.Transparent;
            Pan_New.BringToFront();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void TemplateSelectForm_Load(object sender, EventArgs e)
        {
            // Loading starts first, then the select view is brought forward, so that tab is active
            // when the form opens.
            loadTemplate();
            Btn_Select_Click(null, null);
        }

        /// <summary>
        /// 加载模板
        /// </summary>
        private void loadTemplate()
        {
            if (string.IsNullOrEmpty(_appid))
            {
                return;
            }
            // Old cards are cleared before the fetch so cards from a previously chosen app do not
            // remain.
            Fpan_List.Controls.Clear();
            // The fetch runs off the UI thread; the cards are created back on the form's thread
            // through RunOnControlThread, because controls may only be touched there.
            Task.DoAsyncTask(new TaskInvoker(() =>
            {
                List<WeiXinModel.MessageModel.TemplateMessageModel.TemplateMessageInFo> items =
                WeiXinInfoManager.CreateInstance().GetTemplateInfo(_appid);
                Task.RunOnControlThread(this, () =>
                {
                    foreach (var item in items)
                    {
                        TemplateCard card = new TemplateCard(item);

                        // A 2-pixel bottom margin separates cards, and each card fills the list's
                        // width.
                        card.Margin = new Padding(0, 0, 0, 2);
                        card.CardSelected += Card_Click;
                        card.Width = Fpan_List.Width;
                        Fpan_List.Controls.Add(card);
                    }
                    // The first card is selected automatically, so a non-empty list always has a
                    // template in the detail pane.
                    if (Fpan_List.Controls.Count > 0)
                    {
                        this.Card_Click(Fpan_List.Controls[0], null);
                    }
                });
            }), this, "   加载中，请稍候...");
        }

        /// <summary>
        /// 发送的模板模式转HTML
        /// </summary>
        /// <returns></returns>
        private string ConvertHtml()
        {
            // Turns the current template's Format into HTML: each {{name}} becomes an input with a
            // color link, {{remark.DATA}} becomes an editable div, and newlines become <br>; with
            // no model the result is empty.
            string html = string.Empty;
            if (null != _model)
            {
                html = _model.Format;
                // The lazy match stops at the first closing braces, so "{{a.DATA}} {{b.DATA}}"
                // gives two matches, not one.
                Regex matchs = new Regex(@"\{{(.+?)}}");
                foreach (Match item in matchs.Matches(html))
                {
                    if (item.Value == "{{remark.DATA}}")
                    {
                        string color = "remark.DATA";
                        color = "\"" + color + "\"";
                        html = html.Replace("{{remark.DATA}}", "<div type='text' contenteditable='true'  class='no_cont' id='remark.DATA'></div><a class='no_remark' href='#remark.DATA.x' onclick='initColorPicker(" + color + ")' id='remark.DATA.x' >颜色选择</a>");
                    }
                    else
                    {
                        // For "{{first.DATA}}" this gives "first.DATA", which serves as the input
                        // id and, with ".x" added, as the link id.
                        string tag_name = item.Value;
                        tag_name = tag_name.Replace("{{", "");
                        tag_name = tag_name.Replace("}}", "");
                        string color = "\"" + tag_name + "\"";
                        html = html.Replace(item.Value ?? "", "<input type='text' id='" + tag_name + "' ></input> <a href='#" + tag_name + ".x' onclick='initColorPicker(" + color + ")' id='" + tag_name + ".x'>颜色选择</a>");
                    }

                }

                html = html.Replace("\n", "<br>");

            }
            return html;
        }

        /// <summary>
        /// 选择模板
        /// </summary>
        private void Card_Click(object sender, EventArgs e)
        {
            // The sender is either the card that raised CardSelected or the first list control
            // passed by loadTemplate; the template itself is read from the card's Tag.
            TemplateCard item = sender as TemplateCard;
            MineTec.WeiXinModel.MessageModel.TemplateMessageModel.TemplateMessageInFo model = item.Tag as MineTec.WeiXinModel.MessageModel.TemplateMessageModel.TemplateMessageInFo;
            // Only one card is marked selected at a time.
            if (null != _selectedCard)
            {
                _selectedCard.IsSelected = false;
            }
            _selectedCard = item;
            _selectedCard.IsSelected = true;
            setTemplateView(model);
        }

        /// <summary>
        /// 填充模板详情
        /// </summary>
        /// <param name="model"></param>
        private void setTemplateView(MineTec.WeiXinModel.MessageModel.TemplateMessageModel.TemplateMessageInFo model)
        {
            // The link text and detail rows are reset on every selection, so nothing carries over
            // from the previous template.
            Txb_Link.Text = string.Empty;
            this.Fpan_Detail.Controls.Clear();
            this._model = model;
            Lab_ID.Text = string.Format("模板ID : {0}", _model.ID);
            Lab_SubTitle.Text = string.Format("标题 : {0}", _model.Title);
            Lab_Line.Text = string.Format("行业 : {0}->{1}", _model.PrimaryIndustry, _model.SecondaryIndustry);

            var html = string.Empty;
            if (null != _model)
            {
                // Splitting on "\n" gives one row per line, so "A\n{{b.DATA}}" gives a label row
                // and an item row.
                string[] rows = System.Text.RegularExpressions.Regex.Split(_model.Format, "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                for (int i = 0; i < rows.Length; i++)
                {
                    Fpan_Detail.Controls.Add(creatRow(rows[i]));
                }
            }

        }

        /// <summary>
        /// 构建模板生成控件。可以是标签或者模板项
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private Control creatRow(string data)
        {
            // For "Amount:{{amount.DATA}}", Split('{') gives "Amount:", "" and "amount.DATA}}", so
            // desc is "Amount:" and tag is "amount.DATA"; only the first placeholder on a line is
            // used. Lines without braces become fixed-size labels indented by 70 pixels.
            if (data.Contains("{{") && data.Contains("}}"))
            {
                string desc = data.Split('{')[0];
                string tag = data.Split('{')[2].Replace("{", "").Replace("}", "");
                return new TemplateItem(desc, tag, "", "");
            }
            return new DZLable() { Text = data, AutoSize = false, Height = 30, Width = 440, Font = new Font("微软雅黑", 10), Margin = new Padding(70, 0, 0, 0), BackColor = Color.White };
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            if (null == _model)
            {
                return;
            }
            this.TemplateMsg = new MineTec.WeiXinModel.MessageModel.TemplateMessageModel.TemplateMessageParam();
            // Line breaks are stored as CRLF, and Data receives one Result per TemplateItem in the
            // order the rows appear.
            TemplateMsg.Format = _model.Format.Replace("\n", "\r\n");
            TemplateMsg.TemplateID = _model.ID;
            TemplateMsg.Title = _model.Title;
            TemplateMsg.Url = Txb_Link.Text;
            foreach (var item in Fpan_Detail.Controls)
            {
                if (item is TemplateItem)
                {
                    var tag = item as TemplateItem;
                    TemplateMsg.Data.Add(tag.Result);
                }

            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel leaves TemplateMsg as it was and closes the form.
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
