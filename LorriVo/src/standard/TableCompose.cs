using System.Windows.Media.Media3D;

namespace LorriVo.standard
{
    /// <summary>
    /// 组件累心
    /// </summary>
    public class TableCompose
    {
        #region 共用属性
        /// <summary>
        /// 组件ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 风格ID
        /// </summary>
        public string StyleID { get; set; }

        /// <summary>
        /// 类型ID
        /// </summary>
        public string TypeID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string Specs { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 当前软件类型
        /// </summary>
        public Enums.E_SoftWareType softtype { get; set; }
        #endregion

        /// <summary>
        /// 组件类型 用于 真木组件
        /// </summary>
        public string TypeId { get; set; }

        /// <summary>
        /// 展示图
        /// </summary>
        public string ImgPath { get; set; }

        /// <summary>
        /// 放大图
        /// </summary>
        public string XImgPath { get; set; }

        /// <summary>
        /// 组件文件路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// mD5
        /// </summary>
        public string MD5Code { get; set; }

        /// <summary>
        /// 组件本地路径
        /// </summary>
        public string LocalImgPath { get; set; }
    }
}
