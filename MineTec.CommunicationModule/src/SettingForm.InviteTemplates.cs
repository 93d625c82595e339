/*
 * Keeps a list of automatic invite templates in the DZLB list box and edits the selected one
 * through the title box, the time-type and time combos and the Msg_Content message editor. Edits
 * live only in the controls until saveCurrentUI copies them into the selected
 * AutoInviteTemplateInfo. That copy runs before a template is added and before the selection
 * changes, so switching templates keeps the edits made to the one being left. Message content is
 * stored either as plain text or as a Base64-encoded object whose kind is recorded in MsgType, and
 * loadContent reverses that encoding to rebuild the editor. Choosing a template first rebuilds the
 * hour list for its time type, then shows its fields.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel.SessionModel;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using MineTec.WeiXinModel.ReturnModel;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseControl.DZListBox;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using System;
using System.Collections.Generic;

namespace MineTec.CommunicationModule
{
    public partial class SettingForm
    {
        /// <summary>
        /// 设置页面是否已经加载
        /// </summary>
        bool _hasLoaded = false;

        #region 预约邀请模板

        /// <summary>
        /// 新建一个预约邀请模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Add_Click(object sender, EventArgs e)
        {
            // Saves the edits of the current selection first, because SelectOne below moves the
            // selection to the new entry.
            saveCurrentUI();
            AutoInviteTemplateInfo info = new AutoInviteTemplateInfo();
            info.ID = Guid.NewGuid().ToString();
            info.Title = "新建模板";
            // An invite time of 1 is the first hour offered by the relative-time list, which runs
            // from 1 to 48.
            info.InviteTime = 1;
            // TempIndex is the list count before adding, so it equals the new item's position:
            // with 3 templates it gets 3, and SelectOne(Count - 1) then selects index 3.
            info.TempIndex = DZLB.DataSource.Count;
            DZLB.Add(info);
            DZLB.SelectOne(DZLB.DataSource.Count - 1);
            // The list now holds at least one entry, so the editing view is shown.
            setEmptyView(false);
        }

        /// <summary>
        /// 删除选中的预约邀请模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Del_Click(object sender, EventArgs e)
        {
            // Nothing is selected, so there is nothing to remove.
            if (DZLB.GetSelectItem() == null)
            {
                return;
            }
            DZLB.RemoveSelectedItem();
            // After removal the first remaining template is selected; when none remain, the empty
            // view is shown instead.
            if (DZLB.DataSource.Count > 0)
            {
                DZLB.SelectOne(0);
            }
            setEmptyView(DZLB.DataSource.Count == 0);
        }

        /// <summary>
        /// 切换模板前保存当前编辑的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DZLB_BeforeSelectedChanged(object sender, EventArgs e)
        {
            saveCurrentUI();
        }

        /// <summary>
        /// 显示选中的模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DZLB_SelectedChanged(object sender, EventArgs e)
        {
            // The sender is the newly selected list item, and its DataItem holds the template.
            AutoInviteTemplateInfo info = (sender as DZListBoxItem).DataItem as AutoInviteTemplateInfo;
            // The hour list is rebuilt for this template's time type before loadOne shows its
            // values, because setTimeItems resets the selection to the first hour.
            setTimeItems(info.IsAbsoluteTime);
            loadOne(info);
        }

        /// <summary>
        /// 时间类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_TimeType_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            // Only the text "绝对时间" selects absolute time; any other selection is treated as
            // relative time.
            setTimeItems((string)Cmb_TimeType.SelectedItem == "绝对时间");
        }

        /// <summary>
        /// 绝对时间为次日的整点，相对时间为之后的小时数（48小时内）
        /// </summary>
        /// <param name="isAbsoluteTime"></param>
        private void setTimeItems(bool isAbsoluteTime)
        {
            List<int> hours = new List<int>();
            // Absolute time gives hours 0 to 23 (24 entries) and relative time gives 1 to 48 (48
            // entries).
            for (int i = isAbsoluteTime ? 0 : 1; i <= (isAbsoluteTime ? 23 : 48); i++)
            {
                hours.Add(i);
            }
            Cmb_Time.DataSource = hours;
            // Selecting index 0 discards any earlier hour choice, so a template's own time has to
            // be set after this call.
            Cmb_Time.SelectedIndex = 0;
            Lab_Tip.Text = isAbsoluteTime ? "点(次日)" : "小时后";
        }

        /// <summary>
        /// 将界面上的内容保存到选中的模板
        /// </summary>
        private void saveCurrentUI()
        {
            // With no selection there is no template to write into, so the call does nothing.
            DZListBoxItem item = DZLB.GetSelectItem();
            if (item == null)
            {
                return;
            }
            AutoInviteTemplateInfo info = item.DataItem as AutoInviteTemplateInfo;
            info.Title = Txb_Title.TextS.Trim();
            info.IsAbsoluteTime = (string)Cmb_TimeType.SelectedItem == "绝对时间";
            // When no hour is selected, the template keeps its previous InviteTime.
            if (Cmb_Time.SelectedItem != null)
            {
                info.InviteTime = (int)Cmb_Time.SelectedItem;
            }
            MessageEditResult result = Msg_Content.EditResult;
            switch (result.Type)
            {
                // Plain text carries no account, so AppID is cleared.
                case MessageEditResultType.Text:
                    info.Content = result.Text;
                    info.MsgType = CompanyMsgTypeOption.Text;
                    info.AppID = string.Empty;
                    break;
                case MessageEditResultType.Template:
                    // Template and media contents are stored as Base64-encoded objects, and
                    // loadContent decodes them by MsgType, so the type encoded here must match the
                    // one read there.
                    info.Content = result.TemplateInfo.ToEncode(CodingTypeOption.Base64);
                    info.MsgType = CompanyMsgTypeOption.Template;
                    info.AppID = result.MediaAppID;
                    break;
                case MessageEditResultType.Material:
                    // A single MediaInfo takes precedence; otherwise only the first entry of
                    // MediaInfos is stored.
                    WeiXinMaterialInFo media = result.MediaInfo ?? result.MediaInfos[0];
                    info.AppID = result.MediaAppID;
                    switch (media.MaterialType)
                    {
                        case MaterialTypeOption.image:
                            // The media ID goes into FilePath and the material URL into Key;
                            // loadContent reads FilePath back to decide how to show the image.
                            info.Content = new UploadMediaReturn { FilePath = media.MediaID, Key = media.MaterialUrl }.ToEncode(CodingTypeOption.Base64);
                            info.MsgType = CompanyMsgTypeOption.Image;
                            break;
                        case MaterialTypeOption.voice:
                            info.Content = new UploadMediaReturn { FilePath = media.MediaID, Content = media.Content, Key = media.MaterialUrl }.ToEncode(CodingTypeOption.Base64);
                            info.MsgType = CompanyMsgTypeOption.Voice;
                            break;
                        case MaterialTypeOption.video:
                            // Video, file and other materials store the whole material object
                            // rather than an UploadMediaReturn.
                            info.Content = media.ToEncode(CodingTypeOption.Base64);
                            info.MsgType = CompanyMsgTypeOption.Video;
                            break;
                        case MaterialTypeOption.other:
                        case MaterialTypeOption.File:
                            info.Content = media.ToEncode(CodingTypeOption.Base64);
                            info.MsgType = CompanyMsgTypeOption.File;
                            break;
                    }
                    break;
            }
            // Hands the updated template object back to the list box.
            DZLB.UpdateOne(info);
        }

        /// <summary>
        /// 加载模板的消息内容
        /// </summary>
        /// <param name="oitInfo"></param>
        private void loadContent(AutoInviteTemplateInfo oitInfo)
        {
            // Clears the editor so content from the previously shown template does not remain.
            Msg_Content.Clear();
            switch (oitInfo.MsgType)
            {
                case CompanyMsgTypeOption.Text:
                    Msg_Content.HtmlText = ConvertWeiXinMessage.ReplaceWXSymbol(oitInfo.Content);
                    break;
                case CompanyMsgTypeOption.Image:
                    UploadMediaReturn _model = new UploadMediaReturn();
                    _model.ToDecode(oitInfo.Content, CodingTypeOption.Base64);
                    // A FilePath containing a dot is treated as a file: the image is fetched by
                    // its Key inside DoAsyncTask, and the editor is updated through
                    // RunOnControlThread. Otherwise FilePath is a media ID, and the stored
                    // material is shown directly.
                    if (_model.FilePath.Contains("."))
                    {
                        MineTec.ShellBLL.Task.DoAsyncTask(() =>
                        {
                            string _path = DownloadManager.GetImgByKey(oitInfo.AppID, _model.Key);
                            MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
                            {
                                Msg_Content.AddImgToEditor(_path);
                            });
                        }, text: "   " + "加载中，请稍候..." + "");
                    }
                    else
                    {
                        Msg_Content.AddMediaToEditor(new List<WeiXinMaterialInFo>()
                        {
                            new WeiXinMaterialInFo()
                            {
                                MediaID=_model.FilePath,
                                MaterialUrl=_model.Key,
                                MaterialType=MaterialTypeOption.image
                            }
                        }, oitInfo.AppID);
                    }
                    break;
                case CompanyMsgTypeOption.Voice:
                    UploadMediaReturn _v_model = new UploadMediaReturn();
                    _v_model.ToDecode(oitInfo.Content, CodingTypeOption.Base64);
                    // Same rule as for images: a dot in FilePath means the voice is fetched by
                    // Key; otherwise the stored voice material is shown together with its Content.
                    if (_v_model.FilePath.Contains("."))
                    {
                        MineTec.ShellBLL.Task.DoAsyncTask(() =>
                        {
                            string _path = DownloadManager.GetVoiceByKey(oitInfo.AppID, _v_model.Key);
                            MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
                            {
                                Msg_Content.AddVoiceToEditor(_path);
                            });
                        }, text: "   " + "加载中，请稍候..." + "");
                    }
                    else
                    {
                        Msg_Content.AddMediaToEditor(new List<WeiXinMaterialInFo>()
                        {
                            new WeiXinMaterialInFo()
                            {
                                MediaID=_v_model.FilePath,
                                Content=_v_model.Content,
                                MaterialUrl=_v_model.Key,
                                MaterialType=MaterialTypeOption.voice
                            }
                        }, oitInfo.AppID);
                    }
                    break;
                case CompanyMsgTypeOption.Video:
                    WeiXinMaterialInFo _video_model = new WeiXinMaterialInFo();
                    // Video content decodes into the same WeiXinMaterialInFo type that
                    // saveCurrentUI encoded.
                    _video_model.ToDecode(oitInfo.Content, CodingTypeOption.Base64);
                    Msg_Content.AddMediaToEditor(new List<WeiXinMaterialInFo>() { _video_model }, oitInfo.AppID);
                    break;
                case CompanyMsgTypeOption.File:
                    // File content decodes straight into a material object and is added without an
                    // AppID.
                    Msg_Content.AddMediaToEditor(oitInfo.Content.ToDecode<WeiXinMaterialInFo>(CodingTypeOption.Base64));
                    break;
                case CompanyMsgTypeOption.Template:
                    // Decodes the TemplateMessageParam that saveCurrentUI encoded from the
                    // editor's TemplateInfo.
                    Msg_Content.AddTemplateToEditor(oitInfo.Content.ToDecode<TemplateMessageParam>(CodingTypeOption.Base64));
                    break;
            }
        }
        #endregion
    }
}
