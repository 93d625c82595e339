/*
 * Event data that carries one voice action to event handlers.
 */
using System;

namespace MineTec.CommunicationModule
{
    public class VoiceEventArgs : EventArgs
    {
        /// <summary>
        /// Publicly settable; until set, it holds VoiceAction's default value.
        /// </summary>
        public VoiceAction Action { get; set; }
    }
}
