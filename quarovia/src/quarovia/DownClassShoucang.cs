using System.Threading;

namespace quarovia
{
    //户型收藏类
    public class DownClassShoucang
    {
        public UC_Control.Uc_HardDecorate uc_HardDecorate;
        /// <summary>
        /// success starts as false, the default for a bool field.
        /// </summary>
        public bool success;
        public Thread DownThread;
    }
}
