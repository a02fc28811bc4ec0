namespace FastReport.Utils
{
    /// <summary>
    /// Stand-in for FastReport's UI styles; the preview draws the same in every style.
    /// </summary>
    public enum UIStyle
    {
        Office2003,
        Office2007Blue,
        VisualStudio2005,
        VistaGlass
    }
}
