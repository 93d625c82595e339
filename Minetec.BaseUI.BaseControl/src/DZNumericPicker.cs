/*
 * An integer spinner: a text box shows the value and two arrow buttons step it by one. Every
 * change, whether an arrow click or the text box's AutoSaved event, ends in Lab_Value_AutoSaved.
 * That method parses the text, clamps it into MinValue..MaxValue through Value, and disables an
 * arrow at a limit, greying its icon. It then raises ValueChanged. The text box and _value share
 * the state, and the buttons step from the displayed text rather than from _value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using Minetec.BaseUI.Properties;

namespace Minetec.BaseUI.BaseControl
{
    public partial class DZNumericPicker : UserControl
    {
        private Color _foregroundColor = ColorTranslator.FromHtml("#22ADFE"); 
        private Color _backgroundColor = ColorTranslator.FromHtml("#E9EAFD");

        /// <summary>
        /// Setting this colours the background of the text box and both arrow buttons together;
        /// reading it returns only the text box's background.
        /// </summary>
        public Color ForegroundColor
        {
            get
            {
                return Lab_Value.BackColor;
            }
            set
            {
                this.Lab_Value.BackColor = value;
                this.Btn_Down.BackColor = value;
                this.Btn_Up.BackColor = value;

            }
        }
      
        

        /// <summary>
        /// Both limits default to 0, so set them before Value; otherwise every value clamps to 0.
        /// </summary>
        public int MaxValue { get; set; }
        public int MinValue { get; set; }

        private int _value;
        /// <summary>
        /// Setting clamps and writes the text but does not refresh the arrows or raise
        /// ValueChanged; with MinValue 1 and MaxValue 10, setting 15 stores and shows 10.
        /// </summary>
        public int Value 
        {
            get
            {
                return this._value;
            }
            set
            {
                if (value > MaxValue)
                {
                    value = MaxValue;
                }
                if (value < MinValue)
                {
                    value = MinValue;
                }
                this.Lab_Value.Text = value.ToString();
                _value = value;
            }
        }
        

        public event EventHandler ValueChanged;
        
        public DZNumericPicker()
        {
            InitializeComponent();
            // Sends the text box's AutoSaved event into the same clamp-and-refresh path that the
            // arrow buttons use.
            this.Lab_Value.AutoSaved += Lab_Value_AutoSaved;
            Lab_Value.ForeColor = _foregroundColor;
        }

        private void Lab_Value_AutoSaved(object sender, EventArgs e)
        {
            // Text that is not a whole number, or a value below MinValue, puts back the
            // previous _value instead of clamping.
            int value;
            if (!int.TryParse(this.Lab_Value.Text, out value) || value < MinValue)
            {
                this.Value = _value;
            }
            else if (value > MaxValue)
            {
                this.Value = MaxValue;
            }
             else if (value < MinValue)
            {
                this.Value = MinValue;
            }
            else
            {
                Value = value;
            }
            // Arrow state is judged from the stored value after clamping: text "50" with
            // MaxValue 10 sets Value to 10 and disables the up arrow.
            value = _value;
            Image oldUp = Btn_Up.Image, oldDown = Btn_Down.Image;
            if (value >= MaxValue)
            {
                Btn_Up.Enabled = false;
                Btn_Up.Image = FillIcon(Resources.up_arrow, Color.DarkGray);
                this.Focus();
            }
            else
            {
                Btn_Up.Enabled = true;
                Btn_Up.Image = FillIcon(Resources.up_arrow, _foregroundColor);
            }
            if (value <= MinValue)
            {
                Btn_Down.Enabled = false;
                Btn_Down.Image = FillIcon(Resources.down_arrow, Color.DarkGray);
                this.Focus();
            }
            else
            {
                Btn_Down.Enabled = true;
                Btn_Down.Image = FillIcon(Resources.down_arrow, _foregroundColor);
            }
            if (oldUp != null) oldUp.Dispose();
            if (oldDown != null) oldDown.Dispose();
            // Raised on every pass, even when the value is unchanged or was restored.
            RaiseValueChanged();
        }

        private void RaiseValueChanged()
        {
            if (ValueChanged != null)
            {
                // Each subscriber is called one at a time, late-bound, with this control as sender
                // and a new EventArgs.
                foreach (EventHandler valueChanged in ValueChanged.GetInvocationList())
                {
                    valueChanged.DynamicInvoke(this, new EventArgs());
                }

            }
        }
        private void Btn_Up_Click(object sender, EventArgs e)
        {
            // Steps from the displayed text and lets the handler clamp; with text "10" and
            // MaxValue 10, the click writes 11 and the clamp brings it back to 10.
            this.SetValue(this.GetValue() + 1);
        }

        private void Btn_Down_Click(object sender, EventArgs e)
        {
            this.SetValue(this.GetValue() - 1);
        }

        private void SetValue(int value)
        {
            // Writing the text and then calling the handler with null arguments reuses the edit
            // path; the handler never reads its sender or args.
            this.Lab_Value.Text = value.ToString();
            Lab_Value_AutoSaved(null, null);
        }
        private int GetValue()
        {
            int value = 0;
            if (int.TryParse(this.Lab_Value.Text, out value))
            {
                return value;
            }
            // Empty or non-numeric text yields -1.
            return -1;
        }
        private Image FillIcon(Image icon, Color color)
        {
            // Saves the icon to PNG in memory and reloads it, so the result is a separate bitmap.
            // Every pixel with any opacity then takes the new RGB but keeps its own alpha, which
            // leaves soft edges intact.
            Bitmap bmp = icon as Bitmap;
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                icon.Dispose();
                Bitmap outputImage = (Bitmap)Image.FromStream(ms);
                for (int x = 0; x < outputImage.Width; x++)
                {
                    for (int y = 0; y < outputImage.Height; y++)
                    {
                        Color colour = outputImage.GetPixel(x, y);
                        if (colour.A > 0)
                        {
                            outputImage.SetPixel(x, y, Color.FromArgb(colour.A, color.R, color.G, color.B));
                        }
                    }
                }
                return outputImage;
            }
        }
    }
}
