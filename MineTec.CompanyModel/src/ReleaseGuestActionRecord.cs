/*
 * Records one release action against a user, keyed by the released user's ID and an int Day. It
 * keeps the guest total, the number released, the filter and remark text, who performed the
 * release, when, and a result text. Unlike most classes here it has DbTableSet but does not derive
 * from TableTemplate.
 */
namespace MineTec.CompanyModel
{
    using WeldeRio.Utility;
    using WeldeRio.Utility.DataBase;
    using System;

    [DbTableSet(1)]
    public class ReleaseGuestActionRecord
    {
        public ReleaseGuestActionRecord()
        {
            this.UserID = string.Empty;
            // Day is an int key that starts at 0, and the caller decides how a date maps onto it.
            this.Day = 0;
            this.Remark = string.Empty;
            this.GuestTotal = 0;
            this.ReleaseTotal = 0;
            this.ReleaseFilter = string.Empty;
            this.ReleaseRemark = string.Empty;
            this.ReleaseUserID = string.Empty;
            // ReleaseTime takes the local time at construction, so a record built at the moment of
            // release needs no further time assignment.
            this.ReleaseTime = DateTime.Now;
            this.ReleaseResult = string.Empty;
        }

        [Field(Name="被释放人ID", Order=1), PrimaryKey]
        public string UserID { get; set; }

        [Field(Name="日期", Order=2), PrimaryKey]
        public int Day { get; set; }

        [Field(Name="备注", Order=3)]
        public string Remark { get; set; }

        [Field(Name="访客总数", Order=4)]
        public int GuestTotal { get; set; }

        [Field(Name="释放数量", Order=5)]
        public int ReleaseTotal { get; set; }

        [Field(Name="释放条件", Order=6)]
        public string ReleaseFilter { get; set; }

        [Field(Name="释放说明", Order=7)]
        public string ReleaseRemark { get; set; }

        [Field(Name="释放人", Order=8)]
        public string ReleaseUserID { get; set; }

        [Field(Name="释放时间", Order=9)]
        public DateTime ReleaseTime { get; set; }

        [Field(Name="释放结果", Order=10)]
        public string ReleaseResult { get; set; }
    }
}
