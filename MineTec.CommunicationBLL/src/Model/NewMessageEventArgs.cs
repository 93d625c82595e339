/*
 * Event data that hands listeners a batch of new TickMessageParam messages, starting as an empty
 * list.
 */
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using System;
using System.Collections.Generic;
namespace MineTec.CommunicationBLL.Model
{
    public class NewMessageEventArgs : EventArgs
    {
        public List<TickMessageParam> NewMessages = new List<TickMessageParam>();
    }
}
