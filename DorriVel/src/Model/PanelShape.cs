/*
 * Defines an enumeration with two panel shape values.
 */
using System.Windows.Forms;

namespace DorriVel.Model
{
    public enum PanelShape
    {
        /// <summary>
        /// 异形 is 0, so it is the default value; 矩形 is 1.
        /// </summary>
        异形, 矩形
    }
}
