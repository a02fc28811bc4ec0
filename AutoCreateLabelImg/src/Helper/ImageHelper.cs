/*
 * Reads an image file into a byte array. When mirror is "2", it first flips the image horizontally
 * and saves it back over the same file, so each such call flips the stored file again.
 */
using System;
using System.Drawing;
using System.IO;

namespace AutoCreateLabelImg.Helper
{
    public class ImageHelper
    {
        public static byte[] SaveImage(string path, string mirror = "")
        {
            if (mirror == "2")
            {
                Bitmap btp;
                // The image is copied and the source disposed before saving, so the source no
                // longer holds the file open when the copy is written to the same path.
                using (Bitmap source = new Bitmap(Path.GetFullPath(path)))
                {
                    btp = new Bitmap(source);
                }
                btp.RotateFlip(RotateFlipType.RotateNoneFlipX);
                btp.Save(Path.GetFullPath(path));
                btp.Dispose();
            }
            using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                return br.ReadBytes((int)fs.Length);
            }
        }
    }
}
