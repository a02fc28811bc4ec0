/*
 * Operation kind with one member, 我的饰品方案, whose value is 0.
 */
using quarovia.MainMenuInfo.ZestPartInfo;

namespace quarovia.UC_Control
{
    public enum OptTP
    {
        /// <summary>
        /// 我的饰品方案
        /// </summary>
        我的饰品方案
    }
}
