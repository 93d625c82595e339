/*
 * A white overlay control that shows the bundled loading image with a line of text centred just
 * below it. Task adds it over a container while work runs, then finds it, calls Kill and removes
 * it. Every size change re-centres both labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.ShellBLL
{
    public class LoadingAnimationControl : Control
    {
        private Label _imageContainer;
        private Label _textContainer;

        public LoadingAnimationControl(string text)
            : base()
        {
            // The label is sized to the image so that the centring arithmetic in OnSizeChanged can
            // use the label's own Width and Height.
            var image = Properties.Resources.loading_cycle_animation;
            _imageContainer = new Label();
            _imageContainer.AutoSize = false;
            _imageContainer.Height = image.Height;
            _imageContainer.Width = image.Width;
            _imageContainer.Image = image;
            Controls.Add(_imageContainer);

            _textContainer = new Label();
            _textContainer.Text = text;
            _textContainer.Font = new Font("微软雅黑", 10);
            _textContainer.AutoSize = true;
            _textContainer.BackColor = Color.White;
            Controls.Add(_textContainer);

            this.BackColor = Color.White;
            // The labels can overlap when the control is small, and this keeps the text drawn
            // above the image.
            _textContainer.BringToFront();
        }

        /// <summary>
        /// The image is detached before it is disposed, then both labels and this control are
        /// disposed. HideLoadingAnimation calls this before removing the control from its
        /// container.
        /// </summary>
        public void Kill()
        {
            if (_imageContainer.Image != null)
            {
                // Under Mono a paint still queued for the label would draw the disposed image and throw.
                Image image = _imageContainer.Image;
                _imageContainer.Image = null;
                image.Dispose();
            }
            _imageContainer.Dispose();
            _textContainer.Dispose();
            base.Dispose();
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);

            // A size change can arrive before the constructor has created both labels, for example
            // while the base control is being set up, so positioning waits until both exist.
            if (_imageContainer != null && _textContainer != null)
            {
                _imageContainer.Location = new System.Drawing.Point((this.Width - _imageContainer.Width) / 2, ((this.Height - _imageContainer.Height) / 2));
                // The text is centred 25 pixels below the centre line. For example, in a 400x300
                // control with a 120x20 text label, the text goes at (140, 165), and a 64x64 image
                // goes at (168, 118).
                _textContainer.Location = new Point((this.Width - _textContainer.Width) / 2, (this.Height - _textContainer.Height) / 2 + 25);
            }
        }
    }
}
