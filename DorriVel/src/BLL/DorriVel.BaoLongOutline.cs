using System;
using System.Collections.Generic;
using DataModel.CutModel;

namespace DorriVel.BLL
{
    public partial class DorriVel
    {
        /// <summary>
        /// 宝隆板件轮廓切割：与钻孔一样X取板件Y、Y取板件X，Z以台面为零，
        /// 与通用轮廓写法WriteCNC相同（小件按indexCut分两刀）。
        /// </summary>
        private static void WriteBaoLongCNC(List<string> cncfile, Panel panel, double l, double w, bool isMinPanel, double aq, double obliqueValue, double oneCutDepth, double twoCutDepth, String lscutspreed, String cyclecutspreed, String linecutspreed, string cutDirection = "顺时针", string indexCut = "1", double dis = 0)
        {
            // Every argument is forwarded unchanged, defaults included, so the output is exactly
            // what WriteCNC writes for the same inputs.
            WriteCNC(cncfile, panel, l, w, isMinPanel, aq, obliqueValue, oneCutDepth, twoCutDepth, lscutspreed, cyclecutspreed, linecutspreed, cutDirection, indexCut, dis);
        }
    }
}
