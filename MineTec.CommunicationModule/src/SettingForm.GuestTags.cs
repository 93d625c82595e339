/*
 * Backs one part of a settings form. It keeps the opening-message hour and minute spinners within
 * 0:00–24:00, custom-draws the department tree and the two list boxes, and toggles the
 * allocation-rule controls and the recording check boxes. Most of the code edits guest tags in
 * Pan_TagList. LoadGuestTags fills it with stored groups and tags marked IsCreated. Editor
 * handlers write straight into the GuestTagGroupInFo or GuestTagInFo object held in the selected
 * item's Tag and set ValueChanged. Deleting a stored item queues its object with TickTime -1 in
 * deletedGroupList or deletedTagList. CSV export writes the stored tags, and CSV import adds rows
 * as new groups and tags in the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using static Minetec.BaseUI.BaseControl.DZGroupList;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.ShellBLL.Manager;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.CommunicationModule{
	public partial class SettingForm:DZSettingForm {

		#region 开场白设置
		/// <summary>分钟数发送变化</summary>
		private void Num_StartWord_M_ValueChanged(Object sender, EventArgs e) {
			// At 24 hours the minutes are forced back to zero, so the largest time the pair can
			// show is 24:00.
			if(this.Num_StartWord_H.Value==24) {
				this.Num_StartWord_M.Value=0;
			}
			// A minute value of 60 or more rolls into the hour; for example 1:60 becomes 2:00.
			if(this.Num_StartWord_M.Value>=60) {
				this.Num_StartWord_M.Value=0;
				this.Num_StartWord_H.Value++;
			}
		}

		/// <summary>小时数发送变化</summary>
		private void Num_StartWord_H_ValueChanged(Object sender, EventArgs e) {
			// Caps the hour at 24 and clears the minutes, so the total never passes 24*60 = 1440
			// minutes.
			if(this.Num_StartWord_H.Value>=24) {
				this.Num_StartWord_H.Value=24;
				this.Num_StartWord_M.Value=0;
			}
		}

		/// <summary>
		/// 显示开场白时间段的设置
		/// </summary>
		private void SetStartWordTimeValue(Int32 totalMinutes) {
			// Splits a minute count across the two spinners; for example 135 shows as 2 hours and
			// 15 minutes.
			this.Num_StartWord_H.Value=totalMinutes/60;
			this.Num_StartWord_M.Value=totalMinutes%60;
		}

		/// <summary>
		/// 以分钟为单位获取开场白时间段的设置
		/// </summary>
		private Int32 GetStartWordTimeValue() {
			// Inverse of SetStartWordTimeValue; 2 hours and 15 minutes gives 2*60+15 = 135.
			return this.Num_StartWord_H.Value*60+this.Num_StartWord_M.Value;
		}
		#endregion




		#region 自主分配设置
		/// <summary>
		/// 绘制服务部门树项的样式
		/// </summary>
		private void Tv_Department_DrawNode(Object sender, DrawTreeNodeEventArgs e) {
			TreeView treeView=sender as TreeView;
			Graphics g=e.Graphics;

			// State is a bit set, so the Selected flag is tested with a mask rather than by
			// equality.
			Boolean isSelected=(e.State&TreeNodeStates.Selected)==TreeNodeStates.Selected;
			using(Brush backBrush=isSelected
			? new SolidBrush(ColorTranslator.FromHtml("#388DEF"))
			: new SolidBrush(treeView.BackColor)) {
				// The whole node rectangle is filled first, because owner drawing does not clear
				// the previous background.
				g.FillRectangle(backBrush,e.Bounds);
			}

			// Text is centred vertically: y = top + (height - textHeight) / 2, so a 24-pixel row
			// with 16-pixel text is drawn 4 pixels down.
			SizeF size=g.MeasureString(e.Node.Text,treeView.Font);
			using(Brush textBrush=isSelected
			? new SolidBrush(Color.White)
			: new SolidBrush(e.Node.ForeColor)) {
				g.DrawString(e.Node.Text,treeView.Font,textBrush
				,e.Bounds.X,e.Bounds.Y+(e.Bounds.Height-size.Height)/2);
			}

		}

		private void Tab_Rules_SelectPageChanged(Object sender, EventArgs e) {
			// The allocated-apps label only belongs to the app rules page, so it is hidden on
			// every other tab.
			if(this.Tab_Rules.SelectedTab==this.TabP_AppRules) {
				this.Lab_AllocatedApps.Visible=true;
			} else {
				this.Lab_AllocatedApps.Visible=false;
			}
		}

		private void Btn_EnableAdvancedRules_Click(Object sender, EventArgs e) {
			// The button's own caption doubles as the on/off state, so this comparison relies on
			// the exact literal; changing the caption elsewhere would break the toggle.
			if(this.Btn_EnableAdvancedRules.Text=="启用分配规则") {
				this.Btn_EnableAdvancedRules.Text="停用分配规则";
				this.Tv_Department.Enabled=true;
				this.Tab_Rules.Enabled=true;
				this.Btn_EnableAdvancedRules.BackColor=Color.FromArgb(249,100,104);
			} else {
				this.Btn_EnableAdvancedRules.Text="启用分配规则";
				this.Tv_Department.Enabled=false;
				this.Tab_Rules.Enabled=false;
				this.Btn_EnableAdvancedRules.BackColor=Color.FromArgb(56,141,239);
			}
		}
		#endregion

		#region 企业微信
		/// <summary>
		/// 绘制企业微信列表
		/// </summary>
		private void DrawListBoxItem(Object sender, DrawItemEventArgs e) {
			// A negative index can arrive when there is no item to draw, so nothing is painted.
			if(e.Index<0) { return; }
			ListBox listBox=sender as ListBox;
			Graphics g=e.Graphics;

			e.DrawBackground();
			String name=listBox.Items[e.Index].ToString();

			// The item text is centred vertically using the same formula as the department tree,
			// with a fixed 5-pixel left margin.
			SizeF size=g.MeasureString(name,this.Font);
			Color foreColor=listBox.ForeColor;
			if((e.State&DrawItemState.Selected)==DrawItemState.Selected) {
				foreColor=Color.White;
			}
			using(SolidBrush textBrush=new SolidBrush(foreColor)) {
				g.DrawString(name,listBox.Font,textBrush,5,e.Bounds.Y+(e.Bounds.Height-size.Height)/2);
			}
		}

		/// <summary>
		/// Both WeiXin list boxes share one drawing routine so they look the same.
		/// </summary>
		private void Lbx_WeiXinUnselected_DrawItem(Object sender, DrawItemEventArgs e) {
			this.DrawListBoxItem(sender,e);
		}

		private void Lbx_WeiXinSelected_DrawItem(Object sender, DrawItemEventArgs e) {
			this.DrawListBoxItem(sender,e);
		}
		#endregion

		#region 愿听voice
		private void Chb_RecordUnRead_CheckedChanged(Object sender, EventArgs e) {
			// Keeps the two recording options opposite, so exactly one of them is checked after
			// either one changes.
			this.Chb_RecordAll.IsCheck=!this.Chb_RecordUnRead.IsCheck;
		}

		private void Chb_RecordAll_CheckedChanged(Object sender, EventArgs e) {
			this.Chb_RecordUnRead.IsCheck=!this.Chb_RecordAll.IsCheck;
		}
		#endregion

		#region 愿听音频
		private void Chb_LeaveMessage_CheckedChanged(Object sender, EventArgs e) {
			// The recording options are only shown while leaving a message is enabled.
			this.Chb_RecordAll.Visible=this.Chb_LeaveMessage.IsCheck;
			this.Chb_RecordUnRead.Visible=this.Chb_LeaveMessage.IsCheck;
		}
		#endregion

		#region 鱼塘标签设置
		private void Btn_TagDown_Click(Object sender, EventArgs e) {
			// Moving changes the item's position, so the up/down buttons are refreshed afterwards
			// even when nothing was selected.
			if(this.Pan_TagList.SelectedItem!=null) {
				this.Pan_TagList.SelectedItem.MoveDown();
			}
			this.UpdateMoveButtonState();
		}

		private void Btn_TagUp_Click(Object sender, EventArgs e) {
			if(this.Pan_TagList.SelectedItem!=null) {
				this.Pan_TagList.SelectedItem.MoveUp();
			}
			this.UpdateMoveButtonState();
		}

		/// <summary>
		/// 数量发生变化
		/// </summary>
		private void Num_TagQuotient_ValueChanged(Object sender, EventArgs e) {
			// The new quotient goes into the selected tag's data object, and the item is flagged
			// as changed.
			if(this.Pan_TagList.SelectedItem!=null) {
				this.Pan_TagList.SelectedItem.ValueChanged=true;
				var tag=this.Pan_TagList.SelectedItem.Tag as GuestTagInFo;
				if(tag!=null) {
					tag.Quotient=this.Num_TagQuotient.Value;
				}
			}
		}

		/// <summary>
		/// 互斥标签勾选状态发生变化
		/// </summary>
		private void Cbx_IsMutexGroup_CheckedChanged(Object sender, EventArgs e) {
			if(this.Pan_TagList.SelectedItem==null) {
				return;
			}
			// Only a group carries the mutex flag. Its subtitle is used as the visible marker, and
			// selecting a tag later reads that subtitle to decide whether the tag is mutually
			// exclusive.
			if(this.Pan_TagList.SelectedItem.Tag is GuestTagGroupInFo) {
				var group=this.Pan_TagList.SelectedItem.Tag as GuestTagGroupInFo;
				var groupControl=this.Pan_TagList.SelectedItem as ListGroupControl;
				group.IsOnly=this.Cbx_IsMutexGroup.IsCheck;
				if(group.IsOnly) {
					groupControl.Subtitle=MUTEX_TAG_STRING;
				} else {
					groupControl.Subtitle=String.Empty;
				}
			}
		}

		/// <summary>
		/// 设置标签颜色
		/// </summary>
		private void Lab_TagColor_Click(Object sender, EventArgs e) {
			if(this.Pan_TagList.SelectedItem==null) {
				return;
			}
			var tag=this.Pan_TagList.SelectedItem.Tag as GuestTagInFo;
			if(this.colorDialog1.ShowDialog(this)==DialogResult.OK) {
				Color selectColor=this.colorDialog1.Color;
				// The colour is stored in HTML form, which ColorTranslator.FromHtml reads back
				// when the list is loaded or the item is selected.
				tag.TagColor=ColorTranslator.ToHtml(selectColor);
				this.Lab_TagColor.BackColor=selectColor;
				this.Pan_TagList.SelectedItem.Image=this.CreateColorBlock(selectColor);
				this.Pan_TagList.SelectedItem.ValueChanged=true;
			}
		}

		private void SortGroupList(List<GuestTagGroupInFo> groups) {
			// Orders groups ascending by OrderIndex; List.Sort is not stable, so groups with equal
			// OrderIndex may come out in any order.
			groups.Sort(delegate(GuestTagGroupInFo x, GuestTagGroupInFo y) {
				if(x.OrderIndex>y.OrderIndex) {
					return 1;
				} else if(x.OrderIndex<y.OrderIndex) {
					return -1;
				} else {
					return 0;
				}
			});
		}

		private void SortTagList(List<GuestTagInFo> tags) {
			// Same ascending OrderIndex order as SortGroupList, applied to the tags inside one
			// group.
			tags.Sort(delegate(GuestTagInFo x, GuestTagInFo y) {
				if(x.OrderIndex>y.OrderIndex) {
					return 1;
				} else if(x.OrderIndex<y.OrderIndex) {
					return -1;
				} else {
					return 0;
				}
			});
		}

		private void LoadGuestTags() {
			var groups=ConversationSettingManager.GetSessionTagGroupList();
			var tags=ConversationSettingManager.GetSessionTagList();
			this.SortGroupList(groups);
			foreach(var group in groups) {
				// Loaded groups are marked IsCreated so a later delete queues them for removal
				// from storage, and ValueChanged is cleared so loading does not count as an edit.
				var groupControl=this.Pan_TagList.AddGroup(group.Title,group);
				groupControl.ValueChanged=false;
				groupControl.IsCreated=true;

				if(group.IsOnly) {
					groupControl.Subtitle=MUTEX_TAG_STRING;
				}

				if(tags!=null) {
					// Tags are attached to a group by matching GroupID against the group's ID;
					// tags whose GroupID matches no group are not shown.
					var tagInGroup=tags.FindAll(x => x.GroupID==group.ID);
					this.SortTagList(tagInGroup);
					foreach(var tag in tagInGroup) {
						var itemControl=groupControl.AddItem(tag.Title,tag);
						itemControl.ValueChanged=false;
						itemControl.IsCreated=true;
						// A TagColor that ColorTranslator cannot parse throws, and the item is
						// simply left without a colour swatch.
						try {
							itemControl.Image=this.CreateColorBlock(ColorTranslator.FromHtml(tag.TagColor));
						} catch {
						}
					}
				}

				// Each group starts collapsed after its tags are added.
				groupControl.Collapse();
			}
		}

		#region 修改标签和分组
		private void Txb_TagRemark_TextChanged(Object sender, EventArgs e) {
			if(this.Pan_TagList.SelectedItem==null) {
				return;
			}
			var tag=this.Pan_TagList.SelectedItem.Tag as GuestTagInFo;
			if(tag!=null) {
				// The remark is written into the tag object and the item is flagged as changed.
				tag.Remark=this.Txb_TagRemark.Text;
				this.Pan_TagList.SelectedItem.ValueChanged=true;
			}
		}


		private void Txb_TagName_TextChanged(Object sender, EventArgs e) {
			if(this.Pan_TagList.SelectedItem==null) {
				return;
			}
			var tag=this.Pan_TagList.SelectedItem.Tag as GuestTagInFo;
			if(tag!=null) {
				// The visible item text follows the edited title as it is typed.
				tag.Title=this.Txb_TagName.Text;
				this.Pan_TagList.SelectedItem.Text=tag.Title;
			}
		}

		private void Txb_TagGroupRemark_TextChanged(Object sender, EventArgs e) {
			if(this.Pan_TagList.SelectedItem==null) {
				return;
			}
			var group=this.Pan_TagList.SelectedItem.Tag as GuestTagGroupInFo;
			if(group!=null) {
				// Group remark edits mark the group item as changed, the same as tag remark edits.
				group.Remark=this.Txb_TagGroupRemark.Text;
				this.Pan_TagList.SelectedItem.ValueChanged=true;
			}
		}

		private void Txb_TagGroupName_TextChanged(Object sender, EventArgs e) {
			if(this.Pan_TagList.SelectedItem==null) {
				return;
			}
			var group=this.Pan_TagList.SelectedItem.Tag as GuestTagGroupInFo;
			if(group!=null) {
				// The visible group text follows the edited group title.
				group.Title=this.Txb_TagGroupName.Text;
				this.Pan_TagList.SelectedItem.Text=group.Title;
			}
		}
		#endregion

		private T GetSelectedTagItem<T>() where T : ListControlBase {
			// Returns null when nothing is selected or when the selection is of the other kind,
			// for example a tag while a group is requested.
			if(this.Pan_TagList.SelectedItem is T) {
				return (T)this.Pan_TagList.SelectedItem;
			}
			return default(T);
		}

		#region 删除标签

		/// <summary>
		/// 单击删除分组
		/// </summary>
		private void Btn_DeleteTagGroup_Click(Object sender, EventArgs e) {
			var group=this.GetSelectedTagItem<ListGroupControl>();
			if(group!=null) {
				var info=group.Tag as GuestTagGroupInFo;
				// A group that exists only in the list is just removed. A stored group gets
				// TickTime -1 and is queued in deletedGroupList before its control is removed.
				if(!group.IsCreated) {
					group.Remove();
					return;
				}
				info.TickTime=-1;
				this.deletedGroupList.Add(info);
				group.Remove();
			}
		}

		/// <summary>
		/// 单击删除标签
		/// </summary>
		///<remarks>如果只是创建的界面控件还没有保存的标签则直接从列表中移除 如果移除的是数据库中已有的标签则将标签放入待删除列表中</remarks>
		private void Btn_DeleteTag_Click(Object sender, EventArgs e) {
			var tag=this.GetSelectedTagItem<ListItemControl>();
			if(tag!=null) {
				var info=tag.Tag as GuestTagInFo;
				if(!tag.IsCreated) {
					tag.Remove();
					return;
				}
				// As with groups, TickTime -1 marks the queued tag as deleted.
				info.TickTime=-1;
				this.deletedTagList.Add(info);
				tag.Remove();
			}
		}
		#endregion

		#region 新建标签
		/// <summary>
		/// 单击新建标签时向选中分组的末尾添加一个子标签项目
		/// </summary>
		private void Btn_AddTag_Click(Object sender, EventArgs e) {
			if(this.Pan_TagList.SelectedItem==null) {
				return;
			}
			ListGroupControl group=null;
			// The target group is either the selected group itself or the group that contains the
			// selected tag.
			if(this.Pan_TagList.SelectedItem.ItemType==ListItemType.ListGroup) {
				group=this.Pan_TagList.SelectedItem as ListGroupControl;
			} else if(this.Pan_TagList.SelectedItem.ItemType==ListItemType.ListItem) {
				group=(this.Pan_TagList.SelectedItem as ListItemControl).ContainerGroup;
			}
			var containerTag=group.Tag as GuestTagGroupInFo;
			var tag=new GuestTagInFo();
			// TickTime 0 marks a new, unsaved tag. New tags are not IsCreated, so deleting one
			// only removes the control.
			tag.TickTime=0;
			tag.Title="新建标签";
			tag.CreateTime=DateTime.Now;
			tag.CreateUserID=ShellBllGlobal.User.UserID;
			tag.GroupID=containerTag.ID;
			tag.Status=true;
			tag.TagColor="#5ED398";
			// The group is expanded so the new tag is visible before it is added and selected.
			group.Expand();
			var item=group.AddItem(tag.Title,tag);
			item.Image=this.CreateColorBlock(ColorTranslator.FromHtml(tag.TagColor));
			item.Select();
		}

		/// <summary>
		/// 单击新建分组按钮时向列表控件的末尾添加一个分组项目
		/// </summary>
		private void Btn_AddTagGroup_Click(Object sender, EventArgs e) {
			// A new group gets TickTime 0, which keeps its mutex check box editable when it is
			// selected.
			var tag=new GuestTagGroupInFo();
			tag.TickTime=0;
			tag.Title="新建分组";
			tag.CreateTime=DateTime.Now;
			tag.CreateUserID=ShellBllGlobal.User.UserID;
			var group=this.Pan_TagList.AddGroup(tag.Title,tag);
			group.Select();
		}
		#endregion

		/// <summary>
		/// 更新向上向下移动的按钮状态
		/// </summary>
		private void UpdateMoveButtonState() {
			// With no selection the buttons keep their previous state.
			if(this.Pan_TagList.SelectedItem!=null) {
				this.Btn_TagUp.Enabled=this.Pan_TagList.SelectedItem.CanMoveUp;
				this.Btn_TagDown.Enabled=this.Pan_TagList.SelectedItem.CanMoveDown;
			}
		}

		/// <summary>
		/// 标签列表选中项发生变化
		/// </summary>
		private void Pan_TagList_SelectedItemChanged(Object sender, EventArgs e) {
			var listItem=this.Pan_TagList.SelectedItem;
			if(listItem==null) {
				return;
			}
			if(listItem.ItemType==ListItemType.ListGroup) {
				this.Pan_TagGroupEditor.Show();
				this.Pan_TagEditor.Hide();
				var group=listItem.Tag as GuestTagGroupInFo;
				this.Txb_TagGroupName.Text=group.Title;
				this.Txb_TagGroupRemark.Text=group.Remark;

				// Once a group has a positive TickTime, its mutex setting is shown read-only with
				// text describing its current state. New groups (TickTime 0 or less) can still
				// toggle it.
				if(group.TickTime>0) {
					if(group.IsOnly) {
						this.Cbx_IsMutexGroup.IsCheck=true;
						this.Cbx_IsMutexGroup.Text="已经设置为互斥标签";
					} else {
						this.Cbx_IsMutexGroup.IsCheck=false;
						this.Cbx_IsMutexGroup.Text="未设置为互斥标签";
					}
					this.Cbx_IsMutexGroup.Enabled=false;
				} else {
					this.Cbx_IsMutexGroup.IsCheck=group.IsOnly;
					this.Cbx_IsMutexGroup.Text="设置为互斥标签";
					this.Cbx_IsMutexGroup.Enabled=true;
				}
			} else if(listItem.ItemType==ListItemType.ListItem) {
				this.Pan_TagEditor.Show();
				this.Pan_TagGroupEditor.Hide();
				var tag=listItem.Tag as GuestTagInFo;
				var itemControl=listItem as ListItemControl;
				this.Txb_TagName.Text=tag.Title;
				this.Txb_TagRemark.Text=tag.Remark;
				try {
					this.Lab_TagColor.BackColor=ColorTranslator.FromHtml(tag.TagColor);
				} catch {
					this.Lab_TagColor.BackColor=Color.White;
				}
				// A non-empty subtitle on the containing group means the group is mutually
				// exclusive, because Subtitle is only set to MUTEX_TAG_STRING when IsOnly is true.
				if(String.IsNullOrEmpty(itemControl.ContainerGroup.Subtitle)) {
					this.Cbx_IsMutexTag.IsCheck=false;
					this.Cbx_IsMutexTag.Text="未设置为互斥标签";
				} else {
					this.Cbx_IsMutexTag.IsCheck=true;
					this.Cbx_IsMutexTag.Text="已经设置为互斥标签";
				}
				// The handler is detached while the stored quotient is loaded, so showing a tag
				// does not flag it as changed or write the value back.
				this.Num_TagQuotient.ValueChanged-=this.Num_TagQuotient_ValueChanged;
				this.Num_TagQuotient.Value=tag.Quotient;
				this.Num_TagQuotient.ValueChanged+=this.Num_TagQuotient_ValueChanged;
			}
			this.UpdateMoveButtonState();
		}

		/// <summary>
		/// 创建颜色标签
		/// </summary>
		private Image CreateColorBlock(Color color) {
			// Colour swatches are always 8 by 12 pixels.
			return this.CreateRectangle(color,new Size(8,12));
		}

		private Image CreateRectangle(Color color,Size size) {
			// The returned bitmap belongs to the caller, which assigns it to a list item's Image.
			Bitmap bmp=new Bitmap(size.Width,size.Height);
			using(Graphics g=Graphics.FromImage(bmp)) {
				g.FillRectangle(new SolidBrush(color),0,0,size.Width,size.Height);
				g.Save();
			}
			return bmp;
		}
		#endregion

		#region 标签模板
		#region 导入导出 
		/// <summary>
		/// 将标签导出成模板文件
		/// </summary>
		private void Btn_Export_Click(Object sender,EventArgs e) {
			String fileName="a.csv";
			SaveFileDialog saveFileDialog=new SaveFileDialog();
			saveFileDialog.FileName=String.Format("鱼塘标签_{0}.csv",DateTime.Now.ToString("yyyy-MM-dd"));
			saveFileDialog.RestoreDirectory=true;
			// Cancelling the dialog ends the export before any file is created.
			if(saveFileDialog.ShowDialog(this)==DialogResult.OK) {
				fileName=saveFileDialog.FileName;//获得文件路径
				if(!fileName.EndsWith(".csv")) {
					fileName+=".csv";
				}
			} else {
				return;
			}
			// The target folder is created when it does not exist; FileMode.Create then overwrites
			// any existing file.
			FileInfo file=new FileInfo(fileName);
			if(!file.Directory.Exists) {
				file.Directory.Create();
			}
			FileStream fileStream=new FileStream(fileName,FileMode.Create,FileAccess.Write);
			StreamWriter writer=new StreamWriter(fileStream,Encoding.UTF8);
			// The finally block closes the writer and stream even when reading the tag data
			// throws.
			try {
			String writeLine="";

			//添加一行标题
			writeLine="分组,标签,颜色,";
			writer.WriteLine(writeLine);

			//添加数据
			var groups=ConversationSettingManager.GetSessionTagGroupList();
			var tags=ConversationSettingManager.GetSessionTagList();
			groups.Sort(delegate(GuestTagGroupInFo x, GuestTagGroupInFo y) {
				if(x.OrderIndex>y.OrderIndex) {
					return 1;
				} else if(x.OrderIndex<y.OrderIndex) {
					return -1;
				} else {
					return 0;
				}
			});
			for(Int32 i=0;i<groups.Count;i++) {
				// Tags are written in the order the manager returned them and are not sorted by
				// OrderIndex. A group with no tags writes no row at all.
				var tagInGroup=tags.FindAll(delegate(GuestTagInFo n) {
					return n.GroupID==groups[i].ID;
				});
				writeLine="";
				for(Int32 j=0;j<tagInGroup.Count;j++) {
					var tag=tagInGroup[j];
					writeLine=String.Format("{0},{1},{2},",convertCSVKeyword(groups[i].Title),convertCSVKeyword(tag.Title),convertCSVKeyword(tag.TagColor));
					writer.WriteLine(writeLine);
				}
			}
			} finally {
				writer.Close();
				fileStream.Close();
			}
			// After the message is dismissed with OK, Explorer is started with the quoted file
			// path.
			if(MessageBox.Show("鱼塘标签导出成功")==DialogResult.OK) {
				System.Diagnostics.Process.Start("explorer.exe","\""+fileName+"\"");
			}
		}


		/// <summary>
		/// 下载标签模板
		/// </summary>
		private void Btn_DownLoadTemplate_Click(Object sender,EventArgs e) {
			// When no site address is found, the user is told and nothing is opened.
			var addr=ShellBllGlobal.GetWebManagerSite(ServiceTypeOption.CW,AppNameOption.CompanyWeb,"1");
			if(String.IsNullOrEmpty(addr)) {
				DZMessageBox.Show("无法找到[模板下载]站点的地址。","",MessageBoxButtons.OK,false);
				return;
			}
			// The address is passed to Process.Start, which hands it to the system's default
			// handler.
			System.Diagnostics.Process.Start(addr);
		}

		/// <summary>
		/// 导入标签模板
		/// </summary>
		private void Btn_Import_Click(Object sender,EventArgs e) {
			String fileName=String.Empty;
			OpenFileDialog openFileDialog1=new OpenFileDialog();
			openFileDialog1.Multiselect=false;
			openFileDialog1.Filter="csv文件(*.csv)|*.csv";
			if(openFileDialog1.ShowDialog(this)==DialogResult.OK) {
				fileName=openFileDialog1.FileName;
			} else {
				return;
			}

			List<GuestTagGroupInFo> cateList=new List<GuestTagGroupInFo>();
			List<GuestTagInFo> faceList=new List<GuestTagInFo>();

			cateList.AddRange(ConversationSettingManager.GetSessionTagGroupList());
			faceList.AddRange(ConversationSettingManager.GetSessionTagList());
			String[][] cells=readcsv(fileName);
			//逐行解析文件中的数据
			for(Int32 i=1;i<cells.Length;i++) {
				String[] singCell=cells[i];
				// Rows with fewer than two cells are ignored. A missing or unparsable third cell
				// falls back to the default colour.
				if(singCell.Length>=2) {
					//新的分类
					String groupTitle=singCell[0];
					String tagTitle=singCell[1];
					String tagColor=this.getTagColor(singCell);

					//判断分类是否已经存在 如果不存在则创建一个新的分类
					if(!this.Pan_TagList.Groups.Exists(n => n.Text==groupTitle)) {
						var tag=new GuestTagGroupInFo();
						tag.TickTime=0;
						tag.Title=groupTitle;
						tag.CreateTime=DateTime.Now;
						tag.CreateUserID=ShellBllGlobal.User.UserID;
						var group=this.Pan_TagList.AddGroup(tag.Title,tag);
					}
					//在分组中添加标签
					var groupControl=this.Pan_TagList.Groups.Find(n => n.Text==groupTitle);

					// A tag whose title already exists in the group is skipped, so importing the
					// same file twice adds nothing new.
					if(groupControl.Items.Find(n => (n.Tag as GuestTagInFo).Title==tagTitle)==null) {
						//添加标签
						var tag=new GuestTagInFo();
						tag.TickTime=0;
						tag.Title=tagTitle;
						tag.CreateTime=DateTime.Now;
						tag.CreateUserID=ShellBllGlobal.User.UserID;
						tag.GroupID=(groupControl.Tag as GuestTagGroupInFo).ID;
						tag.Status=true;
						tag.TagColor=tagColor==String.Empty ? "#5ED398" : tagColor;

						var item=this.Pan_TagList.Groups.Find(n => n.Text==groupTitle).AddItem(tag.Title,tag);
						item.Image=this.CreateColorBlock(ColorTranslator.FromHtml(tag.TagColor));
					}
					// Every group is collapsed after each processed row, including groups that
					// were expanded before the import.
					foreach(var group in this.Pan_TagList.Groups) {
						group.Collapse();
					}
				}
			}
			// The confirmation is shown once all rows are processed; imported items are only added
			// to the list here.
			DZMessageBox.Show(String.Format("成功导入标签模板文件：{0}",fileName),"",MessageBoxButtons.OK,false);
		}

		/// <summary>
		/// 从CSV的特定列读取颜色数据，如果有数据的话则返回颜色代码，没有则返回默认的颜色代码
		/// </summary>
		private String getTagColor(String[] lineArray) {
			String name="#5ED398";
			if(lineArray.Length>2) {
				try {
					// The cell is used only if ColorTranslator can parse it; for example "#FF0000"
					// is returned as is, while "xyz" throws and the default is kept.
					Color color=ColorTranslator.FromHtml(lineArray[2]);
					name=lineArray[2];
				} catch(Exception) {
				}
			}
			return name;
		}
		#endregion
		#endregion
	}
}
