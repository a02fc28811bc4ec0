/*
 * Plain data for login, placed parts and render records. LoginUser is serializable and keeps its
 * three values in private fields behind pass-through properties. PartsProject describes one part
 * in a scene, with every value held as a string, position and rotation included. RenderRecord
 * stores a width, a type code and an upload time.
 */
using System;
using System.Security.Policy;

namespace LorriVo.ToolModel
{
    /// <summary>
    /// Runtime serialization of a [Serializable] type writes its fields, so loginID, pwd and
    /// datastring, names included, make up the stored shape, and renaming any of them changes that
    /// shape.
    /// </summary>
    [Serializable]
    public class LoginUser
    {
        private string loginID;

        /// <summary>
        /// The getter and setter pass values straight through with no check, so null and empty
        /// strings are kept as given.
        /// </summary>
        public string LoginID
        {
            get { return loginID; }
            set { loginID = value; }
        }
        private string pwd;

        public string Pwd
        {
            get { return pwd; }
            set { pwd = value; }
        }
        private string datastring;

        public string DataString
        {
            get { return datastring; }
            set { datastring = value; }
        }
    }

    /// <summary>
    /// 部件信息
    /// </summary>
    public class PartsProject
    {
        #region 部件标签

        /// <summary>
        /// 部件名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 部件放置类型：一般用于地面或者区域类(地面、窗户等)
        /// </summary>
        public string PlaceType { get; set; }

        #region 部件本身属性
        /// <summary>
        /// 部件的唯一ID
        /// </summary>
        public string PartsID { get; set; }

        /// <summary>
        /// 部件类型
        /// </summary>
        public string SubType { get; set; }
        /// <summary>
        /// 产品编号
        /// </summary>
        public string PartsNumber { get; set; }
        /// <summary>
        /// 部件类型
        /// </summary>
        public string ComposeType { get; set; }
        /// <summary>
        /// 部件类型
        /// </summary>
        public string GoodsType { get; set; }

        #endregion


        /// <summary>
        /// 产品简介
        /// </summary>
        public string Info { get; set; }
        /// <summary>
        /// 部件资源地址
        /// </summary>
        public string UrlPath { get; set; }

        /// <summary>
        /// Coordinates and rotations are strings that callers must parse themselves. An empty or
        /// non-numeric value is not caught here.
        /// </summary>
        public string Zpos { get; set; }
        public string Ypos { get; set; }
        public string Xpos { get; set; }
        public string Zrot { get; set; }
        public string Yrot { get; set; }
        public string Xrot { get; set; }

        #endregion
        public string RoomType { get; set; }
    }
    /// <summary>
    /// 效果图信息
    /// </summary>
    public class RenderRecord
    {
        /// <summary>
        /// 宽度
        /// </summary>
        public int RenderWidth { get; set; }

        /// <summary>
        /// 效果图类型 1:渲染效果图 2:手绘效果图
        /// </summary>
        public int RenderType { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime UploadTime { get; set; }
    }
}
