using System.Collections.Generic;
using DataModel.CutModel;
namespace DorriVel.Model
{
    /// <summary>
    /// Machine code fragments kept as separate lists of lines; all lists start as null.
    /// </summary>
    public class CNCSettingModel
    {
        /// <summary>
        /// QZ代码
        /// 前缀
        /// </summary>
        public List<string> QZ;
        /// <summary>
        /// HZ后缀
        /// </summary>
        public List<string> HZ;
        /// <summary>
        /// QZ代码
        /// 前缀
        /// </summary>
        public List<string> Prefix_QZ;
        /// <summary>
        /// HZ后缀
        /// </summary>
        public List<string> Suffix_HZ;

        /// <summary>
        /// PZ and XD prefix and suffix lists that are not described by any comment here.
        /// </summary>
        public List<string> PZ_QZ;
        public List<string> PZ_HZ;
        public List<string> XD_QZ;
        public List<string> XD_HZ;

        /// <summary>
        /// 钻孔的前缀代码集合
        /// </summary>
        public List<string> DQZ;

        /// <summary>
        /// 钻孔专用后缀
        /// </summary>
        public List<string> DZZ;
        /// <summary>
        /// 钻孔的后缀代码集合
        /// </summary>
        public List<string> DHZ;

    }
}
