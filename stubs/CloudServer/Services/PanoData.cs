// Records of the cloud-render result services (GetPanoServer, LandeTec, CloudRenderService) that Pano3D reads:
// users, render jobs and panorama schemes, kept as JSON files in <data>/Pano/ (users.json, jobs.json,
// schemes.json) and rewritten on every change. Field names follow what Pano3D deserialises
// (models.Cloud_UserModel, tb_Jobs, Programme) plus the owner fields the queries filter on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace CloudServer.Services
{
    public static class PanoData
    {
        public class User
        {
            public string SerialCode { get; set; }
            public string Company { get; set; }
            public string UserID { get; set; }
            public double Usermoney { get; set; }
            public string enddate { get; set; }
            public int isdate { get; set; }
        }

        public class Job
        {
            public string jobid { get; set; }
            public string jobName { get; set; }
            public string imagepath { get; set; }
            public int RenderStatus { get; set; }
            public string MD5 { get; set; }
            public string FileServer { get; set; }
            public string StartTime { get; set; }
            public string endtime { get; set; }
            public string UploadTime { get; set; }
            public int renderGrade { get; set; }
            public string FileProcessingStartpro { get; set; }
            public string FileProcessingendpro { get; set; }
            public int ImageWidth { get; set; }
            public int ImageHeight { get; set; }
            /// <summary>1 效果图  2 全景图</summary>
            public int RenderType { get; set; }
            public string Softwares { get; set; }
            public string UserID { get; set; }
            public string Company { get; set; }
            public bool IfDelete { get; set; }
            /// <summary>发布后的全景地址，未发布为空</summary>
            public string PanoUrl { get; set; }
        }

        public class Scheme
        {
            public string Panoramaid { get; set; }
            public string PanoramaUrl { get; set; }
            public string panoramaname { get; set; }
            public string MapPic { get; set; }
            public string MapUrlPic { get; set; }
            /// <summary>"1" 上线  "0" 下线</summary>
            public string Effective { get; set; }
            /// <summary>参考文件地址</summary>
            public string FanganUrl { get; set; }
            public string Softwares { get; set; }
            public string UserID { get; set; }
            public string Company { get; set; }
            public bool IfDelete { get; set; }
        }

        static readonly object sync = new object();
        static readonly JavaScriptSerializer json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        public static string ToJson(object value) { return json.Serialize(value); }

        static string File(Store store, string name) { return store.FilePath("Pano", name); }

        /// <summary>Runs work on the list stored in name (empty when the file is missing); saves it when work returns save = true.</summary>
        public static R Use<T, R>(Store store, string name, Func<List<T>, Tuple<R, bool>> work)
        {
            lock (sync)
            {
                string path = File(store, name);
                List<T> list = System.IO.File.Exists(path)
                    ? json.Deserialize<List<T>>(System.IO.File.ReadAllText(path)) ?? new List<T>()
                    : new List<T>();
                var result = work(list);
                if (result.Item2) System.IO.File.WriteAllText(path, json.Serialize(list));
                return result.Item1;
            }
        }

        public static R Read<T, R>(Store store, string name, Func<List<T>, R> work)
        {
            return Use<T, R>(store, name, l => Tuple.Create(work(l), false));
        }
    }
}
