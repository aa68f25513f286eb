/*
 * Turns text into a WPF image of its QR code at error-correction level Q, via PNG bytes decoded by
 * a BitmapImage.
 */
using QRCoder;
using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace 配音神器.Utils
{
    /// <summary>
    /// 生成二维码图片
    /// </summary>
    public class CreateEr
    {
        public static ImageSource Create(String url)
        {
            QRCodeData data = new QRCodeGenerator().CreateQrCode(url, QRCodeGenerator.ECCLevel.Q);
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            // OnLoad decodes the image during EndInit, so the stream isn't needed afterwards;
            // GetGraphic(10) makes each module 10 pixels wide.
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = new MemoryStream(new PngByteQRCode(data).GetGraphic(10));
            image.EndInit();
            return image;
        }
    }
}
