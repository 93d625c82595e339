/*
 * Event payload telling subscribers which ViewType should be shown.
 */
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel;
using System;

namespace MineTec.CommunicationBLL.Manage
{
    public class ShowViewEventArgs : EventArgs
    {
        public ViewType ViewType;
    }
}
