/*
 * Empty user control; its constructor only runs the designer setup and adds no child controls.
 */
using System.Windows.Forms;

namespace MineTec.CommunicationModule.MassInvent
{
    public partial class MassInventResultPanel : UserControl
    {
        public MassInventResultPanel()
        {
            InitializeComponent();
        }
    }
}
