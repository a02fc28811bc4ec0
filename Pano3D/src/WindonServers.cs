using Pano3D.DAL;
using Pano3D.models;
using System;
using System.Collections.Generic;

namespace Pano3D
{
    public class WindonServers
    {
        /// <summary>
        /// 调取服务器数据 
        /// </summary>
        public List<tb_Jobs> N_Get_Data(string selectName,int PageCount,int PageIndex)
        {
            Action _getdata = () =>
            {
            };
            _getdata.BeginInvoke(null, null);

            // Fetches one page of jobs for the current software and client on the calling thread
            // and returns it; the second argument is fixed at 1.
            List<tb_Jobs> cloudOnline = new SqlService().GetJobList(AppSetting.Software, 1, selectName, AppSetting.Client, PageCount, PageIndex);
            return cloudOnline;
        }
    }
}
