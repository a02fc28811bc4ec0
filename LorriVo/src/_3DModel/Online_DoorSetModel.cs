using System.Windows.Controls;

namespace LorriVo._3DModel
{
    /// <summary>
    /// 云门工艺参数
    /// </summary>
    public class Online_DoorSetModel
    {
        /// <summary>
        /// 门类型
        /// </summary>
        public string DoorType { get; set; }
        /// <summary>
        /// 连接件名称
        /// </summary>
        public string DoorLinkName { get; set; }
        /// <summary>
        /// 连接件数量
        /// </summary>
        public string DoorLinkNumber { get; set; }
        /// <summary>
        /// 门盖类型
        /// </summary>
        public string CoverType { get; set; }
        /// <summary>
        /// 门扇厚度
        /// </summary>
        public string DoorThick { get; set; }
        /// <summary>
        /// 面板厚度
        /// </summary>
        public string PanelThick { get; set; }
        /// <summary>
        /// 偏移
        /// </summary>
        public string Offset { get; set; }
        /// <summary>
        /// 厚度类型
        /// </summary>
        public string ThickType { get; set; }
 
    }
}
