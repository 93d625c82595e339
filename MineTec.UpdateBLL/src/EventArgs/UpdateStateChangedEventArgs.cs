/*
 * Carries the update state at the moment of a change, together with its user-facing message.
 */
using System;

using MineTec.UpdateBLL.Model;

namespace MineTec.UpdateBLL.EventArgs
{
    public class UpdateStateChangedEventArgs : System.EventArgs
    {
        public UpdateState State { get; set; }
        public string Message { get; set; }
    }
}
