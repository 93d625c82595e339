/*
 * Event data that carries a ContactCard and a flag telling whether it is being added.
 */
using System;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    public class CardChangeEventArgs : EventArgs
    {
        public bool IsAdd { get; set; }

        public ContactCard Card { get; set; }
    }
}
