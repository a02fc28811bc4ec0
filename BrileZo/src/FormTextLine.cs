using System.Drawing;
using System.Windows.Forms;
using ScenseBase;

namespace BrileZo
{
    /// <summary>
    /// 标注属性, 修改后重画场景
    /// </summary>
    public class FormTextLine : Form
    {
        private PropertyGrid propertyGrid = new PropertyGrid();
        private Scene m_scene = null;

        public FormTextLine()
        {
            Text = "标注属性";
            ClientSize = new Size(300, 400);
            propertyGrid.Dock = DockStyle.Fill;
            // Until settextline supplies a scene, m_scene is null and edits are applied without a
            // redraw.
            propertyGrid.PropertyValueChanged += (s, e) => { if (m_scene != null) m_scene.draw(); };
            Controls.Add(propertyGrid);
        }
        public void settextline(TextLine textline, Scene sc)
        {
            m_scene = sc;
            // Each call replaces both the edited object and the redrawn scene.
            propertyGrid.SelectedObject = textline;
        }
    }
}
