/*
 * Builds label images for the panels of a cut layout. CreateLable reads output and cloud-URL
 * settings from Config\NCMachineType.xml. SelectPanelData turns each Panel element of
 * data\AutoCut.xml into one DataTable row, with columns taken from Config\ReportDataConfig.xml.
 * InitLableTemplate chooses the report template file. The table, template path, save path and
 * output setting go to CreateLabelImg.CreateLabelimg2, but only when that template file exists.
 * Every path here is built from the process's current directory, so the working directory decides
 * which files are read.
 */
using AutoCreateLabelImg.Labels;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;

namespace AutoCreateLabelImg.Helper
{
    public class CreateLableHelper
    {
        /// <summary>
        /// 查询板件数据
        /// </summary>
        /// <returns></returns>
        private static System.Data.DataTable SelectPanelData(XmlDocument xmldoc, string CloudUrl)
        {
            // The table has no columns or rows when AutoCut.xml is missing or has no child nodes,
            // and CreateLable then passes that empty table on.
            System.Data.DataTable dt = new System.Data.DataTable("Table");
            string xmlPath = System.Environment.CurrentDirectory + "\\data\\AutoCut.xml";

            if (!File.Exists(xmlPath)) return dt;

            System.Xml.XmlDocument LableDoc = new System.Xml.XmlDocument();
            LableDoc.Load(xmlPath);
            //如果标签文件内容为空，则返回空的DataTable
            if (LableDoc != null && LableDoc.ChildNodes.Count <= 0) return dt;

            //组建打印数据列，并根据用户配置自动追加字段至数据表
            string Configpath = System.Environment.CurrentDirectory + "\\Config\\ReportDataConfig.xml";
            DataModel.Template.DataTable dctDataSource = new DataModel.Template.DataTable();
            if (File.Exists(Configpath))
            {
                // Configpath is already absolute, so the Path.Combine inside FromFile leaves it
                // unchanged; without the file, the newly created template object above is used
                // instead.
                dctDataSource = LocalCacheFactoy.FromFile<DataModel.Template.DataTable>(Configpath);
            }

            foreach (DataModel.Template.DataColumn column in dctDataSource.DataColumn)
            {
                DataModel.Template.DataColumn columnitem = column;
                System.Data.DataColumn colitem = new System.Data.DataColumn();
                colitem.ColumnName = columnitem.Name;
                colitem.Caption = columnitem.Caption;
                // Only 图片 changes the column type, to byte[]; every other value, listed or not,
                // keeps the DataColumn default type of string.
                switch (columnitem.DataType)
                {
                    case "文本":
                    case "数值":
                    case "小数":
                        break;
                    case "图片":
                        colitem.DataType = typeof(byte[]);
                        break;
                }

                dt.Columns.Add(colitem);
            }

            // This extra column comes after the configured ones and receives the per-row URL built
            // from the CloudUrl template below.
            dt.Columns.Add(new System.Data.DataColumn() { ColumnName = "S_CloudUrl" });

            XmlNode NodeConfig = LableDoc.SelectSingleNode("Config");
            XmlNodeList listBoard = LableDoc.SelectNodes("Config/Board");
            // All panels end up in one flat list: boards in document order, and within each board
            // the panels sorted by their SN attribute as a number.
            List<XmlNode> nodelist = new List<XmlNode>();
            foreach (System.Xml.XmlNode node in listBoard)
            {
                System.Xml.XmlNode NodeBoard = node;
                System.Xml.XmlNodeList panelList = NodeBoard.SelectNodes("Panel");
                List<XmlNode> nodelist2 = new List<XmlNode>();
                foreach (XmlNode xmlNode in panelList)
                {
                    nodelist2.Add(xmlNode);
                }
                List<System.Xml.XmlNode> SortedList = nodelist2.OrderBy(a => Convert.ToDouble(a.Attributes.GetNamedItem("SN").Value)).ToList();
                nodelist.AddRange(SortedList);
            }
            // There is one row per Panel: despite its name, NodeBoard is the Panel element here,
            // and its ParentNode is the Board.
            foreach (System.Xml.XmlNode node in nodelist)
            {
                System.Xml.XmlNode NodeBoard = node;
                // Each row starts again from the unfilled CloudUrl template, whose [ColumnName]
                // placeholders are filled in column by column below.
                string SetStr = CloudUrl;


                System.Data.DataRow newdr = dt.NewRow();
                foreach (DataModel.Template.DataColumn column in dctDataSource.DataColumn)
                {
                    DataModel.Template.DataColumn columnItem = column;
                    string colname = columnItem.Name;
                    string colvalue = "";
                    // A Path containing "Panel" wins over "Board", and "Board" wins over "Config".
                    // A column matching none of them, or with no Path, gets no row value, and ""
                    // is used for its placeholder.
                    string path = columnItem.Path ?? "";
                    if (path.Contains("Panel"))
                    {
                        System.Xml.XmlNode NodeAttr = NodeBoard.Attributes.GetNamedItem(columnItem.AttrName);
                        // An image column named ImagePath loads
                        // data\layout\{CncCode}_{PanelIndex}.png, using the panel's attributes;
                        // for CncCode A1 and PanelIndex 3 the file is data\layout\A1_3.png.
                        if (columnItem.Name == "ImagePath" && columnItem.DataType == "图片")
                        {
                            System.Xml.XmlNode nodeAttrCode = NodeBoard.Attributes.GetNamedItem("CncCode");
                            string cnccode = nodeAttrCode != null ? nodeAttrCode.Value : "";
                            System.Xml.XmlNode nodeAttrCncCode = NodeBoard.Attributes.GetNamedItem("PanelIndex");
                            string CncCode = nodeAttrCncCode != null ? nodeAttrCncCode.Value : "";
                            byte[] imgbyte = null;

                            // An empty CncCode leaves imgbyte null, while a missing PNG gives an
                            // empty array.
                            if (cnccode != "")
                            {
                                string filepath = System.Environment.CurrentDirectory +
                               "\\data\\layout\\" + cnccode + "_" + CncCode + ".png";
                                if (File.Exists(filepath))
                                {
                                    if (xmldoc != null)
                                    {
                                        // A Coordinate Value of 2 makes ImageHelper mirror the
                                        // image, which also overwrites the PNG on disk; a missing
                                        // node or attribute counts as 1, which means no mirroring.
                                        System.Xml.XmlNode cord = xmldoc.SelectSingleNode("Config/UserSet/Coordinate");
                                        XmlNode Attr = cord != null ? cord.Attributes.GetNamedItem("Value") : null;
                                        string cordVaule = Attr != null ? Attr.Value : "1";
                                        if (cordVaule == "2")
                                        {
                                            imgbyte = ImageHelper.SaveImage(filepath, "2");
                                        }
                                        else
                                        {
                                            imgbyte = ImageHelper.SaveImage(filepath);
                                        }
                                    }
                                    else
                                    {
                                        imgbyte = ImageHelper.SaveImage(filepath);
                                    }
                                }
                                else
                                {
                                    imgbyte = new byte[0];
                                }
                            }
                            // colvalue stays empty for the image column, so an [ImagePath]
                            // placeholder in the URL is replaced with nothing.
                            newdr[colname] = imgbyte;
                        }
                        else
                        {
                            colvalue = NodeAttr != null ? NodeAttr.Value : "";
                            newdr[colname] = colvalue;
                        }
                    }
                    else if (path.Contains("Board"))
                    {
                        // Board columns read the attribute from the enclosing Board element.
                        System.Xml.XmlNode NodeAttr = NodeBoard.ParentNode.Attributes.GetNamedItem(columnItem.AttrName);
                        colvalue = NodeAttr != null ? NodeAttr.Value : "";
                        newdr[colname] = colvalue;
                    }
                    else if (path.Contains("Config"))
                    {
                        // NodeConfig cannot be null here, because rows exist only when
                        // Config/Board elements were found under a Config root.
                        System.Xml.XmlNode NodeAttr = NodeConfig.Attributes.GetNamedItem(columnItem.AttrName);
                        colvalue = NodeAttr != null ? NodeAttr.Value : "";
                        newdr[colname] = colvalue;
                    }

                    // Each replacement uses the value just computed, in column order; a column
                    // whose Path matches none of the branches substitutes an empty string.
                    // Example: the template code=[OrderCode] with OrderCode A12 gives code=A12.
                    if (SetStr != "" && SetStr.Contains("[" + colname + "]"))
                    {
                        SetStr = SetStr.Replace("[" + colname + "]", colvalue);
                    }
                    // A column value equal to 余料 empties the URL for this row; once SetStr is
                    // empty, later columns replace nothing, so the row keeps an empty URL.
                    if (colvalue == "余料")
                    {
                        SetStr = "";
                    }
                }

                newdr["S_CloudUrl"] = SetStr;
                dt.Rows.Add(newdr);
            }

            return dt;
        }

        /// <summary>
        /// 生成指定订单标签    
        /// </summary>
        public static void CreateLable(string savepath)
        {

            try
            {
                // If this file is absent, xmldoc stays empty, every SelectSingleNode below returns
                // null, and both settings fall back to empty strings.
                string xmlpath = System.Environment.CurrentDirectory + "\\Config\\NCMachineType.xml";
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                if (File.Exists(xmlpath))
                {
                    xmldoc.Load(xmlpath);
                }

                System.Xml.XmlNode OutPutnode = xmldoc.SelectSingleNode("Config/UserSet/OutPut");
                XmlNode Attr1 = OutPutnode?.Attributes.GetNamedItem("Value");
                string OutPutvalue = Attr1 != null ? Attr1.Value : "";
                System.Xml.XmlNode Cloudnode = xmldoc.SelectSingleNode("Config/UserSet/CloudUrl");
                XmlNode Attr = Cloudnode?.Attributes.GetNamedItem("Value");
                string Cloudvalue = Attr != null ? Attr.Value : "";
                // xmldoc is passed even when it is empty; SelectPanelData then finds no Coordinate
                // setting and loads the images without mirroring.
                System.Data.DataTable dtPanelData = SelectPanelData(xmldoc, Cloudvalue);

                string labletemplatepath = InitLableTemplate();

                // Without a template file nothing is generated and no error is raised.
                if (File.Exists(labletemplatepath))
                {
                    CreateLabelImg.CreateLabelimg2(labletemplatepath, dtPanelData, savepath, OutPutvalue);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The template name comes from the Name attribute of the Config root in
        /// Config\ReportConfig.xml and is resolved under Report, so Name=Order.frx gives {current
        /// directory}\Report\Order.frx. A missing config file, a missing Config root or an empty
        /// Name all fall back to Report\PartsLable.frx.
        /// </summary>
        private static string InitLableTemplate()
        {
            string FilePath = "";
            string FileConfigPath = System.Environment.CurrentDirectory + "\\Config\\ReportConfig.xml";

            if (File.Exists(FileConfigPath))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(FileConfigPath);

                System.Xml.XmlNode Node = doc.SelectSingleNode("Config");
                System.Xml.XmlNode NodeAttr = Node?.Attributes.GetNamedItem("Name");
                string TempName = NodeAttr != null ? NodeAttr.Value : "";

                if (TempName != "")
                {
                    FilePath = System.Environment.CurrentDirectory + "\\Report\\" + TempName;
                }
                else
                {
                    FilePath = System.Environment.CurrentDirectory + "\\Report\\PartsLable.frx";
                }
            }
            else
            {
                FilePath = System.Environment.CurrentDirectory + "\\Report\\PartsLable.frx";
            }
            return FilePath;
        }
    }
}
