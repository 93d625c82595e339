/*
 * Plays media through a single shared player window that callers drive through the static Play,
 * ShowVideoWaiting and Stop methods, creating it on first use and tagging each playback with a
 * caller-supplied play key. ShowVideoWaiting shows a waiting image over the video panel, and a
 * later Play with the same key replaces it with the video, while audio plays in a zero-sized
 * window. A 200 ms timer copies the playback position into a label and progress bar. Play-state
 * changes swap the play/pause images, put a replay overlay over the panel on stop, and raise the
 * static PlayStopped event with the current key. Closing the window is cancelled, so the one
 * instance is kept and reused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationModule.Properties;
using WeldeRio.Utility.MediaEncoderUtil;
using MessageBox = Minetec.BaseUI.BaseForm.DZMessageBox;
namespace MineTec.CommunicationModule
{
    public partial class PlayerForm : DZFormNew
    {
        /// <summary>
        /// Raised with a null sender and the key of the item that stopped, either when its media
        /// ends or when Play starts something while it is still playing or paused.
        /// </summary>
        public static event EventHandler<PlayStoppedEventArgs> PlayStopped;
        string _playKey;
        /// <summary>
        /// The shared instance. Several instance handlers reach controls through it rather than
        /// through this, so they assume they run on that instance.
        /// </summary>
        static PlayerForm _playerForm;
        Image img_play = Resources.btn_play;
        Image img_play_over = Resources.btn_play_over;
        Image img_pause = Resources.btn_pause;
        Image img_pause_over = Resources.btn_pause_over;

        Image img_replay = Resources.btn_replay;
        Image img_replay_over = Resources.btn_replay_over;

        /// <summary>
        /// Waiting overlay. Play treats its presence in Pan, while the form is visible, as a sign
        /// that a particular video key is expected.
        /// </summary>
        DZLable _lab_waiting = new DZLable();
        private DZImgButton _btn_replay = new DZImgButton();
        /// <summary>
        /// Set by Btn_Turn_Click before its deliberate stop so the Stopped state does not add the
        /// replay overlay. It is cleared once playback reaches Playing.
        /// </summary>
        bool _isNeedReplay;

        public PlayerForm()
        {
            InitializeComponent();

            // Starts with zero size. ShowVideoWaiting enlarges it to 500x500, and PlayAudio sets
            // it back to zero.
            Width = 0;
            Height = 0;

            MediaPlayer.PlayStateChange += MediaPlayer_PlayStateChange;
            FormClosing += PlayerForm_FormClosing;
            Btn_Play.Click += Btn_Play_Click;
            Btn_Turn.Click += Btn_Turn_Click;
            Btn_DownLoad.Click += Btn_DownLoad_Click;

            _timer.Enabled = true;
            _timer.Interval = 200;
            _timer.Tick += _timer_Tick;

            _btn_replay.Img_Normal = img_replay;
            _btn_replay.Img_Over = img_replay_over;
            _btn_replay.Click += _btn_replay_Click;

            Pan.BackColor = Color.Black;

            PB_Play.BorderPainter = new ProgressODoom.PlainBorderPainter(Color.Transparent);
            PB_Play.BackgroundPainter = new ProgressODoom.PlainBackgroundPainter(ColorTranslator.FromHtml("#333745"));
            PB_Play.ProgressPainter = new ProgressODoom.PlainProgressPainter(ColorTranslator.FromHtml("#12BCF8"));
        }

        

        /// <summary>
        /// Runs every 200 ms. While playing, the percentage is position over duration: 30 s of a
        /// 120 s clip gives 100*0.25 = 25, and values above 100 are clamped. When stopped, the
        /// label shows the total duration. Any exception is swallowed, so a failed read leaves the
        /// controls as they were until the next tick.
        /// </summary>
        void _timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (MediaPlayer.playState == WMPLib.WMPPlayState.wmppsPlaying)
                {
                    Lab_CruttenLengh.Text = MediaPlayer.Ctlcontrols.currentPositionString;
                    int i = (int)(100 * (MediaPlayer.Ctlcontrols.currentPosition / MediaPlayer.currentMedia.duration));
                    PB_Play.Value = i > 100 ? 100 : i;
                }
                if (MediaPlayer.playState == WMPLib.WMPPlayState.wmppsStopped)
                {
                    Lab_CruttenLengh.Text = MediaPlayer.currentMedia.durationString;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stop reaches this handler through Close. Cancelling the close and hiding the form keeps
        /// the static instance usable for the next Play.
        /// </summary>
        void PlayerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _playerForm.MediaPlayer.Ctlcontrols.stop();
            _playerForm.Hide();
            e.Cancel = true;
        }

        void MediaPlayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // Reports natural completion of the current key to listeners.
            if (MediaPlayer.playState == WMPLib.WMPPlayState.wmppsMediaEnded && PlayStopped != null)
            {
                PlayStopped(null, new PlayStoppedEventArgs() { PlayKey = _playKey });
            }
            if (MediaPlayer.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                _isNeedReplay = false;

                _playerForm.Lab_Lengh.Text = _playerForm.MediaPlayer.currentMedia.durationString;
                
                Btn_Play.Img_Normal = img_pause;
                Btn_Play.Img_Over = img_pause_over;
            }
            if (MediaPlayer.playState == WMPLib.WMPPlayState.wmppsPaused || MediaPlayer.playState == WMPLib.WMPPlayState.wmppsStopped)
            {
                Btn_Play.Img_Normal = img_play;
                Btn_Play.Img_Over = img_play_over;
            }

            // On a stop, a full-panel replay button is laid over the video, unless the stop came
            // from Btn_Turn_Click.
            if (MediaPlayer.playState == WMPLib.WMPPlayState.wmppsStopped)
            {
                if (_isNeedReplay)
                {
                    return;
                }
                _btn_replay.Dock = DockStyle.Fill;
                Pan.Controls.Add(_btn_replay);
                _btn_replay.BringToFront();
            }
        }

        /// <summary>
        /// Removes the overlay before restarting, so a second click finds no overlay and does
        /// nothing.
        /// </summary>
        void _btn_replay_Click(object sender, EventArgs e)
        {
            if (Pan.Controls.Contains(_btn_replay))
            {
                Pan.Controls.Remove(_btn_replay);
                MediaPlayer.Ctlcontrols.play();
            }
        }

        /// <summary>
        /// Treats MediaPlayer.URL as a local file path and copies it, overwriting, to the chosen
        /// path. For a ".mp4" URL the filter pattern becomes "*.mp4" and the default name ends in
        /// ".mp4".
        /// </summary>
        void Btn_DownLoad_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(MediaPlayer.URL))
            {
                MessageBox.Show("暂时无法下载，请重试", "", MessageBoxButtons.OK, false);
                return;
            }
            var fileInfo = new FileInfo(MediaPlayer.URL);
            var sfd = new SaveFileDialog();
            sfd.Filter = string.Format("{0}文件（*{0}）|*{0}", fileInfo.Extension);
            sfd.RestoreDirectory = true;
            sfd.FileName = string.Format("下载的视频{0}", fileInfo.Extension);

            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                string savePath = sfd.FileName;
                System.IO.File.Copy(fileInfo.FullName, savePath, true);
            }
        }

        /// <summary>
        /// Toggles between pause and play, clearing any replay overlay first.
        /// </summary>
        void Btn_Play_Click(object sender, EventArgs e)
        {
            if (Pan.Controls.Contains(_btn_replay))
            {
                Pan.Controls.Remove(_btn_replay);
            }
            if (MediaPlayer.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                MediaPlayer.Ctlcontrols.pause();
            }
            else if (MediaPlayer.playState == WMPLib.WMPPlayState.wmppsPaused || MediaPlayer.playState == WMPLib.WMPPlayState.wmppsStopped)
            {
                MediaPlayer.Ctlcontrols.play();
            }
        }

        /// <summary>
        /// Only acts while playing. It stops playback, passes a transpose filter argument to
        /// FFmpegUtil with a new file named "1_" plus the old name in the same directory, then
        /// plays that new file.
        /// </summary>
        void Btn_Turn_Click(object sender, EventArgs e)
        {
            if(_playerForm.MediaPlayer.playState==WMPLib.WMPPlayState.wmppsPlaying)
            {
                _isNeedReplay = true;
                _playerForm.MediaPlayer.Ctlcontrols.stop();

                var url = _playerForm.MediaPlayer.URL;
                var fileInfo = new FileInfo(url);
                string newFileName = Path.Combine(fileInfo.DirectoryName, "1" + "_" + fileInfo.Name);
                var fmpUtil = new FFmpegUtil();
                fmpUtil.SetMediaInFo(url);
                fmpUtil.ToEncode(" -vf \"transpose=1\" ", newFileName);

                _playerForm.MediaPlayer.URL = newFileName;
                _playerForm.MediaPlayer.Ctlcontrols.play();
            }
        }

        /// <summary>
        /// Raises PlayStopped for the previous key before the video check, so it fires even when
        /// the new video is then ignored. Example: while waiting for key "A" is shown, Play with
        /// "B" does nothing further, but Play with "A" replaces the overlay and starts the video.
        /// </summary>
        public static void Play(string url, string playkey, bool IsVideo)
        {
            if (_playerForm == null)
            {
                _playerForm = new PlayerForm();
            }
            if (_playerForm.MediaPlayer.playState == WMPLib.WMPPlayState.wmppsPlaying || _playerForm.MediaPlayer.playState == WMPLib.WMPPlayState.wmppsPaused)
            {
                if (PlayStopped != null)
                {
                    PlayStopped(null, new PlayStoppedEventArgs() { PlayKey = _playerForm._playKey });
                }
            }
            if (IsVideo)
            {
                if (!(_playerForm.Visible && _playerForm.Pan.Controls.Contains(_playerForm._lab_waiting)) || playkey == _playerForm._playKey)
                {
                    _playerForm._playKey = playkey;
                    _playerForm.PlayVideo(url);
                }
            }
            else
            {
                _playerForm._playKey = playkey;
                _playerForm.PlayAudio(url);
            }
        }

        /// <summary>
        /// Records the key that a later Play must match, shows the form at 500x500, and hides the
        /// player's own controls with uiMode "None" before laying the waiting image over the panel.
        /// </summary>
        public static void ShowVideoWaiting(string playkey, string title)
        {
            if (_playerForm == null)
            {
                _playerForm = new PlayerForm();
            }
            _playerForm._playKey = playkey;
            _playerForm.Height = 500;
            _playerForm.Width = 500;

            _playerForm.Show();
            _playerForm.DZTitle = title;
            _playerForm.ShowInTaskbar = true;

            _playerForm.MediaPlayer.windowlessVideo = true;
            _playerForm.MediaPlayer.uiMode = "None";
            _playerForm._lab_waiting.Dock = DockStyle.Fill;
            _playerForm._lab_waiting.Image = Resources.videowaiting;
            _playerForm.Pan.Controls.Add(_playerForm._lab_waiting);
            _playerForm._lab_waiting.BringToFront();
        }

        /// <summary>
        /// Ignores keys other than the current one. Close is cancelled by PlayerForm_FormClosing,
        /// so the form is only stopped and hidden.
        /// </summary>
        public static void Stop(string playkey)
        {
            if (_playerForm != null && _playerForm._playKey == playkey)
            {
                _playerForm.MediaPlayer.Ctlcontrols.stop();
                _playerForm.Close();
            }
        }

        /// <summary>
        /// Removes both overlays before setting the URL, so the video is not covered. It also
        /// enables download and restarts the timer.
        /// </summary>
        private void PlayVideo(string url)
        {
            _playerForm.Show();

            if (Pan.Controls.Contains(_lab_waiting))
            {
                Pan.Controls.Remove(_lab_waiting);
            }
            if (Pan.Controls.Contains(_btn_replay))
            {
                Pan.Controls.Remove(_btn_replay);
            }

            Btn_DownLoad.Enabled = true;

            _playerForm.MediaPlayer.URL = url;
            _playerForm.MediaPlayer.Ctlcontrols.play();
            _timer.Start();
        }

        /// <summary>
        /// Audio keeps the form shown but zero-sized and out of the taskbar. The timer is not
        /// restarted here.
        /// </summary>
        private void PlayAudio(string url)
        {
            _playerForm.ShowInTaskbar = false;
            _playerForm.Height = 0;
            _playerForm.Width = 0;

            _playerForm.Show();

            _playerForm.MediaPlayer.URL = url;
            _playerForm.MediaPlayer.Ctlcontrols.play();
        }
    }

    /// <summary>
    /// Carries the play key of the item that stopped.
    /// </summary>
    public class PlayStoppedEventArgs : EventArgs
    {
        public string PlayKey { get; set; }
    }
}
