/*
 * Edits shortcut reply groups and their replies in one of two modes chosen at construction:
 * public, meaning groups with an empty BelongUserID, or per-user, meaning groups that carry a user
 * ID. Groups from ShortCutReplyManager.GetReply appear as labels in fpan_Group. Pressing a label
 * captures the order of the visible replies, then fills fpan_Reply with that group's replies.
 * Creating, editing, deleting, moving, importing or drag-reordering items changes the in-memory
 * model objects and records them in _editGroups or _editReplys. TickTime is set to 0 for items
 * created here, 1 for other edits and -1 for deletions. Nothing is handed to the manager until
 * Btn_OK_Click runs; closing the form any other way first asks whether to save.
 */
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.SessionModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule.ReplyForms
{
    public partial class ReplyEditForm : DZFormNew
    {
        /// <summary>
        /// True selects public mode: groups with an empty BelongUserID are loaded and exported, and
        /// imported groups get an empty BelongUserID. False selects groups that carry a user ID.
        /// </summary>
        private bool _isPublic;

        /// <summary>
        /// Holds one DZSuperLable per group, with the ShortcutReplyGroupInFo in its Tag. The
        /// control order is the group order that getGroupOrderChange writes back into ShowIndex.
        /// </summary>
        FlowLayoutPanel fpan_Group;
        /// <summary>
        /// Holds one ReplyEditItem per reply, for the selected group only. loadReply rebuilds it on
        /// every group switch, so its order must be captured before that happens.
        /// </summary>
        FlowLayoutPanel fpan_Reply;

        /// <summary>
        /// The label whose replies fpan_Reply shows. It is null before the first selection and
        /// after the selected group is deleted.
        /// </summary>
        private DZSuperLable _selectGroup;

        /// <summary>
        /// Receives the pending edit lists in Btn_OK_Click. Loading and export read data through
        /// the static ShortCutReplyManager.GetReply instead.
        /// </summary>
        private ShortCutReplyManager manager=new ShortCutReplyManager();

        /// <summary>
        /// 修改过的分组
        /// </summary>
        private List<ShortcutReplyGroupInFo> _editGroups=new List<ShortcutReplyGroupInFo>();

        /// <summary>
        /// 修改曾经的回复
        /// </summary>
        private List<ShortcutReplyInFo> _editReplys=new List<ShortcutReplyInFo>();

        /// <summary>
        /// The mode is stored first because the title, the type label, the template link's
        /// visibility and all later filtering depend on it.
        /// </summary>
        public ReplyEditForm(bool isPublic)
        {
            this._isPublic=isPublic;

            InitializeComponent();
            this.DZTitle=string.Format("{0}编辑",(_isPublic?"知识库":"常用回复"));
            this.Lab_Type.Text=_isPublic?"知识库":"常用回复";
            this.setBorder();


            // Both lists grow and shrink with their content and stack top-down, so the scrollers
            // hosting them can measure the full content height.
            fpan_Group=new FlowLayoutPanel();
            fpan_Group.AutoSize=true;
            fpan_Group.AutoSizeMode=AutoSizeMode.GrowAndShrink;
            fpan_Group.FlowDirection=FlowDirection.TopDown;

            fpan_Reply=new FlowLayoutPanel();
            fpan_Reply.AutoSize=true;
            fpan_Reply.AutoSizeMode=AutoSizeMode.GrowAndShrink;
            fpan_Reply.FlowDirection=FlowDirection.TopDown;

            // Groups are loaded in the Load handler, not in the constructor.
            this.Load += ReplyEditForm_Load;

            Scroll_Group.Content=fpan_Group;
            Scroll_Reply.Content=fpan_Reply;
            this.Chb_All.CheckedChanged+=Chb_All_CheckedChanged;
            this.Btn_NewGroup.Click+=Btn_NewGroup_Click;
            this.Btn_DelGroup.Click+=Btn_DelGroup_Click;
            this.Btn_EditGroup.Click+=Btn_EditGroup_Click;
            this.Btn_New.Click+=Btn_New_Click;
            this.Btn_Del.Click+=Btn_Del_Click;
            this.Btn_Edit.Click+=Btn_Edit_Click;
            this.Btn_MoveGroup.Click+=Btn_MoveGroup_Click;
            this.Btn_Export.Click+=Btn_Export_Click;
            this.Btn_Input.Click+=Btn_Input_Click;
            this.Btn_OK.Click+=Btn_OK_Click;
            this.FormClosing+=ReplyEditForm_FormClosing;

            // The template download link is offered only in public mode.
            Btn_DownLoadTemplate.Visible=isPublic;
            Btn_DownLoadTemplate.Click+=Btn_DownLoadTemplate_Click;

        }

        #region 按钮事件
        //模板下载事件
        private void Btn_DownLoadTemplate_Click(object sender,EventArgs e)
        {
            // The site address comes from shell configuration. An empty result is reported to the
            // user and nothing is launched.
            string url=ShellBllGlobal.GetWebManagerSite(CompanyModel.ServiceTypeOption.CW,CompanyModel.AppNameOption.CompanyWeb,"1");
            if(string.IsNullOrEmpty(url))
            {
                DZMessageBox.Show("无法找到[模板下载]站点的地址。","",MessageBoxButtons.OK,false);
                return;
            }
            // Process.Start opens a URL with the shell's default handler.
            Process.Start(url);
        }

        //导入按钮事件
        private void Btn_Input_Click(object sender,EventArgs e)
        {
            string path=string.Empty;
            OpenFileDialog dialog=new OpenFileDialog();
            dialog.Multiselect=false;
            dialog.Filter="csv文件(*.csv)|*.csv";
            // Cancelling the file dialog leaves the form unchanged.
            if(dialog.ShowDialog(this)==DialogResult.OK)
            {
                path=dialog.FileName;
            }
            else
            {
                return;
            }

            // Holds only groups created by this import. Rows are never merged into groups already
            // in the form, even when the titles match.
            List<ShortcutReplyGroupInFo> newGroups=new List<ShortcutReplyGroupInFo>();

            string[][] data=readcsv(path);

            // Every imported group gets this same ShowIndex, which is the group count before the
            // import. getGroupOrderChange renumbers the groups by position when saving or closing.
            int index=fpan_Group.Controls.Count;

            // Row 0 is skipped as the header. Rows with fewer than three fields are ignored, and
            // fields after the third are dropped, so the trailing comma written by export does no
            // harm. Example: the row Sales,Greeting,"Hi, there", gives group Sales, title Greeting
            // and content "Hi, there".
            for(int i=1;i<data.Length;i++)
            {
                string[] rows=data[i];
                if(rows.Length>=3)
                {
                    string groupTitle=rows[0];

                    string replyTitle=rows[1];
                    string replyContent=rows[2];
                    // Rows with the same group title join the group first made for that title.
                    // Each reply's ShowIndex is its position within that group, so three rows for
                    // one group get 0, 1 and 2.
                    if(newGroups.Exists(n => n.Title==groupTitle))
                    {
                        var group=newGroups.Find(n => n.Title==groupTitle);
                        var reply=creatNewReply(replyTitle,replyContent,group.ShortcutReplyList.Count,group.ID);
                        group.ShortcutReplyList.Add(reply);
                    }
                    else
                    {
                        var group=creatNewGroup(groupTitle,index);
                        newGroups.Add(group);
                        var reply=creatNewReply(replyTitle,replyContent,group.ShortcutReplyList.Count,group.ID);
                        group.ShortcutReplyList.Add(reply);
                    }
                }
            }

            // The new groups are recorded with TickTime 0. Their replies are not added to
            // _editReplys; they can be reached only through each group's ShortcutReplyList.
            this._editGroups.AddRange(newGroups);

            // The new labels are appended after the existing groups.
            foreach(var group in newGroups)
            {
                this.creatReplyGroup(group);
            }
        }

        /// <summary>
        /// 生成一个新回复
        /// </summary>
        private ShortcutReplyInFo creatNewReply(string title,string content,int showIndex,string groupID)
        {
            // The reply gets a fresh GUID and the current user as creator. TickTime 0 marks it as
            // created in this form.
            var reply=new ShortcutReplyInFo();
            reply.ID=Guid.NewGuid().ToString();
            reply.Title=title;
            reply.Content=content;
            reply.CreateUserID=ShellBllGlobal.User.UserID;
            reply.CreateTime=DateTime.Now;
            reply.ShowIndex=showIndex;
            reply.GroupID=groupID;
            reply.TickTime=0;
            return reply;
        }

        /// <summary>
        /// 生成一个新分组
        /// </summary>
        private ShortcutReplyGroupInFo creatNewGroup(string title,int showIndex)
        {
            // In public mode BelongUserID is an empty string, so the group matches the
            // IsNullOrEmpty filter used by loadReplyGroup and export.
            ShortcutReplyGroupInFo group=new ShortcutReplyGroupInFo();
            group.Title=title;
            group.ID=Guid.NewGuid().ToString();
            group.CreateUserID=ShellBllGlobal.User.UserID;
            group.CreateTime=DateTime.Now;
            group.ShortcutReplyList=new List<ShortcutReplyInFo>();
            group.ShowIndex=showIndex;
            group.BelongUserID=this._isPublic?"":ShellBllGlobal.User.UserID;
            group.TickTime=0;
            return group;
        }

        //导出按钮事件
        private void Btn_Export_Click(object sender,EventArgs e)
        {
            // This value is replaced on OK. Cancel returns before any file is touched.
            string path="a.csv";
            SaveFileDialog dialog=new SaveFileDialog();
            dialog.FileName=string.Format("鱼塘快捷回复_{0}.csv",DateTime.Now.ToString("yyyy-MM-dd"));
            dialog.RestoreDirectory=true;
            if(dialog.ShowDialog(this)==DialogResult.OK)
            {
                path=dialog.FileName;
                // The check is case-sensitive, so a name ending in ".CSV" also gets ".csv"
                // appended.
                if(!path.EndsWith(".csv"))
                {
                    path+=".csv";
                }
            }
            else
            {
                return;
            }

            // The target folder is created if it does not exist, so the FileStream constructor can
            // create the file.
            FileInfo fileInfo=new FileInfo(path);
            if(!fileInfo.Directory.Exists)
            {
                fileInfo.Directory.Create();
            }
            FileStream fs=new FileStream(path,FileMode.Create,FileAccess.Write);
            // Encoding.UTF8 writes a UTF-8 byte order mark at the start of the file, which
            // GetFileEncodeType recognises when the file is imported again.
            StreamWriter wr=new StreamWriter(fs,Encoding.UTF8);

            string writeStr="";

            // Header row. Like every data row it ends with a comma, and import skips it as row 0.
            writeStr="分组,标题,内容,";

            wr.WriteLine(writeStr);

            // Groups are read again from the manager and sorted ascending by ShowIndex. The
            // comparator returns -1, 0 or 1; for example, 2 compared with 5 gives -1.
            List<ShortcutReplyGroupInFo> groups=ShortCutReplyManager.GetReply();
            groups.Sort((x,y) => { return x.ShowIndex<=y.ShowIndex ? x.ShowIndex>=y.ShowIndex ? 0 : -1 : 1; });
            for(int i=0;i<groups.Count;i++)
            {
                //只导出与当前类型(知识库或常用回复)一致的分组
                if(string.IsNullOrEmpty(groups[i].BelongUserID)==this._isPublic)
                {
                    // Each reply becomes one line holding the group title, reply title and
                    // content, each escaped by convertCSVKeyword. A group with no replies writes
                    // no line, so it is missing from the file.
                    writeStr="";
                    for(int j=0;j<groups[i].ShortcutReplyList.Count;j++)
                    {
                        var reply=groups[i].ShortcutReplyList[j];
                        writeStr=string.Format("{0},{1},{2},",convertCSVKeyword(groups[i].Title),convertCSVKeyword(reply.Title),convertCSVKeyword(reply.Content));
                        wr.WriteLine(writeStr);
                    }
                }
            }
            // Closing the writer flushes buffered text before the underlying stream is closed.
            wr.Close();
            fs.Close();

            if(System.Windows.Forms.MessageBox.Show("快捷回复导出成功")==DialogResult.OK)
            {
                // The path of the written file is passed to explorer.exe after the confirmation
                // box.
                Process.Start("explorer.exe",path);
            }
        }

        /// <summary>
        /// csv特殊处理
        /// </summary>
        private string convertCSVKeyword(string str)
        {
            // Quotes are doubled first, then the field is wrapped in quotes if it contains a
            // comma, quote or line break. Example: He said "hi", ok becomes "He said ""hi"", ok"
            // with outer quotes. Plain text passes through unchanged, and splitCsv reverses both
            // steps.
            str=str.Replace("\"","\"\"");
            if(str.Contains(",")||str.Contains("\"")||str.Contains("\r")||str.Contains("\n"))
            {
                str=string.Format("\"{0}\"",str);
            }
            return str;
        }

        /// <summary>
        /// 判断文件的编码类型
        /// </summary>
        /// <param name="filename">文件路径</param>
        private Encoding GetFileEncodeType(string filename)
        {
            // Only the first two bytes are read. A file shorter than two bytes falls back to
            // Encoding.Default.
            Byte[] buffer;
            using(FileStream fs=new FileStream(filename,FileMode.Open,FileAccess.Read))
            {
                BinaryReader br=new BinaryReader(fs);
                buffer=br.ReadBytes(2);
            }
            if(buffer.Length<2)
            {
                return Encoding.Default;
            }
            // All three recognised byte order marks start at or above 0xEF: EF BB for UTF-8, FE FF
            // for big-endian UTF-16 and FF FE for little-endian UTF-16. Anything else, such as a
            // file starting with a plain letter, is read with the system default code page.
            if(buffer[0]>=0xEF)
            {
                if(buffer[0]==0xEF&&buffer[1]==0xBB)
                {
                    return Encoding.UTF8;
                }
                else if(buffer[0]==0xFE&&buffer[1]==0xFF)
                {
                    return Encoding.BigEndianUnicode;
                }
                else if(buffer[0]==0xFF&&buffer[1]==0xFE)
                {
                    return Encoding.Unicode;
                }
                else
                {
                    return Encoding.Default;
                }
            }
            else
            {
                return Encoding.Default;
            }
        }

        /// <summary>
        /// 读取csv文件
        /// </summary>
        string[][] readcsv(string filePath)
        {
            // The encoding is found in a separate pass that opens and closes the file before this
            // stream opens it again.
            Encoding encode=GetFileEncodeType(filePath);
            List<string[]> reslist=new List<string[]>();
            FileStream fileStreamObj=new FileStream(filePath,FileMode.Open,FileAccess.Read);
            StreamReader streamReaderObj=new StreamReader(fileStreamObj,encode);
            string strLine="";
            string[] aryLine=null;
            // The whole file is read into one string so that quoted fields can span line breaks.
            // splitCsv returns one string array per record, header included.
            reslist.AddRange(splitCsv(streamReaderObj.ReadToEnd()));
            streamReaderObj.Close();
            fileStreamObj.Close();
            return reslist.ToArray();
        }

        /// <summary>
        /// 按csv规则拆分文本
        /// </summary>
        private List<string[]> splitCsv(string text)
        {
            // Single-pass state machine: sb collects the current field, fields collects the
            // current record, and inQuotes tells whether commas and line breaks are literal text.
            List<string[]> rows=new List<string[]>();
            List<string> fields=new List<string>();
            StringBuilder sb=new StringBuilder();
            bool inQuotes=false;
            for(int i=0;i<text.Length;i++)
            {
                char c=text[i];
                if(inQuotes)
                {
                    // Inside quotes, a doubled quote is one literal quote and the lookahead skips
                    // its partner; a single quote ends the quoted section. Example: "a""b" yields
                    // a"b.
                    if(c=='"')
                    {
                        if(i+1<text.Length&&text[i+1]=='"')
                        {
                            sb.Append('"');
                            i++;
                        }
                        else
                        {
                            inQuotes=false;
                        }
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
                else if(c=='"')
                {
                    // A quote outside quotes starts a quoted section, even in the middle of a
                    // field. The quote itself is not kept.
                    inQuotes=true;
                }
                else if(c==',')
                {
                    // A comma outside quotes closes the field. Empty fields stay as empty strings,
                    // so x,,y gives three fields.
                    fields.Add(sb.ToString());
                    sb.Clear();
                }
                else if(c=='\r'||c=='\n')
                {
                    // CR LF counts as one break because the LF is skipped, and a lone CR or LF
                    // also ends the record. A blank line produces a record with one empty field,
                    // which import ignores.
                    if(c=='\r'&&i+1<text.Length&&text[i+1]=='\n')
                    {
                        i++;
                    }
                    fields.Add(sb.ToString());
                    sb.Clear();
                    rows.Add(fields.ToArray());
                    fields=new List<string>();
                }
                else
                {
                    sb.Append(c);
                }
            }
            // Adds a last record that has no trailing line break. A file ending in a line break
            // adds nothing here, because sb and fields were already reset.
            if(sb.Length>0||fields.Count>0)
            {
                fields.Add(sb.ToString());
                rows.Add(fields.ToArray());
            }
            return rows;
        }

        //窗口初始化事件
        private void ReplyEditForm_Load(object sender,EventArgs e)
        {
            // The first group is selected so the reply list is filled on open. With no groups,
            // nothing is selected and _selectGroup stays null.
            loadReplyGroup();
            //载入回复后让第一个设置为默认点击,让初始界面有信息
            if(fpan_Group.Controls.Count>0)
            {
                this.Rgi_Click(fpan_Group.Controls[0],null);
            }
        }

        //设置区域背景颜色和边框
        private void setBorder()
        {
            // Replaces the designer's uniform black one-pixel borders with a light gray colour and
            // a separate thickness for each panel.
            this.Pan_Border.BorderColor=System.Drawing.ColorTranslator.FromHtml("#e1e1e1");
            this.Pan_Border.BorderThickness=new BorderPanel.Thickness(1,1,1,1);

            this.Pan_Left.BorderColor=System.Drawing.ColorTranslator.FromHtml("#e1e1e1");
            this.Pan_Left.BorderThickness=new BorderPanel.Thickness(0,0,0,0);

            this.Pan_Right.BorderColor=System.Drawing.ColorTranslator.FromHtml("#e1e1e1");
            this.Pan_Right.BorderThickness=new BorderPanel.Thickness(0,1,0,0);


            this.Pan_Left_Head.BorderColor=System.Drawing.ColorTranslator.FromHtml("#e1e1e1");
            this.Pan_Left_Head.BorderThickness=new BorderPanel.Thickness(0,0,0,1);

            this.Pan_Right_Head.BorderColor=System.Drawing.ColorTranslator.FromHtml("#e1e1e1");
            this.Pan_Right_Head.BorderThickness=new BorderPanel.Thickness(0,0,0,1);


            this.Pan_Left_Bottom.BorderColor=System.Drawing.ColorTranslator.FromHtml("#e1e1e1");
            this.Pan_Left_Bottom.BorderThickness=new BorderPanel.Thickness(1,0,0,0);

            this.Pan_Right_Bottom.BorderColor=System.Drawing.ColorTranslator.FromHtml("#e1e1e1");
            this.Pan_Right_Bottom.BorderThickness=new BorderPanel.Thickness(1,0,0,0);

        }

        //加载回复分组
        private void loadReplyGroup()
        {
            // Uses the same ascending ShowIndex sort as export. Only groups whose BelongUserID
            // emptiness matches _isPublic get a label.
            List<ShortcutReplyGroupInFo> groups=ShortCutReplyManager.GetReply();
            groups.Sort((x,y) => { return x.ShowIndex<=y.ShowIndex ? x.ShowIndex>=y.ShowIndex ? 0 : -1 : 1; });
            foreach(ShortcutReplyGroupInFo group in groups)
            {
                //知识库或者常用话术
                if(string.IsNullOrEmpty(group.BelongUserID)==this._isPublic)
                {
                    this.creatReplyGroup(group);
                }
            }
        }

        //加载回复
        private void loadReply(ShortcutReplyGroupInFo group)
        {
            // Disposing a child control removes it from its parent's Controls, so disposing index
            // 0 repeatedly empties the panel. Layout is suspended so the items are arranged once
            // at ResumeLayout.
            fpan_Reply.SuspendLayout();
            while(this.fpan_Reply.Controls.Count>0)
            {
                this.fpan_Reply.Controls[0].Dispose();
            }
            // This sorts the model list itself, so the group's ShortcutReplyList afterwards
            // matches the displayed order.
            group.ShortcutReplyList.Sort((x,y) => { return x.ShowIndex<=y.ShowIndex ? x.ShowIndex>=y.ShowIndex ? 0 : -1 : 1; });
            foreach(ShortcutReplyInFo reply in group.ShortcutReplyList)
            {
                creatReply(reply);
            }
            fpan_Reply.ResumeLayout();
        }


        //生成回复分组
        private void creatReplyGroup(ShortcutReplyGroupInFo group)
        {
            // Tag carries the model, so selecting, renaming, deleting and moving can all reach the
            // group from its label.
            DZSuperLable rgi=new DZSuperLable();//ReplyGroupItem
            rgi.Text=group.Title;
            rgi.Padding=new Padding(20,7,0,0);
            rgi.Font=new Font("微软雅黑",9F);
            rgi.Tag=group;
            // The label is 8 pixels narrower than the scroller, which gives 192 with the designer
            // width of 200.
            rgi.Width=Scroll_Group.Width-6-2;
            rgi.Height=30;
            rgi.Margin=new Padding(0);
            fpan_Group.Controls.Add(rgi);

            //拖拽处理代码
            rgi.AllowDrop=true;
            // MouseDown both selects the group and starts the drag. Rgi_Click is not attached to
            // the label.
            rgi.MouseDown+=Rgi_MouseDown;
            rgi.DragDrop+=Rgi_DragDrop;
            rgi.DragEnter+=Rgi_DragEnter;
        }

        //分组项拖入事件
        private void Rgi_DragEnter(object sender,DragEventArgs e)
        {
            // Any drag is accepted as a move; the drop handler ignores data that is not a group
            // label.
            e.Effect=DragDropEffects.Move;
        }

        //分组项拖放事件,实现拖拽排序功能
        private void Rgi_DragDrop(object sender,DragEventArgs e)
        {
            //被拖拽目标
            if(e.Data.GetData(typeof(DZSuperLable))!=null)
            {
                // The dragged label takes the target's index and the labels in between shift by
                // one. For example, dropping the label at index 3 onto index 1 gives the order
                // 0,3,1,2. The new order reaches ShowIndex only through getGroupOrderChange.
                DZSuperLable source=e.Data.GetData(typeof(DZSuperLable)) as DZSuperLable;
                DZSuperLable target=sender as DZSuperLable;
                int targetIndex=this.fpan_Group.Controls.IndexOf(target);
                this.fpan_Group.Controls.SetChildIndex(source,targetIndex);
            }
        }

        //分组项鼠标按下事件,开始拖拽
        private void Rgi_MouseDown(object sender,MouseEventArgs e)
        {
            var rgi=sender as DZSuperLable;

            // Pressing the already selected label only starts a drag, leaving the reply list and
            // its check boxes untouched.
            if(rgi!=this._selectGroup)
            {
                if(this._selectGroup!=null)
                {
                    this._selectGroup.IsSelected=false;
                }
                // This must run before loadReply replaces fpan_Reply; otherwise the order the user
                // dragged for the outgoing group would be lost.
                getReplyOrderChange();
                //改变当前选择项
                this._selectGroup=rgi;
                this._selectGroup.IsSelected=true;
                this.Chb_All.IsCheck=false;
                this.loadReply(rgi.Tag as ShortcutReplyGroupInFo);

            }

            //拖拽部分
            rgi.DoDragDrop(rgi,DragDropEffects.Move);
        }

        //生成回复
        private void creatReply(ShortcutReplyInFo reply)
        {
            // The item is 5 pixels narrower than the reply scroller, which gives 435 with the
            // designer width of 440.
            ReplyEditItem rei=new ReplyEditItem(reply);//ReplyEditItem
            rei.Width=Scroll_Reply.Width-5;
            this.fpan_Reply.Controls.Add(rei);


            //拖拽处理代码
            rei.AllowDrop=true;
            rei.MouseDown+=Rei_MouseDown;
            rei.DragDrop+=Rei_DragDrop;
            rei.DragEnter+=Rei_DragEnter;
            // The item's own edit button shares Btn_Edit_Click, which finds the item through the
            // button's grandparent.
            rei.Btn_Edit.Click+=Btn_Edit_Click;
        }

        //分组项点击事件
        private void Rgi_Click(object sender,EventArgs e)
        {
            // The Load handler calls this directly with null EventArgs. Unlike Rgi_MouseDown, it
            // clears the old highlight before comparing, and it starts no drag.
            var rgi=sender as DZSuperLable;

            if(this._selectGroup!=null)
            {
                this._selectGroup.IsSelected=false;
            }

            if(rgi!=this._selectGroup)
            {
                getReplyOrderChange();
                //改变当前选择项
                this._selectGroup=rgi;
                this._selectGroup.IsSelected=true;
                this.Chb_All.IsCheck=false;
                this.loadReply(rgi.Tag as ShortcutReplyGroupInFo);
            }

        }

        /// <summary>
        /// 最后保存前获取回复的排序更改
        /// </summary>
        private void getReplyOrderChange()
        {
            //总是要重写一下shortindex,因为这样可以简化操作
            for(int i=0;i<fpan_Reply.Controls.Count;i++)
            {
                // Each item's position in fpan_Reply becomes its ShowIndex. Example: if items with
                // ShowIndex 0,1,2 now sit in the order 2,0,1, all three are renumbered 0,1,2 by
                // position and each is listed once in _editReplys. Items already at their position
                // are left out.
                var replyItem=fpan_Reply.Controls[i] as ReplyEditItem;

                if(replyItem.ReplyInfo.ShowIndex!=i)
                {
                    replyItem.ReplyInfo.ShowIndex=i;
                    //如果当前更改的内容不存在更改列表中则添加,如果存在那么已经更改了
                    if(!this._editReplys.Exists(n => n.ID==replyItem.ReplyInfo.ID))
                    {
                        this._editReplys.Add(replyItem.ReplyInfo);
                    }
                }
            }
        }

        /// <summary>
        /// 最后保存前获取分组的排序更改
        /// </summary>
        private void getGroupOrderChange()
        {
            //总是要重写一下shortindex,因为这样可以简化操作
            for(int i=0;i<fpan_Group.Controls.Count;i++)
            {
                // Same renumbering for groups: each label's index becomes its group's ShowIndex. A
                // group already in _editGroups keeps its existing entry, including a TickTime of
                // 0.
                var dzGroup=fpan_Group.Controls[i] as DZSuperLable;
                var group=dzGroup.Tag as ShortcutReplyGroupInFo;

                if(group.ShowIndex!=i)
                {
                    group.ShowIndex=i;
                    //如果当前更改的内容不存在更改列表中则添加,如果存在那么已经更改了
                    if(!this._editGroups.Exists(n => n.ID==group.ID))
                    {
                        this._editGroups.Add(group);
                    }
                }
            }
        }

        //确认按钮事件
        private void Btn_OK_Click(object sender,EventArgs e)
        {
            // DialogResult stays Cancel unless at least one non-empty list was passed to the
            // manager.
            DialogResult=DialogResult.Cancel;
            // Final orders are captured first, so a drag reorder with no other edits is still
            // saved.
            this.getReplyOrderChange();
            this.getGroupOrderChange();

            if(this._editGroups.Count>0)
            {
                manager.UpdateReplyGroup(this._editGroups);
                DialogResult=DialogResult.OK;
            }

            if(this._editReplys.Count>0)
            {
                manager.UpdateReply(this._editReplys);
                DialogResult=DialogResult.OK;
            }

            // Set before Close so ReplyEditForm_FormClosing returns at once instead of asking
            // again.
            this._canClose=true;

            this.Close();
        }

        /// <summary>
        /// True once a save has run; it suppresses the unsaved-changes prompt.
        /// </summary>
        private bool _canClose;


        //关闭前提示保存事件
        private void ReplyEditForm_FormClosing(object sender,FormClosingEventArgs e)
        {
            //如果可以关闭,那么不再激活关闭的事件判断
            if(_canClose)
            {
                return;
            }

            // Pending reorders count as changes, so a drag alone triggers the prompt. Choosing
            // Cancel in the prompt still lets the form close without saving, because e.Cancel is
            // never set.
            this.getReplyOrderChange();
            this.getGroupOrderChange();

            if(this._editGroups.Count>0||this._editReplys.Count>0)
            {
                if(Minetec.BaseUI.BaseForm.DZMessageBox.Show("您已经对内容进行了修改,是否需要保存?","保存确认",MessageBoxButtons.OKCancel,false)==DialogResult.OK)
                {
                    Btn_OK_Click(null,null);
                }

            }
        }

        //分组新建按钮事件
        private void Btn_NewGroup_Click(object sender,EventArgs e)
        {
            // The creation dialog receives the mode. Its group is recorded as new with TickTime 0,
            // and its label is appended at the end.
            var editForm=new ShortcutReplyGroupCreatForm(this._isPublic);
            if(editForm.ShowDialog(this)==DialogResult.OK)
            {
                var newGroup=editForm.group;
                newGroup.TickTime=0;
                this._editGroups.Add(newGroup);
                this.creatReplyGroup(newGroup);
            }
        }

        //分组修改
        private void Btn_EditGroup_Click(object sender,EventArgs e)
        {
            if(this._selectGroup!=null)
            {
                var group=this._selectGroup.Tag as ShortcutReplyGroupInFo;

                var editForm=new ShortcutReplyGroupCreatForm(group);
                if(editForm.ShowDialog(this)==DialogResult.OK)
                {
                    var newGroup=editForm.group;
                    // A group created in this form and still pending keeps TickTime 0; otherwise
                    // it gets 1. RemoveAll followed by Add leaves exactly one entry for the ID,
                    // holding the dialog's object.
                    newGroup.TickTime=this._editGroups.Exists(n => n.ID==newGroup.ID&&n.TickTime==0)?0:1;
                    this._editGroups.RemoveAll(n => n.ID==newGroup.ID);
                    this._editGroups.Add(newGroup);

                    //最后要改变它的显示内容
                    this._selectGroup.Text=newGroup.Title;
                    // Only the label text is updated here. The group's position and replies are
                    // unchanged.
                    this._selectGroup.Refresh();
                }
            }

        }

        //分组删除
        private void Btn_DelGroup_Click(object sender,EventArgs e)
        {
            if(_selectGroup!=null)
            {
                var group=this._selectGroup.Tag as ShortcutReplyGroupInFo;

                // fpan_Reply shows the selected group's replies, so a non-empty panel means the
                // group still has replies and needs confirmation. An empty group is deleted
                // without asking.
                if(fpan_Reply.Controls.Count>0)
                {
                    if(Minetec.BaseUI.BaseForm.DZMessageBox.Show("删除分组会连同分组下的回复全部删除,是否继续删除?","删除分组确认",MessageBoxButtons.OKCancel,false)==DialogResult.OK)
                    {
                        //删除意味着不需要中途的任何编辑过程
                        this._editGroups.RemoveAll(n => n.ID==group.ID);

                        //记录为删除
                        group.TickTime=-1;
                        // Any earlier pending entry for this group was removed above, so the list
                        // holds only the deletion record marked -1.
                        this._editGroups.Add(group);

                        //删除更新
                        this.fpan_Group.Controls.Remove(_selectGroup);

                        this._selectGroup=null;
                        this.fpan_Reply.Controls.Clear();
                    }
                }
                else
                {
                    // Same deletion record as the confirmed branch; there is no reply panel to
                    // clear.
                    this._editGroups.RemoveAll(n => n.ID==group.ID);

                    group.TickTime=-1;
                    this._editGroups.Add(group);

                    this.fpan_Group.Controls.Remove(_selectGroup);

                    this._selectGroup=null;
                }


            }
        }

        /// <summary>
        /// 回复的编辑,非生成按钮的编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Edit_Click(object sender,EventArgs e)
        {
            // For an item's own edit button, the grandparent is expected to be the ReplyEditItem.
            // For the toolbar link it is not, so the first checked item is edited instead.
            var ctrl=(sender as Control).Parent.Parent;
            var rei=ctrl as ReplyEditItem;
            if(rei==null)
            {
                var checkedReplys=this.getCheckedReplys();
                if(checkedReplys.Count==0)
                {
                    Minetec.BaseUI.BaseForm.DZMessageBox.Show("您需要先选择一个条目才能进行编辑","",MessageBoxButtons.OK,false);
                    return;
                }
                rei=checkedReplys[0];
            }

            var editForm=new ShortcutReplyCreatForm(rei.ReplyInfo,this._editReplys,_isPublic);
            if(editForm.ShowDialog(this)==DialogResult.OK)
            {
                var reply=editForm.model;

                // A reply created here and still pending keeps TickTime 0; otherwise it gets 1.
                // Unlike group edits, an existing entry with the same ID is kept and not replaced.
                reply.TickTime=this._editReplys.Exists(n => n.ID==reply.ID&&n.TickTime==0)?0:1;
                if(!this._editReplys.Exists(n => n.ID==reply.ID))
                {
                    this._editReplys.Add(reply);
                }
                // Updates the displayed item with the edited model.
                rei.UpdataModel(reply);
            }
        }

        //回复删除
        private void Btn_Del_Click(object sender,EventArgs e)
        {
            var needRemove=this.getCheckedReplys();

            if(needRemove.Count==0)
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show("您需要先选择一个条目才能进行删除","",MessageBoxButtons.OK,false);
                return;
            }

            foreach(var reply in needRemove)
            {
                // Each checked reply is marked -1, removed from the group's model list, recorded
                // in _editReplys and removed from the panel.
                reply.ReplyInfo.TickTime=-1;
                (this._selectGroup.Tag as ShortcutReplyGroupInFo).ShortcutReplyList.Remove(reply.ReplyInfo);
                this._editReplys.Add(reply.ReplyInfo);
                this.fpan_Reply.Controls.Remove(reply);
            }
        }

        //回复生成(新建)
        private void Btn_New_Click(object sender,EventArgs e)
        {
            // A new reply needs a target group, so nothing is created before a group is selected.
            if(_selectGroup==null)
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show("请先选择分组","",MessageBoxButtons.OK,false);
                return;
            }
            var group=this._selectGroup.Tag as ShortcutReplyGroupInFo;

            var editForm=new ShortcutReplyCreatForm(group.ID,this._editReplys,_isPublic);
            if(editForm.ShowDialog(this)==DialogResult.OK)
            {
                var reply=editForm.model;

                reply.TickTime=0;
                this._editReplys.Add(reply);
                group.ShortcutReplyList.Add(reply);
                // The new item appears at the bottom. The ShowIndex set afterwards is the list
                // count minus one, for example 4 when the group now holds five replies.
                this.creatReply(reply);
                //新添加的项会放置在最后
                reply.ShowIndex=group.ShortcutReplyList.Count-1;
            }
        }

        //回复移动分组
        private void Btn_MoveGroup_Click(object sender,EventArgs e)
        {
            var needMove=this.getCheckedReplys();

            if(needMove.Count==0)
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show("您需要先选择一个条目才能进行编辑","",MessageBoxButtons.OK,false);
                return;
            }

            List<ShortcutReplyGroupInFo> groups=new List<ShortcutReplyGroupInFo>();
            foreach(var item in fpan_Group.Controls)
            {
                // The selection dialog is offered every group label currently in the form,
                // including the selected one.
                groups.Add((item as Control).Tag as ShortcutReplyGroupInFo);
            }
            GroupSelectForm form=new GroupSelectForm(groups);
            if(form.ShowDialog(this)==DialogResult.OK)
            {
                // targetGroup is the selected group the replies leave; lastGroup is the
                // destination chosen in the dialog.
                var targetGroup=this._selectGroup.Tag as ShortcutReplyGroupInFo;
                var lastGroup=form.SelectedGroup;

                foreach(var item in needMove)
                {
                    if(!this._editReplys.Exists(n => n.ID==item.ReplyInfo.ID))
                    {
                        this._editReplys.Add(item.ReplyInfo);
                    }
                    item.ReplyInfo.GroupID=lastGroup.ID;

                    targetGroup.ShortcutReplyList.Remove(item.ReplyInfo);

                    // Moved replies are appended at the end of the destination: with three replies
                    // already there, the moved one gets ShowIndex 3. The destination's panel is
                    // rebuilt from its list when that group is next selected.
                    item.ReplyInfo.ShowIndex=lastGroup.ShortcutReplyList.Count;
                    lastGroup.ShortcutReplyList.Add(item.ReplyInfo);
                    this.fpan_Reply.Controls.Remove(item);
                }
            }
        }

        //回复全选事件
        private void Chb_All_CheckedChanged(object sender,EventArgs e)
        {
            // Copies the header check box state onto every item shown. Each group switch resets
            // the header box to unchecked.
            foreach(var item in fpan_Reply.Controls)
            {
                (item as ReplyEditItem).IsCheck=Chb_All.IsCheck;
            }
        }

        /// <summary>
        /// 回复选中项
        /// </summary>
        private List<ReplyEditItem> getCheckedReplys()
        {
            // Items are collected in panel order, so the first entry is the topmost checked item,
            // which Btn_Edit_Click edits.
            List<ReplyEditItem> res=new List<ReplyEditItem>();

            foreach(var item in fpan_Reply.Controls)
            {
                var rei=item as ReplyEditItem;
                if(rei.IsCheck)
                {
                    res.Add(rei);
                }
            }
            return res;
        }
        #endregion

        #region 回复拖拽相关

        //回复项为拖入事件
        private void Rei_DragEnter(object sender,DragEventArgs e)
        {
            e.Effect=DragDropEffects.Move;
        }

        //回复项拖放事件,实现拖拽排序功能
        private void Rei_DragDrop(object sender,DragEventArgs e)
        {
            //被拖拽目标
            if(e.Data.GetData(typeof(ReplyEditItem))!=null)
            {
                // Same reorder rule as for group labels. The new order reaches ShowIndex through
                // getReplyOrderChange.
                ReplyEditItem source=e.Data.GetData(typeof(ReplyEditItem)) as ReplyEditItem;
                ReplyEditItem target=sender as ReplyEditItem;
                int targetIndex=this.fpan_Reply.Controls.IndexOf(target);
                this.fpan_Reply.Controls.SetChildIndex(source,targetIndex);
            }
        }

        //回复项鼠标按下事件,开始拖拽
        private void Rei_MouseDown(object sender,MouseEventArgs e)
        {
            // DoDragDrop runs a modal drag loop and returns when the drag ends, so a plain click
            // on an item also passes through it.
            var rei=sender as ReplyEditItem;
            //拖拽部分
            rei.DoDragDrop(rei,DragDropEffects.Move);
        }
        #endregion
    }
}
