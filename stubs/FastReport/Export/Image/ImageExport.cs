using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace FastReport.Export.Image
{
    /// <summary>
    /// Stand-in for FastReport's image export: asks for a file name and writes one image per
    /// prepared page, the first under that name and the next ones as name.02.ext, name.03.ext ...
    /// </summary>
    public class ImageExport
    {
        private Report report;

        public ImageExportFormat ImageFormat { get; set; } = ImageExportFormat.Jpeg;

        public void SetReport(Report report)
        {
            this.report = report;
        }

        public bool ShowDialog()
        {
            string ext = ImageFormat == ImageExportFormat.Jpeg ? "jpg" : ImageFormat.ToString().ToLower();
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = ImageFormat + "（*." + ext + "）|*." + ext })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                Export(dialog.FileName);
                return true;
            }
        }

        private void Export(string fileName)
        {
            if (report.PreparedPages.Count == 0 && !report.Prepare())
            {
                return;
            }
            System.Drawing.Imaging.ImageFormat format = ImageFormat == ImageExportFormat.Bmp ? System.Drawing.Imaging.ImageFormat.Bmp
                : ImageFormat == ImageExportFormat.Png ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Jpeg;
            string stem = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));
            for (int i = 0; i < report.PreparedPages.Count; i++)
            {
                string name = i == 0 ? fileName : stem + "." + (i + 1).ToString("00") + Path.GetExtension(fileName);
                using (FileStream fs = File.Create(name))
                {
                    report.PreparedPages[i].Save(fs, format);
                }
            }
        }
    }
}
