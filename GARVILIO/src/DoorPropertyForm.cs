using System.Drawing;
using System.Windows.Forms;
using ScenseBase;

namespace GARVILIO
{
    /// <summary>
    /// 门属性, 修改后重画场景
    /// </summary>
    public class DoorPropertyForm : Form
    {
        private PropertyGrid propertyGrid = new PropertyGrid();
        private Scene m_scene = null;

        public DoorPropertyForm()
        {
            Text = "门属性";
            ClientSize = new Size(300, 400);
            propertyGrid.Dock = DockStyle.Fill;
            // Every grid edit redraws the scene passed to setdoor. Until setdoor supplies one,
            // m_scene is null and edits redraw nothing.
            propertyGrid.PropertyValueChanged += (s, e) => { if (m_scene != null) m_scene.draw(); };
            Controls.Add(propertyGrid);
        }
        public void setdoor(DOOR door, Scene sc)
        {
            m_scene = sc;
            propertyGrid.SelectedObject = door;
        }
    }
}
