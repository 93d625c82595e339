/*
 * Keeps four separate lists of domain strings: request, websocket request, upload and download.
 * Each list is created empty in the constructor, so adding or counting domains works on a new
 * instance, and a domain added to one list does not appear in the others.
 */
using WeldeRio.Utility;
using System.Collections.Generic;
namespace MineTec.WeiXinModel.ComponentModel
{
    public class MiniprogramNetwork
    {
        public MiniprogramNetwork()
        {
            RequestDomain = new List<string>();
            WsRequestDomain = new List<string>();
            UploadDomain = new List<string>();
            DownloadDomain = new List<string>();
        }
        [Field(Name = "RequestDomain", Order = 1)]
        public List <string> RequestDomain { set; get; } 
        [Field(Name = "WsRequestDomain", Order = 2)]
         public List <string> WsRequestDomain { set; get; } 
         [Field(Name = "UploadDomain", Order = 3)]
         public List <string> UploadDomain { set; get; } 
         [Field(Name = "DownloadDomain", Order = 4)]
         public List <string> DownloadDomain { set; get; }
    }
}
