using log4net;
using System;

namespace tordatra.Log
{
    public class LogHelper
    {
        /// <summary>
        /// 写异常日志方法
        /// </summary>
        /// <param name="t">异常发生点的类型</param>
        /// <param name="e">异常对象</param>
        public static void WriteLog(Type t, Exception e)
        {
            // The logger is named after t, so per-type log4net settings apply.
            ILog log = LogManager.GetLogger(t);
            log.Error("Error", e);
        }

        /// <summary>
        /// 写操作日志方法
        /// </summary>
        /// <param name="t">操作发生点类型</param>
        /// <param name="msg">要记录的信息</param>
        public static void WriteLog(Type t, string msg)
        {
            ILog log = LogManager.GetLogger(t);
            // Operation messages are also logged at Error level, so they pass the same level
            // filters as exceptions.
            log.Error(msg);
        }
    }
}
