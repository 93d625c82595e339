/*
 * Renders one template message as a selectable card. The constructor places a read-only rich text
 * box inside the scroller, then setView fills in the title, the date and the message text, with
 * each field value coloured. Left clicks on any inner part are raised as the card's own Click, so
 * the owner can set Selected, which only changes the border.
 */
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;

namespace MineTec.CommunicationModule.Controls
{
	public partial class TemplateMessageCard : UserControl
	{
		private bool selected = false;

		private RichTextBoxEx _rtxb = new RichTextBoxEx();

		private string _date = string.Empty;

		public TemplateMessageParam Model
		{
			get;
			set;
		}
		/// <summary>
		/// Selecting thickens the left border to 3 so the card stands out; deselecting restores the
		/// 1-pixel grey border.
		/// </summary>
		public bool Selected
		{
			get
			{
				return this.selected;
			}
			set
			{
				this.selected = value;
				if (this.selected)
				{
					this.Pan_Main.BorderColor = ColorTranslator.FromHtml("#00a8ff");
					this.Pan_Main.BorderThickness = new global::Minetec.BaseUI.BaseControl.BorderPanel.Thickness(3, 2, 2, 2);
					return;
				}
				this.Pan_Main.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
				this.Pan_Main.BorderThickness = new global::Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
			}
		}
		public TemplateMessageCard(TemplateMessageParam model, string date)
		{
			this._date = date;
			this.Model = model;
			// setView must run after InitializeComponent because it writes to the designer's
			// labels and button.
			this.InitializeComponent();
			this.Scroll.Content = this._rtxb;
			// Subscribed before setView sets the text, so the first fill already resizes the box.
			this._rtxb.ContentsResized += new ContentsResizedEventHandler(this._rtxb_ContentsResized);
			this._rtxb.Width = 228;
			this._rtxb.BorderStyle = BorderStyle.None;
			this._rtxb.BackColor = Color.White;
			this._rtxb.ReadOnly = true;
			this._rtxb.Font = new System.Drawing.Font("微软雅黑", 9f);
			this._rtxb.MustHideCaret = true;
			this._rtxb.ScrollBars = RichTextBoxScrollBars.None;
			this.Lab_Title.MouseClick += new MouseEventHandler(this.Card_Click);
			this.Pan_Main.MouseClick += new MouseEventHandler(this.Card_Click);
			this.Lab_Date.MouseClick += new MouseEventHandler(this.Card_Click);
			this.Pan_Title.MouseClick += new MouseEventHandler(this.Card_Click);
			this._rtxb.MouseClick += new MouseEventHandler(this.Card_Click);
			this.Btn_View.Click += new System.EventHandler(this.Btn_View_Click);
			this.setView();
		}
		private void Btn_View_Click(object sender, System.EventArgs e)
		{
			global::System.Uri uri;
			// Only absolute http or https addresses are opened; anything else, including an empty
			// Url, shows a message box instead.
			if (string.IsNullOrEmpty(this.Model.Url) || !global::System.Uri.TryCreate(this.Model.Url, global::System.UriKind.Absolute, out uri) || (uri.Scheme != global::System.Uri.UriSchemeHttp && uri.Scheme != global::System.Uri.UriSchemeHttps))
			{
				global::Minetec.BaseUI.BaseForm.DZMessageBox.Show("此模板素材暂时无法预览", "", MessageBoxButtons.OK, false);
				return;
			}
			// Starting a URL hands it to the shell, which opens it in the default browser.
			global::System.Diagnostics.Process.Start(uri.AbsoluteUri);
		}
		private void Card_Click(object sender, MouseEventArgs e)
		{
			// Only left clicks are forwarded, so whichever child was clicked, this card raises its
			// Click.
			if (e.Button == MouseButtons.Left)
			{
				base.OnClick(e);
			}
		}
		private void Card_Click(object sender, System.EventArgs e)
		{
		}
		private void _rtxb_ContentsResized(object sender, ContentsResizedEventArgs e)
		{
			// Sizes the box to its content plus 10 pixels; its own scroll bars are off, so the
			// scroller scrolls the whole box.
			this._rtxb.Height = e.NewRectangle.Height + 10;
		}
		private void setView()
		{
			this.Btn_View.Visible = !string.IsNullOrEmpty(this.Model.Url);
			this.Lab_Title.Text = this.Model.Title;
			this.Lab_Date.Text = this._date;
			string text = this.Model.Format;
			global::System.Collections.Generic.List<dataFlag> flags = new global::System.Collections.Generic.List<dataFlag>();
			foreach (TemplateMessageDataValue field in this.Model.Data)
			{
				// Placeholders are tried first with ".DATA", then with ".Data".
				string placeholder = "{{" + field.Name + ".DATA}}";
				// The position is taken in text where earlier fields are already replaced; e.g.
				// "Hi {{a.DATA}}!" with a = "Bob" gives index 3, length 3, and the final "Hi Bob!"
				// colours "Bob".
				int index = text.IndexOf(placeholder);
				if (index < 0)
				{
					placeholder = "{{" + field.Name + ".Data}}";
					index = text.IndexOf(placeholder);
					if (index < 0)
					{
						continue;
					}
				}
				int delta = field.Value.Length - placeholder.Length;
				for (int i = 0; i < flags.Count; i++)
				{
					dataFlag flag = flags[i];
					int shift = 0;
					for (int p = text.IndexOf(placeholder); p >= 0 && p < flag.Index; p = text.IndexOf(placeholder, p + placeholder.Length))
					{
						shift += delta;
					}
					flag.Index += shift;
					flags[i] = flag;
				}
				flags.Add(new dataFlag
				{
					Data = field,
					Index = index,
					Length = field.Value.Length
				});
				// Replace swaps every occurrence, but only the first is recorded for colouring.
				text = text.Replace(placeholder, field.Value);
			}
			this._rtxb.Text = text;
			foreach (dataFlag fieldFlag in flags)
			{
				// Colours are applied only after Text is assigned, since assigning Text replaces
				// any earlier formatting.
				this._rtxb.Select(fieldFlag.Index, fieldFlag.Length);
				this._rtxb.SelectionColor = ColorTranslator.FromHtml(fieldFlag.Data.Color);
			}
		}
	}
}
