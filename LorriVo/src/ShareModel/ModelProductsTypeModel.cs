/*
 * Holds a product category: an ID, a Name, and a nullable PID that lets an entry carry no parent
 * ID.
 */
using System;

namespace LorriVo.ShareModel
{
    /// <summary>
    /// 产品分类
    /// </summary>
    public class ModelProductsTypeModel
    {
        public int ID { get; set; }
        public Nullable<int> PID { get; set; }
        public string Name { get; set; }
    }
}
