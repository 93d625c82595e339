/*
 * Snapshot of download progress passed to ProgressChanged, with per-mille and percent figures,
 * byte and file counts, and an estimated time remaining.
 */
using System;

namespace MineTec.UpdateBLL.EventArgs
{
    public class UpdateProgressChangedEventArgs : System.EventArgs
    {
        public int PermillageProgress { get; set; }
        public int PercentProgress { get; set; }
        public long BytesReceived { get; set; }
        public long TotalBytesToReceive { get; set; }
        public int TotalFiles { get; set; }
        public int FilesReceived { get; set; }
        public TimeSpan TimeRemaining { get; set; }
    }
}
