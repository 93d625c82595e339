/*
 * Keeps one progress row per task ID in a vertical flow panel. ShowTask adds a DownLoadTasker row
 * the first time an ID is seen, and after that it only updates that row's percentage. Rows are
 * recorded in TaskerList as well as in the panel's Controls collection, so lookups go by TaskID
 * and not by control.
 */
namespace MineTec.CommunicationModule.Controls
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DownLoader : UserControl
    {
        /// <summary>
        /// Parallel record of the rows added to Pan_TaskContainer. Nothing in this class removes
        /// entries, so an ID stays known for the control's lifetime.
        /// </summary>
        private List<DownLoadTasker> TaskerList = new List<DownLoadTasker>();

        public DownLoader()
        {
            this.InitializeComponent();
        }

        public void ShowTask(string taskID,string taskName,int percent)
        {
            // A repeated ID never creates a second row. Because the else branch only runs after
            // this check succeeds, Find there always returns a row.
            if (!this.TaskerList.Exists(n => n.TaskID == taskID))
            {
                DownLoadTasker tasker = new DownLoadTasker(taskID, taskName);
                this.Pan_TaskContainer.Controls.Add(tasker);
                tasker.Height = 50;
                tasker.TaskProcess = percent;
                tasker.Margin = new Padding(0, 0, 0, 0);
                // Each row gets the host's width as it is when the row is created.
                tasker.Width = this.Width;
                tasker.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                this.TaskerList.Add(tasker);
            }
            else
            {
                TaskerList.Find(n => n.TaskID == taskID).TaskProcess = percent;
               
            }
        }

        private IContainer components;
        private FlowLayoutPanel Pan_TaskContainer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Pan_TaskContainer = new FlowLayoutPanel();
            base.SuspendLayout();

            this.Pan_TaskContainer.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.Pan_TaskContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Pan_TaskContainer.Location = new Point(0, 0);
            this.Pan_TaskContainer.Name = "Pan_TaskContainer";
            this.Pan_TaskContainer.Size = new Size(200, 300);
            this.Pan_TaskContainer.TabIndex = 0;
            base.AutoScaleMode = AutoScaleMode.None;
            base.BackColor = SystemColors.ControlDark;
            base.Controls.Add(this.Pan_TaskContainer);
            base.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            base.Name = "DownLoader";
            base.Size = new Size(200, 300);
            base.ResumeLayout(false);
        }
    }
}
