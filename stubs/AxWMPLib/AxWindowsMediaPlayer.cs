/*
 * Stand-in for the media-player ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which no registry
 * serves and which does not exist under Mono. It keeps the player's state for real: URL, the play
 * state with its PlayStateChange events, a position that runs with the clock while playing, and
 * the media's duration read with ffprobe. Sound and picture are handed to nothing.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Control, System.ComponentModel.ISupportInitialize
    {
        private readonly Controls _controls;
        private readonly Media _media = new Media();
        private readonly Timer _clock = new Timer();
        private readonly Stopwatch _watch = new Stopwatch();
        private string _url = string.Empty;

        public AxWindowsMediaPlayer()
        {
            _controls = new Controls(this);
            _clock.Interval = 100;
            _clock.Tick += Clock_Tick;
            BackColor = System.Drawing.Color.Black;
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public WMPPlayState playState { get; private set; }

        public IWMPControls Ctlcontrols { get { return _controls; } }

        public IWMPMedia currentMedia { get { return _media; } }

        /// <summary>Setting a new address stops what plays and loads the new media's duration.</summary>
        public string URL
        {
            get { return _url; }
            set
            {
                if (playState == WMPPlayState.wmppsPlaying || playState == WMPPlayState.wmppsPaused)
                    _controls.stop();
                _url = value ?? string.Empty;
                _watch.Reset();
                _media.duration = ReadDuration(_url);
                // Here setting URL only reads the duration and reports Ready; the real control
                // starts playing by itself when settings.autoStart is true, which is its default.
                SetState(WMPPlayState.wmppsReady);
            }
        }

        /// <summary>
        /// windowlessVideo and uiMode are stored and otherwise ignored here, while the real control
        /// uses them to decide how it draws video and its own controls.
        /// </summary>
        public bool windowlessVideo { get; set; }

        public string uiMode { get; set; }

        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        internal double Position
        {
            get { return _watch.Elapsed.TotalSeconds; }
        }

        private void SetState(WMPPlayState state)
        {
            if (playState == state) return;
            playState = state;
            if (PlayStateChange != null) PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state));
        }

        private void Clock_Tick(object sender, EventArgs e)
        {
            // Playback here is a stopwatch measured against the probed duration, so a duration of
            // 0 (no ffprobe, unreadable media) ends play at the first tick, about 100 ms in; the
            // real player plays the media to its end.
            if (playState == WMPPlayState.wmppsPlaying && Position >= _media.duration)
                End();
        }

        private void End()
        {
            _clock.Stop();
            _watch.Reset();
            SetState(WMPPlayState.wmppsMediaEnded);
            SetState(WMPPlayState.wmppsStopped);
        }

        /// <summary>Reads the length in seconds with ffprobe; 0 when there is no media or no ffprobe.</summary>
        private static double ReadDuration(string url)
        {
            if (string.IsNullOrEmpty(url)) return 0;
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("ffprobe", "-v error -show_entries format=duration -of default=noprint_wrappers=1:nokey=1 \"" + url + "\"");
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                info.RedirectStandardError = true;
                info.CreateNoWindow = true;
                using (Process process = Process.Start(info))
                {
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit(10000);
                    double seconds;
                    return double.TryParse(output.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) ? seconds : 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        internal static string FormatTime(double seconds)
        {
            int total = (int)Math.Round(Math.Max(0, seconds));
            return string.Format("{0:00}:{1:00}", total / 60, total % 60);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _clock.Dispose();
            base.Dispose(disposing);
        }

        private class Controls : IWMPControls
        {
            private readonly AxWindowsMediaPlayer _player;

            public Controls(AxWindowsMediaPlayer player)
            {
                _player = player;
            }

            public double currentPosition
            {
                get { return _player.playState == WMPPlayState.wmppsPlaying || _player.playState == WMPPlayState.wmppsPaused ? Math.Min(_player.Position, _player._media.duration) : 0; }
            }

            public string currentPositionString
            {
                get { return _player.playState == WMPPlayState.wmppsPlaying || _player.playState == WMPPlayState.wmppsPaused ? FormatTime(currentPosition) : string.Empty; }
            }

            public void play()
            {
                if (string.IsNullOrEmpty(_player._url) || _player.playState == WMPPlayState.wmppsPlaying) return;
                _player._watch.Start();
                _player._clock.Start();
                _player.SetState(WMPPlayState.wmppsPlaying);
            }

            public void pause()
            {
                if (_player.playState != WMPPlayState.wmppsPlaying) return;
                _player._watch.Stop();
                _player._clock.Stop();
                _player.SetState(WMPPlayState.wmppsPaused);
            }

            public void stop()
            {
                if (_player.playState != WMPPlayState.wmppsPlaying && _player.playState != WMPPlayState.wmppsPaused) return;
                _player._clock.Stop();
                _player._watch.Reset();
                _player.SetState(WMPPlayState.wmppsStopped);
            }
        }

        private class Media : IWMPMedia
        {
            public double duration { get; set; }

            public string durationString { get { return FormatTime(duration); } }
        }
    }
}
