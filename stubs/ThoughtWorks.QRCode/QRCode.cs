// Stand-in for the ThoughtWorks.QRCode library, which no package registry serves.
// It holds only the members that WeldeRio.Utility.QRCodeUtil calls and hands the work on to ZXing.Net.
using System.Drawing;
using System.Text;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace ThoughtWorks.QRCode.Codec.Data
{
    /// <summary>A bitmap to read a QR code from.</summary>
    public class QRCodeBitmapImage
    {
        public Bitmap Image { get; private set; }

        public QRCodeBitmapImage(Bitmap image)
        {
            Image = image;
        }
    }
}

namespace ThoughtWorks.QRCode.Codec
{
    /// <summary>Draws a QR code; each module is QRCodeScale pixels wide.</summary>
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }

        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;
        public int QRCodeScale { get; set; } = 4;
        /// <summary>0 picks the smallest version that holds the content.</summary>
        public int QRCodeVersion { get; set; }
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;
        public Color QRCodeBackgroundColor { get; set; } = Color.White;
        public Color QRCodeForegroundColor { get; set; } = Color.Black;

        public Bitmap Encode(string content, Encoding encoding)
        {
            var hints = new System.Collections.Generic.Dictionary<EncodeHintType, object>
            {
                { EncodeHintType.CHARACTER_SET, (encoding ?? Encoding.UTF8).WebName },
                { EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.forBits(Bits(QRCodeErrorCorrect)) },
                { EncodeHintType.MARGIN, 0 },
            };
            BitMatrix matrix;
            try
            {
                if (QRCodeVersion > 0)
                {
                    hints[EncodeHintType.QR_VERSION] = QRCodeVersion;
                }
                matrix = new QRCodeWriter().encode(content, BarcodeFormat.QR_CODE, 0, 0, hints);
            }
            catch (WriterException)
            {
                // the content does not fit the asked version: let the size follow the content
                hints.Remove(EncodeHintType.QR_VERSION);
                matrix = new QRCodeWriter().encode(content, BarcodeFormat.QR_CODE, 0, 0, hints);
            }
            int scale = QRCodeScale < 1 ? 1 : QRCodeScale;
            var bitmap = new Bitmap(matrix.Width * scale, matrix.Height * scale);
            using (var g = Graphics.FromImage(bitmap))
            using (var fore = new SolidBrush(QRCodeForegroundColor))
            {
                g.Clear(QRCodeBackgroundColor);
                for (int y = 0; y < matrix.Height; y++)
                {
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        if (matrix[x, y])
                        {
                            g.FillRectangle(fore, x * scale, y * scale, scale, scale);
                        }
                    }
                }
            }
            return bitmap;
        }

        // the two-bit code the QR format gives each level
        private static int Bits(ERROR_CORRECTION level)
        {
            switch (level)
            {
                case ERROR_CORRECTION.L: return 1;
                case ERROR_CORRECTION.Q: return 3;
                case ERROR_CORRECTION.H: return 2;
                default: return 0;
            }
        }
    }

    /// <summary>Reads the text of a QR code.</summary>
    public class QRCodeDecoder
    {
        public string decode(Data.QRCodeBitmapImage image, Encoding encoding)
        {
            var reader = new BarcodeReader();
            reader.Options.PossibleFormats = new[] { BarcodeFormat.QR_CODE };
            reader.Options.TryHarder = true;
            reader.Options.CharacterSet = (encoding ?? Encoding.UTF8).WebName;
            Result result = reader.Decode(image.Image);
            if (result == null)
            {
                throw new System.ArgumentException("no QR code found in the image");
            }
            return result.Text;
        }
    }
}
