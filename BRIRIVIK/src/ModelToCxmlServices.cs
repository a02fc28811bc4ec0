using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReportDataModel.DataModel;
using ReportDataModel.DocumentStructModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Transform = ReportDataModel.DocumentStructModel.Transform;

namespace BririVik
{
    /// <summary>
    /// 模型转换cxml服务
    /// </summary>
    public class ModelToCxmlServices
    {
        /// <summary>
        /// 模型整体处理
        /// </summary>
        /// <param name="sceneBom"></param>
        public static SceneBOM ProcessingAllDocument(SceneBOM sceneBom)
        {
            // Any failure, or a null input, yields an empty SceneBOM instead of a partly processed
            // one.
            try
            {
                if (sceneBom == null)
                {
                    return new SceneBOM();
                }
                calWholeWardrobeOffer(sceneBom);
                return sceneBom;
            }
            catch (Exception ex)
            {
                return new SceneBOM();
            }
        }

        /// <summary>
        /// 计算整体衣柜工艺属性
        /// </summary>
        /// <param name="sceneBom"></param>
        public static void calWholeWardrobeOffer(SceneBOM sceneBom)
        {
            // Exceptions are swallowed, so a failure partway through leaves earlier groups
            // normalized and later ones untouched.
            try
            {
                if (sceneBom == null)
                {
                    return;
                }
                // A null or empty Rooms string still yields one entry, with an empty name, under
                // key "1".
                var rooms = (sceneBom.Rooms == null ? "" : sceneBom.Rooms).Split(',');
                int roomindex = 1;
                Dictionary<string, string> roomDic = new Dictionary<string, string>();
                foreach (var room in rooms)
                {
                    // Keys are 1-based positions, so duplicate room names do not collide.
                    roomDic.Add(roomindex + "", room);
                    roomindex++;
                }
                if (sceneBom.SelParts != null && sceneBom.SelParts.PartsList != null && sceneBom.SelParts.PartsList.Count > 0)
                {
                    DealWidthScenBomParts(sceneBom.SelParts.PartsList, sceneBom.ComposeGroupList);
                }
                // Product materials are expanded first, so the accessory, drawer-front and
                // door-segment objects added by ProductParts are also normalized by the loops
                // below.
                foreach (var composeGroup in sceneBom.ComposeGroupList)
                {
                    //单独处理成品材料集合
                    DealWidthProductMaterial(composeGroup);
                    //获取计算类型 和计算价格
                    var returnTuple = DisposeExpValue(composeGroup.ExpValue, composeGroup.Height, composeGroup.Width, composeGroup.Depth);
                    composeGroup.CountMode = returnTuple.Item1;
                    // ExpValue is overwritten with the label, not the original formula, so the
                    // formula code is lost after this step and only the label remains.
                    composeGroup.ExpValue = returnTuple.Item1;
                    // The sizes are stored in the reordered form that DisposeExpValue returns, so
                    // for area and length formulas Height may now hold width or depth.
                    composeGroup.Height = returnTuple.Item2;
                    composeGroup.Width = returnTuple.Item3;
                    composeGroup.Depth = returnTuple.Item4;
                    foreach (var sgroup in composeGroup.SingleGroupList)
                    {
                        //获取计算类型 和计算价格
                        returnTuple = DisposeExpValue(sgroup.ExpValue, sgroup.Height, sgroup.Width, sgroup.Depth);
                        sgroup.CountMode = returnTuple.Item1;
                        sgroup.ExpValue = returnTuple.Item1;
                        sgroup.Height = returnTuple.Item2;
                        sgroup.Width = returnTuple.Item3;
                        sgroup.Depth = returnTuple.Item4;
                        foreach (var obj in sgroup.ObjectList)
                        {
                            if (obj != null)
                            {
                                if (obj.VarList.Count > 0)
                                {
                                    if (obj.VarList.Any(m => m.NickName == "Length"))
                                    {
                                        //获取计算类型 和计算价格
                                        returnTuple = DisposeExpValue(obj.ExpValue,
                                            obj.VarList.Find(m => m.NickName == "Length").Value,
                                            obj.VarList.Find(m => m.NickName == "Width").Value,
                                            obj.VarList.Find(m => m.NickName == "Thickness").Value
                                            );
                                        obj.CountMode = returnTuple.Item1;
                                        obj.ExpValue = returnTuple.Item1;
                                        // The write-back is by position: slots 0, 1 and 2 are
                                        // assumed to be Length, Width and Thickness in that order,
                                        // although the lookups above go by NickName. If the list
                                        // is ordered differently, the values land on the wrong
                                        // variables.
                                        obj.VarList[0].Value = returnTuple.Item2;
                                        obj.VarList[1].Value = returnTuple.Item3;
                                        obj.VarList[2].Value = returnTuple.Item4;
                                    }
                                    else
                                    {
                                        //获取计算类型 和计算价格
                                        returnTuple = DisposeExpValue(obj.ExpValue, obj.Height, obj.Width, obj.Depth);
                                        obj.CountMode = returnTuple.Item1;
                                        obj.ExpValue = returnTuple.Item1;
                                        obj.Height = returnTuple.Item2;
                                        obj.Width = returnTuple.Item3;
                                        obj.Depth = returnTuple.Item4;
                                    }
                                }
                                else
                                {
                                    //获取计算类型 和计算价格
                                    returnTuple = DisposeExpValue(obj.ExpValue, obj.Height, obj.Width, obj.Depth);
                                    obj.CountMode = returnTuple.Item1;
                                    obj.ExpValue = returnTuple.Item1;
                                    obj.Height = returnTuple.Item2;
                                    obj.Width = returnTuple.Item3;
                                    obj.Depth = returnTuple.Item4;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Maps a pricing formula or its label to one of three labels (by piece, volume, area or
        /// length) and reorders the three sizes so the priced dimension comes first. Any unknown,
        /// null or empty formula falls back to by piece with the sizes in their original order.
        /// </summary>
        public static Tuple<string, string, string, string> DisposeExpValue(string expValue, string height, string width, string depth)
        {
            try
            {
                #region  //获取计算公式的值判断 size:[高,宽,厚]
                // A formula may arrive either as a code such as "W*H" or as the label written back
                // by an earlier call, so both forms are matched.
                if (expValue == "1" || expValue == "按个计算")
                {
                    return new Tuple<string, string, string, string>("按个计算", height, width, depth);
                }
                else if (expValue == "W*H*D" || expValue == "按体积计算")
                {
                    return new Tuple<string, string, string, string>("按体积计算", height, width, depth);
                }
                else if (expValue == "W*D" || expValue == "按面积计算")
                {
                    // Area by W*D puts depth in the height slot and height in the depth slot.
                    // Example: height 2000, width 600, depth 18 returns ("按面积计算", "18", "600",
                    // "2000"), so a caller that stores Item2 as height now holds the depth.
                    return new Tuple<string, string, string, string>("按面积计算", depth, width, height);
                }
                else if (expValue == "W*H" || expValue == "按面积计算")
                {
                    return new Tuple<string, string, string, string>("按面积计算", height, width, depth);
                }
                else if (expValue == "W" || expValue == "按长度计算")
                {
                    // Length by W moves width into the first slot and height into the second.
                    // Example: height 2000, width 600 returns ("按长度计算", "600", "2000", depth), so
                    // the measured length always sits first.
                    return new Tuple<string, string, string, string>("按长度计算", width, height, depth);
                }
                else if (expValue == "H" || expValue == "按长度计算")
                {
                    return new Tuple<string, string, string, string>("按长度计算", height, width, depth);
                }
                else if (expValue == "D" || expValue == "按长度计算")
                {
                    // Length by D moves depth into the first slot and pushes height to the last
                    // slot, so the measured dimension always sits in Item2.
                    return new Tuple<string, string, string, string>("按长度计算", depth, width, height);
                }
                else
                {
                    //默认按个计算
                    return new Tuple<string, string, string, string>("按个计算", height, width, depth);
                }
                #endregion
            }
            catch (Exception ex)
            {
                //默认按个计算
                return new Tuple<string, string, string, string>("按个计算", height, width, depth);
            }
        }
        /// <summary>
        /// Errors while expanding product materials are swallowed so that pricing normalization
        /// still runs for the group.
        /// </summary>
        private static void DealWidthProductMaterial(ComposeGroup compose)
        {
            //1.成品材料集合 处理：
            try
            {
                ProductParts(compose);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Builds an accessory object whose finished sizes come from the part's second size set. A
        /// missing size becomes "", and a missing type becomes accessory.
        /// </summary>
        private static OObject PartsToObject(Parts part)
        {
            try
            {
                OObject accessory = new OObject();
                accessory.Material = new Material();
                accessory.Material.ColorName = part.ColorName;
                accessory.Material.BaseName = part.BaseName;
                accessory.VarList = new List<Var>();
                accessory.Name = part.Name;
                accessory.LinkCode = part.Number;
                accessory.Oclass = "model";
                accessory.ObjType = part.ObjType == null ? "配件" : part.ObjType;
                accessory.CrmType = part.CrmType != null ? part.CrmType : part.ObjType;
                accessory.CrmFlow = part.CrmFlow;
                accessory.Memo = part.Memo;
                // Accessories default to IsReport "0", unlike panels, which default to "1".
                accessory.IsReport = part.IsReport == null || part.IsReport == "" ? "0" : part.IsReport;
                accessory.UnitName = part.Unit;
                accessory.Specs = part.Spec;
                accessory.Count = part.Count;
                accessory.Brand = part.Brand;
                accessory.VarList.AddRange(new List<Var>()
                {
                    new Var("成品长度",part.Height2!= null ? part.Height2 : "","Length"),
                    new Var("成品宽度",part.Width2 != null ? part.Width2 : "","Width"),
                    new Var("成品厚度",part.Depth2 != null ? part.Depth2 : "","Thickness")
                });
                return accessory;
            }
            catch (Exception ex)
            {

            }
            return null;
        }
        /// <summary>
        /// Turns hardware links into report objects, defaulting the type to linked hardware.
        /// Returns null if any link throws; a link with a null Name is kept.
        /// </summary>
        private static List<OObject> LinkToObject(List<Link> linkList)
        {
            try
            {
                List<OObject> returnList = new List<OObject>();
                foreach (var link in linkList)
                {
                    // Names containing rail or groove characters are dropped, so track-type
                    // hardware never becomes a line item here.
                    if (link.Name == null || (!link.Name.Contains("轨") && !link.Name.Contains("轨道") && !link.Name.Contains("槽")))
                    {
                        OObject linkObject = new OObject();
                        linkObject.Material = new Material();
                        linkObject.VarList =  new List<Var>();
                        linkObject.Specs = link.Specs;
                        linkObject.Name = link.Name;
                        linkObject.LinkCode = link.Number;
                        linkObject.Oclass = "model";
                        linkObject.ObjType = link.ObjType != null ? link.ObjType : "链接五金";
                        linkObject.CrmType = link.CrmType != null ? link.CrmType : link.ObjType != null ? link.ObjType : "五金";
                        linkObject.CrmFlow = link.CrmFlow;
                        linkObject.Memo = link.Memo;
                        linkObject.IsReport = link.IsReport == null || link.IsReport == "" ? "0" : link.IsReport;
                        linkObject.UnitName = link.UnitName;
                        linkObject.Count = link.Count;
                        linkObject.Brand = link.Brand;
                        linkObject.IsReport = link.IsReport;
                        linkObject.MinAmount = link.MinAmount;
                        linkObject.Price = link.Price;
                        linkObject.SealsPrice = link.SealsPrice;
                        linkObject.FactoryPrice = link.FactoryPrice;
                        linkObject.CustomerPrice = link.CustomerPrice;
                        linkObject.CrmVis = link.CrmVis;
                        returnList.Add(linkObject);
                    }
                }
                return returnList;
            }
            catch (Exception ex)
            {

            }
            return null;
        }
        /// <summary>
        /// Same segment split as ProductDoorMaterial, except that segments keep Oclass and may take
        /// ObjType from a "name_type" pair, and Link Count is copied. Failures are swallowed.
        /// </summary>
        private static void ProductDoorMaterial2(SingleGroup single)
        {
            try
            {
                List<OObject> linkpartsList = new List<OObject>();
                for (int i = 0; i < single.ObjectList.Count; i++)
                {
                    OObject obj = single.ObjectList[i];
                    if (obj != null)
                    {
                        if (obj.CrmVis == null || obj.CrmVis != "0")
                        {
                            if (obj.Oclass == "loft" || obj.Oclass == "loftframe")
                            {
                                if (obj.CrmName != null && obj.CrmName.Contains(",") && obj.VarList.Count > 0 && obj.VarList[0] != null && obj.VarList[0].ValueList != null)
                                {
                                    if (obj.CrmName.Contains("Length"))
                                    {
                                        //名称中值是Lenth 直接把值相加
                                        var tempArr = obj.VarList[0].ValueList.Split(',');
                                        float Leg = 0;
                                        for (int m = 0; m < tempArr.Length; m++)
                                        {
                                            string temp = tempArr[m];
                                            Leg += float.Parse(temp);
                                        }
                                        obj.VarList[0].Value = Leg + "";
                                        continue;
                                    }
                                    var names = obj.CrmName.Split(',');
                                    var valuelist = obj.VarList[0].ValueList.Split(',');
                                    if (names.Length == valuelist.Length)
                                    {
                                        for (int h = 0; h < names.Length; h++)
                                        {
                                            OObject segment = new OObject();
                                            segment.Material = new Material();
                                            segment.LinkParts = new LinkParts();
                                            segment.LinkParts.LinkList = new List<Link>();
                                            segment.CncCode = new CncCode();
                                            segment.VarList = new List<Var>();
                                            segment.Name = obj.Name;
                                            segment.NodeID = obj.NodeID;
                                            segment.UnitName = obj.UnitName;
                                            segment.IsReport = obj.IsReport == null || obj.IsReport == "" ? "1" : obj.IsReport;
                                            segment.id = obj.id;
                                            segment.Oclass = obj.Oclass;
                                            segment.Sect = null;
                                            var tempName = names[h];
                                            // A name such as "a_b" gives CrmName "a" and ObjType
                                            // "b" only when there is exactly one underscore.
                                            var temps = names[h].Split('_');
                                            if (tempName.Contains("_") && temps.Length == 2)
                                            {
                                                segment.CrmName = temps[0];
                                                segment.ObjType = temps[1];
                                            }
                                            else
                                            {
                                                segment.CrmName = names[h];
                                                segment.ObjType = obj.ObjType;
                                            }

                                            segment.CrmFlow = obj.CrmFlow;
                                            segment.CrmType = obj.CrmType;
                                            segment.LinkCode = obj.LinkCode;
                                            if (obj.Material != null)
                                            {
                                                segment.Material.PartsNumber = obj.Material.PartsNumber;
                                                segment.Material.ColorName = obj.Material.ColorName;
                                                segment.Material.BaseMat = obj.Material.BaseMat;
                                                segment.Material.MapDir = obj.Material.MapDir;
                                                segment.Material.WccMapDir = obj.Material.WccMapDir;
                                                segment.Material.reflect = obj.Material.reflect;
                                                segment.Material.shininess = obj.Material.shininess;
                                                segment.Material.Height = obj.Material.Height;
                                                segment.Material.Width = obj.Material.Width;
                                                segment.Material.SHeight = obj.Material.SHeight;
                                                segment.Material.SWidth = obj.Material.SWidth;
                                            }
                                            var varobj = new Var(obj.VarList[0].Name, valuelist[h], obj.VarList[0].NickName, null);
                                            segment.VarList.Add(varobj);
                                            if (obj.VarList.Count > 1)
                                            {
                                                // Without SectWidth this reads VarList[2], which
                                                // requires at least three variables although only
                                                // two are checked.
                                                string tempwidth = obj.Transform != null && obj.Transform.SectWidth != null ? obj.Transform.SectWidth : obj.VarList[2].Value;
                                                var varobj2 = new Var(obj.VarList[1].Name, tempwidth, obj.VarList[1].NickName, null);
                                                segment.VarList.Add(varobj2);
                                            }
                                            if (obj.VarList.Count > 2)
                                            {
                                                var varobj2 = new Var(obj.VarList[2].Name, obj.VarList[2].Value, obj.VarList[2].NickName,  null);
                                                segment.VarList.Add(varobj2);
                                            }
                                            //处理门板的金具
                                            if (h == 0 && obj.LinkParts != null)
                                            {
                                                foreach (var link in obj.LinkParts.LinkList)
                                                {
                                                    segment.LinkParts.LinkList.Add(new Link()
                                                    {
                                                        Name = link.Name,
                                                        UnitName = link.UnitName,
                                                        Count = link.Count,
                                                        Specs = link.Specs,
                                                        Number = link.Number,
                                                        Brand = link.Brand,
                                                        Face = link.Face

                                                    });
                                                }
                                            }
                                            if (h == 0 && obj.PartsList != null && obj.PartsList.Parts != null && obj.PartsList.Parts.Count != 0)
                                            {
                                                segment.PartsList = new PartsList();
                                                segment.PartsList.Parts = new List<Parts>();
                                                foreach (var parts in obj.PartsList.Parts)
                                                {
                                                    segment.PartsList.Parts.Add(new Parts()
                                                    {
                                                        Name = parts.Name,
                                                        NodeID = parts.NodeID,
                                                        ObjType = parts.ObjType,
                                                        GoodsType = parts.GoodsType,
                                                        Count = parts.Count,
                                                        Memo = parts.Memo,
                                                        Unit = parts.Unit,
                                                        Spec = parts.Spec,
                                                        Number = parts.Number,
                                                        Brand = parts.Brand,
                                                    });
                                                }
                                            }
                                            if (obj.CncCode != null && single.GoodsType.Contains("门"))
                                            {
                                                if (single.GoodsType.Contains("翻门"))
                                                {
                                                    if (single.GoodsType.Contains("上"))
                                                    {
                                                        if (h == 1)
                                                        {
                                                            segment.CncCode.Code = obj.CncCode.Code;
                                                            segment.CncCode.Code1 = obj.CncCode.Code1;
                                                            segment.CncCode.Code2 = obj.CncCode.Code2;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (h == 3)
                                                        {
                                                            segment.CncCode.Code = obj.CncCode.Code;
                                                            segment.CncCode.Code1 = obj.CncCode.Code1;
                                                            segment.CncCode.Code2 = obj.CncCode.Code2;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (single.OpenDir == "左开")
                                                    {
                                                        if (h == 0)
                                                        {
                                                            segment.CncCode.Code = obj.CncCode.Code;
                                                            segment.CncCode.Code1 = obj.CncCode.Code1;
                                                            segment.CncCode.Code2 = obj.CncCode.Code2;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (h == 2)
                                                        {
                                                            segment.CncCode.Code = obj.CncCode.Code;
                                                            segment.CncCode.Code1 = obj.CncCode.Code1;
                                                            segment.CncCode.Code2 = obj.CncCode.Code2;
                                                        }
                                                    }
                                                }

                                            }

                                            linkpartsList.Add(segment);
                                        }
                                        single.ObjectList[i] = null;
                                    }
                                }
                            }
                        }
                    }
                }
                if (linkpartsList.Count > 0)
                {
                    single.ObjectList.AddRange(linkpartsList);
                }
            }
            catch (Exception ex)
            {

            }

        }
        /// <summary>
        /// Splits each multi-segment door panel into one "hbar" object per value in its first
        /// variable's ValueList, then nulls the original slot and appends the segments at the end.
        /// Objects whose CrmVis is "0" are left untouched.
        /// </summary>
        private static void ProductDoorMaterial(SingleGroup single)
        {
            List<OObject> linkpartsList = new List<OObject>();
            for (int i = 0; i < single.ObjectList.Count; i++)
            {
                OObject obj = single.ObjectList[i];
                if (obj != null)
                {
                    if (obj.CrmVis == "0")
                    {
                        continue;
                    }
                    if (obj.Oclass == "loft" || obj.Oclass == "loftframe")
                    {
                        if (obj.CrmName != null && obj.CrmName.Contains(",") && obj.VarList.Count > 0 && obj.VarList[0] != null && obj.VarList[0].ValueList != null)
                        {
                            // When the segment names include Length, the panel is kept whole and
                            // its length is the sum of the values. Example: "300,400" gives "700".
                            // A value that does not parse throws, and the exception propagates to
                            // the caller's catch.
                            if (obj.CrmName.Contains("Length"))
                            {
                                //名称中值是Lenth 直接把值相加
                                var tempArr = obj.VarList[0].ValueList.Split(',');
                                float Leg = 0;
                                for (int m = 0; m < tempArr.Length; m++)
                                {
                                    string temp = tempArr[m];
                                    Leg += float.Parse(temp);
                                }
                                obj.VarList[0].Value = Leg + "";
                                //如果长度有叠加,宽度相同
                                if (obj.VarList.Count > 1 && obj.Transform != null && obj.Transform.SectWidth != null)
                                {
                                    obj.VarList[1].Value = obj.Transform.SectWidth;
                                }
                                continue;
                            }
                            var names = obj.CrmName.Split(',');
                            var valuelist = obj.VarList[0].ValueList.Split(',');
                            // A "*" in CrmName allows splitting even when the name and value
                            // counts differ; every segment then takes the first name.
                            if (names.Length == valuelist.Length || obj.CrmName.Contains("*"))
                            {
                                // The segment count follows ValueList, so without "*" names and
                                // values must match one-to-one, or names[h] would run out.
                                for (int h = 0; h < valuelist.Length; h++)
                                {
                                    OObject segment = new OObject();
                                    segment.Material = new Material();
                                    segment.LinkParts = new LinkParts();
                                    segment.LinkParts.LinkList = new List<Link>();
                                    segment.CncCode = new CncCode();
                                    segment.VarList = new List<Var>();
                                    segment.Name = obj.Name;
                                    segment.IsReport = obj.IsReport == null || obj.IsReport == "" ? "1" : obj.IsReport;
                                    segment.NodeID = obj.NodeID;
                                    segment.UnitName = obj.UnitName;
                                    segment.ObjType = obj.ObjType;
                                    segment.id = obj.id;
                                    segment.Oclass = "hbar";
                                    segment.CrmFlow = obj.CrmFlow;
                                    segment.CrmType = obj.CrmType;
                                    segment.LinkCode = obj.LinkCode;
                                    segment.CrmVis = obj.CrmVis;
                                    if (obj.Material != null)
                                    {
                                        segment.Material.PartsNumber = obj.Material.PartsNumber;
                                        segment.Material.ColorName = obj.Material.ColorName;
                                        segment.Material.BaseMat = obj.Material.BaseMat;
                                        segment.Material.BaseName = obj.Material.BaseName;
                                        segment.Material.MapDir = obj.Material.MapDir;
                                        segment.Material.WccMapDir = obj.Material.WccMapDir;
                                        segment.Material.reflect = obj.Material.reflect;
                                        segment.Material.shininess = obj.Material.shininess;
                                        segment.Material.Height = obj.Material.Height;
                                        segment.Material.Width = obj.Material.Width;
                                        segment.Material.SHeight = obj.Material.SHeight;
                                        segment.Material.SWidth = obj.Material.SWidth;
                                    }
                                    if (obj.CrmName.Contains("*"))
                                    {
                                        segment.CrmName = names[0];
                                    }
                                    else
                                    {
                                        segment.CrmName = names[h];
                                    }
                                    var varobj = new Var(obj.VarList[0].Name, valuelist[h], obj.VarList[0].NickName, null);
                                    segment.VarList.Add(varobj);
                                    if (obj.VarList.Count > 1)
                                    {
                                        var varobj2 = new Var(obj.VarList[1].Name, obj.Transform != null && obj.Transform.SectWidth != null ? obj.Transform.SectWidth : obj.VarList[1].Value, obj.VarList[1].NickName, obj.VarList[1].ValueList);
                                        segment.VarList.Add(varobj2);
                                    }
                                    if (obj.VarList.Count > 2)
                                    {
                                        var varobj2 = new Var(obj.VarList[2].Name, obj.VarList[2].Value, obj.VarList[2].NickName, obj.VarList[2].ValueList);
                                        segment.VarList.Add(varobj2);
                                    }
                                    if (obj.VarList.Count > 3)
                                    {
                                        var varobj2 = new Var(obj.VarList[3].Name, obj.VarList[3].Value, obj.VarList[3].NickName, obj.VarList[3].ValueList);
                                        segment.VarList.Add(varobj2);
                                    }
                                    if (obj.VarList.Count > 4)
                                    {
                                        var varobj2 = new Var(obj.VarList[4].Name, obj.VarList[4].Value, obj.VarList[4].NickName, obj.VarList[4].ValueList);
                                        segment.VarList.Add(varobj2);
                                    }
                                    if (obj.VarList.Count > 5)
                                    {
                                        var varobj2 = new Var(obj.VarList[5].Name, obj.VarList[5].Value, obj.VarList[5].NickName, obj.VarList[5].ValueList);
                                        segment.VarList.Add(varobj2);
                                    }
                                    //处理门板的金具
                                    if (h == 0 && obj.LinkParts != null)
                                    {
                                        foreach (var link in obj.LinkParts.LinkList)
                                        {
                                            segment.LinkParts.LinkList.Add(new Link()
                                            {
                                                Name = link.Name,
                                                UnitName = link.UnitName,
                                                Count = link.Count,
                                                Specs = link.Specs,
                                                Number = link.Number,
                                                Brand = link.Brand,
                                                Face = link.Face

                                            });
                                        }
                                    }
                                    if (h == 0 && obj.PartsList != null && obj.PartsList.Parts != null && obj.PartsList.Parts.Count != 0)
                                    {
                                        segment.PartsList = new PartsList();
                                        segment.PartsList.Parts = new List<Parts>();
                                        foreach (var parts in obj.PartsList.Parts)
                                        {
                                            segment.PartsList.Parts.Add(new Parts()
                                            {
                                                Name = parts.Name,
                                                NodeID = parts.NodeID,
                                                ObjType = parts.ObjType,
                                                GoodsType = parts.GoodsType,
                                                Count = parts.Count,
                                                Memo = parts.Memo,
                                                Unit = parts.Unit,
                                                Spec = parts.Spec,
                                                Number = parts.Number,
                                                Brand = parts.Brand,
                                            });
                                        }
                                    }
                                    // CNC codes are copied to a single segment chosen by door
                                    // type: segment 1 for an upper flap door, 3 for other flap
                                    // doors, 0 for left-opening doors and 2 otherwise. The other
                                    // segments keep an empty CncCode.
                                    if (obj.CncCode != null && single.GoodsType.Contains("门"))
                                    {
                                        if (single.GoodsType.Contains("翻门"))
                                        {
                                            if (single.GoodsType.Contains("上"))
                                            {
                                                if (h == 1)
                                                {
                                                    segment.CncCode.Code = obj.CncCode.Code;
                                                    segment.CncCode.Code1 = obj.CncCode.Code1;
                                                    segment.CncCode.Code2 = obj.CncCode.Code2;
                                                }
                                            }
                                            else
                                            {
                                                if (h == 3)
                                                {
                                                    segment.CncCode.Code = obj.CncCode.Code;
                                                    segment.CncCode.Code1 = obj.CncCode.Code1;
                                                    segment.CncCode.Code2 = obj.CncCode.Code2;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (single.OpenDir == "左开")
                                            {
                                                if (h == 0)
                                                {
                                                    segment.CncCode.Code = obj.CncCode.Code;
                                                    segment.CncCode.Code1 = obj.CncCode.Code1;
                                                    segment.CncCode.Code2 = obj.CncCode.Code2;
                                                }
                                            }
                                            else
                                            {
                                                if (h == 2)
                                                {
                                                    segment.CncCode.Code = obj.CncCode.Code;
                                                    segment.CncCode.Code1 = obj.CncCode.Code1;
                                                    segment.CncCode.Code2 = obj.CncCode.Code2;
                                                }
                                            }
                                        }

                                    }
                                    linkpartsList.Add(segment);
                                }
                                // The original is replaced by null rather than removed, so the
                                // index-based loop does not skip the next object; the segments are
                                // appended only after the loop.
                                single.ObjectList[i] = null;
                            }
                        }
                    }
                }
            }
            if (linkpartsList.Count > 0)
            {
                single.ObjectList.AddRange(linkpartsList);
            }
        }

        /// <summary>
        /// Turns the drawer's default track into a functional-hardware object and clears Track so
        /// it is added only once.
        /// </summary>
        private static void AddDrawTrack(SingleGroup singleGroup)
        {
            try
            {
                OObject obj = new OObject();
                obj.Material = new Material();
                obj.VarList = new List<Var>();
                obj.Oclass = "model";
                obj.Name = singleGroup.Track.Name;
                obj.LinkCode = singleGroup.Track.LinkCode;
                obj.ObjType = "功能五金";
                obj.Count = singleGroup.Track.Count;
                obj.UnitName = singleGroup.Track.UnitName;
                obj.IsReport = singleGroup.Track.IsReport;
                obj.MinAmount = singleGroup.Track.MinAmount;
                obj.Price = singleGroup.Track.Price;
                obj.SealsPrice = singleGroup.Track.SealsPrice;
                obj.FactoryPrice = singleGroup.Track.FactoryPrice;
                obj.CustomerPrice = singleGroup.Track.CustomerPrice;
                obj.Material.ColorName = "";
                obj.Material.PartsNumber = "";
                obj.Material.BaseName = "";
                obj.Material.BaseMat = "";
                obj.Material.MapDir = "";
                obj.CrmFlow = "";
                obj.CrmType = "";
                singleGroup.ObjectList.Add(obj);
                singleGroup.Track = null;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Converts scene-level accessories into objects and adds them to the scene as a scene accessory group.
        /// </summary>
        private static void DealWidthScenBomParts(List<Parts> partList, List<ComposeGroup> composeGroupList)
        {
            try
            {
                List<OObject> linkpartsList = new List<OObject>();
                foreach (var part in partList)
                {
                    OObject accessory = new OObject();
                    accessory.Material = new Material();
                    accessory.Material.ColorName = part.ColorName;
                    accessory.Material.BaseName = part.BaseName;
                    accessory.VarList = new List<Var>();
                    accessory.Name = part.Name;
                    accessory.LinkCode = part.Number;
                    accessory.Oclass = "model";
                    accessory.ObjType = part.ObjType;
                    accessory.CrmType = part.CrmType != null ? part.CrmType : part.ObjType;
                    accessory.CrmFlow = part.CrmFlow;
                    accessory.Memo = part.Memo;
                    accessory.IsReport = part.IsReport;
                    accessory.UnitName = part.Unit;
                    accessory.Specs = part.Spec;
                    accessory.Count = part.Count;
                    accessory.Brand = part.Brand;
                    linkpartsList.Add(accessory);
                }
                if (linkpartsList.Count > 0)
                {
                    ComposeGroup compose = new ComposeGroup();
                    compose.Name = "场景配件";
                    compose.GoodsType = "场景配件";
                    compose.SingleGroupList = new List<SingleGroup>();
                    SingleGroup obj = new SingleGroup();
                    obj.Name = "场景配件";
                    obj.GoodsType = "场景配件";
                    obj.ObjectList = new List<OObject>();
                    obj.ObjectList.AddRange(linkpartsList);
                    compose.SingleGroupList.Add(obj);
                    composeGroupList.Add(compose);
                }
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// 玻璃 ObjType ""  外形体组 单组 IsReport 0 如果有腰线 加上玻璃 柜体的height 
        /// </summary>
        /// <param name="obj"></param>
        private static OObject AddGlassObject(OObject obj)
        {
            // Only objects with a glass number get a companion glass object; otherwise null is
            // returned and nothing is added.
            if (obj.Material == null || obj.Material.Glass == null || obj.Material.Glass == "")
            {  
                return null;
            }
            try
            {
                OObject glass = new OObject();
                glass.Material = new Material();
                glass.VarList = new List<Var>();
                glass.Oclass = "panel";
                glass.IsReport = "0";
                glass.Name = obj.Material.GlassName;
                glass.CrmName = "玻璃";
                glass.ObjType = "玻璃";
                glass.UnitName = "平方";
                glass.Material.ColorName = obj.Material.GlassName;
                glass.Material.PartsNumber = obj.Material.Glass;
                glass.Material.Width = obj.Material.Width;
                glass.Material.Height = obj.Material.Height;
                // The glass copies the panel's sizes by position: 0 length, 1 width, 3 edge, 4 and
                // 5 cutting sizes. Thickness is fixed at 5, and missing positions become "".
                glass.VarList = new List<Var>()
                {
                    new Var("成品长度",obj.VarList.Count > 0 ? obj.VarList[0].Value : "","Length"),
                    new Var("成品宽度",obj.VarList.Count > 1 ? obj.VarList[1].Value : "","Width"),
                    new Var("成品厚度","5","Thickness"),
                    new Var("封边设置",obj.VarList.Count > 3 ? obj.VarList[3].Value : "","EdgeSet"),
                    new Var("开料长度",obj.VarList.Count > 4 ? obj.VarList[4].Value : "","kLength"),
                    new Var("开料宽度",obj.VarList.Count > 5 ? obj.VarList[5].Value : "","kWidth")
                };
                return glass;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the sum of a comma-separated ValueList, skipping blanks (for example "300, ,200"
        /// gives "500"), or Value when there is no list. Returns "" for a null var and null when a
        /// value fails to parse.
        /// </summary>
        private static string ObjectLoftVarList(Var var)
        {
            try
            {
                if (var == null)
                {
                    return "";
                }
                if (var.ValueList != null)
                {
                    var temp = var.ValueList.Split(',');
                    double value = 0;
                    foreach (var va in temp)
                    {
                        if (va.Trim() == "")
                        {
                            continue;
                        }
                        value += (Convert.ToDouble(va));
                    }
                    return value + "";
                }
                return var.Value;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        private static OObject AddBlindObject(OObject obj)
        {
            return null;
        }

        /// <summary>
        /// 处理成品材料集合成为Parts对象
        /// </summary>
        /// <param name="compose"></param>
        private static void ProductParts(ComposeGroup compose)
        {
            if (compose.IsReport == null || compose.IsReport == "")
            {
                compose.IsReport = "1";
            }
            //1.先给单组集合append成品材料集合
            //1.1.先给附加组件处理
            if (compose.SingleGroupList.Where(a => a.ImpactDamper == "1").ToList().Count > 0)
            {
                if (compose.PartsList == null)
                {
                    compose.PartsList = new PartsList();
                    compose.PartsList.Parts = new List<Parts>();
                }
                if (compose.PartsList.Parts == null)
                {
                    compose.PartsList.Parts = new List<Parts>();
                }
            }
            if (compose.PartsList != null && compose.PartsList.Parts != null && compose.PartsList.Parts.Count > 0)
            {
                //把成品材料集合处理成 额外组件--柜体配件组，并且添加到单组集合中
                List<OObject> linkpartsList = new List<OObject>();
                foreach (var parts in compose.PartsList.Parts)
                {
                    linkpartsList.Add(PartsToObject(parts));
                }
                if (linkpartsList.Count > 0)
                {
                    SingleGroup single = new SingleGroup();
                    single.Name = "柜体配件";
                    single.GoodsType = "柜体配件";
                    single.IsReport = "0";
                    single.ObjectList = new List<OObject>();
                    single.ObjectList.AddRange(linkpartsList);
                    compose.SingleGroupList.Add(single);
                }
                // PartsList is cleared after conversion so the accessories are not reported twice.
                compose.PartsList = null;
            }
            //3.把抽屉的侧板材料分出去作为一个柜体并且把抽屉的宽度值和侧板宽度，厚度的值修改
            List<SingleGroup> sinList = compose.SingleGroupList.Where(a => a.GoodsType == "抽屉").ToList();
            if (sinList.Count > 0)
            {
                List<SingleGroup> addList = new List<SingleGroup>();
                foreach (var sin in sinList)
                {
                    if (sin.Vars != null && sin.Vars.VarLists != null && sin.Vars.VarLists.Count > 0)
                    {
                        //自动抽底
                        List<Var> vars = sin.Vars.VarLists.Where(a => a.NickName == "CMBJC").ToList();
                        if (vars.Count > 0)
                        {
                            //修改抽屉宽度值
                            sin.Width = vars[0].Value;
                        }
                    }
                    if (sin.SubGroups != null && sin.SubGroups.SubGroup != null && sin.SubGroups.SubGroup.Count != 0)
                    {
                        var tempGroup = ProductDrawMaterial(sin);
                        if (tempGroup != null)
                        {
                            addList.Add(tempGroup);
                        }
                    }
                }
                if (addList.Count > 0)
                {
                    compose.SingleGroupList.AddRange(addList);
                }
            }
            //4. 依次处理单组，把单组集合中的饰件传入其中-----成品材料自已先保存组成 门、玻璃、百叶 并且定义名字；
            for (int i = 0; i < compose.SingleGroupList.Count; i++)
            {
                SingleGroup single = compose.SingleGroupList[i];
                if (single.IsReport == null || single.IsReport == "")
                {
                    single.IsReport = "1";
                }
                //4.0
                List<OObject> addList = new List<OObject>();
                foreach (var obj in single.ObjectList)
                {
                    if (obj != null)
                    {
                        if (obj.Name.Contains("通花") || (obj.CrmName != null && obj.CrmName.Contains("通花")))
                        {
                            //拆分通花出来
                            var newObj=AddGlassObject(obj);
                            if(newObj != null)
                            {
                                addList.Add(newObj);
                            }
                        }
                        if (obj.ObjType == null)
                        {
                            obj.ObjType = "";
                        }
                        if (obj.IsReport == null || obj.IsReport == "")
                        {
                            obj.IsReport = "1";
                        }
                        if (single.GoodsType.Contains("掩门"))
                        {
                            //欧式框五金的门板物料件名字修改----
                            if (single.SubType != null && obj.ObjType == "线条")
                            {
                                if (single.SubType.Contains("欧式") && single.SubType.Contains("木框"))
                                {
                                    obj.ObjType = "欧式木框" + obj.ObjType;
                                }
                                else if (single.SubType.Contains("现代") && single.SubType.Contains("木框"))
                                {
                                    obj.ObjType = "现代木框" + obj.ObjType;
                                }
                                else if (single.SubType.Contains("欧式") && single.SubType.Contains("铝框"))
                                {
                                    obj.ObjType = "欧式铝框" + obj.ObjType;
                                }
                                else if (single.SubType.Contains("现代") && single.SubType.Contains("铝框"))
                                {
                                    obj.ObjType = "现代铝框" + obj.ObjType;
                                }
                            }
                        }
                    }
                }
                if (addList.Count > 0)
                {
                    // New glass objects are appended after the foreach for the same reason: the
                    // list cannot grow during enumeration.
                    single.ObjectList.AddRange(addList);
                }
                var goodsType = single.SubType != null ? single.SubType : single.GoodsType;
                //----针对进面垫板进行特殊处理
                if (single.ObjectList.Where(a =>
                {
                    if (a != null)
                    {
                        if (a.Oclass == "loft" || a.Oclass == "loftframe")
                        {
                            if (a.CrmName != null)
                            {
                                return a.CrmName.Contains(",");
                            }
                        }
                    }
                    return false;
                }).ToList().Count > 0)
                {
                    //4.2 一般的门单组
                    ProductDoorMaterial(single);
                }
                if (single.Memo != null)
                {
                    // A non-null Memo is doubled by concatenation each time this runs.
                    single.Memo = single.Memo + single.Memo;
                }
                //4.5把配件添加到外形体组中
                if (single.PartsList != null && single.PartsList.Parts != null && single.PartsList.Parts.Count > 0)
                {
                    foreach (var parts in single.PartsList.Parts)
                    {
                        // PartsToObject returns null on failure, and that null is added to the
                        // list; later loops skip null entries.
                        single.ObjectList.Add(PartsToObject(parts));
                    }
                    single.PartsList = null;
                }
                // GoodsType is compared exactly here, while other checks use Contains; a null
                // GoodsType on a group throws at the Contains call above.
                if (single.GoodsType == "抽屉")
                {
                    if (single.Track != null)
                    {
                        //把抽屉的抽底默认导轨加入到抽屉中
                        AddDrawTrack(single);
                    }
                    if (single.Handle != null)
                    {
                        //把把手集合置于空
                        single.Handle = null;
                    }
                }
                if (single.GoodsType == "角线")
                {
                    WriteSegs(single);
                }
                //4.6 如果是玻璃给外形体设置长宽高extends
                if (single.Name.Contains("玻璃") || goodsType.Contains("玻璃"))
                {
                    var glaslist = single.ObjectList.Where(a => a != null && a.Name.Contains("玻璃")).ToList();
                    if (glaslist.Count > 0 && glaslist[0].VarList.Count >= 3)
                    {
                        single.Width = ObjectLoftVarList(glaslist[0].VarList[1]);
                        single.Height = ObjectLoftVarList(glaslist[0].VarList[0]);
                        single.Depth = ObjectLoftVarList(glaslist[0].VarList[2]);
                        if (glaslist[0].Material != null)
                        {
                            single.ColorName = glaslist[0].Material.ColorName;
                            single.ColorNumber = glaslist[0].Material.PartsNumber;
                            //墙板图片
                            single.BaseMat = glaslist[0].Material.BaseMat;
                            single.BaseName = glaslist[0].Material.BaseName;
                        }
                    }
                }
                //4.8把解析的外形体组中的Object相关的拉手和门板的修改 传分发到Object中
                {
                    List<OObject> toList = new List<OObject>();
                    foreach (OObject obj in single.ObjectList)
                    {
                        if (obj != null)
                        {
                            if (obj.DoorPanel == "1")
                            {
                                obj.OpenDir = single.OpenDir;
                            }
                            //用来生成铝框第二部分打板的物料清单
                            if (obj.Sect != null)
                            {
                                if (obj.Oclass == "hbar" || obj.Oclass == "vbar" || obj.Oclass == "dbar")
                                {
                                    if (obj.VarList != null)
                                    {
                                        foreach (var var in obj.VarList)
                                        {
                                            if (var.NickName == "kLength" || var.NickName == "kWidth")
                                            {
                                                var.Value = "";
                                            }
                                        }
                                    }
                                }
                            }
                            bool skipBlind = false;
                            if (obj.CrmName != null)
                            {
                                // These finishes drop the base material name; only objects that
                                // have a Material are flagged to skip louvre splitting.
                                if (obj.CrmName.Contains("玻璃") || obj.CrmName.Contains("通花") || obj.CrmName.Contains("腰线") || obj.CrmName.Contains("皮纹"))
                                {
                                    if (obj.Material != null)
                                    {
                                        obj.Material.BaseName = "";
                                        skipBlind = true;
                                    }
                                }
                            }
                            // ObjType was defaulted to "" earlier in this loop pass, so Contains
                            // is not called on null here. Objects marked as glass, cut-out
                            // pattern, waistline or texture skip louvre splitting.
                            if (!skipBlind && obj.ObjType.Contains("百叶"))
                            {
                                //拆分百叶出来
                                var newObj = AddBlindObject(obj);
                                if (newObj != null)
                                {
                                    toList.Add(newObj);
                                }
                            }
                            // CrmName replaces Name here, after glass and louvre checks have
                            // already read the original names and types.
                            if (obj.CrmName != null  && obj.CrmName !="")
                            {
                                //处理各工艺，重命名CrmName
                                obj.Name = obj.CrmName;
                            }
                            // Sect takes priority over CrmName as the display name because it is
                            // assigned last.
                            if (obj.Sect != null)
                            {
                                obj.Name = obj.Sect;
                            }
                            //门体上的拉手和后装
                            if (obj.PartsList != null && obj.PartsList.Parts != null && obj.PartsList.Parts.Count > 0)
                            {
                                foreach (var parts in obj.PartsList.Parts)
                                {
                                    // Door-mounted handles and other parts are collected into
                                    // toList and appended after the loop, because adding to
                                    // ObjectList while enumerating it would throw.
                                    toList.Add(PartsToObject(parts));
                                }
                                obj.PartsList = null;
                            }
                        }

                    }
                    if (toList.Count > 0)
                    {
                        single.ObjectList.AddRange(toList);
                    }

                    //汇总各物料的金具，按物料数量放大
                    List<Link> additionalLinkPartsList = new List<Link>();
                    foreach (var obj in single.ObjectList)
                    {
                        if (obj != null && obj.LinkParts != null && obj.LinkParts.LinkList != null && obj.LinkParts.LinkList.Count > 0)
                        {
                            // Link counts are scaled by the owning object's BomCount. Example:
                            // link Count "2" and BomCount "3" give "6"; an empty Count is treated
                            // as "1". A non-numeric value throws and ends the whole group's
                            // processing through the caller's catch.
                            int bomCount = obj.BomCount != null && obj.BomCount != "" ? int.Parse(obj.BomCount) : 1;
                            foreach (var link in obj.LinkParts.LinkList)
                            {
                                link.Count = link.Count != null && link.Count != "" ? link.Count : "1";
                                // The Count on the source link itself is modified, so running this
                                // step twice on the same object would multiply the count again.
                                link.Count = (int.Parse(link.Count) * bomCount) + "";
                            }
                            // The scaled links become standalone objects further down, and
                            // LinkParts is cleared afterwards, so the hardware appears only once,
                            // as separate line items.
                            additionalLinkPartsList.AddRange(obj.LinkParts.LinkList);
                        }
                    }
                    if (additionalLinkPartsList.Count > 0)
                    {
                        var linkObjects = LinkToObject(additionalLinkPartsList);
                        if (linkObjects.Count > 0)
                        {
                            single.ObjectList.AddRange(linkObjects);
                        }
                    }
                    // LinkParts and DrillData are cleared only after the links above have been
                    // collected, so this loop must stay after the aggregation.
                    foreach (var obj in single.ObjectList)
                    {
                        if (obj != null)
                        {
                            if (obj.LinkParts != null)
                            {
                                obj.LinkParts = null;
                            }
                            if (obj.DrillData != null)
                            {
                                obj.DrillData = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves every object whose NodeID matches a part of the first drawer-front subgroup into a
        /// new drawer-front group, and nulls those objects in the source drawer so they are not
        /// reported twice. Returns null when there is no drawer-front subgroup with parts, or when
        /// any step throws.
        /// </summary>
        private static SingleGroup ProductDrawMaterial(SingleGroup single)
        {
            try
            {
                //三个抽面，一个抽屉下一个抽面，一个抽面下两个层板，两个侧板，一个抽底------完事  
                List<SubGroup> SubGroupList = single.SubGroups.SubGroup.Where(a => a.Name == "抽面").ToList();
                if (SubGroupList.Count > 0 && SubGroupList[0].Parts != null && SubGroupList[0].Parts.Count > 0)
                {
                    SingleGroup faceGroup = new SingleGroup();
                    faceGroup.IsReport = "0";
                    faceGroup.GoodsType = "抽面";
                    faceGroup.NodeID = single.NodeID;
                    faceGroup.LinkCode = single.LinkCode;
                    faceGroup.SubType = "抽面";
                    // Without a Face, one is built from the subgroup's sizes and colours, falling
                    // back to the drawer's own colour. The new group's colour fields are then left
                    // unset in that branch, and only its sizes and name come from the Face.
                    if (single.Face == null)
                    {
                        single.Face = new Face();
                        single.Face.Name = single.Name + "抽面";
                        single.Face.WWidth = SubGroupList[0].Width;
                        single.Face.WHeight = SubGroupList[0].Height;
                        single.Face.WDepth = SubGroupList[0].Depth;
                        single.Face.ColorName = SubGroupList[0].ColorName != null && SubGroupList[0].ColorName != "" ? SubGroupList[0].ColorName : single.ColorName;
                        single.Face.ColorNumber = SubGroupList[0].ColorNumber != null && SubGroupList[0].ColorNumber != "" ? SubGroupList[0].ColorNumber : single.ColorNumber;
                        single.Face.BaseMat = SubGroupList[0].BaseMat != null && SubGroupList[0].BaseMat != "" ? SubGroupList[0].BaseMat : single.BaseMat;
                        single.Face.BaseName = SubGroupList[0].BaseName != null && SubGroupList[0].BaseName != "" ? SubGroupList[0].BaseName : single.BaseName;
                    }
                    else
                    {
                        // An existing Face keeps its sizes; colours prefer the subgroup, then the
                        // Face, then the drawer itself.
                        faceGroup.ColorName = SubGroupList[0].ColorName != null && SubGroupList[0].ColorName != "" ? SubGroupList[0].ColorName : (single.Face.ColorName == null || single.Face.ColorName == "" ? single.ColorName : single.Face.ColorName);
                        faceGroup.ColorNumber = SubGroupList[0].ColorNumber != null && SubGroupList[0].ColorNumber != "" ? SubGroupList[0].ColorNumber : single.Face.ColorNumber;
                        faceGroup.BaseMat = SubGroupList[0].BaseMat != null && SubGroupList[0].BaseMat != "" ? SubGroupList[0].BaseMat : single.Face.BaseMat;
                        faceGroup.BaseName = SubGroupList[0].BaseName != null && SubGroupList[0].BaseName != "" ? SubGroupList[0].BaseName : (single.Face.BaseName == null || single.Face.BaseName == "" ? single.BaseName : single.Face.BaseName);
                    }
                    faceGroup.Name = single.Face.Name;
                    faceGroup.Width = single.Face.WWidth;
                    faceGroup.Height = single.Face.WHeight;
                    faceGroup.Depth = single.Face.WDepth;
                    faceGroup.UnitName = SubGroupList[0].UnitName;
                    faceGroup.CrmType = SubGroupList[0].CrmType;
                    faceGroup.CrmFlow = SubGroupList[0].CrmFlow;
                    faceGroup.CrmVis = "1";
                    //2. 生成抽面下的其他的集合和单组Style （foreach）
                    faceGroup.ObjectList = new List<OObject>();
                    foreach (var parts in SubGroupList[0].Parts)
                    {
                        for (int j = 0; j < single.ObjectList.Count; j++)
                        {
                            OObject obj = single.ObjectList[j];
                            if (obj != null)
                            {
                                if (obj.NodeID == parts.NodeID)
                                {
                                    OObject faceObject = new OObject();
                                    faceObject.Transform = new Transform();
                                    //处理数据来源
                                    faceObject.Transform = obj.Transform;
                                    faceObject.IsReport = obj.IsReport == null || obj.IsReport == "" ? "0" : obj.IsReport;
                                    faceObject.Name = obj.Name;
                                    faceObject.NodeID = obj.NodeID;
                                    faceObject.UnitName = obj.UnitName;
                                    faceObject.ObjType = obj.ObjType;
                                    faceObject.id = obj.id;
                                    faceObject.Oclass = obj.Oclass;
                                    faceObject.CrmType = obj.CrmType;
                                    faceObject.CrmFlow = obj.CrmFlow;
                                    faceObject.LinkCode = obj.LinkCode;
                                    faceObject.Sect = obj.Sect;
                                    faceObject.CrmName = obj.CrmName;
                                    faceObject.CrmVis = obj.CrmVis;
                                    faceObject.Memo = obj.Memo;
                                    faceObject.DrawerFace = obj.DrawerFace;
                                    if (obj.Material != null)
                                    {
                                        faceObject.Material = new Material();
                                        faceObject.Material.PartsNumber = obj.Material.PartsNumber;
                                        faceObject.Material.ColorName = obj.Material.ColorName;
                                        faceObject.Material.BaseMat = obj.Material.BaseMat;
                                        faceObject.Material.BaseName = obj.Material.BaseName;
                                        faceObject.Material.MapDir = obj.Material.MapDir;
                                        faceObject.Material.WccMapDir = obj.Material.WccMapDir;
                                        faceObject.Material.reflect = obj.Material.reflect;
                                        faceObject.Material.shininess = obj.Material.shininess;
                                        faceObject.Material.Height = obj.Material.Height;
                                        faceObject.Material.Width = obj.Material.Width;
                                        faceObject.Material.SHeight = obj.Material.SHeight;
                                        faceObject.Material.SWidth = obj.Material.SWidth;
                                    }
                                    faceObject.VarList = new List<Var>();
                                    // VarList[0] is read without a count check, so an object with
                                    // an empty VarList throws and the whole drawer split returns
                                    // null.
                                    var varobj = new Var(obj.VarList[0].Name, obj.VarList[0].Value, obj.VarList[0].NickName, obj.VarList[0].ValueList);
                                    faceObject.VarList.Add(varobj);
                                    if (obj.VarList.Count > 1)
                                    {
                                        // SectWidth, when present, overrides the width variable,
                                        // matching the door-segment handling.
                                        var varobj2 = new Var(obj.VarList[1].Name, obj.Transform != null && obj.Transform.SectWidth != null ? obj.Transform.SectWidth : obj.VarList[1].Value, obj.VarList[1].NickName, obj.VarList[1].ValueList);
                                        faceObject.VarList.Add(varobj2);
                                    }
                                    if (obj.VarList.Count > 2)
                                    {
                                        var varobj2 = new Var(obj.VarList[2].Name, obj.VarList[2].Value, obj.VarList[2].NickName, obj.VarList[2].ValueList);
                                        faceObject.VarList.Add(varobj2);
                                    }
                                    if (obj.VarList.Count > 3)
                                    {
                                        var varobj2 = new Var(obj.VarList[3].Name, obj.VarList[3].Value, obj.VarList[3].NickName, obj.VarList[3].ValueList);
                                        faceObject.VarList.Add(varobj2);
                                    }
                                    if (obj.VarList.Count > 4)
                                    {
                                        var varobj2 = new Var(obj.VarList[4].Name, obj.VarList[4].Value, obj.VarList[4].NickName, obj.VarList[4].ValueList);
                                        faceObject.VarList.Add(varobj2);
                                    }
                                    if (obj.VarList.Count > 5)
                                    {
                                        var varobj2 = new Var(obj.VarList[5].Name, obj.VarList[5].Value, obj.VarList[5].NickName, obj.VarList[5].ValueList);
                                        faceObject.VarList.Add(varobj2);
                                    }
                                    if (obj.LinkParts != null)
                                    {
                                        faceObject.LinkParts = new LinkParts();
                                        faceObject.LinkParts.LinkList = new List<Link>();
                                        foreach (var link in obj.LinkParts.LinkList)
                                        {
                                            faceObject.LinkParts.LinkList.Add(new Link()
                                            {
                                                Name = link.Name,
                                                UnitName = link.UnitName,
                                                Count = link.Count,
                                                Specs = link.Specs,
                                                Number = link.Number,
                                                Brand = link.Brand,
                                                Face = link.Face

                                            });
                                        }
                                    }
                                    if (obj.PartsList != null && obj.PartsList.Parts != null && obj.PartsList.Parts.Count != 0)
                                    {
                                        faceObject.PartsList = new PartsList();
                                        faceObject.PartsList.Parts = new List<Parts>();
                                        foreach (var objectParts in obj.PartsList.Parts)
                                        {
                                            // The source parts are marked hidden on the original
                                            // list as they are copied.
                                            objectParts.CrmVis = "0";
                                            faceObject.PartsList.Parts.Add(new Parts()
                                            {
                                                Name = objectParts.Name,
                                                NodeID = objectParts.NodeID,
                                                ObjType = objectParts.ObjType,
                                                GoodsType = objectParts.GoodsType,
                                                Count = objectParts.Count,
                                                Memo = objectParts.Memo,
                                                Unit = objectParts.Unit,
                                                Spec = objectParts.Spec,
                                                Number = objectParts.Number,
                                                Brand = objectParts.Brand,
                                            });
                                        }
                                    }
                                    if (obj.CncCode != null)
                                    {
                                        faceObject.CncCode = new CncCode();
                                        faceObject.CncCode.Code = obj.CncCode.Code;
                                        faceObject.CncCode.Code1 = obj.CncCode.Code1;
                                        faceObject.CncCode.Code2 = obj.CncCode.Code2;
                                        faceObject.CncCode.ProType = obj.CncCode.ProType;
                                    }

                                    faceGroup.ObjectList.Add(faceObject);

                                    // The source slot is set to null rather than removed, so
                                    // indexes stay stable for the remaining parts in the outer
                                    // loop.
                                    single.ObjectList[j] = null;
                                }
                            }
                        }
                    }
                    return faceGroup;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
            return null;
        }
        /// <summary>
        /// 角线材料清单 
        /// </summary>
        /// <param name="single"></param>
        private static void WriteSegs(SingleGroup single)
        {
        }
    }

}
