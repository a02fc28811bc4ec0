/*
 * Holds a titled text label as public fields: a position, a size that defaults to 100 by 50,
 * direction codes that default to "0", and a VdioUrl string.
 */
using System;

namespace LorriVo
{
    public class Result_TitleModel
    {
        public Int32 UpdateTimes = 0;
        //文本数据
        public string Sign = "";
        public string Title = "";
        public string Content = "";

        //位置信息
        public double XLoc = 0;
        public double YLoc = 0;

        //显示信息
        public bool ShowState = true;
        public double Width = 100;
        public double Height = 50;

        public string H_Direction = "0";
        public string V_Direction = "0";

        public string VdioUrl = "";
    }
}
