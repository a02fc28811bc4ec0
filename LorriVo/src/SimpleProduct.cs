/*
 * Records for update notices: UpdatePic bundles one TitleModel with lists of advertisements and
 * news entries, and each of those carries company text and display strings.
 */
using System;
using System.Collections.Generic;

namespace LorriVo
{
    public class UpdateInfoClass
    {
        public string CompanyText { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class UpdatePic
    {
        public TitleModel titleModel { get; set; }

        /// <summary>
        /// Both lists stay null until assigned, so code that reads them must check before
        /// iterating.
        /// </summary>
        public List<Advertisement> AdvertisementList { get; set; }

        public List<NewsStarted> NewsStartedList { get; set; }
    }

    public class TitleModel
    {
        public string CompanyText { get; set; } //公司名字
        public string Name { get; set; }
        /// <summary>
        /// String and string are the same type, so the mixed spelling in these classes changes
        /// nothing.
        /// </summary>
        public String CompanyId { get; set; }
    }

    public class Advertisement
    {
        public String CompanyText { get; set; }
        public String ImgPath { get; set; }
        public String TargetUrl { get; set; }
    }

    public class NewsStarted
    {
        public String CompanyText { get; set; }
        public String Name { get; set; }
        public String Url { get; set; }
        public String UpdateTime { get; set; }
    }

}
