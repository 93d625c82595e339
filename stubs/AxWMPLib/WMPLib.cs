/*
 * Stand-in for the media-player COM interop types (WMPLib), which no registry serves: the play
 * states, the transport controls and the media that PlayerForm, MediaSelectForm and
 * InventClientForm read. The values of WMPPlayState are those the player raises.
 */
namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8,
        wmppsReady = 10
    }

    public interface IWMPControls
    {
        double currentPosition { get; }
        string currentPositionString { get; }
        void play();
        void pause();
        void stop();
    }

    public interface IWMPMedia
    {
        /// <summary>Seconds; 0 while unknown.</summary>
        double duration { get; }
        string durationString { get; }
    }
}
