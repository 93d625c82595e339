/*
 * Carries one batch of recent-contact changes to subscribers: contacts to add, update and remove,
 * plus where new ones go. All three lists start empty, so handlers can iterate them without null
 * checks.
 */
using System;
using System.Collections.Generic;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationBLL.Manage
{
    public class RecentContactEventArgs : EventArgs
    {
        /// <summary>
        /// 新窗口显示在顶部
        /// </summary>
        public bool IsAddToTop = true;
        /// <summary>
        /// 新窗口
        /// </summary>
        public List<ContactInfo> AddContacts = new List<ContactInfo>();
        /// <summary>
        /// Existing entries whose displayed data should be refreshed in place.
        /// </summary>
        public List<ContactInfo> UpdateContacts = new List<ContactInfo>();
        public List<ContactInfo> RemoveContacts = new List<ContactInfo>();
    }
}
