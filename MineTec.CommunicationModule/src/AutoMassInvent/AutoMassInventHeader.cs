/*
 * Hosts the designer-built header strip; SetResultDisplay shows or hides one label laid over the
 * right-hand column labels.
 */
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using WeldeRio.Utility;

namespace MineTec.CommunicationModule.AutoMassInvent
{
    public partial class AutoMassInventHeader : UserControl
    {
         
        public AutoMassInventHeader()
        {
            InitializeComponent();   
        }

        public void SetResultDisplay(bool isShow)
        {
            // Lab_Result spans x 438 to 878 and is added first, so it sits in front of the
            // frequency-through-actions labels.
            Lab_Result.Visible = isShow;
        }
    }
}
