using System;
using System.Drawing;
using System.Windows.Forms;
using ScenseBase;

namespace ElteRel
{
    /// <summary>
    /// 地面属性, 修改后重画场景
    /// </summary>
    public class FormGroud : Form
    {
        public Ground m_ground = null;
        public Scene m_scene = null;
        private PropertyGrid propertyGrid = new PropertyGrid();

        public FormGroud()
        {
            Text = "地面属性";
            ClientSize = new Size(300, 400);
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.PropertyValueChanged += (s, e) => m_scene.draw();
            Controls.Add(propertyGrid);
        }
        protected override void OnLoad(EventArgs e)
        {
            propertyGrid.SelectedObject = m_ground;
            base.OnLoad(e);
        }
    }
}
