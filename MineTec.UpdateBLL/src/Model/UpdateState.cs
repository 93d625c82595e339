/*
 * Stages an update passes through, from preparation to completion or error.
 */
namespace MineTec.UpdateBLL.Model
{
    public enum UpdateState
    {
        Preparing = 0,
        Downloading = 1,
        Applying = 2,
        Error = 3,
        Completed = 4,
    }
}
