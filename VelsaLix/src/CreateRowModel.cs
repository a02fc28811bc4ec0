/*
 * Wraps a single mouse-down handler for rows, with no other state.
 */
using System.Windows.Input;

namespace VelsaLix
{
    public class CreateRowModel
    {      
        public MouseButtonEventHandler RowMousedownEven { get; set; }
    }
}
