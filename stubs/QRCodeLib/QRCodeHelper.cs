// Stand-in for the QRCodeLib assembly (a QR encoder that is not on the package feed).
// Only the member AutoCreateLabelImg calls: CreateQRCode, drawn here by ZXing.Net.
using System;
using System.Collections.Generic;
using System.Drawing;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace QRCodeLib
{
    public class QRCodeHelper
    {
        /// <summary>
        /// 生成二维码图片
        /// </summary>
        /// <param name="content">内容</param>
        /// <param name="encoding">编码方式 Byte/AlphaNumeric/Numeric</param>
        /// <param name="scale">每个模块的像素数</param>
        /// <param name="version">版本 0 为自动</param>
        /// <param name="errorCorrect">纠错级别 L/M/Q/H</param>
        /// <param name="basePath">数据目录(此实现不需要)</param>
        public static Image CreateQRCode(string content, string encoding, int scale, int version, string errorCorrect, string basePath)
        {
            var hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.CHARACTER_SET] = encoding == "Byte" ? "UTF-8" : "ISO-8859-1";
            hints[EncodeHintType.ERROR_CORRECTION] = ErrorLevel(errorCorrect);
            if (version > 0)
            {
                hints[EncodeHintType.QR_VERSION] = version;
            }
            QRCode code = Encoder.encode(content, ErrorLevel(errorCorrect), hints);
            var matrix = code.Matrix;
            if (scale < 1) scale = 1;
            Bitmap bmp = new Bitmap(matrix.Width * scale, matrix.Height * scale);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                for (int y = 0; y < matrix.Height; y++)
                {
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        if (matrix[x, y] == 1)
                        {
                            g.FillRectangle(Brushes.Black, x * scale, y * scale, scale, scale);
                        }
                    }
                }
            }
            return bmp;
        }

        private static ErrorCorrectionLevel ErrorLevel(string errorCorrect)
        {
            switch (errorCorrect)
            {
                case "L": return ErrorCorrectionLevel.L;
                case "Q": return ErrorCorrectionLevel.Q;
                case "H": return ErrorCorrectionLevel.H;
                default: return ErrorCorrectionLevel.M;
            }
        }
    }
}
