/*
 * Holds one column's settings with defaults of 25 title height, 22 height, 150 width and TextBlock
 * type, plus a mouse-down handler and font brush.
 */
using System.Windows.Input;
using System.Windows.Media;

namespace VelsaLix
{
    public class CreateColumnModel
    {
        public string TitleKey { get; set; }
        public int TitleHeight = 25;
        public string TitleName { get; set; }
        public int Height = 22;
        public int Width = 150;
        public ColumnType TitleType = ColumnType.TextBlock;
        public MouseButtonEventHandler ColumnMousedownEven { get; set; }
        public Brush _fontColor { get; set; }   
    }
}
