/*
 * A Windows Forms button subclass that adds no behavior of its own.
 */
using System.Windows.Forms;

namespace tordatra.ComponentGallery
{
    public class ButtonEx : Button
    {
        public ButtonEx()
        { }
    }
}
