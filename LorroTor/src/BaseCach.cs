/*
 * Row types for the local SQLite cache. SqlLiteDB turns each class into a table of the same name
 * and each public property into a column, with Id as the auto-increment integer key and every
 * other property stored as text. CreateTime is a 14-digit local timestamp (year, month, day, hour,
 * minute, second), so comparing the strings orders rows by time. Cache_Image and Cache_Json fix
 * their stamp on first read or on assignment, while the other three compute it afresh on every
 * read.
 */
using System;

namespace LorroTor
{
    public class Cache_Image
    {
        /// <summary>
        /// Filled by the database on insert; SqlLiteDB leaves it out of INSERT statements and uses
        /// it as the WHERE key in UPDATE.
        /// </summary>
        public int Id { get; set; }

        public string WebUrl { get; set; }

        public string MD5 { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string ImageName { get; set; }
        /// <summary>
        /// 图片数据
        /// </summary>
        public string ImageData { get; set; }
        /// <summary>
        /// 关联对象
        /// </summary>
        public string PrimaryKeyID { get; set; }

        /// <summary>
        /// Null until CreateTime is first read or set. The insert builder reads CreateTime, so a
        /// new row gets the time of that first read, and a row loaded from the table keeps its
        /// stored value through the setter.
        /// </summary>
        private string _createTime;

        public string CreateTime
        {
            get
            {
                if (_createTime == null)
                {
                    _createTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                }
                return _createTime;
            }
            set
            {
                _createTime = value;
            }
        }
    }

    public class Cache_Json
    {
        public int Id { get; set; }

        /// <summary>
        /// 当前URL
        /// </summary>
        public string WebUrl { get; set; }

        /// <summary>
        /// 请求参数的md5
        /// </summary>
        public string Parameter_MD5 { get; set; }

        /// <summary>
        /// json的内容md5 以此判断内容是否有改变 
        /// </summary>
        public string Content_MD5 { get; set; }

        /// <summary>
        /// url的返回数据
        /// </summary>
        public string JsonData { get; set; }

        /// <summary>
        /// 关联对象
        /// </summary>
        public string PrimaryKeyID { get; set; }

        /// <summary>
        /// 返回JSON标记
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// Same lazy stamp as Cache_Image: set once on first read and overwritten by any
        /// assignment, including the value restored when rows are read back.
        /// </summary>
        private string _createTime;

        /// <summary>
        /// 缓存时间
        /// </summary>
        public string CreateTime
        {
            get
            {
                if (_createTime == null)
                {
                    _createTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                }
                return _createTime;
            }
            set
            {
                _createTime = value;
            }
        }
    }

    public class Cache_XML
    {
        public int Id { get; set; }

        public string WebUrl { get; set; }

        public string MD5 { get; set; }

        public string XMLData { get; set; }

        public string PrimaryKeyID { get; set; }

        /// <summary>
        /// Returns the current time on every read and stores nothing on set, so an inserted row
        /// records its insert time but a row read back reports the time of reading.
        /// </summary>
        public string CreateTime
        {
            get
            {
                return DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            set
            {
            }
        }
    }

    public class Cache_UserData
    {
        public int Id { get; set; }

        public string UserKey { get; set; }

        public string OtherData { get; set; }

        /// <summary>
        /// Same always-current stamp as Cache_XML.
        /// </summary>
        public string CreateTime
        {
            get
            {
                return DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// Download record in which every field apart from Id is text, so DownFinish, HaveErr and the
    /// UseCount counter are stored and read back as strings.
    /// </summary>
    public class Cache_FileModel
    {
        public int Id { get; set; }

        public string Pno { get; set; }

        /// <summary>
        /// 下载地址
        /// </summary>
        public string ImgPath_Url { get; set; }

        /// <summary>
        /// 下载地址
        /// </summary>
        public string PackAge_Url { get; set; }

        /// <summary>
        /// 是否完成下载MD5
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// 保存文件地址
        /// </summary>
        public string Save_PackAge_Path { get; set; }

        /// <summary>
        /// 保存文件地址
        /// </summary>
        public string Save_Image_Path { get; set; }
        /// <summary>
        /// 下载是否完成
        /// </summary>
        public string DownFinish { get; set; }
        /// <summary>
        /// 缓存时间
        /// </summary>
        public string CreateTime
        {
            get
            {
                return DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            set
            {
            }
        }
        /// <summary>
        /// 是否发生错误
        /// </summary>
        public string HaveErr { get; set; }
        /// <summary>
        /// 使用次数
        /// </summary>
        public string UseCount { get; set; }
    }
}
