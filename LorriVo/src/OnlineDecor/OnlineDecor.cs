/*
 * Data shapes for online decoration plans. PlanShareList is one page of shared plans: four counts
 * plus a DataList of PlanInfo. Nothing here derives PageCount from TotalCount and PageSize, so
 * each value is whatever the sender set. PlanInfo holds server fields, all strings, alongside view
 * state whose setters report changes through the base class. AcitionResult and ResultInfo share a
 * shape but differ in the type of Result.
 */
using System.Collections.Generic;

namespace LorriVo.OnlineDecor
{
    /// <summary>
    /// 方案共享列表返回模型
    /// </summary>
    public class PlanShareList
    {
        /// <summary>
        /// 总条数
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount { get; set; }

        /// <summary>
        /// 当前页
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页大小
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 返回列表
        /// </summary>
        public List<PlanInfo> DataList { get; set; }
    }
    #region 在线装修

    /// <summary>
    /// 方案
    /// </summary>
    public class PlanInfo : BaseModel
    {
        /// <summary>
        /// Backing field for ImgSource; it stays null until an image is assigned.
        /// </summary>
        System.Windows.Media.ImageSource _img;

        public System.Windows.Media.ImageSource ImgSource
        {
            get
            {
                return _img;
            }
            set
            {
                this._img = value;
                // Runs after the field is stored, and on every assignment even when the value is
                // unchanged, so the base method always sees the new image.
                base.OnPropertyChanged("ImgSource");
            }
        }

        /// <summary>
        /// Plain auto-property, so a change raises no notification. It defaults to
        /// Visibility.Visible, the enum's zero value.
        /// </summary>
        public System.Windows.Visibility ShowFunc { get; set; }

        System.Windows.Visibility _pro_visi;

        /// <summary>
        /// Starts as Visibility.Visible like ShowFunc, but unlike it reports each change by name.
        /// </summary>
        public System.Windows.Visibility Pro_Visi
        {
            get
            {
                return _pro_visi;
            }
            set
            {
                this._pro_visi = value;
                base.OnPropertyChanged("Pro_Visi");
            }
        }

        /// <summary>
        /// _pro_allcount is itself a public property that holds the count. Writing to it directly
        /// skips the notification that Pro_AllCount raises, and the same holds for _pro_downCount
        /// below.
        /// </summary>
        public int _pro_allcount { get; set; }
        public int Pro_AllCount
        {
            get { return _pro_allcount; }
            set { _pro_allcount = value; base.OnPropertyChanged("Pro_AllCount"); }
        }
        public int _pro_downCount { get; set; }
        public int Pro_DownCount
        {
            get { return _pro_downCount; }
            set { _pro_downCount = value; base.OnPropertyChanged("Pro_DownCount"); }
        }


        public string Id { get; set; }

        /// <summary>
        /// Times, the deletion flag and the share status arrive as strings and are neither parsed
        /// nor checked here.
        /// </summary>
        public string CreateTime { get; set; }

        public string CreatorId { get; set; }

        public string CreatorRealName { get; set; }

        public string UpdateTime { get; set; }

        public string Name { get; set; }

        public string Describe { get; set; }

        public string Deleted { get; set; }

        public string ShareStatus { get; set; }

        public string ImgPath { get; set; }

    }

    /// <summary>
    /// 方案返回结果
    /// </summary>
    public class AcitionResult
    {
        public bool Result { get; set; }

        public int ID { get; set; }

        public string Msg { get; set; }
    }

    /// <summary>
    /// 方案上传返回结果
    /// </summary>
    public class ResultInfo
    {
        /// <summary>
        /// A string, unlike the bool in AcitionResult, so success can only be judged by comparing
        /// text.
        /// </summary>
        public string Result { get; set; }

        public int ID { get; set; }

        public string Msg { get; set; }
    }

    /// <summary>
    /// 户型表
    /// </summary>
    public class HouseTable
    {
        /// <summary>
        /// 文件类型
        /// </summary>
        public string FileType { get; set; }

        /// <summary>
        /// 厂家编号
        /// </summary>
        public string SerialCode { get; set; }

        /// <summary>
        /// 客户
        /// </summary>
        public string Client { get; set; }

        /// <summary>
        /// 室型
        /// </summary>
        public string RoomType { get; set; }

        /// <summary>
        /// 面积
        /// </summary>
        public string RoomArea { get; set; }

        /// <summary>
        /// 模板
        /// </summary>
        public string Temple { get; set; }
    }

    /// <summary>
    /// Upload form values, all kept as strings with no checks.
    /// </summary>
    public class CabinetTable
    {
        public string FileType { get; set; }

        public string UploadFile { get; set; }

        public string UserName { get; set; }

        public string UserId { get; set; }

        public string Client { get; set; }
    }

    #endregion 在线装修
}
