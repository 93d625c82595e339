/*
 * Groups a list of contacts under one ID and resolves a department name for that ID once, at
 * construction. The constructor finds the user whose UserID equals the ID in the global user list.
 * It then finds the department matching that user's DepartmentID. Any exception along the way
 * leaves Dep empty.
 */
using System;
using System.Collections.Generic;
using MineTec.CompanyModel;
using MineTec.ShellBLL;

namespace MineTec.CommunicationBLL.Model
{
    /// <summary>
    /// 客户分组信息
    /// </summary>
    public class ContactGroupInfo
    {
        public ContactGroupInfo(string id)
        {
            ID = id;
            ContactList = new List<ContactInfo>();
            GroupState = -1;
            User = new CacheUserParam();
         
            try
            {
                // If no user matches, Find returns null, the next line throws, and the catch turns
                // that into an empty Dep.
                var user = ShellBllGlobal.AllUserList.Find(n => n.UserID == ID);

                var department = ShellBllGlobal.DepartmentList.Find(n => n.ID == user.DepartmentID);
                  
                Dep = department.Name;
            }
            catch (Exception)
            {
                Dep = "";
            }
        }

        public string ID { get; set; }

        public string Name { get; set; }

        public int GroupState { get; set; }

        public string DeviceName { get; set; }

        public string Dep { get; private set; }

        public DateTime LastStateChangeTime { get; set; }

        public List<ContactInfo> ContactList { get; set; }

        public CacheUserParam User { get; set; }


    }
}
