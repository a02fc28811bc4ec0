/*
 * Groups a command id, a type id and a text payload with an untyped object, plus three public
 * fields that have defaults.
 */
using System.Windows.Media.Media3D;
using System.Windows;

namespace LorriVo
{
    //保存工程时发送的实体类
    public class CommandTo3DModel
    {
        public int CommandId { get; set; }
        //指令参数
        public int TypeId { get; set; }
        //商品id
        public string CommandInfo { get; set; }
        //请求的json
        public object Command_Save_Model { get; set; }

        /// <summary>
        /// ModelType, IsUpload and N_Data are public fields with the defaults 0, false and an empty
        /// string, unlike the auto-properties above.
        /// </summary>
        public int ModelType = 0;

        public bool IsUpload = false;
        //窗帘使用
        public string N_Data = "";
    }
}
