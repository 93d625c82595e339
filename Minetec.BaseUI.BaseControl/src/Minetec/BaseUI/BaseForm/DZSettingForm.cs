/*
 * A settings page: it tells whether its inputs are valid and whether anything changed, and saves
 * them. _hasLoaded is set once the page has filled its controls, so nothing is saved or compared
 * before that.
 */
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseForm
{
    public class DZSettingForm : Form
    {
        protected bool _hasLoaded;

        public DZSettingForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        public virtual bool ValidateInput()
        {
            return true;
        }

        public virtual void SaveSetting()
        {
        }

        public virtual bool HasChange
        {
            get { return false; }
        }
    }
}
