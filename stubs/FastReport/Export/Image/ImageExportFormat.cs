namespace FastReport.Export.Image
{
    /// <summary>
    /// Stand-in for FastReport's image export formats.
    /// </summary>
    public enum ImageExportFormat
    {
        Bmp,
        Png,
        Jpeg
    }
}
