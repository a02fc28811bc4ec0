/*
 * Turns an XML string of ComposeGroup elements into category records, each with one material entry
 * (GT) and an ordered list of component entries (ZJs). The constructor loads the text into the
 * helper in _xml, and every other method queries that helper. GetAllBigClass reads each group's
 * BigClass code and Material, and pools the group's SingleGroup components through
 * GetSingleGroupDT, tagging each with that code. It then hands both lists to
 * GetZhengTiFengGe_XiangQinDT, which keeps the codes 0, 1, 4, 8 and 2 in that order, gives each a
 * name and fills its ZJs through DisPoseData. GetZJSId reduces those records to distinct component
 * ids.
 */
namespace NorvaLin.Online_Business.Common_Business
{
    using LorriVo.Model_Online;
    using Helper;
    using Service_Business.DownFile;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;

    public class ZhengTiFengGe_XML
    {
        /// <summary>
        /// Holds the parsed document; replacing it after construction changes what every later
        /// parse reads.
        /// </summary>
        public Common_XMLHelper _xml { get; set; }

        public ZhengTiFengGe_XML(string xml)
        {
            this._xml = new Common_XMLHelper();
            this._xml.LoadXMLStr(xml);
        }

        /// <summary>
        /// Walks every record's ZJs in order and returns each component Id once, in first-seen
        /// order, after trimming 'm' from both ends; ids "123m" and "123" both become "123" and
        /// give a single entry. Every record's ZJs must be non-null, which holds for records
        /// returned by GetAllBigClass.
        /// </summary>
        public List<string> GetZJSId(List<Online_ZhengTiFengGe_XML> dts)
        {
            List<string> retStr = new List<string>();
            foreach (Online_ZhengTiFengGe_XML model in dts)
            {
                using (List<Online_ZhengTiFengGe_ZJ>.Enumerator enumerator = model.ZJs.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        Online_ZhengTiFengGe_ZJ zj = enumerator.Current;
                        // Trim removes all leading and trailing 'm' characters, not just one
                        // suffix, so "mm12m" becomes "12".
                        string id = zj.Id.Trim(new char[] { 'm' });
                        if (retStr.Find(x => x == id) == null)
                        {
                            retStr.Add(id);
                        }
                    }
                }
            }
            return retStr;
        }

        /// <summary>
        /// Builds one record per ComposeGroup element, with "0" passed as the fallback code, then
        /// filters, renames and fills them through GetZhengTiFengGe_XiangQinDT, so groups whose
        /// code is not 0, 1, 4, 8 or 2 do not reach the result.
        /// </summary>
        public List<Online_ZhengTiFengGe_XML> GetAllBigClass()
        {
            List<Online_ZhengTiFengGe_XML> retStr = new List<Online_ZhengTiFengGe_XML>();
            List<Online_ZhengTiFengGe_ZJ> allsingledt = new List<Online_ZhengTiFengGe_ZJ>();
            foreach (XmlElement element in this._xml.Select_All_XmlNode_ByName("ComposeGroup"))
            {
                string bigclass = this._xml.Select_XMLNode_Value_ByAttribute(element, "BigClass", "0");
                XmlNode materialNode = this._xml.Select_XMLSignNode_ByName(element, "Material");
                string materialpath = this._xml.Select_XMLNode_Value_ByAttribute(materialNode, "urlpath", "");
                string materialname = this._xml.Select_XMLNode_Value_ByAttribute(materialNode, "name", "");
                XmlNodeList nodes = this._xml.Select_Element_XmlNode_ByName(element, "SingleGroup");
                // Components are pooled across all groups and matched back later only by
                // BigClassCode, so two groups with the same code share one pool.
                List<Online_ZhengTiFengGe_ZJ> singledt = this.GetSingleGroupDT(nodes, bigclass);
                allsingledt.AddRange(singledt);
                Online_ZhengTiFengGe_GuiTi gt = new Online_ZhengTiFengGe_GuiTi
                {
                    MaterialName = materialname,
                    MaterialPath = materialpath
                };
                // BigClass and BigClassCode start equal; BigClass is later overwritten with a
                // display name, while BigClassCode stays the key used for matching.
                Online_ZhengTiFengGe_XML xml = new Online_ZhengTiFengGe_XML
                {
                    BigClass = bigclass,
                    BigClassCode = bigclass,
                    GT = new List<Online_ZhengTiFengGe_GuiTi> { gt }
                };
                retStr.Add(xml);
            }
            return this.GetZhengTiFengGe_XiangQinDT(retStr, allsingledt);
        }

        /// <summary>
        /// Checks the codes in the fixed order 0, 1, 4, 8, 2 and takes only the first record for
        /// each code. It overwrites that record's BigClass with the category name and sets its ZJs
        /// from that category's dash-separated goods-type list; records in bgs are changed in place
        /// and returned in this order.
        /// </summary>
        public List<Online_ZhengTiFengGe_XML> GetZhengTiFengGe_XiangQinDT(List<Online_ZhengTiFengGe_XML> bgs, List<Online_ZhengTiFengGe_ZJ> zjs)
        {
            List<Online_ZhengTiFengGe_XML> retStr = new List<Online_ZhengTiFengGe_XML>();
            string bigclass = "0";
            Online_ZhengTiFengGe_XML xml = bgs.FirstOrDefault(x => x.BigClassCode == bigclass);
            if (xml != null)
            {
                xml.BigClass = "衣柜";
                xml.ZJs = this.DisPoseData(bigclass, "掩门-上翻门-下翻门-榻榻米翻门-移门-抽屉-罗马柱-角线", zjs);
                retStr.Add(xml);
            }
            bigclass = "1";
            xml = bgs.FirstOrDefault(x => x.BigClassCode == bigclass);
            if (xml != null)
            {
                xml.BigClass = "橱柜";
                xml.ZJs = this.DisPoseData(bigclass, "掩门-上翻门-下翻门-抽屉-橱柜台面-角线", zjs);
                retStr.Add(xml);
            }
            bigclass = "4";
            xml = bgs.FirstOrDefault(x => x.BigClassCode == bigclass);
            if (xml != null)
            {
                xml.BigClass = "工程橱柜";
                xml.ZJs = this.DisPoseData(bigclass, "掩门-上翻门-下翻门-抽屉-橱柜台面-角线", zjs);
                retStr.Add(xml);
            }
            bigclass = "8";
            xml = bgs.FirstOrDefault(x => x.BigClassCode == bigclass);
            if (xml != null)
            {
                xml.BigClass = "工程卫浴";
                xml.ZJs = this.DisPoseData(bigclass, "掩门-上翻门-下翻门-抽屉-橱柜台面-角线", zjs);
                retStr.Add(xml);
            }
            bigclass = "2";
            xml = bgs.FirstOrDefault(x => x.BigClassCode == bigclass);
            if (xml != null)
            {
                xml.BigClass = "木门墙板";
                xml.ZJs = this.DisPoseData(bigclass, "门扇-墙板-角线", zjs);
                retStr.Add(xml);
            }
            return retStr;
        }

        /// <summary>
        /// Splits findDT on '-' and, for each goods type in turn, adds the first component with the
        /// same BigClassCode and GoodsType, skipping types with no match; "门扇-墙板-角线" with two 墙板
        /// components and one 门扇 gives the 门扇, then the first 墙板, in list order rather than XML
        /// order.
        /// </summary>
        public List<Online_ZhengTiFengGe_ZJ> DisPoseData(string bigclass, string findDT, List<Online_ZhengTiFengGe_ZJ> zjs)
        {
            List<Online_ZhengTiFengGe_ZJ> retStr = new List<Online_ZhengTiFengGe_ZJ>();
            string[] strArray = findDT.Split(new char[] { '-' });
            for (int i = 0; i < strArray.Length; i++)
            {
                string good = strArray[i];
                Online_ZhengTiFengGe_ZJ zj = zjs.FirstOrDefault(x => (x.BigClassCode == bigclass) && (x.GoodsType == good));
                if (zj != null)
                {
                    retStr.Add(zj);
                }
            }
            return retStr;
        }

        /// <summary>
        /// Builds one component per node, reading from a nested SingleGroup when there is one and
        /// from the node itself otherwise.
        /// </summary>
        public List<Online_ZhengTiFengGe_ZJ> GetSingleGroupDT(XmlNodeList nodes, string bigcode)
        {
            List<Online_ZhengTiFengGe_ZJ> retStr = new List<Online_ZhengTiFengGe_ZJ>();
            foreach (XmlNode node in nodes)
            {
                XmlNode singleGroup = this._xml.Select_Sign_Element_XmlNode_ByName(node, "SingleGroup");
                if (singleGroup == null)
                {
                    singleGroup = node;
                }
                string goodtype = this._xml.Select_XMLNode_Value_ByAttribute(singleGroup, "GoodsType", "");
                string photopath = this._xml.Select_XMLNode_Value_ByAttribute(singleGroup, "Photo", "");
                string goodname = this._xml.Select_XMLNode_Value_ByAttribute(singleGroup, "Name", "");
                XmlNode materialNode = this._xml.Select_Sign_Element_XmlNode_ByName(singleGroup, "Material");
                string materialpath = this._xml.Select_XMLNode_Value_ByAttribute(materialNode, "urlpath", "");
                string materialname = this._xml.Select_XMLNode_Value_ByAttribute(materialNode, "name", "");
                // Nodes that lack either a Photo value or a Material urlpath are dropped entirely.
                if (!string.IsNullOrEmpty(photopath) && !string.IsNullOrEmpty(materialpath))
                {
                    // Components named 角线 are renamed by the PosType variable under Material: a
                    // Value of 0, which is also the fallback passed, gives 顶角线, and any other
                    // number gives 踢脚线; a non-numeric Value makes Convert.ToInt32 throw.
                    if (goodname == "角线")
                    {
                        XmlNodeList materialVars = this._xml.Select_Sign_Element_XmlNode_ByName(singleGroup, "Material")?.ChildNodes;
                        XmlNode posTypeVar = this._xml.Select_XMLNode_ByAttribute(materialVars, "NickName", "PosType");
                        if (Convert.ToInt32(this._xml.Select_XMLNode_Value_ByAttribute(posTypeVar, "Value", "0")) == 0)
                        {
                            goodname = "顶角线";
                        }
                        else
                        {
                            goodname = "踢脚线";
                        }
                    }
                    materialpath = Down_Cloud_DZProduct.Change_OnlineBaseUrl(materialpath);
                    // After the base address is changed, every "/jpg/" segment becomes "/xjpg/",
                    // so a path ending in /jpg/a.jpg ends in /xjpg/a.jpg.
                    materialpath = materialpath.Replace("/jpg/", "/xjpg/");
                    // Id is the photo file name without its extension, so a Photo of
                    // photo/123m.jpg gives "123m", which GetZJSId later trims to "123".
                    Online_ZhengTiFengGe_ZJ item = new Online_ZhengTiFengGe_ZJ
                    {
                        Name = goodname,
                        BigClassCode = bigcode,
                        GoodsType = goodtype,
                        PhotoPath = photopath,
                        Id = System.IO.Path.GetFileNameWithoutExtension(photopath),
                        MaterialName = materialname,
                        MaterialPath = materialpath
                    };
                    retStr.Add(item);
                }
            }
            return retStr;
        }
    }
}
