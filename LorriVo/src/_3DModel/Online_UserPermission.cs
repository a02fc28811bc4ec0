/*
 * Permission entry holding a name, a code and a ParentId.
 */
using System.Windows.Controls;

namespace LorriVo._3DModel
{
    public class Online_UserPermission
    {
        public string Name { get; set; }
        public string ParentId { get; set; }
        public string Code { get; set; }
    }
}
