/*
 * TitleModelS keeps an initially empty list of TitleModel entries plus an IsShowTitle flag
 * defaulting to true; each entry holds text, a 100 by 50 size, position and direction.
 */
using System.Collections.Generic;


namespace VelsaLix
{
    public class TitleModelS
    {
        public bool IsShowTitle = true;
        public List<TitleModel> allModel = new List<TitleModel>();   
    }

     public class TitleModel
    {
        public string Sign = "";
        public string Title = "";
        public string Content = "";
        public bool ShowState = true;
        /// <summary>
        /// Independent of ShowState; both start true.
        /// </summary>
        public bool User_ShowState = true;
        public int UpdateTimes;
        public double Width = 100;
        public double Height = 50;
        public double XLoc;
        public double YLoc;
        public HorizontalDirection H_Direction;
        public VerticalDirection V_Direction;
        public string ImagePath = "";
        public string VdioUrl = "";
    }
}
