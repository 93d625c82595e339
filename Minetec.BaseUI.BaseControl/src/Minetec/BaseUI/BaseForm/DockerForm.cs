/*
 * A module page: a borderless form that the main window docks as one of its pages and talks to
 * through ExecuteCommand. SetScrollEnable is where a page turns its wheel scrolling off while one
 * of its drop-downs is open; pages that scroll override it.
 */
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseForm
{
    public class DockerForm : Form
    {
        public DockerForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// A command that the main window hands to this page; pages override it for the commands
        /// they know.
        /// </summary>
        public virtual void ExecuteCommand(string command, object parameter)
        {
        }

        public virtual void SetScrollEnable(bool isEnable)
        {
        }

        /// <summary>
        /// Centres a control inside its parent, for example a waiting label over a hidden list.
        /// </summary>
        protected void MoveToCenter(Control c)
        {
            Control parent = c.Parent ?? this;
            c.Location = new System.Drawing.Point((parent.ClientSize.Width - c.Width) / 2, (parent.ClientSize.Height - c.Height) / 2);
            c.BringToFront();
        }
    }
}
