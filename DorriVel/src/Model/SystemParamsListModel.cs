/*
 * Builds a fixed lookup from keys beginning with "@" to Chinese display labels, filled once in the
 * constructor.
 */
using System.Collections.Generic;

namespace DorriVel.Model
{
    public class SystemParamsListModel
    {
        /// <summary>
        /// The null initializer is replaced in the constructor, but the field stays public and
        /// writable, so callers can add or swap entries.
        /// </summary>
        public Dictionary<string, string> SystemParamsList = null;
        public SystemParamsListModel() 
        {
            SystemParamsList = new Dictionary<string, string>();
            // Dictionary.Add throws on a repeated key, so any added key must differ from every
            // existing one or construction fails.
            SystemParamsList.Add("@LableNCFile", "标签NC文件名称");
            SystemParamsList.Add("@LableX", "标签长");
            SystemParamsList.Add("@LableY", "标签宽");
            SystemParamsList.Add("@Length", "台面长度");
            SystemParamsList.Add("@Width", "台面宽度");
            SystemParamsList.Add("@Thick", "板材厚度");
            SystemParamsList.Add("@ColorName", "板材花色");
            SystemParamsList.Add("@BaseName", "板材基材");
            SystemParamsList.Add("@Count", "每张大板开料总数");
            SystemParamsList.Add("@BoardNo", "优化后使用大板序号");
            SystemParamsList.Add("@Underline", "下划线");
            SystemParamsList.Add("@HashMark", "井号");
            
            
        }
    }
}
