/*
 * Writes error-level log4net entries under a logger named for the given type, from either an
 * exception or a message.
 */
using System;
using log4net;

namespace Pano3D.Helper
{
    public class LogHelper
    {
        public static void WriteLog(Type t, Exception e)
        {

            ILog logger = LogManager.GetLogger(t);
            logger.Error("Error", e);
        }


        public static void WriteLog(Type t, string msg)
        {
            ILog logger = LogManager.GetLogger(t);
            logger.Error(msg);
        }
    }
}
