/*
 * Looks up one render job by id and defines Job, a plain set of public fields that describes a
 * render request. GetJobById goes through SqlService, which fetches the job from the remote
 * GetClientJob operation. Job carries integer codes for render type, render grade and cost type.
 */
using Pano3D.DAL;
using Pano3D.WebCloudOperation;

namespace Pano3D.BAL
{
    public class UploadImgFileHelper
    {
        /// <summary>
        /// 根据jobid查询job
        /// </summary>
        public static CRJob GetJobById(string jobID)
        {
            // A new SqlService is built on each call, so the service addresses are read from app
            // settings every time.
            SqlService _sqlService = new SqlService();
            CRJob job = _sqlService.GetJobDetai(jobID);
            return job;
        }
    }

    public class Job
    {
        public int UserId = 0;
        public string JobName;
        public string ClientName;
        /// <summary>
        /// 0厅内图 1户外图
        /// </summary>
        public int RenderType = 0;
        /// <summary>
        /// 渲染精度0300x300 1600x600 21200x1200 32400x2400
        /// </summary>
        public int RenderGrade = 0;
        public int ImageWidth = 0;
        public int ImageHeight = 0;
        public float LightNess = 0.0f;
        /// <summary>
        /// 0免费 1收费
        /// </summary>
        public int CostType = 0;
        public float CostValue = 0.0f;
        public string SampleRoom;
        public string FileServer;
    }
}
