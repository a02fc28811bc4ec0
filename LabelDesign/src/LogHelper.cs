using System;
using log4net;

namespace LabelDesign
{
    /// <summary>
    /// Writes the message at Error level through the log4net logger for the type.
    /// </summary>
    public class LogHelper
    {
        public static void WriteLog(Type t, Exception e)
        {
            ILog act = log4net.LogManager.GetLogger(t);
            act.Error("Error", e);
        }

        public static void WriteLog(Type t, string msg)
        {
            ILog act = log4net.LogManager.GetLogger(t);
            act.Error(msg);
        }
    }
}
