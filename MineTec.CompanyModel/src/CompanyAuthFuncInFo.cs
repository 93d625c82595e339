/*
 * Describes one function authorization held by a company: the function, the agent and buying user,
 * its status, quantity, amount and validity window. CompanyID and FuncID both carry PrimaryKey, so
 * the pair forms the record's key.
 */
namespace MineTec.CompanyModel
{
    using WeldeRio.Utility;
    using WeldeRio.Utility.DataBase;
    using System;

    [DbTableSet(1)]
    public class CompanyAuthFuncInFo : TableTemplate
    {
        public CompanyAuthFuncInFo()
        {
            this.CompanyID = string.Empty;
            this.FuncID = string.Empty;
            this.AgentCode = string.Empty;
            this.UserID = string.Empty;
            // A new record starts with Status Stop and zero Number and Money.
            this.Status = AuthFuncStatusOption.Stop;
            this.Number = 0;
            this.Money = 0;
            // StartTime and EndTime each read DateTime.Now, so a fresh record's window has about
            // zero length until EndTime is set.
            this.StartTime = DateTime.Now;
            this.EndTime = DateTime.Now;
        }

        [Field(Name="公司ID", Order=1), PrimaryKey]
        public string CompanyID { get; set; }

        [Field(Name="功能ID", Order=2), PrimaryKey]
        public string FuncID { get; set; }

        [Field(Name="代理商", Order=3)]
        public string AgentCode { get; set; }

        [Field(Name="购买人", Order=4)]
        public string UserID { get; set; }

        [Field(Name="授权状态", Order=5)]
        public AuthFuncStatusOption Status { get; set; }

        [Field(Name="数量", Order=6)]
        public int Number { get; set; }

        [Field(Name="金额", Order=7)]
        public int Money { get; set; }

        [Field(Name="开始时间", Order=8)]
        public DateTime StartTime { get; set; }

        [Field(Name="结束时间", Order=9)]
        public DateTime EndTime { get; set; }
    }
}
