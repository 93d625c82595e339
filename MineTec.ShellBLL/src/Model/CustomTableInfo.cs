/*
 * Holds a custom table's ID, its option strings and its name, each tagged with a Field display
 * name and an order from 1 to 3.
 */
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.ShellBLL.Model
{
    public class CustomTableInfo
    {
        [Field(Name = "ID", Order = 1)]
        public string ID { get; set; }
        [Field(Name = "操作列表", Order = 2)]
        public List<string> Options { get; set; }
        [Field(Name = "列表名称", Order = 3)]
        public string Name { get; set; }
    }
}
