namespace tordatra.ComponentGallery
{
    /// <summary>
    /// 自定义下拉列表框
    /// </summary>
    public class CustomCombox : System.Windows.Forms.ComboBox
    {
    }
}
