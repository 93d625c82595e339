/*
 * Dialog for editing a session tag's name, remark and colour. The constructor wires the OK, Cancel
 * and colour-selection buttons to their click handlers, and hooks Load to a handler that does no
 * work.
 */
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using System;

using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    public partial class GuestTagInFoForm : DZForm
    {
        public GuestTagInFoForm()
        {
            InitializeComponent();
            this.Btn_OK.Click += new EventHandler(Btn_OK_Click);
            this.Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);
            this.Btn_SelectColor.Click += new EventHandler(Btn_SelectColor_Click);
            this.Load += new EventHandler(GuestTagInFoForm_Load);
        }
        void GuestTagInFoForm_Load(object sender, EventArgs e)
        {

        }

        void Btn_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //选择标签颜色
        void Btn_SelectColor_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                Lab_Color.BackColor = colorDialog.Color;
            }
        }

    }
}
