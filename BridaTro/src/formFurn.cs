using System.Drawing;
using System.Windows.Forms;
using ScenseBase;

namespace BridaTro
{
    /// <summary>
    /// 家具属性, 修改后重画场景
    /// </summary>
    public class formFurn : Form
    {
        private PropertyGrid propertyGrid = new PropertyGrid();

        public formFurn(Furniture furn, Scene sc)
        {
            Text = "家具属性";
            ClientSize = new Size(300, 400);
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.SelectedObject = furn;
            // Each value changed in the grid redraws the scene at once, without waiting for the
            // window to close.
            propertyGrid.PropertyValueChanged += (s, e) => sc.draw();
            Controls.Add(propertyGrid);
        }
    }
}
