/*
 * Shows one saved voice clip as a row whose buttons only raise requests: play, stop, download,
 * edit and delete each fire VoiceAction with a matching action, and the card does no audio or file
 * work itself. Clicking the row or its labels toggles selection and raises CardSelected. Play
 * swaps in the stop button, and only StopPlay, called from outside, restores the idle row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule.Controls
{
    public partial class VoiceCard : UserControl
    {
        /// <summary>
        /// Read by VoiceCard_Load to fill both labels, so it must be non-null before the card
        /// loads.
        /// </summary>
        public WeiXinMaterialInFo Model;
        public EventHandler CardSelected;
        /// <summary>
        /// Carries every button request; Play, Stop and Download do nothing at all while it has no
        /// handler.
        /// </summary>
        public EventHandler<VoiceEventArgs> VoiceAction;
        private bool isSelected;
        /// <summary>
        /// Setting it repaints the card blue or white, so a card selected and then cleared turns
        /// white rather than back to its starting grey.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                this.isSelected = value;
                if (value)
                {
                    this.BackColor = ColorTranslator.FromHtml("#0a94dc");
                }
                else
                {
                    this.BackColor = ColorTranslator.FromHtml("#ffffff");
                }
            }
        }
        public VoiceCard(WeiXinMaterialInFo model)
        {
            this.Model = model;
            this.InitializeComponent();
            this.Load += new EventHandler(this.VoiceCard_Load);
            this.Btn_Play.Click += new EventHandler(this.Btn_Play_Click);
            this.Btn_Del.Click += new EventHandler(this.Btn_Del_Click);
            this.Btn_Edit.Click += new EventHandler(this.Btn_Edit_Click);
            this.Btn_Stop.Click += new EventHandler(this.Btn_Stop_Click);
            this.Btn_Download.Click += new EventHandler(this.Btn_Download_Click);
            this.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            base.Click += new EventHandler(this.Voice_Click);
            this.Lab_Name.Click += new EventHandler(this.Voice_Click);
            this.Lab_Time.Click += new EventHandler(this.Voice_Click);
            // Only edit and delete are gated; play, stop and download stay enabled for every user.
            if (!ShellBllGlobal.IsAdmin())
            {
                this.Btn_Del.Enabled = false;
                this.Btn_Edit.Enabled = false;
            }
        }
        /// <summary>
        /// Toggles, so a second click clears the selection, and CardSelected fires in both
        /// directions.
        /// </summary>
        private void Voice_Click(object sender, EventArgs e)
        {
            this.IsSelected = !this.IsSelected;
            if (this.CardSelected != null)
            {
                this.CardSelected(this, null);
            }
        }
        private void Btn_Download_Click(object sender, EventArgs e)
        {
            this.DownLoad();
        }
        private void Btn_Edit_Click(object sender, EventArgs e)
        {
            this.Edit();
        }
        private void Btn_Del_Click(object sender, EventArgs e)
        {
            this.Delete();
        }
        private void Btn_Play_Click(object sender, EventArgs e)
        {
            this.Play();
        }
        private void Btn_Stop_Click(object sender, EventArgs e)
        {
            this.Stop();
        }
        private void VoiceCard_Load(object sender, EventArgs e)
        {
            this.Lab_Name.Text = this.Model.Name;
            this.Lab_Time.Text = this.Model.Content;
        }
        /// <summary>
        /// Unlike Voice_Click this only ever selects, so repeated calls leave the card selected.
        /// </summary>
        private void Img_Click(object sender, EventArgs e)
        {
            this.IsSelected = true;
            if (this.CardSelected != null)
            {
                this.CardSelected(this, null);
            }
        }
        private void Play()
        {
            if (this.VoiceAction != null)
            {
                VoiceEventArgs args = new VoiceEventArgs();
                args.Action = MineTec.CommunicationModule.VoiceAction.Play;
                this.VoiceAction(this, args);
                // The stop button is moved onto the play button's spot (413, 8 in the designer
                // layout), so the two appear to swap in place.
                this.Btn_Stop.Location = this.Btn_Play.Location;
                this.Btn_Stop.Visible = true;
                this.Btn_Play.Visible = false;
                this.Lab_Playing.Visible = true;
                // Lab_Name auto-sizes up to 320 pixels wide, so a 120-pixel name puts the marker
                // at 130, and the widest name at 330.
                this.Lab_Playing.Left = this.Lab_Name.Width + 10;
            }
        }
        private void Stop()
        {
            // Only raises the request; the buttons stay in the playing layout until StopPlay runs.
            if (this.VoiceAction != null)
            {
                VoiceEventArgs args = new VoiceEventArgs();
                args.Action = MineTec.CommunicationModule.VoiceAction.Stop;
                this.VoiceAction(this, args);
            }
        }
        private void DownLoad()
        {
            if (this.VoiceAction != null)
            {
                VoiceEventArgs args = new VoiceEventArgs();
                args.Action = MineTec.CommunicationModule.VoiceAction.Download;
                this.VoiceAction(this, args);
            }
        }
        private void Delete()
        {
            VoiceEventArgs args = new VoiceEventArgs();
            args.Action = MineTec.CommunicationModule.VoiceAction.Delete;
            this.VoiceAction(this, args);
        }
        private void Edit()
        {
            VoiceEventArgs args = new VoiceEventArgs();
            args.Action = MineTec.CommunicationModule.VoiceAction.Edit;
            this.VoiceAction(this, args);
        }
        /// <summary>
        /// Undoes the visibility changes made by Play; Btn_Stop keeps its moved location.
        /// </summary>
        public void StopPlay()
        {
            this.Btn_Stop.Visible = false;
            this.Btn_Play.Visible = true;
            this.Lab_Playing.Visible = false;
        }
    }
}
