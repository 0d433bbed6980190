// Stand-in for the barcode library: only the members AlbeLix calls. The barcode is drawn by ZXing.Net.
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace MessagingToolkit.Barcode
{
    public enum BarcodeFormat { CODE_128 }

    public class BarcodeEncoder
    {
        public int Width { get; set; }
        public int Height { get; set; }

        /// <summary>
        /// Draws the content as a barcode of Width x Height pixels (black bars on white, no text).
        /// </summary>
        public Image Encode(BarcodeFormat format, string content)
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = Width, Height = Height, Margin = 0, PureBarcode = true }
            };
            return writer.Write(content);
        }
    }
}
