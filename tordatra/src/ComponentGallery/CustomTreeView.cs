namespace tordatra.ComponentGallery
{
    /// <summary>
    /// 自定义TreeView
    /// </summary>
    public class CustomTreeView : System.Windows.Forms.TreeView
    {
    }
}
