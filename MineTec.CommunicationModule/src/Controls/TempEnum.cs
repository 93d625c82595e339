/*
 * Holds an ID and a name; the text shown for it in lists is the name.
 */
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    /// <summary>
    /// 临时类
    /// </summary>
    public class TempEnum
    {
        public string ID { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
