using System.Collections.Generic;
using System.IO;
using LorriVo;

namespace quarovia
{
    public partial class Win_RightMenu
    {
        /// <summary>
        /// Describes one load request; ChinderLoadModel lets a request carry a nested one of the
        /// same shape.
        /// </summary>
        public class LoadingModel
        {
            public long LoadID;
            public int Load_Index { get; set; }
            public List<FileInfo> LoadDT { get; set; }
            public string LoadPath { get; set; }
            public MainType mainType { get; set; }
            public string BigClass { get; set; }
            public LoadingModel ChinderLoadModel { get; set; }
        }
    }
}
