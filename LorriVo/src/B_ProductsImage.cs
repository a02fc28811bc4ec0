/*
 * Holds one image record that links a full image path and a smaller image path to a model or
 * product; the ids, creator, timestamp and FaceSign may all be null.
 */
using System;

namespace LorriVo
{
    public class B_ProductsImage
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<int> ModelId { get; set; }
        public Nullable<int> ProductId { get; set; }
        public string ImagePath { get; set; }
        public string ImageMinPath { get; set; }
        public Nullable<int> CreateBy { get; set; }
        public Nullable<DateTime> CreateTime { get; set; }
        public Nullable<int> FaceSign { get; set; }
    }
}
